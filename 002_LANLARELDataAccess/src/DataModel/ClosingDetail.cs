/*
 * Per-product row in the ClosingDetails set, tagged by a closing_month string and carrying
 * company, group and product ids, group and product names, tp and a run of integer counters ending
 * in stock and NetTr.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class ClosingDetail
    {
        public string closing_month { get; set; }
        public int comp_id { get; set; }
        public int group_id { get; set; }
        public int prod_id { get; set; }
        public string prod_group { get; set; }
        public string prod_name { get; set; }
        public decimal tp { get; set; }
        public int p { get; set; }
        public int pb { get; set; }
        public int pr { get; set; }
        public int prb { get; set; }
        public int s { get; set; }
        public int sb { get; set; }
        public int sr { get; set; }
        public int srb { get; set; }
        public int stock { get; set; }
        public int NetTr { get; set; }
        /// <summary>
        /// Avby, pp and gst are nullable, unlike the integer fields above, so readers must handle
        /// null where a row leaves them unset.
        /// </summary>
        public Nullable<int> Avby { get; set; }
        public int det_id { get; set; }
        public Nullable<decimal> pp { get; set; }
        public Nullable<decimal> gst { get; set; }
    }
}
