/*
 * Contract for reading users, with optional filters, along with roles and the companies the
 * current user may see.
 */
using LANLAREL.Core.Dto;
using LANLAREL.Core.Models;
using System.Collections.Generic;

namespace LANLAREL.Api.Interfaces
{
    public interface ISetupService
    {
        ResponseObject<List<UserProfileDto>> GetAllUsers(RequestObject<UserProfileDto> reqtObj);
        ResponseObject<List<UserRoleDto>> GetAllRoles(RequestObject<UserRoleDto> reqtObj);

        List<CompanyDto> GetAllCompanies();
    }
}
