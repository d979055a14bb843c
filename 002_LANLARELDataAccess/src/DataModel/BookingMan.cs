/*
 * Entity-mapped record held in the BookingMen set of the LANLAREL context, carrying a bName,
 * bdesc, a del flag and insert/update audit fields. Its navigation collections reach the related
 * InvoiceHistory, InvoiceLine and SalesReturnLine rows, and InvoiceHistory and InvoiceLine point
 * back through their BookingMan properties.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class BookingMan
    {
        /// <summary>
        /// Starts every collection as an empty HashSet, so callers can add related rows to a new
        /// instance without a null check.
        /// </summary>
        public BookingMan()
        {
            this.InvoiceHistories = new HashSet<InvoiceHistory>();
            this.InvoiceLines = new HashSet<InvoiceLine>();
            this.SalesReturnLines = new HashSet<SalesReturnLine>();
        }
    
        public int bId { get; set; }
        public string bName { get; set; }
        public string bdesc { get; set; }
        public bool del { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
    
        public virtual ICollection<InvoiceHistory> InvoiceHistories { get; set; }
        public virtual ICollection<InvoiceLine> InvoiceLines { get; set; }
        public virtual ICollection<SalesReturnLine> SalesReturnLines { get; set; }
    }
}
