/*
 * Wide, flat row with one nullable int per area column, Area1 through Area22, followed by
 * comp_name, stock and rep_name; it has no key or navigation, so each instance stands alone as one
 * row of figures.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AreaWiseSale
    {
        public string Prod_Group { get; set; }
        public string Products { get; set; }
        public Nullable<decimal> Tp { get; set; }
        /// <summary>
        /// Each area value is nullable, so an area with no figure reads as null rather than 0; LINQ
        /// Sum over int? values skips nulls, while plain addition needs ?? 0.
        /// </summary>
        public Nullable<int> Area1 { get; set; }
        public Nullable<int> Area2 { get; set; }
        public Nullable<int> Area3 { get; set; }
        public Nullable<int> Area4 { get; set; }
        public Nullable<int> Area5 { get; set; }
        public Nullable<int> Area6 { get; set; }
        public Nullable<int> Area7 { get; set; }
        public Nullable<int> Area8 { get; set; }
        public Nullable<int> Area9 { get; set; }
        public Nullable<int> Area10 { get; set; }
        public Nullable<int> Area11 { get; set; }
        public Nullable<int> Area12 { get; set; }
        public Nullable<int> Area13 { get; set; }
        public Nullable<int> Area14 { get; set; }
        public Nullable<int> Area15 { get; set; }
        public Nullable<int> Area16 { get; set; }
        public Nullable<int> Area17 { get; set; }
        public Nullable<int> Area18 { get; set; }
        public Nullable<int> Area19 { get; set; }
        public Nullable<int> Area20 { get; set; }
        public Nullable<int> Area21 { get; set; }
        public Nullable<int> Area22 { get; set; }
        public string comp_name { get; set; }
        /// <summary>
        /// Unlike the area columns, stock is a plain int, so it is never null and reads 0 when
        /// unset.
        /// </summary>
        public int stock { get; set; }
        public string rep_name { get; set; }
    }
}
