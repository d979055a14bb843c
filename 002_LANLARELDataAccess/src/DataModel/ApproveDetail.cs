/*
 * Detail row tied to one ApproveLine through aprv_id and linked to a Product; most quantities and
 * both discounts are nullable, while sold_qty and del_ind are required and start at 0 and false on
 * a new instance.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class ApproveDetail
    {
        public int aprv_det_id { get; set; }
        public int aprv_id { get; set; }
        public Nullable<int> cmp_id { get; set; }
        public Nullable<int> grp_id { get; set; }
        public Nullable<int> prd_id { get; set; }
        public Nullable<int> aprv_qty { get; set; }
        public Nullable<decimal> cmp_disc { get; set; }
        public Nullable<decimal> dst_disc { get; set; }
        public int sold_qty { get; set; }
        public string insr_by { get; set; }
        public Nullable<System.DateTime> insr_dte { get; set; }
        public string upd_by { get; set; }
        public Nullable<System.DateTime> upd_dte { get; set; }
        public bool del_ind { get; set; }
    
        /// <summary>
        /// Virtual, so Entity Framework lazy loading can fill this parent the first time it is
        /// read.
        /// </summary>
        public virtual ApproveLine ApproveLine { get; set; }
        public virtual Product Product { get; set; }
    }
}
