/*
 * Shares the ids, batch, quantity and expiry fields of AvailabilityDetail but has fewer money
 * fields; here gross and net are required decimals, while there they are nullable.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AvailabilityReturnDetail
    {
        public int id { get; set; }
        public int comp_id { get; set; }
        public int group_Id { get; set; }
        public int prod_id { get; set; }
        public string batch { get; set; }
        public int qty { get; set; }
        public Nullable<int> bonus { get; set; }
        public decimal price { get; set; }
        public Nullable<decimal> percentage { get; set; }
        public decimal gross { get; set; }
        public decimal discount { get; set; }
        public decimal net { get; set; }
        public Nullable<int> balancestock { get; set; }
        public int det_id { get; set; }
        public Nullable<System.DateTime> expDate { get; set; }
        /// <summary>
        /// batch_blnc and balancestock are both nullable, so either may be null when unset.
        /// </summary>
        public Nullable<int> batch_blnc { get; set; }
    }
}
