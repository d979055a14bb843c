/*
 * Header row shaped like AvailabilityLine but with a nullable bId, an availId int and only four
 * nullable totals; it has no navigation to other rows.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AvailabilityReturnLine
    {
        public int id { get; set; }
        public System.DateTime date { get; set; }
        public int cust_id { get; set; }
        public Nullable<int> bId { get; set; }
        public int user_id { get; set; }
        public int availId { get; set; }
        public Nullable<decimal> gross { get; set; }
        public Nullable<decimal> netpercent { get; set; }
        public Nullable<decimal> discount { get; set; }
        public Nullable<decimal> net { get; set; }
    }
}
