/*
 * Per-product row in the CpSales set with group and product ids, group and product names, tp and
 * two integer counts, sale1 and sale2.
 */
namespace LANLAREL.DataAccess.DataModel
{
    public partial class CpSale
    {
        public int group_Id { get; set; }
        public int prod_Id { get; set; }
        public string prod_Group { get; set; }
        public string prod_Name { get; set; }
        public decimal tp { get; set; }
        public int sale1 { get; set; }
        public int sale2 { get; set; }
    }
}
