/*
 * Entity-mapped company record in the Companies set holding contact details, a comp_balance,
 * several boolean indicator flags, claim settings and insert/update audit fields. Its navigation
 * collections reach the company's CompanyRep, PurchaseLine and tblCompGroup rows, and CompanyRep
 * points back through its Company property.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class Company
    {
        /// <summary>
        /// Seeds all three collections with empty HashSets, so a new company can gather related
        /// rows before it is saved.
        /// </summary>
        public Company()
        {
            this.CompanyReps = new HashSet<CompanyRep>();
            this.PurchaseLines = new HashSet<PurchaseLine>();
            this.tblCompGroups = new HashSet<tblCompGroup>();
        }
    
        public int comp_id { get; set; }
        public string comp_name { get; set; }
        public string comp_address { get; set; }
        public string comp_city { get; set; }
        public string comp_ph { get; set; }
        public string comp_cell { get; set; }
        public string comp_fax { get; set; }
        public string comp_email { get; set; }
        public string comp_web { get; set; }
        public decimal comp_balance { get; set; }
        public string mgr_cell { get; set; }
        public bool del { get; set; }
        /// <summary>
        /// claim_plcy, ssr_tmpl_id and ssr_lvl are nullable, while claim_share is a plain decimal
        /// that reads as 0 when unset.
        /// </summary>
        public Nullable<decimal> claim_plcy { get; set; }
        public bool trd_ind { get; set; }
        public bool gst_ind { get; set; }
        public bool wht_ind { get; set; }
        public bool batch_exp { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
        public decimal claim_share { get; set; }
        public Nullable<int> ssr_tmpl_id { get; set; }
        public Nullable<int> ssr_lvl { get; set; }
        public string comp_role { get; set; }
        public bool hold_ind { get; set; }
    
        public virtual ICollection<CompanyRep> CompanyReps { get; set; }
        public virtual ICollection<PurchaseLine> PurchaseLines { get; set; }
        public virtual ICollection<tblCompGroup> tblCompGroups { get; set; }
    }
}
