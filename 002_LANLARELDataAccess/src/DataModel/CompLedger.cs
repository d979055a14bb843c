/*
 * Ledger row in the CompLedgers set for one comp_id, with a date, document_No, debit, credit and
 * balance amounts, remarks and an optional user_id.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class CompLedger
    {
        public int row_id { get; set; }
        public int comp_id { get; set; }
        public System.DateTime date { get; set; }
        public string document_No { get; set; }
        public decimal comp_Debit { get; set; }
        public decimal comp_Credit { get; set; }
        public decimal comp_Balance { get; set; }
        public string remarks { get; set; }
        public Nullable<int> user_id { get; set; }
    }
}
