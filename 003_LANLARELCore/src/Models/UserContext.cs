using LANLAREL.Core.Dto;

namespace LANLAREL.Core.Models
{
    /// <summary>
    /// The signed-in user as the request handling sees it.
    /// </summary>
    public static class UserContext
    {
        public static UserProfileDto User { get; set; }
    }
}
