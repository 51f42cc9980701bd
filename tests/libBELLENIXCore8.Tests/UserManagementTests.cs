/*
 * Drives the user Manager and the two view models built on it through adding users, hashing and
 * verifying passwords, renaming, granting and revoking admin rights, and removing users. The
 * constructor empties the shared manager before each test and clears admin flags first, because
 * removal refuses some admins. The manager requires a password for admin rights and keeps its last
 * admin. The view models pass those refusals through while tracking the selected user and raising
 * change notifications.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security;
using com.quaronix.UserManagment;
using libBELLENIXCore8.DTO;

namespace libBELLENIXCore8.Tests;

// Manager is a process-wide singleton: its tests stay in this class, and each starts from an empty
// manager.
public class UserManagementTests
{
    /// <summary>
    /// Every test reaches the same instance through this property.
    /// </summary>
    static Manager M => Manager.messageLoopSingleton;

    // Built at run time, since PasswordChange and PasswordVerify wipe the string's memory.
    static string Secret(string text) => new string(text.ToCharArray());

    /// <summary>
    /// xUnit runs this constructor before each test. Flags are cleared before Remove because the
    /// last admin and a Bellenix admin cannot be removed.
    /// </summary>
    public UserManagementTests()
    {
        foreach (var user in M.ToList())
        {
            user.IsAdmin = false;
            user.IsBellenixAdmin = false;
            M.Remove<InvalidOperationException>(user);
        }
    }

    /// <summary>
    /// Adds a user and gives it a password, which MakeAdmin requires.
    /// </summary>
    static User NewUserWithPassword(string password = "pw")
    {
        var user = M.AddNew();
        M.PasswordChange(user, Secret(password));
        return user;
    }

    [Fact]
    public void AddsUsersSetsAndVerifiesPasswordsAndFindsByLogin()
    {
        // On an emptied manager, logins are numbered from user0 in order of creation.
        var first = M.AddNew();
        var second = M.AddNew();
        Assert.Equal(("user0", "user1"), (first.Login, second.Login));
        Assert.True(first.PasswordNeverSet);

        // The stored value is a BCrypt hash with version 2b and cost 11. A user with no hash fails
        // verification for any password.
        M.PasswordChange(first, Secret("s3cret"));
        Assert.StartsWith("$2b$11$", first._PassworBCryptSaltAndHash);
        Assert.True(M.PasswordVerify(first, Secret("s3cret")));
        Assert.False(M.PasswordVerify(first, Secret("wrong")));
        Assert.False(M.PasswordVerify(second, Secret("s3cret")));   // no hash yet

        // Login lookup ignores case and returns null for an unknown login.
        Assert.Same(first, M.FindByLogin("USER0"));
        Assert.Null(M.FindByLogin("nobody"));
    }

    [Fact]
    public void AdminRightsNeedAPasswordAndTheLastAdminStays()
    {
        var a = M.AddNew();
        // Without a password, making a user admin throws the given exception type.
        Assert.Throws<SecurityException>(() => M.MakeAdmin<SecurityException>(a));
        M.PasswordChange(a, Secret("pw"));
        M.MakeAdmin<SecurityException>(a);
        Assert.True(a.IsAdmin);

        // As the only admin, a can neither lose its rights nor be removed; once b is admin too,
        // both are allowed.
        Assert.Throws<ValidationException>(() => M.RevokeAdminStatus<ValidationException>(a));
        Assert.Throws<ValidationException>(() => M.Remove<ValidationException>(a));

        var b = NewUserWithPassword();
        M.MakeAdmin<SecurityException>(b);
        M.RevokeAdminStatus<ValidationException>(a);
        Assert.False(a.IsAdmin);
        M.Remove<ValidationException>(a);
        Assert.DoesNotContain(a, M);
    }

    [Fact]
    public void ChangeLoginLowerCasesRefusesATakenLoginAndBellenixAdminStays()
    {
        var a = M.AddNew();
        var b = M.AddNew();

        // Logins are stored lower-case, and a login already taken in any case is refused.
        M.ChangeLogin<ArgumentException>(a, "Alice");
        Assert.Equal("alice", a.Login);
        Assert.Same(a, M.FindByLogin("alice"));
        Assert.Throws<ArgumentException>(() => M.ChangeLogin<ArgumentException>(b, "ALICE"));

        // A Bellenix admin cannot be removed, and renaming it leaves its login unchanged without
        // throwing.
        b.IsBellenixAdmin = true;
        Assert.Throws<InvalidOperationException>(() => M.Remove<InvalidOperationException>(b));
        M.ChangeLogin<ArgumentException>(b, "other");
        Assert.NotEqual("other", b.Login);
    }

    [Fact]
    public void LoginViewModelSetsItsFlagsAndReturnsTheUser()
    {
        var user = NewUserWithPassword("pw");
        var vm = new LoginViewModel();
        var changed = new List<string?>();
        vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        // An unknown login sets only LoginUnknown. A known login with a wrong password clears
        // LoginUnknown, sets PasswordError and leaves no logged user.
        Assert.Null(vm.Login("nobody", Secret("pw")));
        Assert.True(vm.LoginUnknown);
        Assert.False(vm.PasswordError);

        Assert.Null(vm.Login(user.Login, Secret("bad")));
        Assert.False(vm.LoginUnknown);
        Assert.True(vm.PasswordError);
        Assert.Null(vm._LoggedUser);

        // The login matches case-insensitively, and success clears PasswordError and stores the
        // user.
        Assert.Same(user, vm.Login(user.Login.ToUpperInvariant(), Secret("pw")));
        Assert.False(vm.PasswordError);
        Assert.Same(user, vm._LoggedUser);
        // Events fire only when a flag changes: LoginUnknown turns true, then LoginUnknown false
        // with PasswordError true, then PasswordError false. The first call leaves PasswordError
        // false and raises nothing for it.
        Assert.Equal(["LoginUnknown", "LoginUnknown", "PasswordError", "PasswordError"], changed);
    }

    [Fact]
    public void ManageViewModelAddsRenamesSecuresPromotesAndRemovesUsers()
    {
        var existing = NewUserWithPassword();
        // A new view model starts on the first user.
        var vm = new ManageViewModel();
        Assert.Equal(existing.Login, vm.Login);
        var changed = new List<string?>();
        vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        // Adding selects the new user, at index 1 after the existing one, and announces its
        // fields.
        vm.AddNewUser();
        Assert.Equal(1, vm.SelectedIndex);
        var added = vm.Users[1];
        Assert.Equal(added.Login, vm.Login);
        Assert.Contains("FirstName", changed);   // the new user's names are announced
        Assert.Contains("LastName", changed);

        // UpdateLogin renames the selected user with the same lower-casing and duplicate check as
        // the manager.
        vm.UpdateLogin<ArgumentException>("Bob");
        Assert.Equal("bob", added.Login);
        Assert.Throws<ArgumentException>(() => vm.UpdateLogin<ArgumentException>(existing.Login));

        // Setting IsAdmin throws SecurityException until the selected user has a password, as
        // MakeAdmin does.
        Assert.Throws<SecurityException>(() => vm.IsAdmin = true);
        vm.UpdatePassword(Secret("pw2"));
        Assert.True(M.PasswordVerify(added, Secret("pw2")));
        vm.IsAdmin = true;
        Assert.True(added.IsAdmin);

        // Removing the only admin is refused. Once the other user is admin, removal succeeds and
        // the selection moves back to index 0.
        Assert.Throws<ValidationException>(() => vm.RemoveUser<ValidationException>());   // the only admin
        M.MakeAdmin<SecurityException>(existing);
        vm.RemoveUser<ValidationException>();
        Assert.Equal(0, vm.SelectedIndex);
        Assert.Equal(existing.Login, vm.Login);
        Assert.DoesNotContain(added, M);
    }
}
