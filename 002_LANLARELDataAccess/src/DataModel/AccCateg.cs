/*
 * Data class keyed by categ_id that holds a collection of AccHead rows, which refer back to it
 * through their own categ_id and AccCateg properties.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class AccCateg
    {
        public AccCateg()
        {
            // Starting with an empty HashSet means AccHeads is never null on a new instance, so
            // rows can be added at once.
            this.AccHeads = new HashSet<AccHead>();
        }
    
        public int categ_id { get; set; }
        public string categ_name { get; set; }
        public string categ_dscr { get; set; }
        public string categ_nature { get; set; }
        public string categ_type { get; set; }
        public bool act_ind { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
    
        public virtual System.Collections.Generic.ICollection<AccHead> AccHeads { get; set; }
    }
}
