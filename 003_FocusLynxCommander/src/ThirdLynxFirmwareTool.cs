/*
 * Lets the user pick a firmware file and write it to the hub with bossac on a worker task, while
 * bossac's output lines stream into the list box. Success is decided afterwards by searching those
 * lines for bossac's verify report. The output event is subscribed when the form is built and
 * unsubscribed when it closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThirdLynx.Bootloader;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Writes a firmware file to a ThirdLynx hub on the given serial port with bossac (through
    /// ThirdLynx.Bootloader.Upload) and shows bossac's output lines as they come.
    /// </summary>
    public partial class ThirdLynxFirmwareTool : Form
    {
        readonly string Port;

        public ThirdLynxFirmwareTool(string port)
        {
            InitializeComponent();
            Port = port;
            PortLBL.Text = "Port: " + port;
            // Upload's event is reached through the type, not an instance, so it outlives this
            // form; the FormClosed handler removes this subscription.
            Upload.ResponseRecieved += Upload_ResponseRecieved;
        }

        private void Upload_ResponseRecieved(string line)
        {
            // bossac's lines arrive on a worker thread.
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)delegate { OutputLB.Items.Add(line); });
            else
                OutputLB.Items.Add(line);
        }

        private void BrowseBTN_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog { Filter = "Firmware (*.bin)|*.bin|All files (*.*)|*.*" })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                    FileTB.Text = ofd.FileName;
            }
        }

        private async void UploadBTN_Click(object sender, EventArgs e)
        {
            if (!File.Exists(FileTB.Text))
            {
                MessageBox.Show("Select the firmware file first.", "No Firmware File");
                return;
            }
            // Disabling all three buttons stops a second upload, a file change or closing the form
            // while bossac runs.
            UploadBTN.Enabled = BrowseBTN.Enabled = CloseBTN.Enabled = false;
            // The success check scans every line in this list, so an old "Verify successful" from
            // an earlier run would otherwise report a failed write as complete.
            OutputLB.Items.Clear();
            ResultLBL.Text = "Uploading firmware...";
            try
            {
                // Running on the thread pool keeps the form responsive, and the output handler
                // marshals each line back to the UI thread.
                await Task.Run(() => Upload.BinViaBossac(Port, FileTB.Text, false));
                // bossac ends a good write with its verify report.
                if (OutputLB.Items.Cast<string>().Any(l => l.Contains("Verify successful")))
                    ResultLBL.Text = "Firmware upgrade complete.";
                else
                    ResultLBL.Text = "Firmware upgrade failed. See bossac's output above.";
            }
            catch (Exception ex)
            {
                ResultLBL.Text = "Firmware upgrade failed: " + ex.Message;
            }
            finally
            {
                // The buttons come back even when the upload throws.
                UploadBTN.Enabled = BrowseBTN.Enabled = CloseBTN.Enabled = true;
            }
        }

        private void ThirdLynxFirmwareTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            Upload.ResponseRecieved -= Upload_ResponseRecieved;
        }
    }
}
