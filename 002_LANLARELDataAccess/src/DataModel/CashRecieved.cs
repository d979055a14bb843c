/*
 * Entity-mapped row in the CashRecieveds set holding a date and amt with the cust_id, bId, bank_id
 * and user_id it refers to, an optional InvNo and remarks; it has no navigation properties.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class CashRecieved
    {
        public int row_id { get; set; }
        public System.DateTime date { get; set; }
        public int user_id { get; set; }
        public int cust_id { get; set; }
        public decimal amt { get; set; }
        public int bId { get; set; }
        public int bank_id { get; set; }
        public Nullable<int> InvNo { get; set; }
        public string remarks { get; set; }
    }
}
