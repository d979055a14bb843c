/*
 * Flat record with a long id, a nullable date and seven strings; OLD_VAL and NEW_VAL are both
 * strings, so values of any column type are carried as text.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AUDT_TRAIL
    {
        public long AUDT_ID { get; set; }
        public string AUDT_TYPE { get; set; }
        public string TBL_NME { get; set; }
        public string PK_ID { get; set; }
        public string COL_NME { get; set; }
        public string OLD_VAL { get; set; }
        public string NEW_VAL { get; set; }
        public Nullable<System.DateTime> AUDT_DTE { get; set; }
        public string USR_NME { get; set; }
    }
}
