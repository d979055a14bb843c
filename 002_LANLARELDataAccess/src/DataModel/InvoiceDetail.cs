/*
 * Detail row in the InvoiceDetails set for one product on the invoice named by inv_no, with sale,
 * return and bonus quantities, batch and dates, prices, discount, gross, net and tax amounts. It
 * navigates to its parent InvoiceLine and to its Product.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class InvoiceDetail
    {
        public int det_id { get; set; }
        public int inv_no { get; set; }
        public int comp_id { get; set; }
        public int group_Id { get; set; }
        public int prod_id { get; set; }
        public int sale_qty { get; set; }
        /// <summary>
        /// return_qty, bonus_qty and bonus_return are nullable, unlike sale_qty, so arithmetic over
        /// them needs a null check or a default such as ?? 0.
        /// </summary>
        public Nullable<int> return_qty { get; set; }
        public Nullable<int> bonus_qty { get; set; }
        public Nullable<int> bonus_return { get; set; }
        public string batchNo { get; set; }
        public decimal tprice { get; set; }
        public Nullable<decimal> percentage { get; set; }
        public decimal discount { get; set; }
        public Nullable<decimal> gross { get; set; }
        public Nullable<decimal> net { get; set; }
        public Nullable<int> balancestock { get; set; }
        public Nullable<System.DateTime> expDate { get; set; }
        public Nullable<decimal> tax { get; set; }
        /// <summary>
        /// pp, addl_tax, wht_amnt, wht_rate and gst_rate are plain decimals that read as 0 when
        /// unset, while rp, tax, gross and net may be null.
        /// </summary>
        public decimal pp { get; set; }
        public string aprv_no { get; set; }
        public decimal addl_tax { get; set; }
        public Nullable<decimal> rp { get; set; }
        public Nullable<System.DateTime> mfg_date { get; set; }
        public decimal wht_amnt { get; set; }
        public decimal wht_rate { get; set; }
        public decimal gst_rate { get; set; }
        public Nullable<int> batch_blnc { get; set; }
    
        public virtual InvoiceLine InvoiceLine { get; set; }
        public virtual Product Product { get; set; }
    }
}
