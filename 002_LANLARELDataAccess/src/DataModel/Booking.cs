/*
 * Booking row keyed by a long BookingId, with optional import and booking dates, a required
 * customer and quantity, and optional bonus, discount and prod_code.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class Booking
    {
        public long BookingId { get; set; }
        public Nullable<System.DateTime> ImportDate { get; set; }
        public Nullable<System.DateTime> BookingDate { get; set; }
        public int BmanId { get; set; }
        /// <summary>
        /// Status is a byte, so it holds only values from 0 to 255.
        /// </summary>
        public byte Status { get; set; }
        public int CustId { get; set; }
        public int Qty { get; set; }
        public Nullable<int> Bonus { get; set; }
        public Nullable<decimal> Disc { get; set; }
        public string BookingNo { get; set; }
        public string FileName { get; set; }
        public Nullable<int> prod_code { get; set; }
        public string Loc { get; set; }
    }
}
