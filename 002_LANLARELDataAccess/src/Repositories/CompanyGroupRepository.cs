/*
 * Repository over tblCompGroup mapped to CompanyGroupDto, taking all behaviour from BaseRepository
 * and adding none.
 */
using LANLAREL.DataAccess.DataModel;
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.Interfaces;

namespace LANLAREL.DataAccess.Repositories
{
    public class CompanyGroupRepository: BaseRepository<tblCompGroup, CompanyGroupDto>, ICompanyGroupRepository
    {

    }
}
