/*
 * Repository contract for User entities exchanged as UserProfileDto, adding no members.
 */
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.DataModel;

namespace LANLAREL.DataAccess.Interfaces
{
    public interface IUserRepository : IBaseRepository<User, UserProfileDto>
    {
    }
}
