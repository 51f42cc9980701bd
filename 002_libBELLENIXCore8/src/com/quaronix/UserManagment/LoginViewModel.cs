/*
 * Looks a login up through the manager singleton, verifies the password and exposes two bindable
 * flags describing the outcome.
 */
using libBELLENIXCore8.DTO;
using net.obrenor.Ext;
using System.ComponentModel;

namespace com.quaronix.UserManagment;

public class LoginViewModel : INotifyPropertyChanged
{
    private bool _PasswordError = false;
    public bool PasswordError
    {
        get { return _PasswordError; }
        set
        {
            // Change notification is raised only when the value really changes.
            if (value == _PasswordError)
                return;

            _PasswordError = value;


            this.propertyChangedAppelant();

        }
    }

    private bool _LoginUnknown = false;
    public bool LoginUnknown
    {
        get { return _LoginUnknown; }
        set
        {
            if (value == _LoginUnknown)
                return;

            _LoginUnknown = value;


            this.propertyChangedAppelant();

        }
    }
    public User? _LoggedUser = null;

    public event PropertyChangedEventHandler? PropertyChanged;

    public User? Login(string login, string password)
    {
        User? user = Manager.messageLoopSingleton.FindByLogin(login);
        if (user == null)
        {
            LoginUnknown = true;
            // An unknown login leaves PasswordError false, so the code goes on, returns the null
            // user and sets _LoggedUser to null.
            PasswordError = false;
        }
        else
        {
            LoginUnknown = false;
            PasswordError = !Manager.messageLoopSingleton.PasswordVerify(user, password);
        }

        // A wrong password returns null and leaves _LoggedUser as the previous login set it.
        if (PasswordError) return null;
        _LoggedUser = user;
        return user;
    }
}
