/*
 * Row in the Organizations set holding address and contact text, ntn and strn fields, eml
 * settings, backup settings, invoice note text and two byte arrays, Signature and dist_logo.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class Organization
    {
        public string address { get; set; }
        public string head1 { get; set; }
        public string contact1 { get; set; }
        public string head2 { get; set; }
        public string contact2 { get; set; }
        public bool printing { get; set; }
        public byte[] Signature { get; set; }
        public string eml_id { get; set; }
        public string eml_pwd { get; set; }
        public string eml_hst { get; set; }
        /// <summary>
        /// eml_prt and backup_date are the only nullable value fields; printing, vrsn and
        /// auto_backup read as false or 0 when unset.
        /// </summary>
        public Nullable<int> eml_prt { get; set; }
        public string ntn { get; set; }
        public string strn { get; set; }
        public int vrsn { get; set; }
        public string datalink_path { get; set; }
        public Nullable<System.DateTime> backup_date { get; set; }
        public bool auto_backup { get; set; }
        public string misc_info { get; set; }
        public byte[] dist_logo { get; set; }
        public string dist_code { get; set; }
        public string inv_note { get; set; }
        public string inv_wnty { get; set; }
    }
}
