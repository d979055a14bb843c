namespace LANLAREL.Core.Dto
{
    public class UserRoleDto
    {
        public string group_name { get; set; }
        public string menu { get; set; }
        /// <summary>
        /// Allowed company groups as "compId-groupId,..."; empty means all.
        /// </summary>
        public string dag { get; set; }
    }
}
