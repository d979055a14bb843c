/*
 * Serves SSR report rows to authenticated callers by passing the posted SsrParam to the report
 * service and returning the result as a JSON string.
 */
using LANLAREL.Api.Interfaces;
using System.Web.Http;
using LANLAREL.Core.Logic;
using LANLAREL.Core.Enums;
using LANLAREL.Api.Helpers;
using LANLAREL.Core.Dto;
using System.Data.Entity.Core.Objects;
using LANLAREL.Core.Models;
using LANLAREL.Core.Params;
using LANLAREL.DataAccess.Model;

namespace LANLAREL.Api.Controllers
{
    [Authorize]
    public class ReportController : BaseController
    {
        private readonly IReportService _reportService;

        public ReportController()
        {
            // Resolved from the container, whose default conventions map IReportService to
            // ReportService.
            _reportService = StructureMap.GetInstance<IReportService>();
        }

        [HttpPost]
        [ActionName("ssrdata")]
        public string PostSsrData(SsrParam ssrParam)
        {
            var response = _reportService.GetSsrData(ssrParam);

            return SuccessResponse(response);
        }
    }
}
