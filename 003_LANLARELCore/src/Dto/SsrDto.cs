/*
 * Plain carrier with no logic: text fields for the product and its group, prod_rate and sale_val
 * as decimal, and every other figure as a whole-number int, so fractional quantities cannot be
 * held.
 */
namespace LANLAREL.Core.Dto
{
    /// <summary>
    /// One product row of the stock and sales report.
    /// </summary>
    public class SsrDto
    {
        public string prod_code { get; set; }
        public string prod_name { get; set; }
        public string group_name { get; set; }
        public decimal prod_rate { get; set; }
        public int op_stock { get; set; }
        public int purch_qty { get; set; }
        public int purch_bns { get; set; }
        public int sale_qty { get; set; }
        public int sale_bns { get; set; }
        public int sale_total { get; set; }
        public decimal sale_val { get; set; }
        public int avby_net { get; set; }
        public int trsfr_net { get; set; }
        public int cl_stock { get; set; }
    }
}
