/*
 * Header row keyed by aprv_id that collects ApproveDetail rows and belongs to one Customer through
 * cust_id; both dates are optional and spcl_ind starts at false.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class ApproveLine
    {
        public ApproveLine()
        {
            // An empty set lets callers add ApproveDetails to a new header without a null check.
            this.ApproveDetails = new HashSet<ApproveDetail>();
        }
    
        public int aprv_id { get; set; }
        public int cust_id { get; set; }
        public string aprv_no { get; set; }
        public Nullable<System.DateTime> aprv_dte { get; set; }
        public Nullable<System.DateTime> end_dte { get; set; }
        public bool spcl_ind { get; set; }
    
        public virtual System.Collections.Generic.ICollection<ApproveDetail> ApproveDetails { get; set; }
        public virtual Customer Customer { get; set; }
    }
}
