/*
 * Per-product row in the Performances set with group and product ids, a Prod_Group name, Products
 * text, Tp, and twenty integer columns bm1 through bm20.
 */
namespace LANLAREL.DataAccess.DataModel
{
    public partial class Performance
    {
        public int group_Id { get; set; }
        public int prod_Id { get; set; }
        public string Prod_Group { get; set; }
        public string Products { get; set; }
        public decimal Tp { get; set; }
        /// <summary>
        /// bm1 to bm20 are separate fixed properties rather than a collection, so code that totals
        /// or iterates them must name each one or use reflection.
        /// </summary>
        public int bm1 { get; set; }
        public int bm2 { get; set; }
        public int bm3 { get; set; }
        public int bm4 { get; set; }
        public int bm5 { get; set; }
        public int bm6 { get; set; }
        public int bm7 { get; set; }
        public int bm8 { get; set; }
        public int bm9 { get; set; }
        public int bm10 { get; set; }
        public int bm11 { get; set; }
        public int bm12 { get; set; }
        public int bm13 { get; set; }
        public int bm14 { get; set; }
        public int bm15 { get; set; }
        public int bm16 { get; set; }
        public int bm17 { get; set; }
        public int bm18 { get; set; }
        public int bm19 { get; set; }
        public int bm20 { get; set; }
    }
}
