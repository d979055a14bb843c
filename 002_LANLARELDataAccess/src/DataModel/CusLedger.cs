/*
 * Ledger row in the CusLedgers set: a dated detail line with dr, cr and balance amounts, tagged
 * with cust_id, bId and user_id.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class CusLedger
    {
        public int row_id { get; set; }
        public System.DateTime date { get; set; }
        public string detail { get; set; }
        public decimal dr { get; set; }
        public decimal cr { get; set; }
        public decimal balance { get; set; }
        public int cust_id { get; set; }
        public int bId { get; set; }
        public int user_id { get; set; }
    }
}
