/*
 * Entity-mapped representative record in the CompanyReps set with contact fields, rep_areas text,
 * an act_ind flag and audit fields, optionally tied to a Company and owning a collection of
 * CompanyRepAsoc links.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class CompanyRep
    {
        public CompanyRep()
        {
            this.CompanyRepAsocs = new HashSet<CompanyRepAsoc>();
        }
    
        public int rep_id { get; set; }
        public string rep_name { get; set; }
        public string rep_dscr { get; set; }
        public string rep_email { get; set; }
        public string rep_ph1 { get; set; }
        public string rep_ph2 { get; set; }
        public string rep_areas { get; set; }
        /// <summary>
        /// comp_id and group_id are nullable, so a rep can be stored without either id.
        /// </summary>
        public Nullable<int> comp_id { get; set; }
        public Nullable<int> group_id { get; set; }
        public bool act_ind { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
    
        public virtual Company Company { get; set; }
        public virtual ICollection<CompanyRepAsoc> CompanyRepAsocs { get; set; }
    }
}
