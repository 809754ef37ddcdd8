/*
 * Controls two services: an in-process Alpaca server held in a static OwinService, and an nginx
 * reverse proxy run as an external process from a folder under the common application data
 * directory. Starting the proxy unpacks the bundled nginx archive and writes its config the first
 * time, then sends a quit signal to any running instance before launching a new one. The config
 * forwards the proxy port to the local server port, both read from ServerSettings. Proxy start and
 * config errors are logged and rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;

using CrossCOM.Focuser.API;
using CrossCOM.FocusLynx;
using CrossCOM.Server;
using System.IO.Compression;


namespace ASCOM.FocusLynx
{
    static class AlpacaManager
    {
        /// <summary>
        /// If construction fails, the error is logged and AlpacaServer stays null; StartAlpaca and
        /// StopAlpaca create it again when called.
        /// </summary>
        static AlpacaManager()
        {
            try
            {
                AlpacaServer = new OwinService();
            }
            catch (Exception ex) { Jalrobex.EventLogger.LogMessage(ex); }

        }


        #region server control

        internal static void StartAlpaca()
        {

            if (AlpacaServer == null)
            {
                AlpacaServer = new OwinService();
            }
            AlpacaServer.Start();
        }

        internal static void StopAlpaca()
        {

            if (AlpacaServer == null)
            {
                AlpacaServer = new OwinService();
            }
            AlpacaServer.Stop();
        }

        internal static OwinService AlpacaServer { get; private set; }


        /// <summary>
        /// Reports false instead of throwing when the server could not be created.
        /// </summary>
        internal static bool IsServerRunning
        {
            get
            {
                if (AlpacaServer == null)
                    return false;
                else
                    return AlpacaServer.IsRunning;
            }
        }

        #endregion

        #region Proxy Control

        const string JalrobexNginxFolder = @"/ExampleVendor/FocusLynx/nginx/";

        /// <summary>
        /// dataPath ends with a slash, so later code can append file names by plain concatenation
        /// as well as by Path.Combine.
        /// </summary>
        internal static readonly string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + JalrobexNginxFolder;

        /// <summary>
        /// Records only what this class last did and is never checked against the real process, so
        /// an nginx that exits by itself still reads as running.
        /// </summary>
        internal static bool IsProxyRunning {get; private set;} = false;

        static void StartNginx()
        {
            var fileName = Path.Combine(dataPath, "nginx.exe");

            using (var process = new Process())
            {
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = fileName;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WorkingDirectory = dataPath;

                // The Process object is disposed right after the start, which releases only the
                // handle; nginx keeps running.
                process.Start();

                IsProxyRunning = true;
            }
        }

        static void StopNginx()
        {
            var fileName = Path.Combine(dataPath, "nginx.exe");
            using (var process = new Process())
            {
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = fileName;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WorkingDirectory = dataPath;
                // Launching nginx.exe again with "-s quit" asks the running instance to shut down
                // gracefully; nothing here waits for it to exit.
                process.StartInfo.Arguments = "-s quit";
                process.Start();
                IsProxyRunning = false;
            }
           
        }

        

        internal static void StartProxy()
        {
            try {
                if (!NginxExists)
                {
                    // UnzipNginx already writes the config, so on a first start the config is
                    // generated twice.
                    UnzipNginx();
                    GenerateProxyConfig();
                }
                // Stopping first makes a restart pick up a freshly written config.
                StopNginx();
                StartNginx();
            }
            catch (Exception ex) { Jalrobex.EventLogger.LogMessage(ex); throw; }
        }


        internal static void StopProxy()
        {
            try {
                // Any failure here, such as nginx.exe being absent, is ignored.
                StopNginx();
            }
            catch (Exception) { }
        }

        internal static bool NginxExists
        {
            get
            {

                if (System.IO.Directory.Exists(dataPath))
                {
                    return System.IO.File.Exists(dataPath + "nginx.exe");
                }
                else return false;

            }
        }

        const string zipname = "nginx-1.15.9.zip";
        internal static void UnzipNginx()
        {
            if (NginxExists)
            {
                // Deleting the whole folder first keeps the extraction from failing on files that
                // already exist.
                RemoveNginx();
            }

            System.IO.Directory.CreateDirectory(dataPath);
            // The archive is looked for beside this assembly, whatever the current directory is.
            ZipFile.ExtractToDirectory(Path.Combine(Path.GetDirectoryName(typeof(AlpacaManager).Assembly.Location), zipname), dataPath);

            GenerateProxyConfig();
        }

        internal static void RemoveNginx()
        {
            System.IO.Directory.Delete(dataPath, true);
        }


        const string configfile = @"worker_processes  1;

events {{
    worker_connections  1024;
}}

http {{
    include       mime.types;
    default_type  application/octet-stream;
	
    sendfile        on;

    keepalive_timeout  65;

    server {{
        listen       {0};
        server_name  $server_addr;
		
	location / {{
		proxy_pass          http://localhost:{1};
		proxy_http_version  1.1;		
	}}
	}}
}}";

        internal static void GenerateProxyConfig()
        {
            try
            {
                var frmtd = string.Format(configfile, ServerSettings.Default.ProxyPort, ServerSettings.Default.Port);
                // While FileHandler.IsDuringRegister is set, the text is formatted but not
                // written.
                if (!FileHandler.IsDuringRegister)
                    File.WriteAllText(dataPath + "conf/nginx.conf", frmtd);
            }
            catch (Exception ex) { Jalrobex.EventLogger.LogMessage(ex); throw; }

        }
        #endregion
    }
}
