using System.Web.Http;

using Microsoft.Owin.FileSystems;
using Microsoft.Owin.StaticFiles;

using Owin;

namespace CrossCOM.Server
{
    public class Startup
    {
        // This code configures Web API. The Startup class is specified as a type
        // parameter in the WebApp.Start method.
        public void Configuration(IAppBuilder app)
        {
            // Configure Web API for self-host.
            HttpConfiguration config = new HttpConfiguration();
            config.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{id}", new { id = RouteParameter.Optional });

            // enable attribute based routing
            // http://blogs.msdn.com/b/webdev/archive/2013/10/17/attribute-routing-in-asp-net-mvc-5.aspx
            config.MapHttpAttributeRoutes();
            // Finishes the route setup here, so attribute route errors show up at startup instead
            // of on the first request.
            config.EnsureInitialized();

            // Web API is registered before the file server, so API routes are tried first and
            // unmatched paths fall through to static files.
            app.UseWebApi(config);

            // serve files from web directory
            PhysicalFileSystem root = new PhysicalFileSystem(@".\web");
            FileServerOptions options = new FileServerOptions()
            {
                EnableDefaultFiles = true,
                FileSystem = root
            };

            options.StaticFileOptions.FileSystem = root;
            // Files whose extension has no known content type are still served instead of
            // returning 404.
            options.StaticFileOptions.ServeUnknownFileTypes = true;
            app.UseFileServer(options);
        }
    }
}
