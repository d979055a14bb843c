using LANLAREL.Core.Dto;
using System.Threading;

namespace LANLAREL.DataAccess.Model
{    
    /// <summary>
    /// Connection to the database instance and login information captured during login is stored 
    /// Implemented as static 
    /// </summary>
    public static class ServerContext
    {
        private static readonly AsyncLocal<UserProfileDto> _user = new AsyncLocal<UserProfileDto>();
        private static readonly AsyncLocal<string> _profileKey = new AsyncLocal<string>();
        private static string _lastProfileKey;

        /// <summary>
        /// These belong to the request that sets them: the sign-in, or a call that carries the
        /// sign-in's token. A call without a profile of its own (no token) sees the last one set,
        /// so its repositories can still be built before [Authorize] refuses it.
        /// </summary>
        public static UserProfileDto User { get { return _user.Value; } set { _user.Value = value; } }
        public static string ProfileKey { get { return _profileKey.Value ?? _lastProfileKey; } set { _profileKey.Value = _lastProfileKey = value; } }        
        /// <summary>
        /// These are filled by the BaseRepository constructor, not at login.
        /// </summary>
        public static string DataSource { get; set; }
        public static string Catalog { get; set; }
        public static string UserId { get; set; }
        public static string Password { get; set; }
    }
}
