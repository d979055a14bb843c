/*
 * Setup queries over users, roles and companies. User lookups start from all users with their
 * UserGroup included and narrow by whichever of id, account name and password are set;
 * OAuthProvider uses this same path to check logins. Companies are limited by the current user's
 * group "dag" string, a comma list of companyId-groupId pairs. Errors are logged and returned as
 * ErrorResponse objects for users and roles, or as null for companies.
 */
using LANLAREL.Api.Helpers;
using LANLAREL.Api.Interfaces;
using LANLAREL.Core.Dto;
using LANLAREL.Core.Logic;
using LANLAREL.Core.Models;
using LANLAREL.Core.Params;
using LANLAREL.DataAccess.Interfaces;
using LANLAREL.DataAccess.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANLAREL.Api.Services
{
    public class SetupService : ISetupService
    {
        private readonly ICompanyRepository _companyRepository;
        private readonly IUserRepository _userRepository;
        private readonly IUserRoleRepository _userRoleRepository;

        public SetupService(ICompanyRepository companyRepository, IUserRepository userRepository, IUserRoleRepository userRoleRepository)
        {
            _companyRepository = companyRepository;
            _userRepository = userRepository;
            _userRoleRepository = userRoleRepository;
        }

        public ResponseObject<List<UserProfileDto>> GetAllUsers(RequestObject<UserProfileDto> reqtObj)
        {
            try
            {
                // Each filter below is optional and applied only when its field is set. An empty
                // request object returns every user. A null Object throws and becomes an
                // ErrorResponse.
                var result = _userRepository.ReadIncluding(u => u.UserGroup);
                if (reqtObj.Object.user_id > 0)
                {
                    result = result.Where(i => i.user_id == reqtObj.Object.user_id);
                }

                if (!string.IsNullOrWhiteSpace(reqtObj.Object.user_account_name))
                {
                    result = result.Where(i => i.user_account_name == reqtObj.Object.user_account_name);
                }

                // The password must equal the stored value exactly.
                if (!string.IsNullOrWhiteSpace(reqtObj.Object.user_password))
                {
                    result = result.Where(i => i.user_password == reqtObj.Object.user_password);
                }

                // Results are sorted by user_name, so callers taking the first match get a stable
                // choice.
                return Extensions.SuccessResponse(result.OrderBy(o => o.user_name).ToList());
            }
            catch (Exception exc)
            {
                ServerExceptions.Log(exc);

                return Extensions.ErrorResponse<List<UserProfileDto>>(exc);
            }
        }

        public ResponseObject<List<UserRoleDto>> GetAllRoles(RequestObject<UserRoleDto> reqtObj)
        {
            try
            {
                return Extensions.SuccessResponse(_userRoleRepository.Read.OrderBy(o => o.group_name).ToList());
            }
            catch (Exception exc)
            {
                ServerExceptions.Log(exc);

                return Extensions.ErrorResponse<List<UserRoleDto>>(exc);
            }
        }

        public List<CompanyDto> GetAllCompanies()
        {
            try
            {
                // Companies flagged del are excluded before any group filtering.
                List<CompanyDto> comps = _companyRepository.ReadIncluding(c => c.tblCompGroups).Where(c => c.del == false).ToList();

                // A user with no group or an empty dag sees every company that is not deleted. A
                // non-empty dag in which no pair parses leaves an empty allowed list, which then
                // removes every company.
                if (!string.IsNullOrEmpty(ServerContext.User?.UserGroup?.dag))
                {
                    var allowedGroups = ParseAllowedGroups(ServerContext.User.UserGroup.dag);
                    comps = FilterCompaniesByAllowedGroups(comps, allowedGroups);
                }

                comps = comps.OrderBy(o => o.comp_name).ToList();

                return comps;
            }
            catch (Exception exc)
            {
                ServerExceptions.Log(exc);

                return null;
            }
        }

        /// <summary>
        /// Splits on commas, then on hyphens, and keeps only entries with exactly two integer
        /// parts. For example, "3-7,5-x,9" yields just (3,7), because "5-x" fails to parse and "9"
        /// has one part.
        /// </summary>
        private List<Tuple<int, int>> ParseAllowedGroups(string dag)
        {
            var allowed = new List<Tuple<int, int>>();
            var pairs = dag.Split(',');
            foreach (var pair in pairs)
            {
                var parts = pair.Split('-');
                if (parts.Length == 2 && int.TryParse(parts[0], out int compId) && int.TryParse(parts[1], out int groupId))
                {
                    allowed.Add(new Tuple<int, int>(compId, groupId));
                }
            }
            return allowed;
        }

        /// <summary>
        /// A company is kept when some pair names its comp_id and the company has a tblCompGroups
        /// entry with that pair's group. For example, company 3 with groups 7 and 8 is kept for
        /// (3,7) but dropped if only (3,9) is allowed.
        /// </summary>
        private List<CompanyDto> FilterCompaniesByAllowedGroups(List<CompanyDto> companies, List<Tuple<int, int>> allowed)
        {
            return companies.Where(c => allowed.Any(a => a.Item1 == c.comp_id && c.tblCompGroups.Any(g => g.group_Id == a.Item2))).ToList();
        }
    }
}
