/*
 * Holds one user account and, through the optional group_id, its UserGroup; the navigation
 * property is virtual so Entity Framework proxies can load it when read.
 */
namespace LANLAREL.DataAccess.DataModel
{
    using System;
    
    public partial class User
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_account_name { get; set; }
        public string user_password { get; set; }
        /// <summary>
        /// Null while no role is assigned.
        /// </summary>
        public Nullable<int> group_id { get; set; }
    
        public virtual UserGroup UserGroup { get; set; }
    }
}
