/*
 * Link row in the CompanyRepAsocs set joining a CompanyRep to a tblArea and a Customer; rep_id,
 * area_id and cust_id are each nullable, so any of the three may be absent.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class CompanyRepAsoc
    {
        public int asoc_id { get; set; }
        public Nullable<int> rep_id { get; set; }
        public Nullable<int> area_id { get; set; }
        public Nullable<int> cust_id { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
    
        public virtual CompanyRep CompanyRep { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual tblArea tblArea { get; set; }
    }
}
