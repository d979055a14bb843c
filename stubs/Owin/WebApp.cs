// Stand-in for Microsoft.Owin.Hosting and its HttpListener server (not served here): runs a
// Startup class's Configuration and serves the pipeline it built on a loopback URL.
using Microsoft.Owin;
using Owin;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        public static IDisposable Start<TStartup>(string url) where TStartup : new()
        {
            var app = new AppBuilder();
            // Finds Configuration by name alone, so an overloaded Configuration throws
            // AmbiguousMatchException; Katana matches the method by its IAppBuilder parameter.
            typeof(TStartup).GetMethod("Configuration").Invoke(new TStartup(), new object[] { app });
            return new ListenerHost(url.EndsWith("/") ? url : url + "/", app.Build());
        }
    }

    internal sealed class ListenerHost : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<OwinContext, Task> _app;

        public ListenerHost(string url, Func<OwinContext, Task> app)
        {
            _app = app;
            _listener.Prefixes.Add(url);
            _listener.Start();
            Task.Run(Listen);
        }

        private async Task Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext exchange;
                try
                {
                    exchange = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                _ = Serve(exchange);
            }
        }

        private async Task Serve(HttpListenerContext exchange)
        {
            var context = new OwinContext();
            context.Request.Method = exchange.Request.HttpMethod;
            context.Request.Uri = exchange.Request.Url;
            context.Request.Headers = exchange.Request.Headers;
            // The whole request body is read into memory before the pipeline runs, and the reply
            // below is sent in one piece with a set length, where Katana streams both.
            using (var body = new MemoryStream())
            {
                await exchange.Request.InputStream.CopyToAsync(body);
                context.Request.Body = body.ToArray();
            }
            try
            {
                await _app(context);
            }
            catch (Exception)
            {
                context.Response.StatusCode = 500;
            }

            var response = exchange.Response;
            response.StatusCode = context.Response.StatusCode;
            foreach (string name in context.Response.Headers)
            {
                if (name == "Content-Type")
                {
                    response.ContentType = context.Response.Headers[name];
                }
                else if (name != "Content-Length" && name != "Transfer-Encoding")
                {
                    response.AddHeader(name, context.Response.Headers[name]);
                }
            }
            response.ContentLength64 = context.Response.Body.Length;
            await response.OutputStream.WriteAsync(context.Response.Body, 0, context.Response.Body.Length);
            response.Close();
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
