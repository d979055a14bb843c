/*
 * Repository pairing UserGroup rows with UserRoleDto, with no members beyond those of
 * BaseRepository.
 */
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.DataModel;
using LANLAREL.DataAccess.Interfaces;
using LANLAREL.DataAccess.Model;
using AutoMapper;

namespace LANLAREL.DataAccess.Repositories
{
    public class UserRoleRepository: BaseRepository<UserGroup, UserRoleDto>, IUserRoleRepository
    {
    }    
}
