/*
 * Detail row in the OrderDetails set for one product on an orderId, with qty, bonus, tprice,
 * gross, percentage, discAmt, netAmt and tax; bonus is the only nullable field.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class OrderDetail
    {
        public int orderId { get; set; }
        public int comp_id { get; set; }
        public int group_Id { get; set; }
        public int prod_id { get; set; }
        public int qty { get; set; }
        public Nullable<int> bonus { get; set; }
        public decimal tprice { get; set; }
        public decimal gross { get; set; }
        public decimal percentage { get; set; }
        public decimal discAmt { get; set; }
        public decimal netAmt { get; set; }
        public decimal tax { get; set; }
    }
}
