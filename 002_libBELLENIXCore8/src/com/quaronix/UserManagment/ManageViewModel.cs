/*
 * Edits the user list loaded from the manager singleton and exposes the selected user's fields as
 * bindable properties. SelectedIndex chooses the user that the other properties read and write;
 * changing it refreshes Login and announces the rest. Operator and calibrator flags and names are
 * written straight to the user object, while admin status, login, removal, password and new users
 * go through the manager.
 */
using System.ComponentModel;
using libBELLENIXCore8.DTO;
using net.obrenor.Ext;

namespace com.quaronix.UserManagment;

public class ManageViewModel : INotifyPropertyChanged
{
    private List<User> _Users;
    public List<User> Users
    {
        get { return _Users; }
        set
        {
            _Users = value;

            // Notification is raised on every assignment, even for the same list.
            this.propertyChangedAppelant();
        }
    }

    /// <summary>
    /// Starts at a value the constructor never uses, so its assignment of 0 passes the equality
    /// check and runs the full refresh.
    /// </summary>
    private int _SelectedIndex = -47;

    public ManageViewModel()
    {
        Users = Manager.messageLoopSingleton.ToList();
        SelectedIndex = 0;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public int SelectedIndex
    {
        get { return _SelectedIndex; }
        set
        {
            // A negative index is ignored and the previous selection kept; an index must also be
            // below Users.Count or reading the user throws.
            if (value < 0)
                return;

            if (value == _SelectedIndex)
                return;
            _SelectedIndex = value;

            var user = Users[value];

            // FirstName and LastName already read the new user, so they are only announced.
            Login = user.Login;
            this.propertyChanged(nameof(FirstName));
            this.propertyChanged(nameof(LastName));

            this.propertyChanged(nameof(IsOperator));
            this.propertyChanged(nameof(IsCalibrator));
            this.propertyChanged(nameof(IsAdmin));


            this.propertyChangedAppelant();

        }
    }

    public bool IsOperator
    {
        // These role getters read Users[SelectedIndex], so they need a valid selection.
        get { return Users[SelectedIndex].IsOperator; }
        set
        {
            if (value == IsOperator)
                return;

            Users[SelectedIndex].IsOperator = value;


            this.propertyChangedAppelant();
        }
    }

    public bool IsCalibrator
    {
        get { return Users[SelectedIndex].IsCalibrator; }
        set
        {
            if (value == IsCalibrator)
                return;

            Users[SelectedIndex].IsCalibrator = value;


            this.propertyChangedAppelant();
        }
    }

    public bool IsAdmin
    {
        get { return Users[SelectedIndex].IsAdmin; }
        set
        {
            if (value == IsAdmin)
                return;

            var user = Users[SelectedIndex];
            // Admin status is changed only through the manager; the value announced afterwards is
            // whatever the user object then reports.
            if (value)
                Manager.messageLoopSingleton.MakeAdmin<System.Security.SecurityException>(user);
            else
                Manager.messageLoopSingleton.RevokeAdminStatus<System.ComponentModel.DataAnnotations.ValidationException>(user);
            

            this.propertyChangedAppelant();
        }
    }

    private string _Login;
    public string Login
    {
        get { return _Login; }
        set
        {
            if (value == _Login)
                return;

            _Login = value;


            this.propertyChangedAppelant();
        }
    }

    public string FirstName
    {
        // Reads through the fields rather than the properties, with the same need for a valid
        // index.
        get { return _Users[this._SelectedIndex].FirstName; }
        set
        {
            if (value == FirstName)
                return;

            _Users[this._SelectedIndex].FirstName = value;


            this.propertyChangedAppelant();
        }
    }


    public string LastName
    {
        get { return _Users[this._SelectedIndex].LastName; }
        set
        {
            if (value == LastName)
                return;

            _Users[this._SelectedIndex].LastName = value;


            this.propertyChangedAppelant();
        }
    }

    public void UpdateLogin<E>(string newLogin) where E : Exception, new()
    {
        // The manager is changed first; if it throws, the shown login stays as it was. The login
        // shown is the one the manager stored.
        Manager.messageLoopSingleton.ChangeLogin<E>(Users[SelectedIndex], newLogin);
        Login = Users[SelectedIndex].Login;
    }

    public void RemoveUser<E>() where E : Exception, new()
    {
        // The manager is updated before the local list, so if it throws the list and selection are
        // unchanged.
        Manager.messageLoopSingleton.Remove<E>(Users[SelectedIndex]);
        Users.RemoveAt(SelectedIndex);
        // Removing the last entry, say index 2 of 3 users, moves the selection to 1 through the
        // setter. Otherwise the same index now shows the next user, but the setter would see an
        // equal value and return, so the refresh is done by hand.
        if (SelectedIndex >= Users.Count) SelectedIndex = Users.Count - 1;
        else
        {
            var user = Users[SelectedIndex];
            Login = user.Login;
            this.propertyChanged(nameof(FirstName));
            this.propertyChanged(nameof(LastName));

            this.propertyChanged(nameof(IsOperator));
            this.propertyChanged(nameof(IsCalibrator));
            this.propertyChanged(nameof(IsAdmin));
        }
    }

    public void UpdatePassword(string newPassword)
    {
        // Only the manager is changed; no bound property depends on the password.
        Manager.messageLoopSingleton.PasswordChange(Users[SelectedIndex], newPassword);
    }

    public void AddNewUser()
    {
        // The new user from the manager is appended and then selected, which fills Login and
        // announces the other fields.
        Users.Add(Manager.messageLoopSingleton.AddNew());
        SelectedIndex = Users.Count - 1;
    }
}
