/*
 * Detail row holding a product's quantities, batch, expiry and money figures; it has no navigation
 * properties, so it refers to other rows only through plain integer ids such as comp_id, group_Id,
 * prod_id and det_id.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AvailabilityDetail
    {
        public int id { get; set; }
        public int comp_id { get; set; }
        public int group_Id { get; set; }
        public int prod_id { get; set; }
        public int qty { get; set; }
        /// <summary>
        /// rqty is nullable while qty is required, so code must treat a missing rqty as null, not
        /// 0.
        /// </summary>
        public Nullable<int> rqty { get; set; }
        public Nullable<int> bonus { get; set; }
        public Nullable<int> rbonus { get; set; }
        public string batch { get; set; }
        public Nullable<decimal> percentage { get; set; }
        public decimal discount { get; set; }
        public Nullable<decimal> gross { get; set; }
        public Nullable<decimal> net { get; set; }
        public Nullable<int> balancestock { get; set; }
        public decimal tp { get; set; }
        public int det_id { get; set; }
        public Nullable<System.DateTime> expDate { get; set; }
        /// <summary>
        /// tax, addl_tax and the wht_ amounts are non-nullable decimals, so they are 0 on a new
        /// row.
        /// </summary>
        public decimal tax { get; set; }
        public decimal addl_tax { get; set; }
        public decimal pp { get; set; }
        public decimal rp { get; set; }
        public decimal wht_amnt { get; set; }
        public decimal wht_rate { get; set; }
        public Nullable<int> batch_blnc { get; set; }
    }
}
