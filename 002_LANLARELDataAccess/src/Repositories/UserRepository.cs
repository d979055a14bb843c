/*
 * Repository mapping User rows to UserProfileDto; its body is empty, so every operation comes from
 * BaseRepository.
 */
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.DataModel;
using LANLAREL.DataAccess.Interfaces;
using LANLAREL.DataAccess.Model;
using AutoMapper;
using System.Linq.Expressions;

namespace LANLAREL.DataAccess.Repositories
{
    public class UserRepository : BaseRepository<User, UserProfileDto>, IUserRepository
    {
    }    
}
