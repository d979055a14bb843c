/*
 * Header row with a required date, bId, cust_id and user_id, a set of nullable money totals and
 * two required decimals; no collection links it to AvailabilityDetail rows.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AvailabilityLine
    {
        public int id { get; set; }
        public System.DateTime date { get; set; }
        public int bId { get; set; }
        public int cust_id { get; set; }
        public int user_id { get; set; }
        public Nullable<decimal> gross { get; set; }
        public Nullable<decimal> netpercent { get; set; }
        public Nullable<decimal> discount { get; set; }
        public Nullable<decimal> net { get; set; }
        public Nullable<decimal> rgross { get; set; }
        public Nullable<decimal> rdiscount { get; set; }
        public Nullable<decimal> rnet { get; set; }
        public string heading { get; set; }
        public string waranty { get; set; }
        /// <summary>
        /// Unlike the nullable totals above, wht_amnt and gst_amnt are required and start at 0 on a
        /// new instance.
        /// </summary>
        public decimal wht_amnt { get; set; }
        public decimal gst_amnt { get; set; }
    }
}
