/*
 * Row in the InvoiceHistories set recording a tran_amnt and tran_resn against an optional inv_no
 * and bId, with insert audit fields; it navigates to its InvoiceLine and BookingMan, and both of
 * those list these rows back.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class InvoiceHistory
    {
        public int row_id { get; set; }
        public Nullable<int> inv_no { get; set; }
        public decimal tran_amnt { get; set; }
        public Nullable<int> bId { get; set; }
        public string tran_resn { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
    
        public virtual BookingMan BookingMan { get; set; }
        public virtual InvoiceLine InvoiceLine { get; set; }
    }
}
