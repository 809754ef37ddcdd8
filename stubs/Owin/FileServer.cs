// Stand-in for Microsoft.Owin.FileSystems and Microsoft.Owin.StaticFiles (OWIN static files), which
// the package registry does not serve: the options that Startup sets, read by UseFileServer.
using System;
using System.IO;

namespace Microsoft.Owin.FileSystems
{
    public class PhysicalFileSystem
    {
        private readonly string root;

        /// <summary>
        /// The root is relative to the working directory; a Windows-style separator is read as
        /// this system's.
        /// </summary>
        public PhysicalFileSystem(string root)
        {
            this.root = Path.GetFullPath(root.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Maps a request path into the root; a path leading outside it gives null.
        /// </summary>
        internal string GetFullPath(string subpath)
        {
            string full = Path.GetFullPath(Path.Combine(root, subpath.TrimStart('/')));
            return full.StartsWith(root, StringComparison.Ordinal) ? full : null;
        }
    }
}

namespace Microsoft.Owin.StaticFiles
{
    using Microsoft.Owin.FileSystems;

    public class StaticFileOptions
    {
        public PhysicalFileSystem FileSystem { get; set; }
        public bool ServeUnknownFileTypes { get; set; }
    }

    public class FileServerOptions
    {
        public bool EnableDefaultFiles { get; set; }

        /// <summary>
        /// The folder served; StaticFileOptions.FileSystem is taken when this is not set.
        /// </summary>
        public PhysicalFileSystem FileSystem { get; set; }
        public StaticFileOptions StaticFileOptions { get; } = new StaticFileOptions();
    }
}
