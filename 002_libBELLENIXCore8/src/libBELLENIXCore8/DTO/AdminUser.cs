namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a user created as an administrator.
    /// </summary>
    public class AdminUser : User
    {
        public AdminUser(string login) : base(login)
        {
            IsAdmin = true;
        }
    }
}
