/*
 * One company's group link, reduced to the group id alone.
 */
namespace LANLAREL.Core.Dto
{
    public class CompanyGroupDto
    {
        public int group_Id { get; set; }
    }
}
