/*
 * Company as handed outward: its id, name, the del flag and its group links.
 */
using System.Collections.Generic;

namespace LANLAREL.Core.Dto
{
    public class CompanyDto
    {
        public int comp_id { get; set; }
        public string comp_name { get; set; }
        public bool del { get; set; }
        public List<CompanyGroupDto> tblCompGroups { get; set; }
    }
}
