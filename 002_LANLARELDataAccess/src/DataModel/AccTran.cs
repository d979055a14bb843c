/*
 * Flat data class without navigation properties; amount is an int, so it holds only whole values,
 * and h_code, userCode and bnk_id are shorts.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class AccTran
    {
        public short h_code { get; set; }
        public System.DateTime date { get; set; }
        public int amount { get; set; }
        public string remarks { get; set; }
        public short userCode { get; set; }
        public short bnk_id { get; set; }
        public int bId { get; set; }
    }
}
