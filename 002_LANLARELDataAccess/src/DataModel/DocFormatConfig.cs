/*
 * Settings row in the DocFormatConfigs set for one doc_type and table_name, holding a doc_prefix,
 * year and month indicator flags with their separators, a doc_length, the last_numb, last_year and
 * last_month values, and update audit fields.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class DocFormatConfig
    {
        public string doc_type { get; set; }
        public string table_name { get; set; }
        public string doc_prefix { get; set; }
        public Nullable<bool> year_ind { get; set; }
        public Nullable<bool> month_ind { get; set; }
        public Nullable<int> doc_length { get; set; }
        public int last_numb { get; set; }
        public Nullable<int> last_year { get; set; }
        public Nullable<int> last_month { get; set; }
        public string year_sep { get; set; }
        public string month_sep { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
    }
}
