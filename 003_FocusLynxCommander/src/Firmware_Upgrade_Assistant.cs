/*
 * Checks that a firmware file holds only Intel HEX records, then borrows the hub's serial port
 * from the driver and streams the records to it. It stops at the first record the hub does not
 * acknowledge. Progress goes to the progress bar, and every outcome after the file check goes to
 * the result label. Only a missing file gets a message box. The whole upgrade runs synchronously
 * inside the click handler, under the wait cursor, and the finally block restores the cursor on
 * every exit path.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Jalrobex.Interfaces;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Upgrades a Classic or LSI hub over its serial port: the driver lets go of the hub, the hub
    /// is put in its bootloader with &lt;HBOOT&gt;, and the firmware's Intel HEX records are sent
    /// one at a time as &lt;HFW|record&gt;, each answered &lt;!&gt; (written) or &lt;?|reason&gt;
    /// (refused). The end-of-file record makes the hub leave the bootloader.
    /// </summary>
    public partial class Firmware_Upgrade_Assistant : Form
    {
        readonly IFocuser myFocuser;

        public Firmware_Upgrade_Assistant(IFocuser focuser)
        {
            InitializeComponent();
            myFocuser = focuser;
        }

        private void BrowseBTN_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog { Filter = "Firmware (*.hex)|*.hex|All files (*.*)|*.*" })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                    FileTB.Text = ofd.FileName;
            }
        }

        private void UpgradeBTN_Click(object sender, EventArgs e)
        {
            if (!File.Exists(FileTB.Text))
            {
                MessageBox.Show("Select the firmware file first.", "No Firmware File");
                return;
            }
            // Trimming and dropping blank lines keeps trailing newlines and CRLF endings from
            // counting as records. Every remaining line must start with ':' as Intel HEX records
            // do, or nothing is sent to the hub.
            var records = File.ReadAllLines(FileTB.Text).Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
            if (records.Count == 0 || records.Any(l => !l.StartsWith(":")))
            {
                ResultLBL.Text = "The file is not an Intel HEX firmware file.";
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // The port name is read while the driver still holds the hub; the disconnect that
                // follows is what lets this method open the same port itself.
                string port = myFocuser.GetCOMPortName();
                myFocuser.ForceHubDisconnect();
                using (var sp = new SerialPort(port, 115200) { ReadTimeout = 3000 })
                {
                    sp.Open();
                    // Throwing away bytes already waiting makes the first reply read here belong
                    // to <HBOOT>.
                    sp.DiscardInBuffer();
                    sp.Write("<HBOOT>");
                    // ReadTo consumes up to the next '>' and returns the text before it, so an
                    // acknowledgement "<!>" arrives as "<!" and a refusal "<?|reason" fails the
                    // test. A wait longer than 3000 ms throws TimeoutException, which lands in the
                    // handler below.
                    if (!sp.ReadTo(">").EndsWith("<!"))
                    {
                        ResultLBL.Text = "Firmware upgrade failed: the hub did not enter its bootloader.";
                        return;
                    }
                    UpgradeProgressBar.Maximum = records.Count;
                    for (int i = 0; i < records.Count; i++)
                    {
                        sp.Write("<HFW|" + records[i] + ">");
                        if (!sp.ReadTo(">").EndsWith("<!"))
                        {
                            // The number shown is the record's position among the non-blank lines,
                            // so in a file with blank lines it can differ from the line in the
                            // editor.
                            ResultLBL.Text = "Firmware upgrade failed: the hub refused line " + (i + 1) + " of the file.";
                            return;
                        }
                        UpgradeProgressBar.Value = i + 1;
                    }
                    sp.Close();
                }
                ResultLBL.Text = "Firmware upgrade complete: " + records.Count + " records written. Reconnect to the hub.";
            }
            catch (TimeoutException)
            {
                ResultLBL.Text = "Firmware upgrade failed: the hub did not answer.";
            }
            catch (Exception ex)
            {
                ResultLBL.Text = "Firmware upgrade failed: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
