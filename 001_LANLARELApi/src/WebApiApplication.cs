/*
 * ASP.NET application class; its start handler does nothing.
 */
using System.Web;
using System.Web.Http;

namespace LANLAREL.Api
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
        }
    }
}
