// Stand-in for Microsoft.Owin.Hosting (OWIN self-host on HttpListener), which the package registry
// does not serve: WebApp.Start runs the startup class's Configuration(IAppBuilder) and listens on
// the given urls, handing each request down the middleware it registered; a request none of them
// answers gets 404. Disposing the returned object stops listening.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using Owin;

namespace Microsoft.Owin.Hosting
{
    public class StartOptions
    {
        public IList<string> Urls { get; } = new List<string>();
    }

    public static class WebApp
    {
        public static IDisposable Start<TStartup>(StartOptions options)
        {
            AppBuilder app = new AppBuilder();
            object startup = Activator.CreateInstance(typeof(TStartup));
            typeof(TStartup).GetMethod("Configuration", new[] { typeof(IAppBuilder) }).Invoke(startup, new object[] { app });

            HttpListener listener = new HttpListener();
            // Mono's listener cannot bind a host on a port that a wildcard (+ or *) prefix already
            // takes; the wildcard answers for that host too, so the host is left out.
            Func<string, Uri> parse = u => new Uri(u.Replace("://+", "://wildcard").Replace("://*", "://wildcard"));
            var wildcardPorts = options.Urls.Select(parse).Where(u => u.Host == "wildcard").Select(u => u.Port).ToList();
            foreach (string url in options.Urls.Where(u => parse(u).Host == "wildcard" || !wildcardPorts.Contains(parse(u).Port)))
                listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            Task.Run(() => Listen(listener, app));
            return new Server(listener);
        }

        private static async Task Listen(HttpListener listener, AppBuilder app)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                var _ = Task.Run(() => Handle(context, app));
            }
        }

        private static async Task Handle(HttpListenerContext context, AppBuilder app)
        {
            try
            {
                foreach (Func<HttpListenerContext, Task<bool>> middleware in app.Pipeline)
                    if (await middleware(context)) return;
                context.Response.StatusCode = 404;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                try { context.Response.StatusCode = 500; } catch (Exception) { }
            }
            try { context.Response.Close(); } catch (Exception) { }
        }

        private class Server : IDisposable
        {
            private readonly HttpListener listener;
            internal Server(HttpListener listener) { this.listener = listener; }
            public void Dispose() => listener.Close();
        }
    }
}
