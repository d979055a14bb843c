/*
 * Summary row in the ClosingLines set, tagged by a closing_month string, a date and user_id,
 * holding receivables, payables, bank balance, stock and account totals.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class ClosingLine
    {
        public string closing_month { get; set; }
        public System.DateTime date { get; set; }
        public int user_id { get; set; }
        /// <summary>
        /// Every money total is a nullable decimal, while total_stock is a plain int, so a missing
        /// money figure reads as null but a missing stock count reads as 0.
        /// </summary>
        public Nullable<decimal> receivables { get; set; }
        public Nullable<decimal> payables { get; set; }
        public Nullable<decimal> bank_balance { get; set; }
        public int total_stock { get; set; }
        public Nullable<decimal> total_stock_value { get; set; }
        public Nullable<decimal> purchases { get; set; }
        public Nullable<decimal> sales { get; set; }
        public Nullable<decimal> expenses { get; set; }
        public Nullable<decimal> income { get; set; }
        public Nullable<decimal> assets { get; set; }
        public Nullable<decimal> liabilities { get; set; }
        public Nullable<decimal> drawings { get; set; }
        public Nullable<decimal> capital { get; set; }
    }
}
