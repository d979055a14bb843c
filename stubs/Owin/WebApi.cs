// Stand-in for Microsoft.AspNet.WebApi.Owin (not served here): hands each request to
// System.Web.Http's HttpServer with the configuration that Startup built.
using Microsoft.Owin;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Web.Http;

namespace Owin
{
    public static class WebApiExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder app, HttpConfiguration configuration)
        {
            var invoker = new HttpMessageInvoker(new HttpServer(configuration));
            return app.Use(async (context, next) =>
            {
                var request = new HttpRequestMessage(new HttpMethod(context.Request.Method), context.Request.Uri) { Content = new ByteArrayContent(context.Request.Body) };
                foreach (string name in context.Request.Headers.AllKeys.Where(n => n != "Content-Length"))
                {
                    var values = context.Request.Headers.GetValues(name);
                    if (!request.Headers.TryAddWithoutValidation(name, values))
                    {
                        request.Content.Headers.TryAddWithoutValidation(name, values);
                    }
                }
                Thread.CurrentPrincipal = context.Request.User ?? new ClaimsPrincipal(new ClaimsIdentity());
                // Sent with CancellationToken.None, so a dropped client never cancels the action,
                // unlike the Katana adapter, which passes the request's call-cancelled token.
                using (var response = await invoker.SendAsync(request, CancellationToken.None))
                {
                    context.Response.StatusCode = (int)response.StatusCode;
                    var headers = response.Content == null ? response.Headers : response.Headers.Concat(response.Content.Headers);
                    foreach (var header in headers)
                    {
                        context.Response.Headers[header.Key] = string.Join(", ", header.Value);
                    }
                    context.Response.Body = response.Content == null ? new byte[0] : await response.Content.ReadAsByteArrayAsync();
                }
            });
        }
    }
}
