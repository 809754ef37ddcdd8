/*
 * Hosts the OWIN web application set up by Startup, on the port given in ServerSettings. Start
 * always listens on localhost and, unless UseLocalHost is set, on every host name as well. Stop
 * disposes the host. IsRunning stays false until Start has created the host.
 */
using CrossCOM.Server;
using Microsoft.Owin.Hosting;
using System;
using System.Net.Http;

namespace CrossCOM.Focuser.API
{
    public class OwinService
    {
        IDisposable _webApp;
        public void Start()
        {
            StartOptions options = new StartOptions();
            options.Urls.Add("http://localhost:" + ServerSettings.Default.Port);
            if (!ServerSettings.Default.UseLocalHost)
            {
                try
                {
                    // Every address of this machine, so other machines can reach the server.
                    options.Urls.Add("http://+:" + ServerSettings.Default.Port);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    Console.WriteLine("Failed to bind to local IP. This could mean that the program does not have permission.");
                }
            }
            // The listen URLs are collected first because WebApp.Start binds them all when the
            // host starts.
            _webApp = WebApp.Start<Startup>(options);
            _isRunning = true;
        }
        public void Stop()
        {
            // Stop needs a prior Start, because _webApp is null until then.
            _webApp.Dispose();
            _isRunning = false;
        }
        private bool _isRunning = false;

        public bool IsRunning
        {
            get
            {
                // A null host counts as not running, whatever the flag says.
                if (_webApp == null) return false;
                return _isRunning;
            }
        }
    }
}
