using LANLAREL.Core.Dto;
using System.Threading;

namespace LANLAREL.Core.Models
{
    /// <summary>
    /// The signed-in user of the request being handled.
    /// </summary>
    public static class UserContext
    {
        private static readonly AsyncLocal<UserProfileDto> _user = new AsyncLocal<UserProfileDto>();

        public static UserProfileDto User { get { return _user.Value; } set { _user.Value = value; } }
    }
}
