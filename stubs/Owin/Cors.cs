// Stand-in for Microsoft.Owin.Cors (not served here): the AllowAll policy, the only one Startup uses.
using Microsoft.Owin.Cors;

namespace Microsoft.Owin.Cors
{
    public class CorsOptions
    {
        public static CorsOptions AllowAll { get; } = new CorsOptions();
    }
}

namespace Owin
{
    public static class CorsExtensions
    {
        /// <summary>
        /// Every origin, method and header is allowed; a preflight is answered here.
        /// </summary>
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
        {
            return app.Use((context, next) =>
            {
                var request = context.Request;
                string origin = request.Headers["Origin"];
                context.Response.Headers["Access-Control-Allow-Origin"] = origin ?? "*";
                if (origin != null)
                {
                    context.Response.Headers["Access-Control-Allow-Credentials"] = "true";
                }
                if (request.Method == "OPTIONS" && request.Headers["Access-Control-Request-Method"] != null)
                {
                    context.Response.Headers["Access-Control-Allow-Methods"] = request.Headers["Access-Control-Request-Method"];
                    context.Response.Headers["Access-Control-Allow-Headers"] = request.Headers["Access-Control-Request-Headers"] ?? "";
                    return System.Threading.Tasks.Task.FromResult(0);
                }
                return next();
            });
        }
    }
}
