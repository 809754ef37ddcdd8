/*
 * A window for reading and changing the Wi-Fi settings of a connected FocusLynx hub. The
 * constructor loads the security types, Load disables the WEP index box and shows the first
 * status, and Shown starts a 500 ms timer that refreshes the "current settings" labels from the
 * hub until the form closes. The Leave handlers only warn about bad lengths. ApplyButton_Click
 * does its own checks, then sends the name, type, key and index to the hub, pushes them, and
 * disconnects. The Scan and Static IP buttons hide this form while a modal child form, given the
 * same hub, is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ASCOM;
using Jalrobex;
using TorriTor;
using FocusLynxHubV3 = TorriTor.HubRev3;

namespace ASCOM.FocusLynx.SetupDialog.WiFi
{
    public partial class NetworkConfigForm : Form
    {
        /// <summary>
        /// The one hub object that every handler reads and writes; it is also passed to the scanner
        /// and IP settings forms.
        /// </summary>
        private readonly FocusLynxHubV3 myHub;
        /// <summary>
        /// A security type choice: ID is the character sent to the hub, and Text is the hub's own
        /// display name for that character.
        /// </summary>
        internal class WiFiSecurityItem
        {
            internal string Text { get; set; }
            internal char ID { get; set; }
            internal WiFiSecurityItem(char id, string text)
            {
                ID = id;
                Text = text;
            }
            /// <summary>
            /// The ComboBox shows each item's ToString result, so this makes the list show the
            /// hub's names rather than the type name.
            /// </summary>
            override public string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// The delegate that lets the timer tick pass UpdateWiFiInfo to Invoke.
        /// </summary>
        private delegate void formUpdater();

        public NetworkConfigForm(FocusLynxHubV3 hub)
        {
            InitializeComponent();
            // Set the properties for the combobox items before updating the status the first time.
            myHub = hub;
            // Each of the five IDs, 'A' to 'E', gets its label from the hub. This makes the
            // constructor the first call that touches the hub, so the hub must already be usable
            // here.
            TypeBox.Items.Add(new WiFiSecurityItem('A', myHub.GetWiFiMode('A')));
            TypeBox.Items.Add(new WiFiSecurityItem('B', myHub.GetWiFiMode('B')));
            TypeBox.Items.Add(new WiFiSecurityItem('C', myHub.GetWiFiMode('C')));
            TypeBox.Items.Add(new WiFiSecurityItem('D', myHub.GetWiFiMode('D')));
            TypeBox.Items.Add(new WiFiSecurityItem('E', myHub.GetWiFiMode('E')));
            // Selecting index 0 from code does not raise SelectionChangeCommitted, so the WEP
            // index box state is set separately in Load.
            TypeBox.SelectedIndex = 0;
        }

        private void NetworkConfigForm_Load(object sender, EventArgs e)
        {
            // The selected type is 'A' at this point, and only 'D' and 'E' use a WEP index, so the
            // box starts disabled.
            IndexBox.Enabled = false;
            UpdateWiFiInfo();
        }
        private void ConnectionMonitor_Tick(object sender, EventArgs e)
        {
            try
            {
                // Invoke runs the refresh on the form's thread and waits for it to finish.
                // UpdateWiFiInfo logs its own errors, so this catch only sees failures of Invoke
                // itself.
                this.Invoke(new formUpdater(UpdateWiFiInfo));
            }
            catch (Exception Ex)
            {
                // The timer is stopped before rethrowing so the same error is not raised again
                // every 500 ms.
                ConnectionMonitor.Enabled = false;
                throw new Exception("Connection Error During Network Configuration", Ex);
            }
        }
        /// <summary>
        /// Rebuilds the status area from hub properties on every tick. The module checks run in
        /// order: not attached, then firmware not OK, then not joined to a network. The first two
        /// turn the status red and bold and return early, so the labels below keep their last
        /// values.
        /// </summary>
        private void UpdateWiFiInfo()
        {
            try
            {
                if (myHub.IsHubConnected)
                {
                    // Apply and Restore are turned back on here because the disconnected branch
                    // below turns them off.
                    this.FirmwareVersion.Text = myHub.WiFiFirmwareVersion.ToString();
                    this.ApplyButton.Enabled = true;
                    this.RestoreButton.Enabled = true;
                    this.WiFiModStatus.Text = myHub.WiFiStatus;
                    if (!myHub.WiFiModuleAttached)
                    {
                        this.WiFiModStatus.ForeColor = Color.Red;
                        // A new font only when the style changes, so ticks do not pile up fonts.
                        if (WiFiModStatus.Font.Style != FontStyle.Bold) this.WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Bold);
                        return;
                    }
                    else
                    {
                        if (!myHub.WiFiFirmwareVersionOk){
                            this.WiFiModStatus.ForeColor = Color.Red;
                            if (WiFiModStatus.Font.Style != FontStyle.Bold) this.WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Bold);
                            return;
                        }
                        else
                        {
                            if (!myHub.WiFiModuleConnected)
                            {
                                this.WiFiModStatus.ForeColor = Color.Red;
                                if (WiFiModStatus.Font.Style != FontStyle.Bold) this.WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Bold);
                            }
                            else
                            {
                                this.WiFiModStatus.ForeColor = SystemColors.ControlText;
                                if (WiFiModStatus.Font.Style != FontStyle.Regular) this.WiFiModStatus.Font = new Font(WiFiModStatus.Font, FontStyle.Regular);
                            }
                        }
                    }
                    this.CurrentIPAddressLBL.Text = myHub.WiFiIPAddress.ToString();
                    this.CurrentNetworkNameLBL.Text = myHub.WiFiNetworkSSID;
                    // The security mode is a string, and only its first character is looked up. An
                    // empty string falls back to the hub's text for '1'.
                    if (myHub.WiFiNetworkSecurityMode.Length > 0)
                    {
                        CurrentSecurityTypeLBL.Text = myHub.GetWiFiMode(myHub.WiFiNetworkSecurityMode[0]);
                    }
                    else
                    {
                        CurrentSecurityTypeLBL.Text = myHub.GetWiFiMode('1');
                    }
                    // Without this check, a tick during a Show press would put the mask back over
                    // the key the user is reading.
                    if (!FormExtensions.IsMouseOverControl(buttonShow))  // don't overwrite the key while the user is showing it
                        this.CurrentSecurityKeyLBL.Text = SecKeyObfuscate;
                    this.CurrentWEPIndexLBL.Text = myHub.WiFiNetworkWepKeyIndex.ToString();
                }
                else
                {
                    // The disconnected branch clears every current-settings label so stale values
                    // from an earlier connection are not shown.
                    this.ApplyButton.Enabled = false;
                    this.RestoreButton.Enabled = false;
                    this.WiFiModStatus.Text = "Disabled";
                    this.CurrentIPAddressLBL.Text = "";
                    this.CurrentNetworkNameLBL.Text = "";
                    this.CurrentSecurityTypeLBL.Text = "";
                    this.CurrentSecurityKeyLBL.Text = "";
                    this.CurrentWEPIndexLBL.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a single failed hub read does not stop the
                // timer.
                Jalrobex.EventLogger.LogMessage(ex);
            }
        }

        private void NameBox_Leave(object sender, EventArgs e)
        {
            // This only warns the user; focus still leaves the box. Apply separately rejects an
            // empty name but not a name longer than 32 characters.
            if ((NameBox.Text.Length < 1) || (NameBox.Text.Length > 32))
            {
                System.Windows.Forms.MessageBox.Show("The network name must contain between 1 and 32 characters.", "Name Length Out Of Range");
                return;
            }
        }

        private void TypeBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on user changes; the scanner calls this itself
            // after setting SelectedIndex.
            if ((((WiFiSecurityItem)TypeBox.SelectedItem).ID == 'D') || (((WiFiSecurityItem)TypeBox.SelectedItem).ID == 'E'))
                IndexBox.Enabled = true;
            else IndexBox.Enabled = false;
        }

        private void IndexBox_Leave(object sender, EventArgs e)
        {
            // This is a text comparison, so for example " 2" or "02" is rejected even though it
            // reads as 2.
            if ((IndexBox.Text != "1") && (IndexBox.Text != "2") && (IndexBox.Text != "3") && (IndexBox.Text != "4"))
            {
                System.Windows.Forms.MessageBox.Show("You must input a number between 1 and 4.", "Index Out Of Range");
                return;
            }
        }

        private void KeyBox_Leave(object sender, EventArgs e)
        {
            // The selected char ID is cast to SecurityModes to choose the length rule. IDs that
            // match none of the cases are not checked here.
            switch ((SecurityModes)((WiFiSecurityItem)TypeBox.SelectedItem).ID)
            {
                case SecurityModes.SecurityWPA:
                    {
                        if ((KeyBox.Text.Length < 8) || (KeyBox.Text.Length > 63))
                        {
                            System.Windows.Forms.MessageBox.Show("The passphrase must contain between 8 and 63 ASCII characters.", "Passphrase Length Out Of Range");
                            return;
                        }
                        break;
                    }
                case SecurityModes.SecurityWPAPSK:
                    {
                        // The two conditions together accept exactly 64 characters, for example 64
                        // passes and 63 or 65 fail.
                        if ((KeyBox.Text.Length < 64) || (KeyBox.Text.Length > 64))
                        {
                            System.Windows.Forms.MessageBox.Show("The key must contain exactly 64 hexadecimal characters.", "Key Length Out Of Range");
                            return;
                        }
                        break;
                    }
                case SecurityModes.SecurityWEP40:
                    {
                        // Accepted lengths are 0, 5 and 10. For example, 7 fails on the "== 7"
                        // check and 3 fails on "< 5 && > 0". An empty key passes here, but
                        // ApplyButton_Click rejects it for any type other than 'A'.
                        if ((KeyBox.Text.Length > 10) || (KeyBox.Text.Length == 6) || (KeyBox.Text.Length == 7) || (KeyBox.Text.Length == 8) || (KeyBox.Text.Length == 9) ||
                        ((KeyBox.Text.Length < 5) && (KeyBox.Text.Length > 0)))
                        {
                            System.Windows.Forms.MessageBox.Show("The key must contain either exactly 5 ASCII characters or exactly 10 hexadecimal characters.", "Key Length Out Of Range");
                            return;
                        }
                        break;
                    }
                case SecurityModes.SecurityWEP104:
                    {
                        // Accepted lengths are 0, 13 and 26. Lengths 14 through 25 are listed one
                        // by one, above 26 fails, and 1 through 12 fails on the last condition.
                        if ((KeyBox.Text.Length > 26) || (KeyBox.Text.Length == 14) || (KeyBox.Text.Length == 15) || (KeyBox.Text.Length == 16) || (KeyBox.Text.Length == 17) || (KeyBox.Text.Length == 18) ||
                        (KeyBox.Text.Length == 19) || (KeyBox.Text.Length == 20) || (KeyBox.Text.Length == 21) || (KeyBox.Text.Length == 22) || (KeyBox.Text.Length == 23) || (KeyBox.Text.Length == 24) ||
                        (KeyBox.Text.Length == 25) || ((KeyBox.Text.Length < 13) && (KeyBox.Text.Length > 0)))
                        {
                            System.Windows.Forms.MessageBox.Show("The key must contain either exactly 13 ASCII characters or exactly 26 hexadecimal characters.", "Key Length Out Of Range");
                            return;
                        }
                        break;
                    }
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if ((TypeBox.SelectedItem == null) || (NameBox.Text == ""))
            {
                System.Windows.Forms.MessageBox.Show("You must input a Network Name and a Security Type before applying your changes.", "Input Not Complete");
                return;
            }
            // 'A' is the only type allowed without a key. This matches the key being skipped for
            // 'A' below.
            if ((((WiFiSecurityItem)TypeBox.SelectedItem).ID != 'A') && (KeyBox.Text == ""))
            {
                System.Windows.Forms.MessageBox.Show("If your wireless network has WPA or WEP security, you must input a Security Key before applying your changes.", "Key Not Found");
                return;
            }

            try
            {
                myHub.SetWiFiNetworkSSID(NameBox.Text);
            }
            catch (System.ApplicationException)
            {
                throw;
            }
            // The ID is sent as a one-character string, for example "D".
            char id = ((WiFiSecurityItem)TypeBox.SelectedItem).ID;
            myHub.SetWiFiNetworkSecurityMode(id.ToString());
            if (id != 'A')
            {
                try
                {
                    myHub.SetWiFiNetworkSecurityKey(KeyBox.Text);
                }
                catch (System.ApplicationException)
                {
                    throw;
                }
            }
            // The items are the strings "1" to "4", so Convert.ToInt32 gives 1 to 4. If nothing is
            // selected, the method returns after the name, type and key have already been set, but
            // before WiFiPushChanges is called.
            if (IndexBox.Enabled)
            {
                if (IndexBox.SelectedItem != null)
                {
                    myHub.SetWiFiNetworkWepKeyIndex(Convert.ToInt32(IndexBox.SelectedItem));
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("You must input a WEP Index between 0 and 3.", "Invalid WEP Index");
                    return;
                }
            }
            // The values are sent first and then pushed in one call. After that the hub is
            // disconnected, and the user has to reconnect through the setup dialog.
            myHub.WiFiPushChanges();
            try
            {
                myHub.DisconnectHub();
            }
            catch (Exception Ex)
            {
                throw new ApplicationException("Error Disconnecting While Applying Changes", Ex);
            }
            System.Windows.Forms.MessageBox.Show("Wi-Fi network information updated. Wait approximately 30 seconds for the focuser hub to reconfigure itself, then use the setup dialog to reconnect to the hub.", "Network Reconfiguring In Progress");
            this.Close();
            return;
        }

        private void RestoreButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A reset failure is shown and nothing else is done. Otherwise the message shows,
                // and the form closes through the finally below even if disconnecting throws.
                myHub.WiFiResetDefaults();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Wi-Fi Reset Failed");
                return;
            }
            System.Windows.Forms.MessageBox.Show("Wi-Fi network information reset. If you wish to connect to the default Wi-Fi network, wait approximately 30 seconds for the focuser hub to reconfigure itself, then use the setup dialog to reconnect to the hub.", "Network Reset In Progress");
            try
            {
                myHub.DisconnectHub();
            }
            catch (Exception ex)
            {
                // The form is still closed by the finally block before this wrapped exception
                // leaves the handler.
                throw new ApplicationException("Error Disconnecting While Resetting", ex);
            }
            finally
            {
                this.Close();
            }
            return;
        }

        private void CloseBTN_Click(object sender, EventArgs e)
        {
            // The FormClosing handler also stops the timer. It covers other ways of closing, such
            // as the title bar, Apply or Restore.
            ConnectionMonitor.Enabled = false;
            this.Close();
        }

        private void NetworkConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConnectionMonitor.Enabled = false;
        }

        private void NetworkConfigForm_Shown(object sender, EventArgs e)
        {
            // Have to config the timer here because it initially throws an exception since its not yet loaded.
            ConnectionMonitor.Enabled = true;
        }

        private void ButtonScan_Click(object sender, EventArgs e)
        {
            if (!myHub.WiFiModuleAttached)
            {
                MessageBox.Show("The WiFi module must be attached in order to use the WiFi scanner.");
                return;
            }

            // Version compares its parts as numbers, so for example 1.0.9 is lower than 1.1.0 and
            // is rejected.
            if (myHub.WiFiFirmwareVersion < new Version("1.1.0"))
            {
                MessageBox.Show("Your WiFi module firmware does not support the scanner feature. Please contact Product Support (support@focuserhub.example) for assistance upgrading.");
                return;
            }

            var setValues = false;
            try
            {
                // The form is hidden while the scanner is open, and the finally block shows it
                // again whatever the result.
                this.Hide();
                using (var scanner = new WiFiScannerForm(myHub))
                {
                    if (scanner.ShowDialog() == DialogResult.OK)
                    {
                        setValues = true;
                        NameBox.Text = scanner.SelectedNetwork.IndexedNetworkSSID;
                        // Scanner mode codes map to list positions: 0 to 'A', 1 to 'D', and 5, 9
                        // or 13 to 'B'. Any other code leaves the type unchanged, so the user must
                        // choose it.
                        switch (scanner.SelectedNetwork.IndexedNetworkSecurityMode)
                        {
                            case 0:
                                TypeBox.SelectedIndex = 0;
                                break;
                            case 1:
                                TypeBox.SelectedIndex = 3;
                                break;
                            case 5:
                            case 9:
                            case 13:
                                TypeBox.SelectedIndex = 1;
                                break;
                        }
                        // A type set here raises no SelectionChangeCommitted, so the index box follows it here.
                        TypeBox_SelectionChangeCommitted(TypeBox, EventArgs.Empty);
                        // The scanner provides no key, so the key box is highlighted.
                        // KeyBox_KeyDown clears the highlight on the first key press.
                        KeyBox.BackColor = Color.LightGoldenrodYellow;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Failure running the WiFi scanner. The exception follows:" + Environment.NewLine + exception.Message);
            }
            finally
            {
                this.Show();
                if (setValues)
                {
                    // Focus is set after Show because a hidden control cannot take focus.
                    KeyBox.Focus();
                }
            }
        }

        private void KeyBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key press in the box clears the highlight set after a scan.
            KeyBox.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// security keys that got retrieved will be printed only while the user is requesting them, otherwise they shouldn't be displayed
        /// </summary>
        private void ButtonShow_MouseDown(object sender, MouseEventArgs e)
        {
            // The real key is read from the hub only while the button is pressed. MouseUp and
            // MouseLeave put the mask back.
            this.CurrentSecurityKeyLBL.Text = myHub.WiFiNetworkSecurityKey;
        }
        /// <summary>
        /// The mask shown in place of the key. UpdateWiFiInfo uses it too, so it has one fixed
        /// length whatever the real key length is.
        /// </summary>
        private const string SecKeyObfuscate = "********";
        private void ButtonShow_MouseLeave(object sender, EventArgs e)  // resume obfuscating
        {
            this.CurrentSecurityKeyLBL.Text = SecKeyObfuscate;
        }
        private void ButtonShow_MouseUp(object sender, MouseEventArgs e) // resume obfuscating
        {
            this.CurrentSecurityKeyLBL.Text = SecKeyObfuscate;
        }

        private void ConfigureWiFiStaticIPButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Config static IP info..
                if ((myHub.WiFiModuleAttached) && (myHub.WiFiFirmwareVersion >= new System.Version("2.2.0")))
                {
                    using (var form = new WiFiIPSettings(myHub))
                    {
                        Hide();
                        form.ShowDialog();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("The WiFi module must be installed and be a Generation 2 board in order to change the IP settings.");
                    return;
                }
                Close();
            }
            catch (Exception ex)
            {
                // Any error from checking the hub or running the IP settings form is shown as a
                // message instead of leaving the handler.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                Show();
            }
        }
    }
}
