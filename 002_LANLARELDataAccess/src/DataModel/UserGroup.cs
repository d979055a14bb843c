/*
 * Holds one role, the row that User.group_id points to, with its name and its menu and dag texts.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class UserGroup
    {
        public int group_id { get; set; }
        public string group_name { get; set; }
        public string menu { get; set; }
        public string dag { get; set; }
    }
}
