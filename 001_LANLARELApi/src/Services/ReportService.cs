/*
 * Builds SSR report rows. It runs the sp_ssr_prod procedure with the caller's companies, groups
 * and date range, then maps each result row to an SsrDto. Net purchase and sale figures are
 * derived from the paired raw and return columns. The method returns an empty list when there are
 * no rows and null when anything throws.
 */
using LANLAREL.Api.Helpers;
using LANLAREL.Api.Interfaces;
using LANLAREL.Core.Dto;
using LANLAREL.Core.Logic;
using LANLAREL.Core.Params;
using LANLAREL.DataAccess.DataModel;
using LANLAREL.DataAccess.Interfaces;
using LANLAREL.DataAccess.Model;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace LANLAREL.Api.Services
{
    public class ReportService : IReportService
    {
        private readonly ILanlarelRepository _lanlarelRepository;

        public ReportService(ILanlarelRepository lanlarelRepository)
        {
            _lanlarelRepository = lanlarelRepository;
        }

        public List<SsrDto> GetSsrData(SsrParam param)
        {
            try
            {
                // Only an exact empty string for group_ids becomes "-1". A null or whitespace
                // value is passed through unchanged. The gst and manager parameters are always
                // fixed at 0 and an empty string.
                spParam spDto = new spParam
                {
                    SpName = "sp_ssr_prod",

                    SpParams = new Dictionary<string, object>{
                        {"@compId" , param.comp_ids},
                        {"@groupId" , param.group_ids == ""? "-1" : param.group_ids},
                        {"@gstInd" , 0},
                        {"@startDate" , param.from_date},
                        {"@endDate" , param.to_date},
                        {"@mgrName" , ""},
                    }
                };

                _lanlarelRepository.ExecuteSp(spDto);

                // A null or empty ResultSet gives an empty list rather than null, so null from
                // this method always means an exception occurred.
                return spDto.ResultSet?.Rows.Count > 0 ? spDto.ResultSet.Rows.Cast<DataRow>().Select(MapToSsrDto).ToList() : new List<SsrDto>();
            }
            catch (System.Exception ex)
            {
                ServerExceptions.Log(ex);

                // The exception has already been logged, and ReportController serializes this null
                // as the response.
                return null;
            }
        }

        /// <summary>
        /// Each column is read through the Extensions converters. The price is converted with 2 as
        /// the second argument, and the sale value with 0.
        /// </summary>
        private SsrDto MapToSsrDto(DataRow row)
        {
            int sls = Extensions.ToInt(row["s"]);
            int slsReturn = Extensions.ToInt(row["sr"]);
            int slsBonus = Extensions.ToInt(row["sb"]);
            int slsBonusReturn = Extensions.ToInt(row["srb"]);
            int pur = Extensions.ToInt(row["p"]);
            int purReturn = Extensions.ToInt(row["pr"]);
            int purBonus = Extensions.ToInt(row["pb"]);
            int purBonusReturn = Extensions.ToInt(row["prb"]);

            decimal mrp = Extensions.ToDecimal(row["tprice"], 2);
            // Net values subtract returns. For example, s=10, sr=2, sb=3 and srb=1 give sale_qty
            // 8, sale_bns 2 and sale_total 10. With tprice 12.50, sale_val is converted from 8 ×
            // 12.50 = 100.00.
            int nSls = sls - slsReturn;
            int nSlsBns = slsBonus - slsBonusReturn;

            return new SsrDto()
            {
                prod_code = Extensions.ToStr(row["Code"]),
                prod_name = Extensions.ToStr(row["name"]),
                group_name = Extensions.ToStr(row["group_Name"]),
                prod_rate = mrp,
                op_stock = Extensions.ToInt(row["OpStock"]),
                purch_qty = pur - purReturn,
                purch_bns = purBonus - purBonusReturn,
                sale_qty = nSls,
                sale_bns = nSlsBns,
                sale_total = nSls + nSlsBns,
                sale_val = Extensions.ToDecimal(nSls * mrp, 0),
                avby_net = Extensions.ToInt(row["aby"]),
                trsfr_net = Extensions.ToInt(row["NetTr"]),
                cl_stock = Extensions.ToInt(row["stock"]),
            };
        }
    }
}
