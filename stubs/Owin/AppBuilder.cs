// Stand-in for Katana's Owin.IAppBuilder (the Owin package is not served here): the middleware
// pipeline that Startup builds and WebApp runs.
using Microsoft.Owin;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Owin
{
    public interface IAppBuilder
    {
        IAppBuilder Use(Func<OwinContext, Func<Task>, Task> middleware);
    }

    internal class AppBuilder : IAppBuilder
    {
        private readonly List<Func<OwinContext, Func<Task>, Task>> _middleware = new List<Func<OwinContext, Func<Task>, Task>>();

        public IAppBuilder Use(Func<OwinContext, Func<Task>, Task> middleware)
        {
            _middleware.Add(middleware);
            return this;
        }

        /// <summary>
        /// Chains the middleware in the order they were added; past the last one the answer is 404.
        /// </summary>
        public Func<OwinContext, Task> Build()
        {
            Func<OwinContext, Task> app = context =>
            {
                context.Response.StatusCode = 404;
                return Task.FromResult(0);
            };
            for (int index = _middleware.Count - 1; index >= 0; index--)
            {
                var middleware = _middleware[index];
                var next = app;
                app = context => middleware(context, () => next(context));
            }
            return app;
        }
    }
}
