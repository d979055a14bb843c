/*
 * Base for the authorized controllers: it restores the caller's profile key and user from the
 * bearer token's claims into shared context, and serializes responses to JSON strings with the
 * default settings set in Startup.
 */
using LANLAREL.DataAccess.Model;
using Newtonsoft.Json;
using System.Security.Claims;
using System.Threading;
using System.Web.Http;

namespace LANLAREL.Api.Controllers
{
    public class BaseController : ApiController
    {
        public BaseController()
        {
            // Web API builds a controller for each request, so this runs on every call. The
            // profile claim is read whenever UserData exists, because OAuthProvider always adds
            // both claims together.
            var identity = Thread.CurrentPrincipal?.Identity as ClaimsIdentity;
            if (identity?.FindFirst(ClaimTypes.UserData) != null)
            {
                ServerContext.ProfileKey = identity.FindFirst("profile").Value;
                ServerContext.User = JsonConvert.DeserializeObject<Core.Dto.UserProfileDto>(identity.FindFirst(ClaimTypes.UserData).Value);
            }
            // This runs even when there is no claim, so UserContext then receives whatever
            // ServerContext.User already held.
            Core.Models.UserContext.User = ServerContext.User;
        }

        protected string SuccessResponse<T>(Core.Models.ResponseObject<T> response)
        {
            return JsonConvert.SerializeObject(response);
        }

        protected string SuccessResponse(object response)
        {
            return JsonConvert.SerializeObject(response);
        }
    }
}
