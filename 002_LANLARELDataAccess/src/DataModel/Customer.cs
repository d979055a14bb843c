/*
 * Entity-mapped customer record in the Customers set with contact and licence fields, area_ID and
 * town_ID, a cust_rec_balance, boolean flags and audit fields. Its navigation collections reach
 * ApproveLine, CompanyRepAsoc, InvoiceLine and SalesReturnLine rows, and CompanyRepAsoc and
 * InvoiceLine point back through their Customer properties.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class Customer
    {
        /// <summary>
        /// Seeds all four collections with empty HashSets, so related rows can be attached to a new
        /// customer without null checks.
        /// </summary>
        public Customer()
        {
            this.ApproveLines = new HashSet<ApproveLine>();
            this.CompanyRepAsocs = new HashSet<CompanyRepAsoc>();
            this.InvoiceLines = new HashSet<InvoiceLine>();
            this.SalesReturnLines = new HashSet<SalesReturnLine>();
        }
    
        public int cust_id { get; set; }
        public string cust_name { get; set; }
        public string cust_contactname { get; set; }
        public string cust_address { get; set; }
        public string lic_no { get; set; }
        /// <summary>
        /// exp_date is the only Nullable value field on this type, so a customer may be stored with
        /// no expiry date.
        /// </summary>
        public Nullable<System.DateTime> exp_date { get; set; }
        /// <summary>
        /// area_ID and town_ID are plain ints, so an unset value reads as 0 rather than null.
        /// </summary>
        public int area_ID { get; set; }
        public int town_ID { get; set; }
        public string catagory { get; set; }
        public string cust_fax { get; set; }
        public string cust_ph { get; set; }
        public string cust_cell { get; set; }
        public string cust_email { get; set; }
        public string cust_web { get; set; }
        public decimal cust_rec_balance { get; set; }
        public bool del { get; set; }
        public string cust_cnic { get; set; }
        public bool act_ind { get; set; }
        public string strn { get; set; }
        public bool wht_exmpt_ind { get; set; }
        public string insr_by { get; set; }
        public System.DateTime insr_date { get; set; }
        public string updt_by { get; set; }
        public System.DateTime updt_date { get; set; }
        public string lat_lon { get; set; }
    
        public virtual ICollection<ApproveLine> ApproveLines { get; set; }
        public virtual ICollection<CompanyRepAsoc> CompanyRepAsocs { get; set; }
        public virtual ICollection<InvoiceLine> InvoiceLines { get; set; }
        public virtual ICollection<SalesReturnLine> SalesReturnLines { get; set; }
    }
}
