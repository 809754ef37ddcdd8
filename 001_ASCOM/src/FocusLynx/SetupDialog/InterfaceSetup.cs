using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ASCOM.FocusLynx.SetupDialog;
using ASCOM.FocusLynx.SetupDialog.Instances;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// Main setup dialog form for configuration management and instance control
    /// </summary>
    public partial class InterfaceSetup : Form
    {
        /// <summary>Hub ID of setup dialog</summary>
        private readonly int HubID;

        /// <summary>Focuser ID of setup dialog</summary>
        private readonly int FocuserID;

        /// <summary>Initializes a new interface setup dialog</summary>
        public InterfaceSetup(int hubID, int focuserID)
        {
            // The designer adds two placeholder tab pages; LoadInstancesToTable disposes and
            // clears them before adding the hub tabs.
            InitializeComponent();
            this.HubID = hubID;
            this.FocuserID = focuserID;
        }

        /// <summary>Load event handler</summary>
        private void InterfaceSetup_Load(object sender, EventArgs e)
        {
            LoadDevices();
            // The form is shown while still minimized inside Load, then restored to normal size.
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
            Show();
            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        /// <summary>Load instances and set selection</summary>
        private void LoadDevices()
        {
            // Load connected instances to tab control
            this.LoadInstancesToTable();

            // Set the selection in the instance control
            this.SetSelectedInterface();
        }

        /// <summary>Set selected interface in GUI</summary>
        private void SetSelectedInterface()
        {
            foreach (TabPage tp in this.tabControlInstances.TabPages)
            {
                // Relies on every tab page holding its HubSettingsControl at index 0, as
                // LoadInstancesToTable builds them.
                int id = (tp.Controls[0] as HubSettingsControl).HubID;

                try
                {
                    // Select the tab with our parent device name 
                    if (id == HubID)
                    {
                        // If no tab matches HubID, the current selection is left unchanged.
                        this.tabControlInstances.SelectedIndex = this.tabControlInstances.TabPages.IndexOf(tp);
                    }
                }

                catch (Exception ex)
                {
                    Jalrobex.EventLogger.LogMessage(ex);
                }
            }
        }

        /// <summary>
        /// Event Handler for explain this button
        /// </summary>
        private void ExplainThisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Settings instances allow you to control multiple Focusers at the same time.\nAdjusting properties and settings of one instance will not affect other instances.\nEach client will be connected to its set Focuser. Each Focuser can have as many connected clients as you wish.");
        }

        /// <summary>
        /// Event Handler for exit form button
        /// </summary>
        private void ButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Opens the add hub form and reloads the devices
        /// </summary>
        private void AddNewDevice()
        {            
            try
            {
                // The add form is disposed only after the tabs have been reloaded.
                using (Instances.AddFocusLynxHub addHub = new Instances.AddFocusLynxHub())
                {
                    addHub.ShowDialog();
                    this.LoadDevices();
                }
            }

            catch (Exception ex)
            {
                Jalrobex.EventLogger.LogMessage(ex);
            }
        }

        /// <summary>
        /// Loads settings for each instances
        /// </summary>
        private void LoadInstancesToTable()
        {
            // if there are not hubs loaded somehow open the add hub form
            if (CrossCOM.Focuser.API.HubStorage.Hubs.Count < 1)
            {
                // If the add form closes with still no hubs, this path runs again, so the add form
                // keeps reopening until at least one hub exists.
                AddNewDevice();
                this.LoadDevices();
                return;
            }

            // Clear the control buffer
            // A disposed page leaves the collection, so the pages are taken from a copy
            foreach (TabPage tp in this.tabControlInstances.TabPages.Cast<TabPage>().ToList())
                tp.Dispose();

            // Clear off all the current tab pages
            this.tabControlInstances.TabPages.Clear();

            // Sort our instances so we can display them properly
            List<int> instancesToLoopThrough = CrossCOM.Focuser.API.HubStorage.Hubs.GetKeys();
            // Hub IDs are sorted, so tabs appear in ascending hub ID order.
            instancesToLoopThrough.Sort();

            // Grab a list of availiable serial ports from the first hub
            List<Jalrobex.Interfaces.PortData> availPorts = CrossCOM.Focuser.API.HubStorage.Hubs.First().Value.AvailibleSerialPorts;

            // Loop through all the instances and add instance controls
            foreach (int instanceID in instancesToLoopThrough)
            {
                // A hub whose tab fails to build is logged and gets no tab; the remaining hubs
                // still load.
                try
                {
                    Jalrobex.Interfaces.IDeviceHub currentHub = CrossCOM.Focuser.API.HubStorage.Hubs.GetValue(instanceID);

                    // Create a new tab page to store our hub settings control inside of
                    string tabTitle = "FocusLynx Hub: ";
                    // LSI and ThirdLynx controllers get their own prefix; any other controller
                    // keeps "FocusLynx Hub: ".
                    if (currentHub.HubController.Controller == Jalrobex.Interfaces.Controllers.LSI)
                        tabTitle = "LSI: ";
                    else if (currentHub.HubController.Controller == Jalrobex.Interfaces.Controllers.ThirdLynx)
                        tabTitle = "ThirdLynx: ";
                    // The tab shows the ID plus one, so hub 0 appears as "FocusLynx Hub: 1".
                    TabPage hubTabPage = new TabPage { Text = tabTitle + (instanceID + 1).ToString(), Dock = System.Windows.Forms.DockStyle.Fill };

                    // Figure out which focuser to open up on automatically
                    int focuserID = 1;
                    // See if this is the hub the dialog was opened for
                    if (instanceID == this.HubID)
                    {
                        // Only the caller's hub opens on focuser 2, and only when FocuserID is 2.
                        // Every other hub, or any other FocuserID, opens on focuser 1.
                        if (this.FocuserID == 2)
                        {
                            focuserID = 2;
                        }
                        else
                        {
                            focuserID = 1;
                        }
                    }

                    // Every tab gets the same port list, read from the first hub in the
                    // dictionary.
                    HubSettingsControl hubSettingsControl = new HubSettingsControl(instanceID, availPorts, focuserID);

                    // Add this instance to the tab page
                    hubTabPage.Controls.Add(hubSettingsControl);
                    // Controls[0] is the settings control just added. Selection, removal and OK
                    // all expect each tab to hold its HubSettingsControl at index 0.
                    hubTabPage.Controls[0].Dock = System.Windows.Forms.DockStyle.Fill;

                    // Add the tab page to our tab control
                    this.tabControlInstances.TabPages.Add(hubTabPage);

                }
                catch (Exception ex)
                {
                    Jalrobex.EventLogger.LogMessage(ex);
                }
            }
        }

        private void AddNewDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddNewDevice();
        }

        /// <summary>Remove selected device</summary>
        private void RemoveSelectedDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Confirm delete
            if (MessageBox.Show("Once you remove this instance connected programs will no longer be able to use it. This may cause issues with connected clients.  You will likely see two UAC prompts. Are you sure you want to delete this instance?", "Delete Instance", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Grab current selected tab 
                if (this.tabControlInstances.TabPages.Count > 0)
                {
                    try
                    {
                        // Grab current HubSettingsControl if it exists and we're not deleting the Hub itself...
                        if (this.tabControlInstances.TabPages[this.tabControlInstances.SelectedIndex].Controls[0] is HubSettingsControl)
                        {
                            HubSettingsControl hsc = this.tabControlInstances.TabPages[this.tabControlInstances.SelectedIndex].Controls[0] as HubSettingsControl;

                            // Hub 0 is the default hub; the exception lands in the outer catch,
                            // which shows its message, and the tabs are then reloaded.
                            if (hsc.HubID == 0)
                                throw new InvalidOperationException("You cannot remove the default hub.");

                            // remove local server entries
                            try
                            {
                                // Order matters: all objects are unregistered before the hub is
                                // removed, and the finally re-registers whatever hubs remain, even
                                // when removal throws.
                                try
                                {
                                    Cursor.Current = Cursors.WaitCursor;

                                    // Unregister object from the ASCOMServer
                                    UnregisterASCOM();

                                    // Remove the device from our remote server
                                    CrossCOM.Focuser.API.HubStorage.RemoveInstance(hsc.HubID);

                                    // Pause to let Remote Server cleanup
                                    System.Threading.Thread.Sleep(2500);
                                }
                                catch (Exception ex)
                                {
                                    // A removal error is only shown here; registration of the
                                    // remaining hubs still runs in the outer finally.
                                    MessageBox.Show(ex.Message);
                                }
                            }
                            finally
                            {
                                // make sure our remaining instances are registered
                                RegisterASCOM();
                            }
                        }

                        // This return sits inside the try, so the finally below still resets the
                        // cursor and reloads the tabs on every path.
                        return;
                    }
                    catch (Exception winEx)
                    {
                        MessageBox.Show(winEx.Message);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;

                        // Load remaining instances
                        this.LoadDevices();
                    }
                }
                else
                    MessageBox.Show("Please create an instance.");
            }
        }

        /// <summary>
        /// OK Button
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Apply settings to instances
            foreach (TabPage tp in this.tabControlInstances.TabPages)
            {
                try
                {
                    // Each tab applies its own settings; a failure is shown, and the other tabs
                    // are still applied and the form still closes.
                    if (tp.Controls[0] is HubSettingsControl)
                        (tp.Controls[0] as HubSettingsControl).InputComplete();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Settings Not Applied");
                }
            }

            // Close
            this.Close();
        }

        private void ReregisterASCOMDriversToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Warn user
            if (MessageBox.Show("This will hot register all drivers for ASCOM access. Doing this while clients are connected can cause issues. Are you sure you want to proceed?", "Hot Reregister Drivers?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes) {

                RegisterASCOM();
            }
        }

        /// <summary>
        /// The two steps are in separate try blocks, so a failure in object registration does not
        /// stop the class factories from loading.
        /// </summary>
        private void RegisterASCOM()
        {
            try
            {
                // Hot setup ASCOM so newly created instaneces are accessable
                FocusLynxLocalServer.RegisterObjects();                
            }
            catch
            { 
                MessageBox.Show("Failed to register an instance to the ASCOM data.");                
            }

            // Hot setup ASCOM so newly created instaneces are accessable
            try
            {
                // Assemblies are loaded before their class factories are registered.
                FocusLynxLocalServer.LoadComObjectAssemblies();
                FocusLynxLocalServer.RegisterClassFactories();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to hot load to the ASCOM Server, try rebooting your computer.");
                Jalrobex.EventLogger.LogMessage(ex);
            }
        }

        private void UnregisterASCOM()
        {
            FocusLynxLocalServer.UnregisterObjects();
        }
    }
}
