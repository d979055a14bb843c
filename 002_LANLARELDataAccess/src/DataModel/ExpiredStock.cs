/*
 * Row in the ExpiredStocks set recording a batch, qty and expdate for a company, group and
 * product; every value field except balanceStock and det_id is nullable, and those two read as 0
 * when unset.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class ExpiredStock
    {
        public Nullable<System.DateTime> date { get; set; }
        public Nullable<int> user_Id { get; set; }
        public Nullable<int> comp_Id { get; set; }
        public Nullable<int> group_Id { get; set; }
        public Nullable<int> prod_Id { get; set; }
        public string batch { get; set; }
        public Nullable<int> qty { get; set; }
        public Nullable<System.DateTime> expdate { get; set; }
        public int balanceStock { get; set; }
        public int det_id { get; set; }
    }
}
