/*
 * Row in the Imports set identified by a long ImportId, carrying import and invoice dates, BmanId,
 * CustId, CompId, GroupId, ProdId and Qty, with optional Bonus, Disc and BookingNo.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class Import
    {
        public long ImportId { get; set; }
        public Nullable<System.DateTime> ImportDate { get; set; }
        public Nullable<System.DateTime> InvoiceDate { get; set; }
        public int BmanId { get; set; }
        /// <summary>
        /// Pending is a single byte, holding 0 to 255, rather than a bool.
        /// </summary>
        public byte Pending { get; set; }
        public int CustId { get; set; }
        public int CompId { get; set; }
        public int GroupId { get; set; }
        public int ProdId { get; set; }
        public int Qty { get; set; }
        public Nullable<int> Bonus { get; set; }
        public Nullable<decimal> Disc { get; set; }
        public Nullable<int> BookingNo { get; set; }
    }
}
