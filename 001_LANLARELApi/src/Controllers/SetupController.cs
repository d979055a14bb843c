/*
 * Authorized setup endpoints. They return the current user's profile with a name read from a
 * stored procedure, along with user, role and company lists. Each action delegates to services
 * resolved from the container and serializes the result through BaseController.
 */
using LANLAREL.Api.Interfaces;
using System.Web.Http;
using LANLAREL.Core.Dto;
using LANLAREL.Core.Models;
using LANLAREL.DataAccess.Model;
using LANLAREL.Core.Logic;
using LANLAREL.Core.Params;

namespace LANLAREL.Api.Controllers
{
    [Authorize]
    public class SetupController : BaseController
    {
        private readonly ISetupService _setupService;
        private readonly ILanlarelService _lanlarelService;

        public SetupController()
        {
            _lanlarelService = StructureMap.GetInstance<ILanlarelService>();
            _setupService = StructureMap.GetInstance<ISetupService>();
        }

        [HttpPost()]
        [ActionName("userprofile")]
        public string ReadUserProfile()
        {
            var profile = UserContext.User;

            // The procedure is run with no parameters. It must return at least one row, because
            // row 0's "name" column becomes the profile's dist_name.
            spParam spDto = new Core.Params.spParam { SpName = "sprptorg" };

            _lanlarelService.ExecuteSp(spDto);

            profile.dist_name = Extensions.ToStr(spDto.ResultSet.Rows[0]["name"]);

            return SuccessResponse(profile);
        }

        /// <summary>
        /// This action has no ActionName, so it is routed by its method name under
        /// api/{controller}/{action}.
        /// </summary>
        public string ReadUsers(RequestObject<UserProfileDto> reqtObj)
        {
            var response = _setupService.GetAllUsers(reqtObj);

            return SuccessResponse(response);
        }

        public string ReadUserRoles(RequestObject<UserRoleDto> reqtObj)
        {
            var response = _setupService.GetAllRoles(reqtObj);

            return SuccessResponse(response);
        }

        [ActionName("companies")]
        public string ReadAllCompanies()
        {
            var comps = _setupService.GetAllCompanies();

            return SuccessResponse(comps);
        }
    }
}
