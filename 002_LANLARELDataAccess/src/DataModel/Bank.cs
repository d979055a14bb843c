/*
 * Data row for a bank account: number, name, address, two phones, an opening balance, rcpt_ind and
 * del flags, and insert and update audit columns.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class Bank
    {
        public int bnk_id { get; set; }
        public string bnk_account_no { get; set; }
        public string bnk_name { get; set; }
        public string address { get; set; }
        public string phone1 { get; set; }
        public string phone2 { get; set; }
        /// <summary>
        /// opening_balance is a required decimal, so a new instance starts at 0.
        /// </summary>
        public decimal opening_balance { get; set; }
        public bool rcpt_ind { get; set; }
        public bool del { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
    }
}
