/*
 * Row in the HoldInvoices set for one product, identified by comp, group and prod ids, with batch
 * number and dates, hold quantity, bonus, tp and discount, a ref_id, a hold_type and the
 * login_name.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class HoldInvoice
    {
        /// <summary>
        /// hold_id is the only non-nullable value field; every other value field may be null.
        /// </summary>
        public int hold_id { get; set; }
        public Nullable<System.DateTime> hold_date { get; set; }
        public Nullable<int> comp_id { get; set; }
        public Nullable<int> group_id { get; set; }
        public Nullable<int> prod_id { get; set; }
        public string batch_no { get; set; }
        public Nullable<System.DateTime> batch_exp { get; set; }
        public Nullable<System.DateTime> batch_mfg { get; set; }
        public Nullable<int> hold_qty { get; set; }
        public Nullable<int> hold_bonus { get; set; }
        public Nullable<decimal> hold_tp { get; set; }
        public Nullable<decimal> hold_disc { get; set; }
        public Nullable<int> ref_id { get; set; }
        public string hold_type { get; set; }
        public string login_name { get; set; }
    }
}
