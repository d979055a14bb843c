/*
 * Order header row in the OrderLines set with an orderId, date, comp_id, gross, discount and net
 * amounts and an sts_key string.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class OrderLine
    {
        public int orderId { get; set; }
        public System.DateTime date { get; set; }
        public int comp_id { get; set; }
        public decimal grossAmt { get; set; }
        public decimal discAmt { get; set; }
        public decimal netAmt { get; set; }
        public string sts_key { get; set; }
    }
}
