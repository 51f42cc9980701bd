using Newtonsoft.Json;
using System.Xml.Serialization;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a base user.
    /// </summary>
    [XmlInclude(typeof(AdminUser))]
    public class User : IComparable<User>
    {
        /// <summary>
        /// Field storing the BCrypt salt and hash of the password.
        /// </summary>
        [JsonProperty("password")]
        public string _PassworBCryptSaltAndHash;               

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        public User(string login)
        {
            // Every text field starts empty and not null, so PasswordNeverSet and CompareTo can
            // read them safely.
            UUID = "";
            Login = login;
            FirstName = "";
            LastName = "";
            // An empty hash means no password has been set yet.
            _PassworBCryptSaltAndHash = "";
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is an operator.
        /// </summary>
        [JsonProperty("is_operator")]
        public bool IsOperator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user is a calibrator.
        /// </summary>
        [JsonProperty("is_calibrator")]
        public bool IsCalibrator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user is an admin.
        /// </summary>
        [JsonProperty("is_admin")]
        public bool IsAdmin { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user is an BELLENIX admin.
        /// </summary>
        [JsonProperty("is_iftsadmin")]
        public bool IsBellenixAdmin { get; set; }

        /// <summary>
        /// Gets or sets the UUID of the user.
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID { get; set; }

        /// <summary>
        /// Gets or sets the login of the user.
        /// </summary>
        [JsonProperty("login")]
        public string Login { get; set; }

        /// <summary>
        /// Users are shown by login only.
        /// </summary>
        public override string ToString()
        {
            return Login;
        }

        /// <summary>
        /// Gets or sets the first name of the user.
        /// </summary>
        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the user.
        /// </summary>
        [JsonProperty("last_name")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets a value indicating whether the user's password has never been set.
        /// </summary>
        [JsonIgnore]
        public bool PasswordNeverSet { get => _PassworBCryptSaltAndHash.Length <= 0; }

        /// <summary>
        /// Compares the current instance with another <see cref="User"/> object and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="other">The <see cref="User"/> object to compare with the current instance.</param>
        /// <returns></returns>
        public int CompareTo(User? other)
        {
            // Uses culture-sensitive string comparison. A null other or a null Login throws.
            return Login.CompareTo(other.Login);
        }
    }

}
