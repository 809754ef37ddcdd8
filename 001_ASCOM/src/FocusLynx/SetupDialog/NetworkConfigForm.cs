/*
 * Shows the hub's current Wi-Fi settings and sends new ones to it through the shared myHub
 * instance. Load fills the labels once, then Shown starts the ConnectionMonitor timer, which
 * refreshes them every 500 ms through UpdateWiFiInfo until Close or FormClosing stops it. The
 * Leave handlers only warn about bad input. ApplyButton_Click does the actual checking, writes
 * SSID, security mode, key and WEP index, pushes the changes, disconnects the hub and closes the
 * form. Security types map to the letters A to E both when reading from and writing to the hub,
 * and the scanner and static-IP buttons hand off to WiFiScannerForm and WiFiIPSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorriTor;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// This form provides the capability to modify the Wi-Fi (802.11g/n) network settings on a FocusLynx device.
    /// </summary>
    public partial class NetworkConfigForm : Form
    {
        // Instance of the FocusLynx Hub
        private HubRev3 myHub;
        /// <summary>
        /// The key label shows this placeholder by default. The real key appears only while Show is
        /// pressed, and MouseUp, MouseLeave and the refresh ticks put the placeholder back.
        /// </summary>
        private const string SecKeyObfuscate = "********";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="hub">FocusLynx hub</param>
        public NetworkConfigForm(HubRev3 hub)
        {
            InitializeComponent();
            // The form never connects the hub itself; every handler works through this reference,
            // and UpdateWiFiInfo checks IsHubConnected before reading from it.
            myHub = hub;
        }

        /// <summary>
        /// IndexBox starts disabled because TypeBox starts on "Open (No Security)". Only
        /// TypeBox_SelectionChangeCommitted turns it on, for the two WEP types.
        /// </summary>
        private void NetworkConfigForm_Load(object sender, EventArgs e)
        {
            // Set WEP controls to disabled
            IndexBox.Enabled = false;
            UpdateWiFiInfo();
        }
        
        private delegate void formUpdater();
        /// <summary>
        /// Runs every 500 ms, the interval set in the designer, once Shown has enabled the timer.
        /// </summary>
        private void ConnectionMonitor_Tick(object sender, EventArgs e)
        {
            // Update the form on a timed basis to account for connection problems
            try
            {
                this.Invoke(new formUpdater(UpdateWiFiInfo));
            }
            catch (Exception ex)
            {
                // The timer is stopped before rethrowing so that a lasting failure does not raise
                // a new exception on every tick. The original exception travels as the inner
                // exception.
                ConnectionMonitor.Enabled = false;
                throw new Exception("Connection Error During Network Configuration", ex);
            }
        }

        /// <summary>
        /// Update the information on the WiFi module locally
        /// </summary>
        private void UpdateWiFiInfo()
        {
            // Set up the label to display in
            if (myHub.IsHubConnected)
            {
                // In the connected branch the status text reports the first failing check, in this
                // order: module attached, firmware compatible, module communicating. For example,
                // a detached module reports "Not Attached" even if its firmware is also
                // incompatible.
                FirmwareVersion.Text = myHub.WiFiFirmwareVersion.ToString();
                ApplyButton.Enabled = true;
                RestoreButton.Enabled = true;
                if (myHub.WiFiModuleAttached == false)
                {
                    WiFiModStatus.Text = "WiFi Module Not Attached";
                    WiFiModStatus.ForeColor = Color.Red;
                    // A new font only when the style changes, so ticks do not pile up fonts.
                    if (WiFiModStatus.Font.Style != FontStyle.Bold) WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Bold);
                }
                else if (myHub.WiFiFirmwareVersionOk == false)
                {
                    WiFiModStatus.Text = "Incompatible Firmware Version";
                    WiFiModStatus.ForeColor = Color.Red;
                    if (WiFiModStatus.Font.Style != FontStyle.Bold) WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Bold);
                }
                else if (myHub.WiFiModuleConnected == false)
                {
                    WiFiModStatus.Text = "Communication Problem";
                    WiFiModStatus.ForeColor = Color.Red;
                    if (WiFiModStatus.Font.Style != FontStyle.Bold) WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Bold);
                }
                else
                {
                    WiFiModStatus.Text = "Connected and Functioning Properly";
                    WiFiModStatus.ForeColor = SystemColors.ControlText;
                    if (WiFiModStatus.Font.Style != FontStyle.Regular) WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Regular);
                }
                CurrentIPAddressLBL.Text = myHub.WiFiIPAddress.ToString();
                CurrentNetworkNameLBL.Text = myHub.WiFiNetworkSSID;
                // This letter-to-text map is the reverse of the one in ApplyButton_Click and
                // follows the TypeBox item order. A letter outside A to E leaves the label holding
                // the text from the previous refresh.
                if (myHub.WiFiNetworkSecurityMode == "A") CurrentSecurityTypeLBL.Text = "Open (No Security)";
                else if (myHub.WiFiNetworkSecurityMode == "B") CurrentSecurityTypeLBL.Text = "WPA With Passphrase";
                else if (myHub.WiFiNetworkSecurityMode == "C") CurrentSecurityTypeLBL.Text = "WPA With Key";
                else if (myHub.WiFiNetworkSecurityMode == "D") CurrentSecurityTypeLBL.Text = "WEP-40";
                else if (myHub.WiFiNetworkSecurityMode == "E") CurrentSecurityTypeLBL.Text = "WEP-104";

                // only update secret if the show button isn't being held down
                if (!this.buttonShow.IsMouseOverControl())
                {
                    CurrentSecurityKeyLBL.Text = SecKeyObfuscate;
                }                
                CurrentWEPIndexLBL.Text = myHub.WiFiNetworkWepKeyIndex.ToString();
            }
            else
            {
                ApplyButton.Enabled = false;
                RestoreButton.Enabled = false;
                WiFiModStatus.Text = "Disabled";
                CurrentIPAddressLBL.Text = "";
                CurrentNetworkNameLBL.Text = "";
                CurrentSecurityTypeLBL.Text = "";
                CurrentSecurityKeyLBL.Text = "";
                CurrentWEPIndexLBL.Text = "";
            }
            
            return;
        }

        /// <summary>
        /// Check to see if the user has put in a valid name if not, warn him
        /// </summary>
        private void NameBox_Leave(object sender, EventArgs e)
        {
            // This check only warns; focus still moves on. ApplyButton_Click itself rejects only
            // an empty name.
            if (NameBox.Text.Length < 1 || NameBox.Text.Length > 32)
                MessageBox.Show("The network name must contain between 1 and 32 characters.", "Name Length Out Of Range");
        }

        /// <summary>
        /// Set the Index Control enabled if the user picked WEP
        /// </summary>
        private void TypeBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Enabling IndexBox is what makes ApplyButton_Click send a WEP index. buttonScan_Click
            // also calls this handler after setting the type from code.
            if (TypeBox.SelectedItem.ToString() == "WEP-40" || TypeBox.SelectedItem.ToString() == "WEP-104")
                IndexBox.Enabled = true;
            else
                IndexBox.Enabled = false;
        }

        /// <summary>
        /// Leave the IndexBox
        /// </summary>
        private void IndexBox_Leave(object sender, EventArgs e)
        {
            // The check compares text exactly, so input such as "01" or " 2" triggers the warning
            // even though the number is in range.
            if (IndexBox.Text == "1" || IndexBox.Text == "2" || IndexBox.Text == "3" || IndexBox.Text == "4")
                return;
            else
                MessageBox.Show("You must input a number between 1 and 4.", "Index Out Of Range");
        }

        /// <summary>
        /// Only the key length is checked, and only against the selected type. For example, a
        /// 10-character key passes under WEP-40 but is warned about under WEP-104, and no check
        /// runs for Open.
        /// </summary>
        private void KeyBox_Leave(object sender, EventArgs e)
        {
            // Gather the validity of the user supplied inputs. NOTE: ASCII passphrase must be between 8 and 63 ASCII characters.
            // ASCII (WEP40)key must be 5 characters, ASCII (WEP104)key must be 13 characters
            if (TypeBox.SelectedItem.ToString() == "WPA With Passphrase")
            {
                if (KeyBox.Text.Length < 8 || KeyBox.Text.Length > 63)
                    MessageBox.Show("The passphrase must contain between 8 and 63 ASCII characters.", "Passphrase Length Out Of Range");
            }
            else if (TypeBox.SelectedItem.ToString() == "WPA With Key")
            {
                if (KeyBox.Text.Length != 64)
                    MessageBox.Show("The key must contain exactly 64 hexadecimal characters.", "Key Length Out Of Range");
            }
            else if (TypeBox.SelectedItem.ToString() == "WEP-40")
            {
                if (KeyBox.Text.Length != 10 && KeyBox.Text.Length != 5)
                    MessageBox.Show("The key must contain either exactly 5 ASCII characters or exactly 10 hexadecimal characters.", "Key Length Out Of Range");
            }
            else if (TypeBox.SelectedItem.ToString() == "WEP-104")
            {
                if (KeyBox.Text.Length != 13 && KeyBox.Text.Length != 26)
                    MessageBox.Show("The key must contain either exactly 13 ASCII characters or exactly 26 hexadecimal characters.", "Key Length Out Of Range");
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // Check for valid Name, SecurityType, and KeyBox
            if (TypeBox.SelectedItem == null || NameBox.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("You must input a Network Name and a Security Type before applying your changes.", "Input Not Complete");
                return;
            }
            else if (TypeBox.SelectedItem.ToString() != "Open (No Security)" && KeyBox.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("If your wireless network has WPA or WEP security, you must input a Security Key before applying your changes.", "Key Not Found");
                return;
            }

            try
            {
                // The SSID is sent first; if this call throws, none of the later settings are
                // sent.
                myHub.SetWiFiNetworkSSID(NameBox.Text);
            }
            catch (ApplicationException)
            {
                throw;
            }

            // Each type name maps to the same letter that UpdateWiFiInfo translates back into
            // text.
            if (TypeBox.SelectedItem.ToString() == "Open (No Security)")
                myHub.SetWiFiNetworkSecurityMode("A");
            if (TypeBox.SelectedItem.ToString() == "WPA With Passphrase")
                myHub.SetWiFiNetworkSecurityMode("B");
            if (TypeBox.SelectedItem.ToString() == "WPA With Key")
                myHub.SetWiFiNetworkSecurityMode("C");
            if (TypeBox.SelectedItem.ToString() == "WEP-40")
                myHub.SetWiFiNetworkSecurityMode("D");
            if (TypeBox.SelectedItem.ToString() == "WEP-104")
                myHub.SetWiFiNetworkSecurityMode("E");

            // Every type except Open sends a key; the empty-key case was already rejected above.
            if (TypeBox.SelectedItem.ToString() != "Open (No Security)")
            {
                try
                {
                    myHub.SetWiFiNetworkSecurityKey(KeyBox.Text);
                }
                catch (ApplicationException)
                {
                    throw;
                }
            }

            // A WEP index is sent only when IndexBox is enabled, that is, when a WEP type was
            // chosen. The selected item string is converted to a number, so item "3" is sent as 3.
            if (IndexBox.Enabled)
            {
                if (IndexBox.SelectedItem != null)
                {
                    myHub.SetWiFiNetworkWepKeyIndex(Convert.ToInt32(IndexBox.SelectedItem));
                    myHub.WiFiPushChanges();
                    UpdateWiFiInfo();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("You must input a WEP Index between 0 and 3.", "Invalid WEP Index");
                    return;
                }
            }

            // After the push the hub is disconnected so it can reconfigure; the user reconnects
            // later through the setup dialog. If disconnecting fails, the wrapped exception leaves
            // the form open, because Close is never reached.
            myHub.WiFiPushChanges();
            try
            {
                myHub.DisconnectHub();
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error Disconnecting While Applying Changes", ex);
            }
            MessageBox.Show("Wi-Fi network information updated. Wait approximately 30 seconds for the focuser hub to reconfigure itself, then use the setup dialog to reconnect to the hub.", "Network Reconfiguring In Progress");
            Close(); // This form is no longer needed. Done with it
        }

        /// <summary>
        /// If the reset fails, the error is shown and the form stays open with the hub still
        /// connected. If it succeeds, the message is shown, the hub is disconnected, and the
        /// finally block closes the form even when disconnecting throws.
        /// </summary>
        private void RestoreButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed reset is shown and nothing else is done; otherwise the reset message
                // follows.
                myHub.WiFiResetDefaults();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Wi-Fi Reset Failed");
                return;
            }
            MessageBox.Show("Wi-Fi network information reset. If you wish to connect to the default Wi-Fi network, wait approximately 30 seconds for the focuser hub to reconfigure itself, then use the setup dialog to reconnect to the hub.", "Network Reset In Progress");

            try
            {
                try
                {
                    myHub.DisconnectHub();
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("Error Disconnecting While Resetting", ex);
                }
            }
            finally
            {
                Close();
            }
        }

        private void CloseBTN_Click(object sender, EventArgs e)
        {
            // Close also raises FormClosing, which disables the timer again; doing it here as well
            // stops the timer before any closing work begins.
            ConnectionMonitor.Enabled = false;
            Close();
        }

        private void NetworkConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConnectionMonitor.Enabled = false;
        }

        private void NetworkConfigForm_Shown(object sender, EventArgs e)
        {
            // Starting the timer here, rather than in the constructor, means the first tick finds
            // the window handle already created, which Invoke needs.
            ConnectionMonitor.Enabled = true;
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            // The scanner needs an attached module with firmware 1.1.0 or later. For example,
            // version 1.0.5 is refused with a message and nothing else happens.
            if (!myHub.WiFiModuleAttached)
            {
                MessageBox.Show("The WiFi module must be attached in order to use the WiFi scanner.");
                return;
            }

            if (myHub.WiFiFirmwareVersion < new Version(1, 1, 0))
            {
                MessageBox.Show("Your WiFi module firmware does not support the scanner feature. Please contact Northwind Support (support@northwind.example) for assistance upgrading.");
                return;
            }

            bool pass = false;

            try
            {
                // The form stays hidden while the scanner dialog is modal. The finally block shows
                // it again whether the dialog returned OK, was cancelled or threw, and pass is set
                // only on OK, so focus moves to KeyBox only in that case.
                this.Hide();
                using (WiFiScannerForm scan = new WiFiScannerForm(myHub))
                {
                    if (scan.ShowDialog() == DialogResult.OK)
                    {
                        // Assemble into proper form
                        pass = true;
                        NameBox.Text = scan.SelectedNetwork.IndexedNetworkSSID;
                        //The soft AP returns 1 for WEP.  We have two WEP modes.
                        //Seems to match. It returns 5, 9, 13 for the WPA.  We have 1, 2.
                        // We can't match this, so just look for WPA and try PSK.                        
                        switch (scan.SelectedNetwork.IndexedNetworkSecurityMode)
                        {
                            case 0 :  // OPEN
                                // Code 0 selects "Open (No Security)", code 1 selects "WEP-40",
                                // and codes 5, 9 and 13 select "WPA With Passphrase". Any other
                                // code leaves TypeBox unchanged while the SSID is still filled in.
                                TypeBox.SelectedIndex = 0;
                                break;
                            case 1 :  // WEP                             
                                TypeBox.SelectedIndex = 3;
                                break;
                            case 5 :  // Various WPA
                            case 9 :
                            case 13:
                                TypeBox.SelectedIndex = 1;
                                break;
                        }
                        // A type set here raises no SelectionChangeCommitted, so the index box follows it here.
                        TypeBox_SelectionChangeCommitted(TypeBox, EventArgs.Empty);
                        // Highlight the Security key box
                        KeyBox.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failure running the WiFi scanner. The exception follows:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                this.Show();
                // Focus on security key
                if (pass)
                {
                    KeyBox.Focus();
                }
            }
        }

        /// <summary>
        /// Any key pressed in KeyBox clears the highlight that a successful scan put there.
        /// </summary>
        private void KeyBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Restore the Key Box
            KeyBox.BackColor = SystemColors.Window;
        }

        private void buttonShow_MouseDown(object sender, MouseEventArgs e)
        {
            // The key is read from the hub on each press, not cached in the form.
            CurrentSecurityKeyLBL.Text = myHub.WiFiNetworkSecurityKey;
        }

        private void buttonShow_MouseLeave(object sender, EventArgs e)
        {
            CurrentSecurityKeyLBL.Text = SecKeyObfuscate;
        }

        private void buttonShow_MouseUp(object sender, MouseEventArgs e)
        {
            CurrentSecurityKeyLBL.Text = SecKeyObfuscate;
        }

        /// <summary>
        /// Launch the IP settings form
        /// </summary>
        private void connfigureWiFiStaticIPButton_Click(object sender, EventArgs e)
        {
            // Check firmware first
            try
            {
                // The IP form needs an attached module with firmware 2.2.0 or later. For example,
                // version 2.1.9 gets the message and this form stays open.
                if (myHub.WiFiModuleAttached
                    && myHub.WiFiFirmwareVersion >= new Version(2, 2, 0))
                {
                    using (WiFiIPSettings ipForm = new WiFiIPSettings(myHub))
                    {
                        // Once the IP form returns, this form closes so the user starts again from
                        // the setup dialog. Exceptions from either step are shown in a message box
                        // instead of being passed on.
                        this.Hide();
                        ipForm.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("The WiFi module must be installed and be a Generation 2 board in order to change the IP settings.");
                    return;
                }
                // Close the wifi dialgo so user can restart.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Show();
            }
        }
    }
}
