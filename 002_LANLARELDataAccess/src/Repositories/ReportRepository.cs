/*
 * Repository typed over Organization and SsrDto; it adds nothing to BaseRepository, so its
 * behaviour is entirely inherited.
 */
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.DataModel;
using LANLAREL.DataAccess.Interfaces;
using LANLAREL.DataAccess.Model;
using AutoMapper;
using System.Data.SqlClient;

namespace LANLAREL.DataAccess.Repositories
{
    public class ReportRepository : BaseRepository<Organization, SsrDto>, IReportRepository
    {
    }
}
