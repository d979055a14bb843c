/*
 * Data row with a short h_code, a title, a del flag and audit columns; its categ_id is nullable,
 * so a row may belong to no AccCateg and its AccCateg navigation is then null.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AccHead
    {
        public short h_code { get; set; }
        public string h_title { get; set; }
        public string h_type { get; set; }
        public bool del { get; set; }
        public Nullable<int> categ_id { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
    
        public virtual AccCateg AccCateg { get; set; }
    }
}
