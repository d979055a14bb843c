/*
 * Row in the ExportPanels set holding an integer sas_id and five string fields, each of which may
 * be null.
 */
namespace LANLAREL.DataAccess.DataModel
{
    public partial class ExportPanel
    {
        public int sas_id { get; set; }
        public string sas_code { get; set; }
        public string sas_dscr { get; set; }
        public string dist_code { get; set; }
        public string sas_comp { get; set; }
        public string sas_type { get; set; }
    }
}
