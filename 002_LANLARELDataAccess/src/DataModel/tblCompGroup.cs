/*
 * Link row pairing one company id with one group id.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class tblCompGroup
    {
        public int group_Id { get; set; }
        public int comp_id { get; set; }
    }
}
