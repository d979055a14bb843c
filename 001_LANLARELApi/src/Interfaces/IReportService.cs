/*
 * Contract for fetching SSR report rows for a parameter set.
 */
using LANLAREL.Core.Dto;
using LANLAREL.Core.Params;
using System.Collections.Generic;

namespace LANLAREL.Api.Interfaces
{
    public interface IReportService
    {
        List<SsrDto> GetSsrData(SsrParam ssrParam);
    }
}
