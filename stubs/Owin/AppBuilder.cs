// Stand-in for OWIN (the Owin package's IAppBuilder and the UseWebApi / UseFileServer extensions
// of Microsoft.AspNet.WebApi.Owin and Microsoft.Owin.StaticFiles), which the package registry does
// not serve. Each piece of middleware gets the HttpListener request and answers true when it has
// written the response, false to hand it on to the next one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Hosting;

using Microsoft.Owin.StaticFiles;

namespace Owin
{
    public interface IAppBuilder
    {
        /// <summary>
        /// Unlike Owin's IAppBuilder.Use(object, params object[]), middleware here is a function of
        /// the HttpListener context, and a true result ends the pipeline.
        /// </summary>
        IAppBuilder Use(Func<HttpListenerContext, Task<bool>> middleware);
    }

    internal class AppBuilder : IAppBuilder
    {
        internal readonly List<Func<HttpListenerContext, Task<bool>>> Pipeline = new List<Func<HttpListenerContext, Task<bool>>>();

        public IAppBuilder Use(Func<HttpListenerContext, Task<bool>> middleware)
        {
            Pipeline.Add(middleware);
            return this;
        }
    }

    public static class WebApiAppBuilderExtensions
    {
        /// <summary>
        /// Hands each request to Web API's HttpServer; a request no route matches goes on to the
        /// next middleware.
        /// </summary>
        public static IAppBuilder UseWebApi(this IAppBuilder app, HttpConfiguration configuration)
        {
            HttpMessageInvoker invoker = new HttpMessageInvoker(new HttpServer(configuration));
            return app.Use(async context =>
            {
                HttpListenerRequest req = context.Request;
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(req.HttpMethod), req.Url);
                if (req.HasEntityBody)
                    request.Content = new StreamContent(req.InputStream);
                foreach (string name in req.Headers.AllKeys)
                {
                    string[] values = req.Headers.GetValues(name);
                    if (!request.Headers.TryAddWithoutValidation(name, values))
                        request.Content?.Headers.TryAddWithoutValidation(name, values);
                }

                HttpResponseMessage response = await invoker.SendAsync(request, CancellationToken.None);
                if (request.Properties.ContainsKey(HttpPropertyKeys.NoRouteMatched))
                    return false;

                HttpListenerResponse res = context.Response;
                res.StatusCode = (int)response.StatusCode;
                foreach (var header in response.Headers.Concat(response.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>()))
                {
                    if (header.Key == "Content-Length" || header.Key == "Transfer-Encoding") continue;
                    if (header.Key == "Content-Type") res.ContentType = string.Join(", ", header.Value);
                    else res.Headers[header.Key] = string.Join(", ", header.Value);
                }
                byte[] body = response.Content == null ? new byte[0] : await response.Content.ReadAsByteArrayAsync();
                res.ContentLength64 = body.Length;
                await res.OutputStream.WriteAsync(body, 0, body.Length);
                res.Close();
                return true;
            });
        }
    }

    public static class FileServerExtensions
    {
        /// <summary>
        /// Far fewer extensions than the static files middleware's content type provider maps. Any
        /// other extension counts as unknown, so it is passed on unless ServeUnknownFileTypes is
        /// set.
        /// </summary>
        static readonly Dictionary<string, string> ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".html", "text/html" }, { ".htm", "text/html" }, { ".css", "text/css" }, { ".js", "application/javascript" },
            { ".json", "application/json" }, { ".txt", "text/plain" }, { ".xml", "text/xml" }, { ".png", "image/png" },
            { ".jpg", "image/jpeg" }, { ".gif", "image/gif" }, { ".ico", "image/x-icon" }, { ".svg", "image/svg+xml" }
        };

        static readonly string[] DefaultFiles = { "default.htm", "default.html", "index.htm", "index.html" };

        /// <summary>
        /// Serves GET and HEAD requests from the file system; with EnableDefaultFiles a folder
        /// answers with its default page.
        /// </summary>
        public static IAppBuilder UseFileServer(this IAppBuilder app, FileServerOptions options)
        {
            return app.Use(async context =>
            {
                HttpListenerRequest req = context.Request;
                if (req.HttpMethod != "GET" && req.HttpMethod != "HEAD") return false;

                string path = (options.FileSystem ?? options.StaticFileOptions.FileSystem).GetFullPath(Uri.UnescapeDataString(req.Url.AbsolutePath));
                if (path == null) return false;
                if (Directory.Exists(path) && options.EnableDefaultFiles)
                    path = DefaultFiles.Select(f => Path.Combine(path, f)).FirstOrDefault(File.Exists);
                if (path == null || !File.Exists(path)) return false;

                if (!ContentTypes.TryGetValue(Path.GetExtension(path), out string type))
                {
                    if (!options.StaticFileOptions.ServeUnknownFileTypes) return false;
                    type = "application/octet-stream";
                }

                // Unlike the static files middleware, there is no Range, ETag, Last-Modified or
                // 304 handling: every hit answers 200 with the whole file.
                byte[] body = File.ReadAllBytes(path);
                HttpListenerResponse res = context.Response;
                res.StatusCode = 200;
                res.ContentType = type;
                res.ContentLength64 = body.Length;
                if (req.HttpMethod == "GET") await res.OutputStream.WriteAsync(body, 0, body.Length);
                res.Close();
                return true;
            });
        }
    }
}
