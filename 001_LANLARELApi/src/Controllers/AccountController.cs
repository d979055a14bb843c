/*
 * Exposes a GET action with no [Authorize], so it can be called without a bearer token. It returns
 * the names of every configured connection string as a JSON array of strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Http;

namespace LANLAREL.Api.Controllers
{
    public class AccountController : ApiController
    {
        [HttpGet]
        public string ReadProfiles()
        {
            List<string> keys = new List<string>();

            for (int item = 0; item < ConfigurationManager.ConnectionStrings.Count; item++)
            {
                keys.Add(ConfigurationManager.ConnectionStrings[item].Name);
            }

            return JsonConvert.SerializeObject(keys);
        }
    }
}
