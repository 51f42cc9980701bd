using System.Collections;
using System.Runtime.CompilerServices;
using System.Text.Json;
using libBELLENIXCore8.DTO;
using net.obrenor.Ext;
using Newtonsoft.Json;

namespace com.quaronix.UserManagment
{
    public class Manager : IEnumerable<User>
    {
        /// <summary>
        /// Ordering depends on the login, since lookups probe with a User built from the login
        /// alone.
        /// </summary>
        SortedSet<User> _UsersByLogin = new();

        static readonly       Manager _messageLoopSingleton = new ();
        public static Manager messageLoopSingleton => _messageLoopSingleton;

        public static string tsDefaultUsersFilePath(string bellenixAppName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                "BELLENIX", bellenixAppName, "users");
        }

        const byte _EncryptionMiniKey = 214; //  nombre juste entre 100 et 255 mais ne partageant pas de division avec 255, afin d'être des implications des plus dependers dans l'encryption
        static bool _Encrypted        = true;

        public User? FindByLogin(string login)        // UniqueID
        {
            // Logins are stored lowercase by ChangeLogin and AddNew, so lowercasing here makes
            // lookup case-insensitive.
            login = login.ToLowerInvariant();

            _UsersByLogin.TryGetValue(new (login), out User? found);

            return found;
        }

        public unsafe void PasswordChange(User user, string password)
        {
            if (user.IsBellenixAdmin) return;

            // Cost 11 means 2^11 rounds; the returned string holds both salt and hash, so Verify
            // needs nothing else.
            user._PassworBCryptSaltAndHash = BCrypt.Net.BCrypt.HashPassword(password, BCrypt.Net.BCrypt.GenerateSalt(11, 'b'));

            // Overwrites the caller's string in place, so the password string must not be read
            // after this call.
            fixed (char* passwordP = password)
            {
                new Span<char>(passwordP, password.Length).Clear();
            }
        }

        public unsafe bool PasswordVerify(User user, string password)
        {
            bool verified;

            try
            {
                // A missing or malformed stored hash throws; it counts as a failed check.
                verified = BCrypt.Net.BCrypt.Verify(password, user._PassworBCryptSaltAndHash);
            }
            catch
            {
                verified = false;
            }

            fixed (char* passwordP = password)
            {
                new Span<char>(passwordP, password.Length).Clear();
            }

            return verified;
        }

        public void MakeAdmin<E>(User user) where E : Exception, new()
        {
            if (user.IsAdmin) return;
            // A user can only become admin once a password has been set.
            if (user.PasswordNeverSet) throw new E();

            user.IsAdmin = true;
        }

        public void RevokeAdminStatus<E>(User user) where E : Exception, new()
        {
            if (user.IsBellenixAdmin) return;           //  Interdit de retrait d'éligibilité d'Admin pour l'"BELLENIX Admin"
            if (!user.IsAdmin) return;

            // Revoking is allowed only while another admin who is not the BELLENIX Admin remains;
            // otherwise E is thrown.
            foreach (User _user in _UsersByLogin)
            {
                if ((object)user == _user)        continue; //  NE DOIT PAS tenir compte de SA propre étqt d'éligibilité à Admin

                if (_user.IsAdmin && !_user.IsBellenixAdmin)    //  employé/user DIFFÉRENT/et

                {
                    user.IsAdmin = false;

                    return;
                }
            }

            throw new E();
        }

        public               void ChangeLogin<E>(User user, string newLogin) where E : Exception, new()
        {
            if (user.IsBellenixAdmin) return;
            //  Interdit de changer de "code" de Login pour l'"BELLENIX Admin"

            newLogin = newLogin.ToLowerInvariant();

            if (newLogin == user.Login) return; //  Ne change pas si c'est pour stocker le même login !

            // Only the lowercase form is compared, so "Bob" and "bob" collide.
            if (_UsersByLogin.Contains(new (newLogin))) throw new E(); //  Trouble de double définition, puisqu'un employé possédant ce nouveau código se trouve DÉJÀ dans la liste de nos employé(e)s .

            // Remove before changing Login, because the set is ordered by login; changing it in
            // place would leave the entry misplaced and no longer found.
            _UsersByLogin.Remove (user);
            user.Login = newLogin;
            _UsersByLogin.Add    (user);
        }

        public               void Remove     <E>(User user) where E : Exception, new()
        {
            if (user.IsBellenixAdmin)
            {
                throw new E();
                //  Depuis le gestionnaire "de props", ne peut pas retirer l'employé "BELLENIX Admin".
                //  (Cependant nous ne sommes pas dans l'interface graphique, et avons bel et bien la capacité programme pour le faire)
            }

            if (user.IsAdmin)  //  lui ne peut pas se suppr'!
            {
                // Same rule as revoking: another admin who is not the BELLENIX Admin must remain.
                foreach (User _user in this)
                {
                    if ((object)user == _user)        continue; //  NE DOIT PAS tenir compte de SA propre étqt d'éligibilité à Admin

                    if (_user.IsAdmin && !_user.IsBellenixAdmin)    //  employé/user DIFFÉRENT/et/ élitgible à des droits Admins/ et pas BELLENIX Admin

                    {
                        _UsersByLogin.Remove (user);

                        return;
                    }
                }

                //  Aucune autre solm que Admin avec cet("BELLENIX Admin") présent est disponible. Donc impossible de supprimer utl-ur.
                throw new E();
            }

            _UsersByLogin.Remove (user);
        }

        //  Méthode pour ajouter un nouvel utilisateur avec un login unique
        public User AddNew()
        {
            User user;
            // Numbering starts at Count and moves up past taken names; with 3 users it tries
            // "user3", then "user4", until one is free.
            int u = _UsersByLogin.Count;

            do
            {
                user = new ("user" + u++);
            }
            while (_UsersByLogin.Contains(user));

            _UsersByLogin.Add(user);

            return user;
        }

        // IEnumerable<User> implementation

        public      IEnumerator<User> GetEnumerator()    => _UsersByLogin.GetEnumerator();
        IEnumerator IEnumerable     .GetEnumerator()    => GetEnumerator();
    }
}
