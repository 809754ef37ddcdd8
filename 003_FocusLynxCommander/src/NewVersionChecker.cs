using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Jalrobex;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Asks the update service for the latest version of a product. The service, at the address
    /// in the UpdateServiceAddress setting, holds one text file per product, named after it: lines
    /// starting with '#' are comments, the first other line is the latest version and the rest are
    /// its release notes.
    /// </summary>
    public class NewVersionChecker
    {
        /// <summary>
        /// Raised with the results form as sender when a newer version is found, or after every
        /// check that asked for the result to be reported whatever it is.
        /// </summary>
        public event EventHandler NewVersionDetected;

        /// <summary>
        /// Whether the last check found a newer version.
        /// </summary>
        public bool NewVersionDetectedCache { get; private set; }

        /// <summary>
        /// Reads the product's version file. Returns false, with the error in resultData, when the
        /// service can not be reached or the file holds no version.
        /// </summary>
        public bool GetLatestVersionInfo(string product, out Version latestVersion, out string resultData)
        {
            latestVersion = new Version("0.0.0.0");
            try
            {
                string text;
                using (var client = new WebClient())
                    text = client.DownloadString(new Uri(new Uri(Properties.Settings.Default.UpdateServiceAddress), product));
                var lines = text.Replace("\r", string.Empty).Split('\n').Where(l => !l.StartsWith("#")).ToList();
                latestVersion = new Version(lines[0].Trim());
                resultData = string.Join(Environment.NewLine, lines.Skip(1)).Trim();
                return true;
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage("Update check for " + product + " failed: " + ex.Message, TraceLevel.Warning);
                resultData = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Compares the assembly's version with the latest one. A newer version always raises
        /// NewVersionDetected; reportAlways raises it also when there is none or the check failed.
        /// </summary>
        public void CheckForNewVersion(Assembly assembly, string product, bool reportAlways, Icon icon)
        {
            Version current = assembly.GetName().Version;
            bool found = GetLatestVersionInfo(product, out Version latest, out string resultData);
            NewVersionDetectedCache = found && latest > current;

            string result;
            if (NewVersionDetectedCache)
                result = "A new version of " + product + " is available: " + latest + " (you have " + current + ").";
            else if (found)
                result = "You have the latest version of " + product + " (" + current + ").";
            else
                result = "The update service could not be reached: " + resultData;
            if (NewVersionDetectedCache || reportAlways)
                NewVersionDetected?.Invoke(ResultsForm(result, found ? resultData : string.Empty, icon), EventArgs.Empty);
        }

        static Form ResultsForm(string result, string notes, Icon icon)
        {
            var form = new Form
            {
                Text = "Check For Updates",
                Icon = icon,
                ClientSize = new Size(420, 220),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                StartPosition = FormStartPosition.CenterScreen
            };
            var okButton = new Button { Name = "OkBTN", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(333, 186) };
            form.Controls.Add(new Label { Name = "ResultLBL", Text = result, Location = new Point(12, 12), Size = new Size(396, 40) });
            form.Controls.Add(new TextBox { Name = "NotesTB", Text = notes, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 56), Size = new Size(396, 120) });
            form.Controls.Add(okButton);
            form.AcceptButton = okButton;
            return form;
        }
    }
}
