/*
 * Configuration row in the CusLicConfigs set pairing a lic_sts_id and lic_sts_dscr with three
 * boolean flags (alert_ind, hdng_ind, wrnty_ind), an invc_tmpl string and update audit fields.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class CusLicConfig
    {
        public int lic_sts_id { get; set; }
        public string lic_sts_dscr { get; set; }
        public bool alert_ind { get; set; }
        public bool hdng_ind { get; set; }
        public bool wrnty_ind { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
        public string invc_tmpl { get; set; }
    }
}
