/*
 * Flat row pairing bnk_id and date with a bank name, cheque number, three required decimal amounts
 * and remarks; it has no navigation to Bank.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class BankTran
    {
        public int bnk_id { get; set; }
        public System.DateTime date { get; set; }
        public string Bank_Name { get; set; }
        public string Cheque_No { get; set; }
        public decimal Dr { get; set; }
        public decimal Cr { get; set; }
        public decimal Balance { get; set; }
        public string Remarks { get; set; }
    }
}
