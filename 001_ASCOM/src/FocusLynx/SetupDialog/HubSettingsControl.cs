/*
 * Lets the user choose how a focuser hub is reached (serial port, wired or wireless network
 * address), connect or disconnect it, and adjust hub-wide settings, while two embedded focuser
 * settings controls show per-focuser settings. The hub is never held directly: MyHub looks it up
 * in HubStorage by HubID on every access, so HubID must be set before any method that touches the
 * hub runs. Loading picks the radio button from the hub's saved connection method, and its
 * CheckedChanged handler fills the port or address list; the focuser controls are then loaded and
 * the UI is put into its connected or disconnected state. A 250 ms timer polls the hub and
 * switches the UI to disconnected when the link drops. Connection choices reach the hub only
 * through SavePendingChanges, and only while the hub is disconnected and the user has touched the
 * method or port.
 */
using ASCOM.FocusLynx.SetupDialog.WiFi;
using ASCOM.FocusLynx.SetupDialog.Settings;

using Jalrobex;
using Jalrobex.Interfaces;
using CrossCOM.Focuser.API;
using TorriTor;
using FocusLynxHubV3 = TorriTor.HubRev3;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// The Setup Window for the FocusLynx device driver
    /// </summary>
    public partial class HubSettingsControl : UserControl
    {
        #region ' Variables and Constants '

        #region " Variables "

        /// <summary>
        /// Indicates whether the connection method was changed by the user before clicking connect
        /// </summary>
        bool connectionMethodChanged = false;

        /// <summary>
        /// Used to cache Port Information
        /// </summary>
        private readonly List<PortData> PortsCache;


        #endregion

        #region " Events "

        /// <summary>
        /// Triggers when there's an error reported by the controller
        /// </summary>
        public event ConnectionError ErrorOccured;

        #endregion

        #endregion

        #region ' Properties '

        /// <summary>
        /// Both focusers are read through MyHub on every access, so they follow whatever HubStorage
        /// holds for HubID at that moment.
        /// </summary>
        private IFocuser MyFocuser1 { get { return MyHub.Focuser1; } }
        private IFocuser MyFocuser2 { get { return MyHub.Focuser2; } }

        /// <summary>
        /// The ID of the hub a particular instance of this object is connected to
        /// </summary>
        public int HubID { get; private set; }

        /// <summary>
        /// The hub
        /// </summary>
        private IDeviceHub MyHub { get { return HubStorage.Hubs.GetValueOrDefault(this.HubID); } }

        #endregion

        #region ' Constructors '

        /// <summary>
        /// Initializes a new instance of the HubSettingsControl class.
        /// </summary>
        public HubSettingsControl()
        {
            // Only builds the controls: HubID keeps its default of 0, PortsCache stays null and no
            // load step runs.
            InitializeComponent();
        }


        /// <summary>
        /// This control is connected and monitoring of the device is stopped / started
        /// </summary>
        public bool TimerRunning
        {
            // Reports and drives the same timer that SetupDialogForm_Load, ConnectBTN_Click and
            // the tick handler start or stop.
            get { return this.ConnectionMonitor.Enabled; }
            set
            {
                if (value == true) this.ConnectionMonitor.Start();
                else this.ConnectionMonitor.Stop();

            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HubSettingsControl"/> class.
        /// </summary>
        public HubSettingsControl(int hubID, List<PortData> ports, int focuserID = 1)
        {
            // Keeps the caller's list reference, which SerialRB_CheckedChanged reads each time
            // serial is chosen.
            this.PortsCache = ports;
            InitializeComponent();
            // Must be set before the next two calls, because every MyHub access resolves through
            // HubID.
            this.HubID = hubID;

            // Any other focuserID leaves the first tab selected.
            if (focuserID == 2) this.tabControl1.SelectedIndex = 1;

            UpdateUIFromController();

            SetupDialogForm_Load();
        }

        /// <summary>
        /// AF and HighPower controllers get a disabled, blank second tab; TabControler_Selecting
        /// then refuses to switch to it. ConfigureStateConnected calls this again, so the tab
        /// follows the controller type reported after connecting.
        /// </summary>
        private void UpdateUIFromController()
        {
            if (MyHub.HubController.Controller == Controllers.AF)
            {
                tabControl1.TabPages[1].Enabled = false;
                tabControl1.TabPages[1].Text = string.Empty;
            }
            else if (MyHub.HubController.Controller == Controllers.HighPower)
            {
                tabControl1.TabPages[1].Enabled = false;
                tabControl1.TabPages[1].Text = string.Empty;
            }
            else
            {
                tabControl1.TabPages[1].Enabled = true;
                tabControl1.TabPages[1].Text = "Focuser 2";
            }
        }

        private void TabControler_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // A negative index carries no page to check, so e.TabPage is not read.
            if (e.TabPageIndex < 0)
                return;

            // Cancels any switch onto a disabled page, such as the blanked second tab.
            e.Cancel = !e.TabPage.Enabled;
        }

        /// <summary>
        /// Attached to the NVC's external event. 
        /// 
        /// Shows the form passed as the sender as a modal dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NVC_NewVersionDetected(object sender, EventArgs e)
        {
            (sender as Form).ShowDialog();
        }

        /// <summary>
        /// Called when the setup dialog loads
        /// </summary>
        public void SetupDialogControl_Load(int tab = 1)
        {
            // Any other value leaves the current tab selected rather than resetting to the first.
            if (tab == 2)
                this.tabControl1.SelectedIndex = 1;

            // Re-runs the whole load, which restarts the monitor and rereads the saved connection
            // settings.
            SetupDialogForm_Load();

        }
        #endregion

        #region ' Methods '

        /// <summary>
        /// Sets up the dialog form.
        /// </summary>
        private void SetupDialogForm_Load()
        {
            this.ConnectionMonitor.Start();
            // MyFocuser1 must be a Focuser here, because the as-cast result is dereferenced
            // directly.
            Text = $"Focuser Hub Setup - Focuser {(MyFocuser1 as Focuser).FocuserNumber}";

            #region Setup Connection UI

            // On a first load no radio is checked, so checking one fires its CheckedChanged
            // handler, which fills the port or address list and sets connectionMethodChanged. A
            // saved method that matches none of the three leaves every radio unchecked.
            if (MyHub.ConnectionMethod == ConnectionMethods.Serial)
            {
                this.SerialRB.Checked = true;
            }
            else if (MyHub.ConnectionMethod == ConnectionMethods.Ethernet)
            {
                this.EthernetRB.Checked = true;
            }

            else if (MyHub.ConnectionMethod == ConnectionMethods.WiFi)
            {
                this.WiFi_RB.Checked = true;
            }

            try
            {
                // SavedIPAddress is a string; a null value throws on ToString and the catch leaves
                // the box empty.
                this.IPAddrCB.Text = MyHub.SavedIPAddress.ToString();
            }
            catch
            {
                this.IPAddrCB.Text = string.Empty;
            }

            #endregion

            #region Refresh other tabs form data
            //Repopulate the lists
            focuserSettingsControl1.LoadUp(MyFocuser1 as Focuser);
            // Both focuser controls are loaded before SetupOnInit, so its ConnectionStateChanged
            // calls act on filled controls.
            focuserSettingsControl2.LoadUp(MyFocuser2 as Focuser);

            // Applies the connected or disconnected UI state last, after the radio handlers have
            // set the combo boxes.
            SetupOnInit();
            #endregion
        }

        /// <summary>
        /// Initially setup the form state based on whether were connected already or not
        /// </summary>
        private void SetupOnInit()
        {
            // A hub that is already connected has both focusers marked connected before the UI is
            // put into its connected state.
            if (MyHub.IsHubConnected == true)
            {
                MyFocuser1.Connected = true;
                MyFocuser2.Connected = true;
                ConfigureStateConnected();
            }
            else
            {
                ConfigureStateDisconnected();
            }
        }

        /// <summary>
        /// Saves the values from the form elements to file
        /// </summary>
        public void InputComplete()
        {
            // closing true suppresses only the unavailable-port message; invalid address messages
            // still show, and the result is not used.
            SavePendingChanges(true);
        }

        /// <summary/>
        /// Connection Type Changed
        /// </summary>
        private void SerialRB_CheckedChanged(object sender, EventArgs e)
        {
            // Set on both check and uncheck, since CheckedChanged also fires for the radio losing
            // its check.
            this.connectionMethodChanged = true;
            if ((sender as RadioButton).Checked == true)
            {
                ComPortNameCB.Enabled = true;
                // The list is rebuilt from PortsCache each time; items show their Name while their
                // Port is matched against the saved COM port name.
                ComPortNameCB.Items.Clear();
                ComPortNameCB.Items.AddRange(this.PortsCache.ToArray());
                ComPortNameCB.DisplayMember = "Name";

                //Select the saved com port if it exists
                for (int i = 0; i < ComPortNameCB.Items.Count; i++)
                {
                    // The first item whose Port equals the saved name is selected; with no match
                    // nothing is selected.
                    if ((ComPortNameCB.Items[i] as PortData).Port == MyHub.COMPortName)
                    {
                        ComPortNameCB.SelectedIndex = i;
                        break;
                    }
                }

                // Serial mode needs no address, so the network controls are disabled.
                IPAddrCB.Enabled = false;
                RefreshDeviceListBTN.Enabled = false;
            }
        }



        /// <summary/>
        /// Connection Type Changed
        /// </summary>
        private void EthernetRB_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on uncheck as well; the address list it builds depends on which radio is
            // checked at that moment.
            this.connectionMethodChanged = true;

            if ((sender as RadioButton).Checked == true)
            {
                IPAddrCB.Enabled = true;
                RefreshDeviceListBTN.Enabled = true;
                ComPortNameCB.Enabled = false;
            }

            // Called whether this radio gained or lost its check.
            this.AddFoundIPAddress();
        }

        private void WiFiRB_CheckedChanged(object sender, EventArgs e)
        {
            EventLogger.LogMessage("Changing WiFi", System.Diagnostics.TraceLevel.Verbose);

            // Same rule as the other radios: any change of check marks the method as changed.
            this.connectionMethodChanged = true;

            if ((sender as RadioButton).Checked == true)
            {
                IPAddrCB.Enabled = true;
                RefreshDeviceListBTN.Enabled = true;
                ComPortNameCB.Enabled = false;
            }

            // Rebuilds the address list for whichever network radio is now checked.
            this.AddFoundIPAddress();
        }
        /// <summary>
        /// If connected to the current IP, add it to the list
        /// also add the IP to the list of found deciding on which connection method we're using
        /// </summary>
        private void AddFoundIPAddress()
        {
            // The saved address goes first and is selected, then cached discovered devices are
            // appended. With Serial checked only the saved address is added.
            this.IPAddrCB.Items.Clear();

            try
            {
                // A null saved address throws here; the catch blanks the text and the list keeps
                // only discovered entries.
                IPAddrCB.Items.Add(MyHub.SavedIPAddress.ToString());
                IPAddrCB.SelectedIndex = 0;
            }
            catch
            {
                this.IPAddrCB.Text = string.Empty;
            }

            foreach (DiscoveredDevice device in NetworkDiscovery.CachedDevices)
            {
                // Compares string forms, so a device at the saved address is not listed twice.
                if (!this.IPAddrCB.Items.Cast<string>().Any(a => a == device.Address.ToString()))
                {
                    if (WiFi_RB.Checked)
                    {
                        // In WiFi mode a device is kept if its message carries either of the two
                        // wireless names.
                        if (device.Message.Contains("OPTECWIFI") || device.Message.Contains("WIFIFOCUSLYNX"))
                        {
                            IPAddrCB.Items.Add(device.Address.ToString());
                        }
                    }
                    else if (EthernetRB.Checked)
                    {
                        // In wired mode the message must carry the hub name but no WIFI text,
                        // which drops wireless units that also contain the hub name.
                        if ((device.Message.Contains("FOCUSLYNX") && !device.Message.Contains("WIFI")))
                        {
                            IPAddrCB.Items.Add(device.Address.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connect to the hardware
        /// </summary>
        private void ConnectBTN_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Returns false only for an unavailable serial port; the return still passes
                // through finally, so the cursor is reset. An invalid address shows a message but
                // returns true, so the connect goes ahead with whatever the hub already held.
                if (SavePendingChanges() == false)
                    return;

                // The connection is made by setting Connected on the focusers, not on the hub.
                MyFocuser1.Connected = true;
                MyFocuser2.Connected = true;

                // The UI switches only if both focusers and the hub report connected; otherwise it
                // stays in its disconnected state with no message.
                if (MyFocuser1.Connected && MyFocuser2.Connected && MyHub.IsHubConnected)
                {
                    ConfigureStateConnected();
                }

                // Runs after every attempt that gets this far, whether or not the connection
                // succeeded.
                SharedResources.UpdateNames(this.HubID);
                ConnectionMonitor.Start();
            }
            catch (Exception ex)
            {
                // Any failure during saving or connecting ends up in this message box.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Connection Attempt Failed");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void DisconnectBTN_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult response = MessageBox.Show("Disconnecting here will cause all connected clients (applications) to lose their connection to the focuser hub as well.  Do you still want to disconnect?" +
                    "", "Disconnect All?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Only Yes disconnects. The UI is not changed here; the next monitor tick sees the
                // hub disconnected and switches it.
                if (response == DialogResult.Yes)
                    MyHub.DisconnectHub();
            }
            catch (Exception ex)
            {
                // Wrapped and rethrown from the click handler, so the failure leaves this control
                // unhandled.
                throw new InvalidOperationException("Disconnection Error", ex);
            }

        }

        private void ConnectionMonitor_Tick(object sender, EventArgs e)
        {
            try
            {
                // Only the disconnect transition is handled; a connected hub leaves the UI as it
                // is.
                if (MyHub.IsHubConnected == false)
                {
                    ConfigureStateDisconnected();
                }
            }
            catch (Exception ex)
            {
                // Raised for every exception, including the filtered ones below; with no
                // subscriber nothing happens.
                ErrorOccured?.Invoke();

                // Exceptions carrying the default AggregateException message are ignored: the
                // timer keeps running and the UI is unchanged.
                if (ex.Message.Contains("One or more errors occurred.") == false)
                {
                    // Stopped before the message box, because the timer would keep ticking during
                    // the modal box's message loop and stack further dialogs.
                    ConnectionMonitor.Stop();
                    ConfigureStateDisconnected();

                    MessageBox.Show("An error occurred in the FocusLynx Hub Setup" + Environment.NewLine + ex.Message,
                                    "A Connection Error Occurred");
                }
            }
        }

        /// <summary>
        /// Configure's the state of the UI when there's an active connection
        /// </summary>
        private void ConfigureStateConnected()
        {
            this.ConnectBTN.Enabled = false;
            this.DisconnectBTN.Enabled = true;
            // RedLight marks the connected state; ConfigureStateDisconnected swaps in GreyLight.
            this.PowerLight.Image = Properties.Resources.RedLight;

            // Rechecks the second tab now that the connected controller type is known.
            this.UpdateUIFromController();

            // Disables every control in the connection group, the Disconnect button included.
            foreach (Control c in ConnectionSetupGB.Controls)
                c.Enabled = false;

            this.groupBoxHubSettings.Enabled = true;


            // Re-enabled after the loop, which has just disabled it.
            this.DisconnectBTN.Enabled = true;
            this.firmVerLbl.Text = MyHub.FirmwareVersion.ToString();
            // The hub's brightness must fall within the trackbar's 0 to 100 range, or the Value
            // setter throws.
            this.LEDTrackbar.Value = MyHub.LedBrightness;
            // Each setup button follows the controller's reported support for that link type.
            this.buttonWiredSetup.Enabled = (this.MyHub.HubController.SupportsEthernet);
            this.WiFiSetupBTN.Enabled = (this.MyHub.HubController.SupportsWiFi);

            // Both focuser controls are told of the change so they can refresh their own state.
            this.focuserSettingsControl1.ConnectionStateChanged();
            this.focuserSettingsControl2.ConnectionStateChanged();

        }

        /// <summary>
        /// Configure's the state of the UI when there's no active connection
        /// </summary>
        private void ConfigureStateDisconnected()
        {
            this.groupBoxHubSettings.Enabled = false;
            this.ConnectBTN.Enabled = true;
            this.DisconnectBTN.Enabled = false;
            this.PowerLight.Image = Properties.Resources.GreyLight;



            // Undoes what the connected state turned off; the combo boxes follow the serial radio.
            this.SerialRB.Enabled = true;

            // Any non-serial case, including no radio checked, enables the address box and refresh
            // button.
            if (this.SerialRB.Checked == true)
            {
                this.ComPortNameCB.Enabled = true;
                this.RefreshDeviceListBTN.Enabled = false;
                this.IPAddrCB.Enabled = false;
            }
            else
            {
                this.ComPortNameCB.Enabled = false;
                this.RefreshDeviceListBTN.Enabled = true;
                this.IPAddrCB.Enabled = true;
            }

            this.panelConnectionControls.Enabled = true;
            // Resets the firmware label to the designer's placeholder.
            this.firmVerLbl.Text = "?";

            this.focuserSettingsControl1.ConnectionStateChanged();
            this.focuserSettingsControl2.ConnectionStateChanged();

        }
        #endregion

        #region ' User Control Events '


        /// <summary>
        /// Brightness is sent once, when the trackbar loses focus, not on every step.
        /// </summary>
        private void LEDTrackbar_Leave(object sender, EventArgs e)
        {
            try
            {
                // A failure only shows a message; the trackbar keeps the value it was moved to.
                MyHub.SetLEDBrightness(LEDTrackbar.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error setting LED Brightness");
            }
        }
        #endregion

        #region ' Network Discovery Thread Methods '

        /// <summary>
        /// Search's the network for FocusLynx devices
        /// </summary>
        private void GetIPBTN_Click(object sender, EventArgs e)
        {
            // The refresh button and any other caller share the same search.
            this.RefreshIPAddrList();
        }

        /// <summary>
        /// Search's the network for FocusLynx devices
        /// </summary>
        private void RefreshIPAddrList()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;


                // Defaults to the first address when the previous one is not found again.
                int selectAddr = 0;
                // The host name tried by DNS depends on the selected mode.
                string deviceName = WiFi_RB.Checked ? "WIFIFOCUSLYNX" : "FOCUSLYNX";
                string previousIP;

                if (WiFi_RB.Checked)
                {
                    // MyHub must be a HubRev3; otherwise the null cast result throws and the outer
                    // catch shows None Found.
                    previousIP = (MyHub as FocusLynxHubV3).WiFiIPAddress.ToString();
                }
                else
                {
                    previousIP = (MyHub as FocusLynxHubV3).WiredIPAddress.ToString();
                }

                // Cleared before searching, so a failure leaves no stale entries.
                IPAddrCB.Items.Clear();

                NetworkDiscovery.Search();

                var addresses = new List<IPAddress>();

                try
                {
                    // DNS lookup by host name; a failed lookup is ignored and the list stays
                    // empty.
                    addresses = Dns.GetHostAddresses(deviceName).ToList();
                }
                catch { /* its ok, we just might not find it this way */ }

                if (WiFi_RB.Checked)
                {

                    try
                    {
                        // WiFi mode also tries a second host name; Union drops addresses already
                        // found.
                        IPAddress[] ips = System.Net.Dns.GetHostAddresses("OPTECWIFI");
                        addresses = addresses.Union(ips).ToList();
                    }
                    catch { /* its ok we just might not find this name */ }
                }

                // Discovered devices are merged using the same message filters as
                // AddFoundIPAddress; Contains compares IPAddress values.
                foreach (DiscoveredDevice device in NetworkDiscovery.CachedDevices)
                {
                    if (WiFi_RB.Checked)
                    {
                        if (device.Message.Contains("WIFIFOCUSLYNX"))
                        {

                            if (!addresses.Contains(device.Address))
                                addresses.Add(device.Address);
                        }
                        else if (device.Message.Contains("OPTECWIFI"))
                        {
                            if (!addresses.Contains(device.Address))
                                addresses.Add(device.Address);
                        }
                    }
                    else
                    {
                        if ((device.Message.Contains("FOCUSLYNX") && !device.Message.Contains("WIFI")))
                        {
                            if (!addresses.Contains(device.Address))
                                addresses.Add(device.Address);
                        }
                    }
                }

                // Thrown only to reach the catch, which shows None Found.
                if (addresses.Count < 1)
                    throw new System.FormatException("None Found");

                int count = 0;

                // Example: addresses [A, B, C] with previousIP equal to B's string leaves
                // selectAddr at 1, so B is selected.
                foreach (IPAddress addr in addresses)
                {
                    string addrString = addr.ToString();
                    IPAddrCB.Items.Add(addrString);

                    if (addrString == previousIP)
                        selectAddr = count;

                    count++;
                }

                // Tag holds "True" or "False" as text, recording whether the last search found
                // anything.
                IPAddrCB.Tag = (true).ToString();
                IPAddrCB.SelectedIndex = selectAddr;
            }
            catch
            {
                IPAddrCB.Items.Clear();
                // A failed search leaves an empty list showing None Found.
                IPAddrCB.Text = "None Found";
                IPAddrCB.Tag = (false).ToString();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region ' Dispose the form '

        public void SetupDialogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // One final tick applies the disconnected state if the hub has dropped, before the
            // timer is stopped and disposed.
            ConnectionMonitor_Tick(this, EventArgs.Empty);
            ConnectionMonitor.Enabled = false;
            // Once disposed, the timer is not started again by this control.
            ConnectionMonitor.Dispose();
        }

        /// <summary>
        /// Returns false only when the serial port is unavailable; every other path returns true.
        /// While connected, connection settings are left alone and only the first focuser's
        /// configuration is refreshed.
        /// </summary>
        private bool SavePendingChanges(bool closing = false)
        {
            this.Cursor = Cursors.WaitCursor;

            if (MyHub.IsHubConnected == false)
            {
                // Nothing is saved unless a radio or the port selection has changed since loading.
                if (this.connectionMethodChanged == true)
                {
                    #region " Comm Thread or Connection Settings "

                    if (SerialRB.Checked)
                    {
                        // The combo text is matched against each port's Name, while the hub stores
                        // that port's Port value.
                        var ports = MyHub.AvailibleSerialPorts;

                        // An unavailable port is not saved; with closing true, the prompt is skipped.
                        if (ports.Any(p => ComPortNameCB.Text == p.Name) == false)
                        {
                            // When closing, the message is skipped, but the port is still not
                            // saved.
                            if (closing == false)
                                MessageBox.Show("The selected COM port is not currently available on the system. Please choose a different port.", "Port Unavailable");
                            return false;
                        }

                        MyHub.COMPortName = ports.First(p => ComPortNameCB.Text == p.Name).Port;
                        this.MyHub.ConnectionMethod = ConnectionMethods.Serial;
                    }
                    else if (EthernetRB.Checked)
                    {
                        // On a failed parse nothing is saved and the connection method stays as it
                        // was.
                        if (IPAddress.TryParse(IPAddrCB.Text, out IPAddress address) == false)
                        {
                            MessageBox.Show("The IP Address that has been entered is not valid.", "Invalid IP Address");
                        }
                        else
                        {
                            // Stores the parsed address in its ToString form rather than the raw
                            // text.
                            this.MyHub.SavedIPAddress = address.ToString();
                            this.MyHub.ConnectionMethod = ConnectionMethods.Ethernet;
                        }
                    }
                    else if (WiFi_RB.Checked)
                    {
                        if (IPAddress.TryParse(IPAddrCB.Text, out IPAddress address) == false)
                        {
                            MessageBox.Show("The IP Address that has been entered is not valid.", "Invalid IP Address");
                        }
                        else
                        {
                            // Same rule as the wired branch, but the method becomes WiFi.
                            this.MyHub.SavedIPAddress = address.ToString();
                            this.MyHub.ConnectionMethod = ConnectionMethods.WiFi;
                        }
                    }
                    #endregion
                }
            }
            else
            {
                // Only the first focuser is refreshed; any failure, including a cast to null, is
                // logged and still returns true.
                try
                {
                    (MyFocuser1 as Focuser).RefreshConfigNow();
                }
                catch
                {
                    EventLogger.LogMessage("Error while calling RefreshConfigNow", TraceLevel.Error);
                }
            }

            this.Cursor = Cursors.Default;
            return true;
        }

        #endregion

        #region Wired/Wireless setup

        private void ComPortNameCB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fires only when the user picks from the list, so typed port text alone does not mark
            // a change.
            this.connectionMethodChanged = true;
        }

        /// <summary>
        /// Display the wireless configuration dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WiFiSetupBTN_Click(object sender, EventArgs e)
        {
            // Hidden while the dialog runs; finally shows the form again on every path, including
            // the early return.
            this.ParentForm.Hide();
            try
            {
                // The wireless settings are changed over an existing connection, so an unconnected
                // hub ends here.
                if (!MyHub.IsHubConnected)
                {
                    System.Windows.Forms.MessageBox.Show("The WiFi Setup controls allow you to configure the wireless connection properties via a wired connection. In order to proceed you must first connect to the device.", "Device Not Connected");
                    return;
                }

                // The hub is passed as HubRev3; the using block disposes the dialog after it
                // closes.
                using (NetworkConfigForm dlgNetworkConfig = new NetworkConfigForm(MyHub as FocusLynxHubV3))
                {
                    try
                    {
                        dlgNetworkConfig.ShowDialog();
                    }
                    catch (Exception dlgError)
                    {
                        // The outer catch shows only this wrapper's message, not the inner
                        // error's.
                        throw new ArgumentException("Network Configuration Form Error", dlgError);
                    }
                }
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
            finally
            {
                this.ParentForm.Show();
            }
        }

        /// <summary>
        /// Unlike the WiFi path, this always disconnects the hub afterwards, even when firmware is
        /// too old or the dialog fails; the monitor tick then switches the UI.
        /// </summary>
        private void ButtonWiredSetup_Click(object sender, EventArgs e)
        {
            try
            {
                this.ParentForm.Hide();

                // Version compares field by field: 2.2.3 is refused, while 2.2.10 passes because
                // 10 is greater than 4.
                if (MyHub.FirmwareVersion < new Version("2.2.4"))
                {
                    MessageBox.Show("You need to be at firmware version 2.2.4 or higher to use this feature.");
                }
                else
                {
                    using (WiredIPSettings dlgWiredIPConfig = new WiredIPSettings(MyHub as FocusLynxHubV3))
                    {
                        dlgWiredIPConfig.ShowDialog();
                    }
                }
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
            finally
            {
                this.ParentForm.Show();
                // Runs after the parent form is shown again, on every path.
                MyHub.DisconnectHub();
            }
        }
        #endregion
    }
}
