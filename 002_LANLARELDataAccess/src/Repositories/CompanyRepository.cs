/*
 * Repository for Company rows as CompanyDto; every member is inherited from BaseRepository.
 */
using LANLAREL.DataAccess.DataModel;
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.Interfaces;

namespace LANLAREL.DataAccess.Repositories
{
    public class CompanyRepository: BaseRepository<Company, CompanyDto>, ICompanyRepository
    {

    }
}
