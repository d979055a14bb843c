namespace LANLAREL.Core.Dto
{
    /// <summary>
    /// A user with its role, as the setup screens and the sign-in read it.
    /// </summary>
    public class UserProfileDto
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_account_name { get; set; }
        public string user_password { get; set; }
        /// <summary>
        /// Json.NET's convention: the password is read from requests but never written to a response.
        /// </summary>
        public bool ShouldSerializeuser_password() { return false; }
        public UserRoleDto UserGroup { get; set; }
        /// <summary>
        /// Filled by userprofile from the organisation row; no table column carries it.
        /// </summary>
        public string dist_name { get; set; }
    }
}
