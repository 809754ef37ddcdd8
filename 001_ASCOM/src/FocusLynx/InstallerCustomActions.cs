/*
 * Runs the installed assembly itself with "/register" after the install commits, and with
 * "/unregister" before uninstalling, so registration follows the installation.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Configuration.Install;

namespace ASCOM.FocusLynx
{
    [RunInstaller(true)]
    public class InstallerCustomActions: Installer
    {
        public override void Commit(System.Collections.IDictionary savedState)
        {
            // The base commit runs first, so registration starts only once the install is final.
            base.Commit(savedState);

            //Register the driver
            Process.Start(Assembly.GetExecutingAssembly().Location, "/register");
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            //Unregister the driver
            Process.Start(Assembly.GetExecutingAssembly().Location, "/unregister");

            // Allow time to update registry before removing files
            System.Threading.Thread.Sleep(3000);

            // Runs only after the fixed pause, because the unregister process was not awaited.
            base.Uninstall(savedState);
        }
    }
}
