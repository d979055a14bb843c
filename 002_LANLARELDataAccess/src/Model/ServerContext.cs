using LANLAREL.Core.Dto;

namespace LANLAREL.DataAccess.Model
{    
    /// <summary>
    /// Connection to the database instance and login information captured during login is stored 
    /// Implemented as static 
    /// </summary>
    public static class ServerContext
    {
        /// <summary>
        /// These are static, so the whole process shares one signed-in user and one connection
        /// profile.
        /// </summary>
        public static UserProfileDto User { get; set; }
        public static string ProfileKey { get; set; }        
        /// <summary>
        /// These are filled by the BaseRepository constructor, not at login.
        /// </summary>
        public static string DataSource { get; set; }
        public static string Catalog { get; set; }
        public static string UserId { get; set; }
        public static string Password { get; set; }
    }
}
