using LANLAREL.DataAccess.Model;
using Newtonsoft.Json;
using System.Web.Http;

namespace LANLAREL.Api.Controllers
{
    public class BaseController : ApiController
    {
        public BaseController()
        {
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
