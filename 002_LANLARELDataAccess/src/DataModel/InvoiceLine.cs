/*
 * Invoice header in the InvoiceLines set for one cust_id and inv_date, carrying gross, discount
 * and net totals, their r-prefixed counterparts, received and write-off amounts, wht and gst
 * totals, and fbr invoice, QR, request and response fields. It navigates to its Customer and
 * BookingMan and owns collections of InvoiceDetail and InvoiceHistory rows, which point back here.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class InvoiceLine
    {
        /// <summary>
        /// Seeds both collections with empty HashSets, so detail and history rows can be added to a
        /// new invoice before it is saved.
        /// </summary>
        public InvoiceLine()
        {
            this.InvoiceDetails = new HashSet<InvoiceDetail>();
            this.InvoiceHistories = new HashSet<InvoiceHistory>();
        }
    
        public int inv_no { get; set; }
        public System.DateTime inv_date { get; set; }
        public string bkman_name { get; set; }
        public int cust_id { get; set; }
        public Nullable<decimal> gross_amt { get; set; }
        public Nullable<decimal> net_percent { get; set; }
        public Nullable<decimal> discount { get; set; }
        public Nullable<decimal> net_amt { get; set; }
        public string printed { get; set; }
        public string heading { get; set; }
        public string warranty { get; set; }
        public Nullable<int> bId { get; set; }
        /// <summary>
        /// rgross is a plain decimal that reads as 0 when unset, while rdiscount and rnetamount
        /// beside it are nullable.
        /// </summary>
        public decimal rgross { get; set; }
        public Nullable<decimal> rdiscount { get; set; }
        public Nullable<decimal> rnetamount { get; set; }
        public Nullable<int> bmid { get; set; }
        public string netPerOn { get; set; }
        public Nullable<decimal> received { get; set; }
        public int user_Id { get; set; }
        /// <summary>
        /// sInvNo and sBalance are non-nullable, so an invoice that never sets them stores 0 in
        /// both.
        /// </summary>
        public int sInvNo { get; set; }
        public decimal sBalance { get; set; }
        public Nullable<decimal> writeOff { get; set; }
        public Nullable<System.DateTime> writeOff_date { get; set; }
        public Nullable<System.DateTime> sDate { get; set; }
        public Nullable<decimal> ost_amt { get; set; }
        public string inv_src { get; set; }
        public string inv_ref { get; set; }
        public decimal wht_amnt { get; set; }
        public decimal gst_amnt { get; set; }
        public string fbr_inv { get; set; }
        /// <summary>
        /// fbr_qr holds raw bytes and may be null.
        /// </summary>
        public byte[] fbr_qr { get; set; }
        public string fbr_reqt { get; set; }
        public string fbr_rpns { get; set; }
        public Nullable<decimal> cust_old_bal { get; set; }
    
        public virtual BookingMan BookingMan { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual ICollection<InvoiceDetail> InvoiceDetails { get; set; }
        public virtual ICollection<InvoiceHistory> InvoiceHistories { get; set; }
    }
}
