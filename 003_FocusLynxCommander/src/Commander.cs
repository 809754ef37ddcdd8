/*
 * Builds and runs the main window of a program that drives two focusers on a hub through ASCOM
 * drivers. The form first repairs or restores user settings and its saved size. On Load it lists
 * the registered FocusLynx focuser drivers as hubs and builds one FocuserControl panel for each
 * focuser of the chosen hub. On Shown it starts the status timer and the background checks for new
 * software and firmware versions. Menu handlers then run setup, wizards, firmware tools and the
 * factory reset against those panels, and the View menu and Properties.Settings are kept in step,
 * with each change saved at once.
 */
namespace FocusLynx_Commander
{
    using global::FocusLynx_Commander.Properties;
    using ASCOM.Utilities;
    using Jalrobex;
    using Jalrobex.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class Commander : Form
    {
        #region VARIABLES
        /// <summary>
        /// Set only by a user-requested update check; when true, the new-version handler also shows
        /// the checker's results form instead of just flagging the status bar.
        /// </summary>
        bool NotifyNewVersion;
        private readonly NewVersionChecker newVersionChecker = new NewVersionChecker();
        private readonly NewVersionChecker newVersionCheckerFirmware = new NewVersionChecker();
        private Version latestFirmwareVersion = new Version("0.0.0.0");
        IContainer components;
        System.Windows.Forms.Timer statusUpdateTimer;
        MenuStrip menuStrip1;
        ToolStripMenuItem deviceToolStripMenuItem;
        ToolStripMenuItem viewToolStripMenuItem;
        ToolStripMenuItem helpToolStripMenuItem;
        StatusStrip statusStrip1;
        ToolStripStatusLabel StatusLabel;
        ToolStripMenuItem exitToolStripMenuItem;
        ToolStripMenuItem focuser1ToolStripMenuItem;
        ToolStripMenuItem setupToolStripMenuItem;
        ToolStripMenuItem positionAndTemperatureToolStripMenuItem;
        ToolStripMenuItem relativeFocusAdjustToolStripMenuItem;
        ToolStripMenuItem temperatureCompensationToolStripMenuItem;
        ToolStripMenuItem absoluteFocusAdjustToolStripMenuItem;
        ToolStripMenuItem relativeFocusOffsetsToolStripMenuItem;
        ToolStripMenuItem absoluteFocusPresetsToolStripMenuItem;
        ToolStripMenuItem showAllToolStripMenuItem;
        ExtendedToolStripSeparator toolStripSeparator1;
        ExtendedToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        ToolStripMenuItem aboutToolStripMenuItem;
        ToolStripMenuItem documentationToolStripMenuItem;
        ToolStripMenuItem connectToolStripMenuItem;
        ToolStripMenuItem disconnectToolStripMenuItem;
        ExtendedToolStripSeparator toolStripSeparator3;
        ToolStripMenuItem setupToolStripMenuItem1;
        ToolStripMenuItem connectToolStripMenuItem2;
        ToolStripMenuItem disconnectToolStripMenuItem2;
        ToolStripMenuItem openTempCompWizardToolStripMenuItem;
        ToolStripMenuItem openFirmwareBootloaderToolStripMenuItem;
        ToolStripMenuItem toolStripMenuItem1;
        ToolStripMenuItem focuser2ToolStripMenuItem;
        ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        ToolStripMenuItem focuser1ToolStripMenuItem1;
        ToolStripMenuItem focuser2ToolStripMenuItem1;
        ExtendedToolStripSeparator toolStripSeparator4;
        ToolStripMenuItem Foc1_CHK;
        ToolStripMenuItem Foc2_CHK;
        private ToolTip toolTip;
        private ToolStripMenuItem syncHomeButtonToolStripMenuItem;
        private ToolStripMenuItem stepSizeWizardToolStripMenuItem;
        private ToolStripMenuItem focuser1ToolStripMenuItem2;
        private ToolStripMenuItem focuser2ToolStripMenuItem2;
        private ToolStripStatusLabel UpdateAvailableStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private NotifyIcon FocusLynxAlerts;
        private TableLayoutPanel tableLayoutPanel1;
        private FocuserControl focuserControl2;
        private FocuserControl focuserControl1;
        private ToolStripMenuItem nightModeToolStripMenuItem;
        private BackgroundWorker backgroundWorkerNVD;
        private BackgroundWorker backgroundWorkerNFV;
        private ToolStripMenuItem factoryResetToolStripMenuItem;
        private ToolStripMenuItem hubsToolStripMenuItem;
        private ExtendedToolStripSeparator extendedToolStripSeparator1;
        private ToolStripMenuItem focuser1KeyPadToolStripMenuItem;
        private ToolStripMenuItem focuser2KeyPadToolStripMenuItem;
        #endregion
        /// <summary>
        /// Builds the designer layout, then upgrades or repairs the per-user settings before any of
        /// them are read, and applies the stored window size.
        /// </summary>
        public Commander()
        {
            InitializeComponent();
            #region Settings Upgrade and Reset Size
            try
            {
                //Upgrade settings if possible
                if (Settings.Default.UpgradeRequired)
                {
                    // Upgrade copies values saved by an earlier settings version; clearing the
                    // flag and saving stops this from running again on the next start.
                    Settings.Default.Upgrade();
                    Settings.Default.UpgradeRequired = false;
                    Settings.Default.Save();
                }
            }
            catch (ConfigurationErrorsException e)
            {
                // The inner exception carries the path of the user config file that failed to
                // load, which is the file deleted below.
                string file = ((ConfigurationErrorsException)e.InnerException).Filename;
                if (MessageBox.Show("FocusLynx Commander has detected that your user settings file has become corrupted. This may be due to a crash or improper exiting of the program. FocusLynx Commander must reset your user settings in order to continue.\n\nClick Yes to reset your user settings and continue.\n\nClick No if you wish to attempt manual repair or to rescue information before proceeding.", "Corrupt user settings", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    // Deleting the file and reloading returns every setting to its default value,
                    // so the program can go on starting up.
                    File.Delete(file);
                    Settings.Default.Reload();
                }
                else
                {
                    // Killing the process ends it at once, so no FormClosing handler runs and
                    // nothing is written over the damaged file that the user chose to keep.
                    Process.GetCurrentProcess().Kill();
                }
            }

            // A stored size of 0 means none has been saved yet; in that case the designer size is
            // recorded instead, so the next start restores it.
            if (Settings.Default.FormHeight != 0 && Settings.Default.FormWidth != 0)
                Size = new System.Drawing.Size(Settings.Default.FormWidth, Settings.Default.FormHeight);
            else
            {
                Settings.Default.FormHeight = Height;
                Settings.Default.FormWidth = Width;
                Settings.Default.Save();
            }
            #endregion
        }

        #region FORM EVENTS

        /// <summary>
        /// Runs before the window is first shown: the hub list must be built before the panels are
        /// created, because the hub menu marks the current HubID and the default driver ProgIDs
        /// name hub 0's focusers.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                LoadHubs();
                EventLogger.LogMessage("Creating 2 ASCOM driver focuser objects", TraceLevel.Info);
                CreateFocControls(foc1string, foc2string);
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage("An error occurred while creating instances of Focuser Hub ASCOM Driver. " + ex.Message, TraceLevel.Error);
                // Any failure here ends the program after the dialog, as the rest of the form
                // depends on both panels existing.
                CustomErrorBox eb = new CustomErrorBox("An error occurred while creating the initial instances of the FocusLynx ASCOM Driver. The program cannot continue. Please contact technical support.", ex.Message);
                eb.ShowDialog();
                Application.Exit();
            }
        }

        /// <summary>
        /// Zero-based index of the selected hub; the hub's drivers are entries 2*HubID and
        /// 2*HubID+1 of the hubs list.
        /// </summary>
        int HubID = 0;
        //Destroy both controls, create new ones, refresh.
        private void CreateFocControls(string foc1string, string foc2string)
        {
            try
            {
                // Each panel wraps the driver named by its ProgID in a FocuserShim and is told its
                // focuser number, 1 or 2.
                this.focuserControl1 = new FocuserControl(new FocuserShim(foc1string), 1);
                this.focuserControl2 = new FocuserControl(new FocuserShim(foc2string), 2);
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage(ex);
                MessageBox.Show("An error occurred creating the ASCOM connection. This could be because the drivers failed to register. This will automatically re-register the drivers then close once the registration is complete. Try reopening this program after agreeing to the " +
                    "UAC prompt.");
                // Runs the driver executable from the current directory with /register; if it
                // cannot be started, the error is ignored and the form closes anyway.
                try { Process.Start(Path.Combine(Environment.CurrentDirectory, "ASCOM.FocusLynx.exe"), "/register"); }
                catch { }
                Close();
            }
            #region Tablelayoutpanel

            focuserControl1.Dock = DockStyle.Fill;
            focuserControl2.Dock = DockStyle.Fill;

            // Clearing first removes the previous hub's panels, so the table keeps just the new
            // pair, focuser 1 in column 0 and focuser 2 in column 1.
            this.tableLayoutPanel1.Controls.Clear();
            this.tableLayoutPanel1.Controls.Add(this.focuserControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.focuserControl1, 0, 0);

            SetDisplayedPanels();

            // The new panels report a connection through this event, which checks the device
            // firmware and turns the status timer back on.
            focuserControl1.FocuserConnectedEvent += RaiseFirmwareMessage;
            focuserControl2.FocuserConnectedEvent += RaiseFirmwareMessage;
            #endregion
        }

        /// <summary>
        /// Copies the stored View choices onto the menu, attaches the menu handlers once, then
        /// applies always-on-top, night mode and the panel layout.
        /// </summary>
        private void SetDisplayedPanels()
        {
            positionAndTemperatureToolStripMenuItem.Checked = Settings.Default.DisplayPositionAndTemperature;
            relativeFocusAdjustToolStripMenuItem.Checked = Settings.Default.DisplayRelativeFocusAdjust;
            temperatureCompensationToolStripMenuItem.Checked = Settings.Default.DisplayTempComp;
            absoluteFocusAdjustToolStripMenuItem.Checked = Settings.Default.DisplayAbsoluteFocusAdjust;
            relativeFocusOffsetsToolStripMenuItem.Checked = Settings.Default.DisplayRelativeFocusOffsets;
            absoluteFocusPresetsToolStripMenuItem.Checked = Settings.Default.DisplayAbsoluteFocusPresets;

            // A state where neither focuser is shown is not kept: both panels are then shown, so
            // at least one panel is always visible.
            if (!Settings.Default.ShowFocuser1 && !Settings.Default.ShowFocuser2)
            {
                Foc1_CHK.Checked = true;
                Foc2_CHK.Checked = true;
            }
            else
            {
                Foc1_CHK.Checked = Settings.Default.ShowFocuser1;
                Foc2_CHK.Checked = Settings.Default.ShowFocuser2;
            }

            // Handlers are attached only after the stored check states are applied, so restoring
            // them does not write the settings back or trigger a relayout; and only once, as the
            // menu items outlive the panels rebuilt on each hub switch.
            if (!viewHandlersAttached)
            {
            viewHandlersAttached = true;
            positionAndTemperatureToolStripMenuItem.CheckedChanged += ViewItemToolStripMenuItem_CheckStateChanged;
            relativeFocusAdjustToolStripMenuItem.CheckedChanged += ViewItemToolStripMenuItem_CheckStateChanged;
            temperatureCompensationToolStripMenuItem.CheckedChanged += ViewItemToolStripMenuItem_CheckStateChanged;
            absoluteFocusAdjustToolStripMenuItem.CheckedChanged += ViewItemToolStripMenuItem_CheckStateChanged;
            relativeFocusOffsetsToolStripMenuItem.CheckedChanged += ViewItemToolStripMenuItem_CheckStateChanged;
            absoluteFocusPresetsToolStripMenuItem.CheckedChanged += ViewItemToolStripMenuItem_CheckStateChanged;
            syncHomeButtonToolStripMenuItem.CheckedChanged += ViewItemToolStripMenuItem_CheckStateChanged;
            Foc1_CHK.CheckedChanged += Foc1_CHK_Click;
            Foc2_CHK.CheckedChanged += Foc2_CHK_Click;

            alwaysOnTopToolStripMenuItem.CheckedChanged += AlwaysOnTopToolStripMenuItem_CheckedChanged;
            }
            // Set after the handler is attached, so a stored true raises CheckedChanged and its
            // handler makes the form TopMost; a stored false leaves the designer default.
            alwaysOnTopToolStripMenuItem.Checked = Settings.Default.AlwaysOnTop;

            // Only a stored true needs redrawing, as the controls already start in the default
            // colors.
            if (Settings.Default.NightMode)
            {
                nightModeToolStripMenuItem.Checked = true;
                DrawNightMode();
            }

            UpdateDisplayedControls();

        }

        /// <summary>
        /// Guards the handler attachment in SetDisplayedPanels, which runs again on every hub
        /// switch.
        /// </summary>
        bool viewHandlersAttached;
        /// <summary>
        /// Filled by LoadHubs in pairs; a hub switch reads its two driver ProgIDs from here by
        /// index.
        /// </summary>
        List<KeyValuePair> hubs = new List<KeyValuePair>();
        /// <summary>
        /// Default driver ProgIDs for hub 0; a hub switch replaces them with the selected pair's
        /// keys.
        /// </summary>
        string foc1string = "ASCOM.FocusLynx.Focuser";
        string foc2string = "ASCOM.FocusLynx2.Focuser";

        /// <summary>
        /// Rebuilds the Hubs menu from the ASCOM profile; a failure is logged and leaves the menu
        /// empty or partly filled.
        /// </summary>
        private void LoadHubs()
        {
            try
            {
                hubsToolStripMenuItem.DropDownItems.Clear();
                using (var Profile = new Profile())
                {
                    // Registered focuser drivers whose ProgID contains "ASCOM.FocusLynx" are
                    // sorted by the number in the ProgID (none counting as 1) so that each hub's
                    // two drivers sit next to each other.
                    // Entry 2i is focuser 1 and entry 2i+1 is focuser 2 of hub i.
                    hubs = Profile.RegisteredDevices("Focuser").Cast<KeyValuePair>().Where(pair => pair.Key.Contains("ASCOM.FocusLynx")).OrderBy(o => int.TryParse(System.Text.RegularExpressions.Regex.Match(o.Key, @"ASCOM\.FocusLynx(\d+)").Groups[1].Value, out int n) ? n : 1).ToList();
                    // Integer division drops an unpaired entry: with five matching drivers,
                    // hubCount is 2 and only entries 0 to 3 appear as hubs.
                    int hubCount = hubs.Count() / 2;
                    for (int i = 0; hubCount > i; i++)
                    {
                        ToolStripMenuItem hubButton = new ToolStripMenuItem();
                        // Marks the currently selected hub, so a rebuild after setup keeps the
                        // check on the right item.
                        if (i == HubID)
                            hubButton.Checked = true;
                        hubButton.Name = "tshub" + i.ToString();
                        // The tag holds the hub index after the colon, which the click handler
                        // parses to find the hub.
                        hubButton.Tag = "tshub:" + i.ToString();

                        // The menu text comes from the profile name of the hub's first focuser,
                        // entry 2i.
                        var profileName = hubs[i * 2].Value;
                        //Better naming of the default focuser
                        if (profileName.Contains("FocusLynx Focuser 1"))
                        {
                            hubButton.Text = "FocusLynx Hub 1";
                        }
                        //This strips the Focuser portion of the hub name for use in the menu.
                        else if (profileName.Contains("FocusLynx Hub"))
                        {
                            // Keeps the text before " Focuser 1": a profile named "FocusLynx Hub 2
                            // Focuser 1" gives the menu text "FocusLynx Hub 2".
                            hubButton.Text = (profileName.Split(new string[] { " Focuser 1" }, StringSplitOptions.None))[0];
                        }
                        else
                            hubButton.Text = profileName;

                        hubButton.Click += this.HubMenuItemClickHandler;
                        this.hubsToolStripMenuItem.DropDownItems.Add(hubButton);
                    }
                }
            }
            catch (Exception e)
            {
                EventLogger.LogMessage(e);
            }
        }

        /// <summary>
        /// Clears every check first, so clicking the hub already selected leaves no item checked.
        /// </summary>
        private void HubMenuItemClickHandler(object sender, EventArgs e)
        {
            //Remove check on all other buttons.
            foreach (ToolStripMenuItem menuitem in hubsToolStripMenuItem.DropDownItems)
                menuitem.Checked = false;

            ToolStripMenuItem clickedMenuItem = (ToolStripMenuItem)sender;
            // Tag "tshub:1" splits on ':' to give "1", so hub 1 uses hubs[2] and hubs[3] as
            // focuser 1 and focuser 2.
            int newHubID = Convert.ToInt16(clickedMenuItem.Tag.ToString().Split(':')[1]);
            // Panels are rebuilt only when the hub changes, as rebuilding drops both connections.
            if (newHubID != HubID)
            {
                HubID = newHubID;
                foc1string = hubs[HubID * 2].Key;
                foc2string = hubs[(HubID * 2) + 1].Key;
                // The previous hub's panels release their connections and are disposed.
                focuserControl1.CloseControl();
                focuserControl2.CloseControl();
                focuserControl1.Dispose();
                focuserControl2.Dispose();
                CreateFocControls(foc1string, foc2string);
                clickedMenuItem.Checked = true;
            }
        }



        /// <summary>
        /// Hides both panels, pushes every stored display setting into the menu and both panels,
        /// then chooses column widths from the two focuser checks.
        /// </summary>
        private void UpdateDisplayedControls()
        {
            //hide everything
            try
            {
                focuserControl1.Hide();
                focuserControl2.Hide();

                //settings handling
                focuserControl1.DisplayPositionAndTemperature = focuserControl2.DisplayPositionAndTemperature = positionAndTemperatureToolStripMenuItem.Checked = Settings.Default.DisplayPositionAndTemperature;
                focuserControl1.DisplayRelativeFocusAdjust = focuserControl2.DisplayRelativeFocusAdjust = relativeFocusAdjustToolStripMenuItem.Checked = Settings.Default.DisplayRelativeFocusAdjust;
                focuserControl1.DisplayTemperatureCompensation = focuserControl2.DisplayTemperatureCompensation = temperatureCompensationToolStripMenuItem.Checked = Settings.Default.DisplayTempComp;
                focuserControl1.DisplayAbsoluteFocusAdjust = focuserControl2.DisplayAbsoluteFocusAdjust = absoluteFocusAdjustToolStripMenuItem.Checked = Settings.Default.DisplayAbsoluteFocusAdjust;
                focuserControl1.DisplayRelativeFocusOffsets = focuserControl2.DisplayRelativeFocusOffsets = relativeFocusOffsetsToolStripMenuItem.Checked = Settings.Default.DisplayRelativeFocusOffsets;
                focuserControl1.DisplayAbsoluteFocusPresets = focuserControl2.DisplayAbsoluteFocusPresets = absoluteFocusPresetsToolStripMenuItem.Checked = Settings.Default.DisplayAbsoluteFocusPresets;
                focuserControl1.DisplaySyncHomeBtn = focuserControl2.DisplaySyncHomeBtn = syncHomeButtonToolStripMenuItem.Checked = Settings.Default.DisplaySyncHomeBtn;

                // Each panel resizes itself for the sections it now shows before it is made
                // visible again.
                focuserControl1.SetFormHeight();
                focuserControl2.SetFormHeight();
            }
            catch
            {

            }


            if (Foc1_CHK.Checked && Foc2_CHK.Checked)
            {
                focuserControl1.Show();
                focuserControl2.Show();

                // Column styles are percentages, so 50 and 50 split the table evenly, while 0 and
                // 100 give all of it to one panel.
                tableLayoutPanel1.ColumnStyles[0].Width = 50;
                tableLayoutPanel1.ColumnStyles[1].Width = 50;
                return;
            }
            //check for both unchecked and set to unchecked
            else if (!Foc1_CHK.Checked && !Foc2_CHK.Checked)
            {
                // Setting the check raises its CheckedChanged handler once it is attached, and
                // that handler can run this method again with the new state, so this branch
                // returns without touching the layout.
                Foc1_CHK.Checked = true;
                return;
            }
            else if (!Foc1_CHK.Checked)
            {
                tableLayoutPanel1.ColumnStyles[0].Width = 0;
                focuserControl1.Hide();
                tableLayoutPanel1.ColumnStyles[1].Width = 100;
                focuserControl2.Show();
                return;
            }
            else if (!Foc2_CHK.Checked)
            {
                tableLayoutPanel1.ColumnStyles[1].Width = 0;
                focuserControl2.Hide();
                tableLayoutPanel1.ColumnStyles[0].Width = 100;
                focuserControl1.Show();
                return;
            }
        }

        /// <summary>
        /// Subscribing before the worker starts makes sure a version found during the first
        /// background check reaches the handler.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            statusUpdateTimer.Enabled = true;
            newVersionChecker.NewVersionDetected += NewVersionChecker_NewVersionDetected;
            backgroundWorkerNVD.RunWorkerAsync();
            backgroundWorkerNFV.RunWorkerAsync();
        }

        /// <summary>
        /// Begin a background task to check for new firmware updates,  DOES NOT show a dialog box even if a new version is available, just sets the latest firmware version
        /// </summary>
        private void CheckForNewFirmwareVersion()
        {
            // The lookup runs on its own thread and writes latestFirmwareVersion when it ends;
            // until then the field keeps its earlier value.
            try
            {
                string resultData = string.Empty;
                var newVerChkThread = new Thread(() =>
                {
                    Thread.CurrentThread.IsBackground = true;   // mark as background just in case something goes wrong and the app can't exit!
                    if (!newVersionCheckerFirmware.GetLatestVersionInfo("FocusLynxFirmware2", out latestFirmwareVersion, out resultData))
                        latestFirmwareVersion = new Version("0.0.0.0");
                });
                newVerChkThread.Start();
            }
            catch (Exception ex)
            {
                LogAndDisplayException("New Version Checker Failure", ex);
            }
        }

        /// <summary>
        /// Stops version notices and background work and closes both panels' connections; errors
        /// are ignored so that the settings are still saved.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                newVersionChecker.NewVersionDetected -= NewVersionChecker_NewVersionDetected;
                backgroundWorkerNVD.CancelAsync();
                backgroundWorkerNFV.CancelAsync();
                focuserControl1.CloseControl();
                focuserControl2.CloseControl();
            }
            catch { }
            Settings.Default.Save();
            statusUpdateTimer.Enabled = false;
        }

        /// <summary>
        /// Polls focuser 1 on every tick and focuser 2 only when it is set to be shown, then
        /// updates the hub status label.
        /// </summary>
        private void StatusUpdateTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is off while the panels poll and is turned back on only after both
                // polls succeed; an exception leaves it off unless the last branch below restarts
                // it.
                statusUpdateTimer.Enabled = false;
                focuserControl1.UpdateStatusFocuser();
                if (Settings.Default.ShowFocuser2)
                    focuserControl2.UpdateStatusFocuser();
                statusUpdateTimer.Enabled = true;

                // The hub counts as connected when either of its focusers is connected.
                if (focuserControl1.MyFocuser.Connected || focuserControl2.MyFocuser.Connected)
                    StatusLabel.Text = "Hub Connected!";
                else
                    StatusLabel.Text = "Hub Not Connected";
            }
            catch (Exception ex)
            {
                // Errors are told apart by their message text; this one disposes the form, ending
                // its use.
                if (ex.Message.Contains("The RPC server is unavailable"))
                {
                    statusUpdateTimer.Enabled = false;
                    LogAndDisplayException("Local server has encountered a fatal error. Please restart FocusLynx Commander.", ex);
                    Dispose();
                }
                else if (ex.Message.Contains("One or more errors occurred."))
                {
                    statusUpdateTimer.Enabled = false;
                    try
                    {
                        MessageBox.Show("An error occurred while connecting to the driver server. Starting automatic reconnection and recovery");
                        Hide();
                        focuserControl1.FocuserSetupDialogDisplay();
                        LoadHubs();
                    }
                    catch (Exception exc)
                    {
                        EventLogger.LogMessage(exc);
                    }
                    finally
                    {
                        Show();
                    }
                    // The timer stays off here and is turned back on when a panel next raises its
                    // connected event.
                    focuserControl1.SetStateDisconnected();
                    focuserControl2.SetStateDisconnected();
                }
                else if (ex.Message.Contains("Local server has encountered a fatal error."))
                {
                    statusUpdateTimer.Enabled = false;
                    LogAndDisplayException("The connection to the server has been lost. If you cannot reconnect check the log for errors.", ex);

                    focuserControl1.SetStateDisconnected();
                    focuserControl2.SetStateDisconnected();
                }
                else
                {
                    // A not-connected error while both focusers are disconnected is only logged;
                    // if either is connected it is shown to the user.
                    if (ex.Message.Contains("Operation cannot be completed. Device is not connected.") || ex.Message.Contains("The driver must be connected to read this"))
                    {
                        if (!focuserControl1.MyFocuser.Connected && !focuserControl2.MyFocuser.Connected)
                            EventLogger.LogMessage(ex);
                        else
                            LogAndDisplayException("Status Updater Error", ex);
                    }
                    else
                        LogAndDisplayException("Status Updater Error", ex);

                    // Only this branch keeps polling; the other three leave the timer off.
                    statusUpdateTimer.Enabled = true;
                }


            }
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Hides the main window and pauses polling while focuser 1's driver setup dialog is open,
        /// then rebuilds the hub menu from the profile.
        /// </summary>
        private void SetupFocuser1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
            bool initialTimerState = statusUpdateTimer.Enabled;
            try
            {
                statusUpdateTimer.Stop();
                focuserControl1.FocuserSetupDialogDisplay();
                // Rebuilding lets the Hubs menu show the profile as it stands after setup.
                LoadHubs();
            }
            catch
            {
                MessageBox.Show("Error starting setup dialog.");
            }
            finally
            {
                if (initialTimerState) //start up the timer again only if it was running before
                    statusUpdateTimer.Start();

                Show();
            }
        }

        /// <summary>
        /// Same as the focuser 1 setup handler, but for focuser 2's driver.
        /// </summary>
        private void SetupFocuser2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
            bool initialTimerState = statusUpdateTimer.Enabled;
            try
            {
                statusUpdateTimer.Stop();
                focuserControl2.FocuserSetupDialogDisplay();
                LoadHubs();
            }
            catch
            {
                MessageBox.Show("Error starting setup dialog.");

            }
            finally
            {
                if (initialTimerState) //start up the timer again only if it was running before
                    statusUpdateTimer.Start();

                Show();
            }

        }

        /// <summary>
        /// Shared by all seven section items: it writes every item's check back to settings,
        /// whichever item changed, then lays out the panels and saves.
        /// </summary>
        private void ViewItemToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.Default.DisplayPositionAndTemperature = positionAndTemperatureToolStripMenuItem.Checked;
            Settings.Default.DisplayRelativeFocusAdjust = relativeFocusAdjustToolStripMenuItem.Checked;
            Settings.Default.DisplayTempComp = temperatureCompensationToolStripMenuItem.Checked;
            Settings.Default.DisplayAbsoluteFocusAdjust = absoluteFocusAdjustToolStripMenuItem.Checked;
            Settings.Default.DisplayRelativeFocusOffsets = relativeFocusOffsetsToolStripMenuItem.Checked;
            Settings.Default.DisplayAbsoluteFocusPresets = absoluteFocusPresetsToolStripMenuItem.Checked;
            Settings.Default.DisplaySyncHomeBtn = syncHomeButtonToolStripMenuItem.Checked;
            UpdateDisplayedControls();
            Settings.Default.Save();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each item whose check actually changes raises its own handler, so one click can save and
        /// lay out several times; the focuser checks are set only when cleared.
        /// </summary>
        private void ShowAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            positionAndTemperatureToolStripMenuItem.Checked = true;
            relativeFocusAdjustToolStripMenuItem.Checked = true;
            temperatureCompensationToolStripMenuItem.Checked = true;
            absoluteFocusAdjustToolStripMenuItem.Checked = true;
            relativeFocusOffsetsToolStripMenuItem.Checked = true;
            absoluteFocusPresetsToolStripMenuItem.Checked = true;
            syncHomeButtonToolStripMenuItem.Checked = true;
            if (!Foc1_CHK.Checked)
                Foc1_CHK.Checked = true;
            if (!Foc2_CHK.Checked)
                Foc2_CHK.Checked = true;
        }

        /// <summary>
        /// Runs both when the user toggles the item and when SetDisplayedPanels restores it;
        /// TopMost follows the check in either case.
        /// </summary>
        private void AlwaysOnTopToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.AlwaysOnTop = alwaysOnTopToolStripMenuItem.Checked;
            Settings.Default.Save();
            TopMost = alwaysOnTopToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Gathers focuser 1's firmware version and the FTDI library and driver versions, each
        /// falling back to a text value on failure, then shows the About box with the main window
        /// hidden.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string firmwareVersion = "?";
            try
            {
                if (focuserControl1.MyFocuser.Connected)
                    firmwareVersion = new Version(focuserControl1.MyFocuser.FirmwareVersion() + ".0").ToString();
            }
            catch
            {
            }

            string libver;
            try
            {
                libver = FTDI_Tester.GetLibVersion();
            }
            catch (Exception ex)
            {
                libver = ex.Message;
            }

            string driverver;
            try
            {
                driverver = FTDI_Tester.GetDriverVersion();
            }
            catch (Exception ex)
            {
                // The FTDI status name is matched inside the exception message to pick a short
                // reason for the About box.
                if (ex.Message.Contains(FTDI_Status.FT_DEVICE_NOT_FOUND.ToString()))
                    driverver = "No FTDI Chip Found";
                else if (ex.Message.Contains(FTDI_Status.FT_DEVICE_NOT_OPENED.ToString()))
                    driverver = "Serial Port in use";
                else
                    driverver = "?";
            }

            try
            {
                Hide();
                using (var about = new AboutBox1(firmwareVersion, driverver, libver))
                    about.ShowDialog();
            }
            catch
            {
            }
            finally
            {
                Show();
            }
        }

        private void ConnectF1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            focuserControl1.ConnectFocuser();
        }

        private void ConnectF2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            focuserControl2.ConnectFocuser();
        }

        private void DisconnectF1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            focuserControl1.DisconnectFocuser();
        }

        private void DisconnectF2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            focuserControl2.DisconnectFocuser();
        }

        /// <summary>
        /// Writes the full exception to the log and shows a dialog whose summary is the given text
        /// plus the innermost exception's message, with the whole exception text as detail.
        /// </summary>
        public void LogAndDisplayException(string extraMessage, Exception exc)
        {
            string text = extraMessage + ": ";
            Exception inner = exc;
            // Walking to the innermost exception gives the root cause: a wrapper around a timeout
            // shows the timeout's message.
            while (inner.InnerException != null)
                inner = inner.InnerException;
            text += inner.Message;

            EventLogger.LogMessage(exc);

            CustomErrorBox errBox = new CustomErrorBox(text, exc.ToString());
            errBox.ShowDialog();
        }

        /// <summary>
        /// Opens the firmware tool that matches focuser 1's controller ID, after checking the hub
        /// connects over serial; polling is off while the tool runs.
        /// </summary>
        private void OpenFirmwareBootloaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                statusUpdateTimer.Enabled = false;
                if (!focuserControl1.MyFocuser.ConnectionType().Contains("Serial"))
                {
                    MessageBox.Show("The bootloader requires that the FocusLynx controller is setup to connect using the Serial (RS-232) interface. You must change the connection method to Serial and select the correct COM port before entering the Firmware Upgrade Assistant", "Wrong Connection Method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string controllerId = focuserControl1.MyFocuser.ControllerID();
                // Classic and LSI controllers use the upgrade assistant on the open focuser;
                // ThirdLynx uses a separate tool given only the port name; any other ID does
                // nothing.
                if (controllerId.Contains("FocusLynxClassic") || controllerId.Contains("LSI"))
                {
                    using (var fua = new Firmware_Upgrade_Assistant(focuserControl1.MyFocuser))
                    {
                        Hide();
                        fua.ShowDialog();
                    }
                }
                else if (controllerId.Contains("ThirdLynx"))
                {
                    // The port name is read while the hub is still connected, then the hub
                    // connection is released so the port is free for the tool.
                    string port = focuserControl1.MyFocuser.GetCOMPortName();
                    focuserControl1.MyFocuser.ForceHubDisconnect();
                    using (var tft = new ThirdLynxFirmwareTool(port))
                    {
                        tft.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LogAndDisplayException("Bootloader Failure", ex);
            }
            finally
            {
                // The finally block runs on the early return too, so the window is shown and
                // polling restarts even when the connection type is wrong.
                Show();
                statusUpdateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the temperature compensation wizard for focuser 1 only when none is open, the
        /// focuser is connected and a probe is reported.
        /// </summary>
        private void Focuser1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Form f in OwnedForms)
                {
                    // An owned form whose Name equals this focuser's Nickname is taken as its open
                    // wizard.
                    if (f.Name == focuserControl1.MyFocuser.Nickname)
                    {
                        MessageBox.Show("The Temp Comp Wizard for Focuser 1 is already open.", "Can't Open Again");
                        return;
                    }
                }
                if (!focuserControl1.MyFocuser.Connected)
                {
                    MessageBox.Show("You must connect to Focuser 1 before you can start the Temp Comp Wizard.", "Not Connected");
                    return;
                }
                if (!focuserControl1.MyFocuser.TempCompAvailable)
                {
                    MessageBox.Show("The Focuser 1 does not have a temperature probe attached. Please connect the probe and try again.", "No Probe");
                    return;
                }
                //start the wizard
                TempCompWizard wix = new TempCompWizard(focuserControl1.MyFocuser);
                // Showing with this form as owner makes the wizard one of OwnedForms, where the
                // check above looks for it.
                wix.Show(this);
            }
            catch (Exception ex)
            {
                LogAndDisplayException("Temperature Compensation Wizard Failure", ex);
            }

        }

        /// <summary>
        /// Same as the focuser 1 wizard handler, with the checks made against focuser 2.
        /// </summary>
        private void Focuser2ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            try
            {
                foreach (Form f in OwnedForms)
                {
                    if (f.Name == focuserControl2.MyFocuser.Nickname)
                    {
                        MessageBox.Show("The Temp Comp Wizard for Focuser 2 is already open.", "Can't Open Again");
                        return;
                    }
                }
                if (!focuserControl2.MyFocuser.Connected)
                {
                    MessageBox.Show("You must connect to Focuser 2 before you can start the Temp Comp Wizard.", "Not Connected");
                    return;
                }
                if (!focuserControl2.MyFocuser.TempCompAvailable)
                {
                    MessageBox.Show("Focuser 2 does not have a temperature probe attached. Please connect the probe and try again.", "No Probe");
                    return;
                }
                //start the wizard
                TempCompWizard wix = new TempCompWizard(focuserControl2.MyFocuser);
                wix.Show(this);
            }
            catch (Exception ex)
            {
                LogAndDisplayException("Temperature Compensation Wizard Failure", ex);
            }
        }

        /// <summary>
        /// A user-requested check: sets the flag so the results form is shown, runs the software
        /// check, then starts a fresh firmware lookup.
        /// </summary>
        private void CheckForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NotifyNewVersion = true;

            try
            {
                // check for a new software version
                EventLogger.LogMessage("User requested check for available software updates...", TraceLevel.Info);
                newVersionChecker.CheckForNewVersion(Assembly.GetExecutingAssembly(), "FocusLynxSoftware", true, Resources.FocusLynx);
            }
            catch (Exception ex)
            {
                LogAndDisplayException("Update Checker Failure", ex);
            }
            CheckForNewFirmwareVersion();
        }

        /// <summary>
        /// Raised by the software version checker; the sender is treated as the results form.
        /// </summary>
        private void NewVersionChecker_NewVersionDetected(object sender, EventArgs e)
        {
            // display the results form only if the user asked for it
            if (NotifyNewVersion)
            {
                try
                {
                    EventLogger.LogMessage("NewVersionChecker event handler called. Displaying results form", TraceLevel.Info);
                    (sender as Form).ShowDialog();
                }
                catch
                {
                }
            }

            // The status label and tray balloon are shown whenever the checker has found a newer
            // version, whether or not the user asked.
            if (newVersionChecker.NewVersionDetectedCache)
            {
                UpdateAvailableStatusLabel.Visible = true;
                Displaynotify("Update Available",
                    "A driver update is available. Press Help -> Check for Updates for details.");
            }
        }

        private void DocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is looked up next to the executable, not in the current directory.
                string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                location += "/Documentation/FocusLynx.chm";
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = location;
                p.Start();
            }
            catch (Exception ex)
            {
                LogAndDisplayException("Documentation Load Failure", ex);
            }
        }

        /// <summary>
        /// Saving after each resize lets the constructor restore this size on the next start.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            Settings.Default.FormHeight = Size.Height;
            Settings.Default.FormWidth = Size.Width;
            Settings.Default.Save();
        }

        /// <summary>
        /// Opens the step size wizard for focuser 1 only when the panel has a focuser object and it
        /// is connected.
        /// </summary>
        private void Focuser1ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (focuserControl1.MyFocuser != null)
            {
                if (focuserControl1.MyFocuser.Connected)
                {
                    StepSizeWizard ssw = new StepSizeWizard(focuserControl1.MyFocuser);
                    ssw.Show();
                }
                else
                    MessageBox.Show("You must be connected in order to use the Step Size Wizard.");
            }
            else
                MessageBox.Show("You must be connected in order to use the Step Size Wizard.");
        }

        /// <summary>
        /// Wired to CheckedChanged, it flips the stored flag instead of reading the check, so the
        /// setting follows the check as long as both started equal.
        /// </summary>
        private void Foc1_CHK_Click(object sender, EventArgs e)
        {
            // Focuser 1 being the only shown panel means this change would hide both, so the check
            // is put back and the setting is left as is.
            if (Settings.Default.ShowFocuser1 && !Settings.Default.ShowFocuser2)
            {
                Foc1_CHK.Checked = true;
                MessageBox.Show("You cannot disable both focuser displays.", "Focuser Display Error");
                return;
            }
            Settings.Default.ShowFocuser1 = !Settings.Default.ShowFocuser1;
            Settings.Default.Save();
            UpdateDisplayedControls();
        }

        /// <summary>
        /// Mirror of the focuser 1 handler: refuses to hide focuser 2 when it is the only panel
        /// shown.
        /// </summary>
        private void Foc2_CHK_Click(object sender, EventArgs e)
        {
            if (Settings.Default.ShowFocuser2 && !Settings.Default.ShowFocuser1)
            {
                Foc2_CHK.Checked = true;
                MessageBox.Show("You cannot disable both focuser displays.", "Focuser Display Error");
                return;
            }
            Settings.Default.ShowFocuser2 = !Settings.Default.ShowFocuser2;
            Settings.Default.Save();
            UpdateDisplayedControls();
        }

        /// <summary>
        /// Same as the focuser 1 step size handler, for focuser 2.
        /// </summary>
        private void Focuser2ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (focuserControl2.MyFocuser != null)
            {
                if (focuserControl2.MyFocuser.Connected)
                {
                    StepSizeWizard ssw = new StepSizeWizard(focuserControl2.MyFocuser);
                    ssw.Show();
                }
                else
                    MessageBox.Show("You must be connected in order to use the Step Size Wizard.");
            }
            else
                MessageBox.Show("You must be connected in order to use the Step Size Wizard.");
        }

        /// <summary>
        /// Shows a tray balloon with the given title and text; a failure is only logged.
        /// </summary>
        private void Displaynotify(string title, string text)
        {
            try
            {
                FocusLynxAlerts.Icon = Resources.FocusLynx;
                FocusLynxAlerts.Text = "FocusLynx Message System";
                FocusLynxAlerts.Visible = true;
                FocusLynxAlerts.BalloonTipTitle = title;
                FocusLynxAlerts.BalloonTipText = text;
                // The 1000 ms value is the requested time the balloon stays up.
                FocusLynxAlerts.ShowBalloonTip(1000);
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage("Error displaying notification" + ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// The night mode item is not check-on-click, so the check is set here from the toggled
        /// setting before the colors are redrawn.
        /// </summary>
        private void NightModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.NightMode = !Settings.Default.NightMode;
            nightModeToolStripMenuItem.Checked = Settings.Default.NightMode;
            Settings.Default.Save();
            DrawNightMode();
        }
        
        /// <summary>
        /// Hides both panels, walks every control of the form and sets its color mode from the
        /// stored setting, then shows both panels even if coloring fails.
        /// </summary>
        private void DrawNightMode()
        {
            focuserControl1.Hide();
            focuserControl2.Hide();
            try
            {
                ColorChangingControls.ForAllControls(this, (c) =>
                 {
                     if (Settings.Default.NightMode)
                     {
                         ColorChangingControls.SetColorMode(c, ColorModes.NightMode);
                         focuserControl1.SetNightMode(true);
                         focuserControl2.SetNightMode(true);
                     }
                     else
                     {
                         ColorChangingControls.SetColorMode(c, ColorModes.Default);
                         focuserControl1.SetNightMode(false);
                         focuserControl2.SetNightMode(false);
                     }

                 });
            }
            finally
            {
                focuserControl1.Show();
                focuserControl2.Show();
            }
        }

        /// <summary>
        /// Runs when a panel reports a connection; turns polling back on, as the error branches of
        /// the tick handler can leave it off, then checks the device's firmware.
        /// </summary>
        private void RaiseFirmwareMessage(object sender, FocuserFirmwareVersion ffv)
        {
            if (!statusUpdateTimer.Enabled)
                statusUpdateTimer.Enabled = true;
            CheckForFirmwareMessages(ffv);
        }

        /// <summary>
        /// Chooses a notice from the device type and firmware version, then compares with the
        /// latest version found online.
        /// </summary>
        private void CheckForFirmwareMessages(FocuserFirmwareVersion ffv)
        {
            string device = ffv.DeviceType;
            if (device == "OD" || device == "OI" || device == "OJ")
            {
                if (ffv.FirmwareVersion < new Version("2.2.2.0"))
                {
                    MessageBox.Show("Notice: There is a critical firmware update for this model of focuser. Please update your firmware to the latest version with the Upgrade Firmware option in the File Menu.");
                    return;
                }
            }
            else if (ffv.FirmwareVersion < new Version("2.0.0.0"))
            {
                MessageBox.Show("Notice: There is a major firmware update for this model of focuser. Please update your firmware to the latest version with the Upgrade Firmware option in the File Menu to ensure proper operation.", "Firmware Update Available");
            }
            else if (ffv.FirmwareVersion < new Version("2.2.0.0"))
            {
                Displaynotify("Firmware Update Available", "Notice: There is a firmware update for this model of focuser. Please update your firmware to the latest version with the Upgrade Firmware option in the File Menu.");
                return;
            }

            if (ffv.FirmwareVersion.CompareTo(latestFirmwareVersion) < 0)
                Displaynotify("Firmware Update Available", "Notice: There is a firmware update for this model of focuser. Please update your firmware to the latest version with the Upgrade Firmware option in the File Menu.");
        }

        #endregion

        /// <summary>
        /// Runs the startup software check on a worker thread; any failure is logged and shown.
        /// </summary>
        private void BackgroundWorkerNVD_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                newVersionChecker.CheckForNewVersion(Assembly.GetExecutingAssembly(), "FocusLynxSoftware", false, Resources.FocusLynx);
            }
            catch (Exception ex)
            {
                LogAndDisplayException("New Version Checker Failure", ex);
            }
        }

        /// <summary>
        /// The worker only starts CheckForNewFirmwareVersion, which runs the lookup on a thread of
        /// its own.
        /// </summary>
        private void BackgroundWorkerNFV_DoWork(object sender, DoWorkEventArgs e)
        {
            CheckForNewFirmwareVersion();
        }

        /// <summary>
        /// After a confirmation, drops the hub connection, opens focuser 1's COM port at 115200
        /// baud itself and sends a reset command for each focuser in turn; the form closes
        /// afterwards, whether or not the reset worked.
        /// </summary>
        private void FactoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will try to connect via serial and then reset your device back to the factory defaults. You should only use this if you are unable to reset through the FocusLynx Commander setup. Are you sure you wish to continue?", "Factory Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    UseWaitCursor = true;
                    focuserControl1.MyFocuser.ForceHubDisconnect();
                    using (SerialPort sp = new SerialPort(focuserControl1.MyFocuser.GetCOMPortName(), 115200))
                    {
                        sp.Open();
                        // Both buffers are emptied, so any reply read later belongs to the reset
                        // command.
                        sp.DiscardInBuffer();
                        sp.DiscardOutBuffer();
                        if (sp.BytesToRead > 0) sp.ReadExisting();
                        var resetStart = DateTime.UtcNow;

                        sp.Write("<F1RESET>");
                        // Waits up to 3000 ms for the first byte of a reply, then allows 1000 ms
                        // more for the rest; with no reply it goes on after the full 3000 ms.
                        while (DateTime.UtcNow.Subtract(resetStart).TotalMilliseconds < 3000)
                        {
                            if (sp.BytesToRead > 0)
                            {
                                Thread.Sleep(1000);
                                break;
                            }
                        }
                        // Leftover reply bytes are dropped, so the second command's wait starts on
                        // an empty buffer.
                        if (sp.BytesToRead > 0) sp.ReadExisting();
                        sp.DiscardInBuffer();
                        if (sp.BytesToRead > 0) sp.ReadExisting();
                        resetStart = DateTime.UtcNow;

                        // The second focuser gets the same command pattern and the same 3000 ms
                        // wait.
                        sp.Write("<F2RESET>");
                        while (DateTime.UtcNow.Subtract(resetStart).TotalMilliseconds < 3000)
                        {
                            if (sp.BytesToRead > 0)
                            {
                                Thread.Sleep(1000);
                                break;
                            }
                        }
                        if (sp.BytesToRead > 0) sp.ReadExisting();
                        sp.DiscardInBuffer();
                        sp.Close();
                    }
                    MessageBox.Show("Reset complete.");
                }
                catch (Exception ex)
                {
                    LogAndDisplayException("Factory Reset Failure", ex);
                }
                finally
                {
                    UseWaitCursor = false;
                    // Closing ends the program, so the hub is reopened on the next start rather
                    // than in this session.
                    Close();

                }
            }
        }

        /// <summary>
        /// Opens focuser 1's keypad with the main window hidden; it needs a connected focuser, and
        /// errors from the keypad are ignored.
        /// </summary>
        private void Focuser1KeyPadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!focuserControl1.MyFocuser.Connected)
            {
                MessageBox.Show("You must connect to Focuser 1 before you can start the KeyPad.", "Not Connected");
                return;
            }
            try
            {
                Hide();
                focuserControl1.FocuserKeyPad();
            }
            catch
            {
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Same as the focuser 1 keypad handler, for focuser 2.
        /// </summary>
        private void Focuser2KeyPadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!focuserControl2.MyFocuser.Connected)
            {
                MessageBox.Show("You must connect to Focuser 2 before you can start the KeyPad.", "Not Connected");
                return;
            }
            try
            {
                Hide();
                focuserControl2.FocuserKeyPad();
            }
            catch
            {
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the status timer, tooltip and
        /// tray icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the File, Focusers, Hubs, View and Help menus, the status strip, and a
        /// two-column table with starting panels that CreateFocControls replaces. The View section
        /// items are check-on-click but get their CheckedChanged handlers in SetDisplayedPanels,
        /// and the two columns start at 50 percent each until UpdateDisplayedControls changes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Commander));
            this.statusUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepSizeWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.focuser1ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.focuser2ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.openTempCompWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.focuser1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.focuser2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFirmwareBootloaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.focuser1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.focuser2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.hubsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionAndTemperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relativeFocusAdjustToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.temperatureCompensationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncHomeButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.absoluteFocusAdjustToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relativeFocusOffsetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.absoluteFocusPresetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Foc1_CHK = new System.Windows.Forms.ToolStripMenuItem();
            this.Foc2_CHK = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nightModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.UpdateAvailableStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.FocusLynxAlerts = new System.Windows.Forms.NotifyIcon(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.backgroundWorkerNVD = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerNFV = new System.ComponentModel.BackgroundWorker();
            this.focuserControl2 = new FocuserControl();
            this.focuserControl1 = new FocuserControl();
            this.toolStripSeparator3 = new ExtendedToolStripSeparator();
            this.toolStripSeparator1 = new ExtendedToolStripSeparator();
            this.toolStripSeparator4 = new ExtendedToolStripSeparator();
            this.toolStripSeparator2 = new ExtendedToolStripSeparator();
            this.focuser1KeyPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.focuser2KeyPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extendedToolStripSeparator1 = new ExtendedToolStripSeparator();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusUpdateTimer
            // 
            this.statusUpdateTimer.Tick += new System.EventHandler(this.StatusUpdateTimer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem,
            this.focuser1ToolStripMenuItem,
            this.hubsToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(479, 24);
            this.menuStrip1.TabIndex = 32;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem,
            this.stepSizeWizardToolStripMenuItem,
            this.openTempCompWizardToolStripMenuItem,
            this.openFirmwareBootloaderToolStripMenuItem,
            this.factoryResetToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.deviceToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // stepSizeWizardToolStripMenuItem
            // 
            this.stepSizeWizardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.focuser1ToolStripMenuItem2,
            this.focuser2ToolStripMenuItem2});
            this.stepSizeWizardToolStripMenuItem.Name = "stepSizeWizardToolStripMenuItem";
            this.stepSizeWizardToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.stepSizeWizardToolStripMenuItem.Text = "Step Size Wizard";
            // 
            // focuser1ToolStripMenuItem2
            // 
            this.focuser1ToolStripMenuItem2.Name = "focuser1ToolStripMenuItem2";
            this.focuser1ToolStripMenuItem2.Size = new System.Drawing.Size(133, 22);
            this.focuser1ToolStripMenuItem2.Text = "Focuser 1...";
            this.focuser1ToolStripMenuItem2.Click += new System.EventHandler(this.Focuser1ToolStripMenuItem2_Click);
            // 
            // focuser2ToolStripMenuItem2
            // 
            this.focuser2ToolStripMenuItem2.Name = "focuser2ToolStripMenuItem2";
            this.focuser2ToolStripMenuItem2.Size = new System.Drawing.Size(133, 22);
            this.focuser2ToolStripMenuItem2.Text = "Focuser 2...";
            this.focuser2ToolStripMenuItem2.Click += new System.EventHandler(this.Focuser2ToolStripMenuItem2_Click);
            // 
            // openTempCompWizardToolStripMenuItem
            // 
            this.openTempCompWizardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.focuser1ToolStripMenuItem1,
            this.focuser2ToolStripMenuItem1});
            this.openTempCompWizardToolStripMenuItem.Name = "openTempCompWizardToolStripMenuItem";
            this.openTempCompWizardToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openTempCompWizardToolStripMenuItem.Text = "Temp Comp Wizard";
            // 
            // focuser1ToolStripMenuItem1
            // 
            this.focuser1ToolStripMenuItem1.Name = "focuser1ToolStripMenuItem1";
            this.focuser1ToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.focuser1ToolStripMenuItem1.Text = "Focuser 1...";
            this.focuser1ToolStripMenuItem1.Click += new System.EventHandler(this.Focuser1ToolStripMenuItem1_Click);
            // 
            // focuser2ToolStripMenuItem1
            // 
            this.focuser2ToolStripMenuItem1.Name = "focuser2ToolStripMenuItem1";
            this.focuser2ToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.focuser2ToolStripMenuItem1.Text = "Focuser 2...";
            this.focuser2ToolStripMenuItem1.Click += new System.EventHandler(this.Focuser2ToolStripMenuItem1_Click);
            // 
            // openFirmwareBootloaderToolStripMenuItem
            // 
            this.openFirmwareBootloaderToolStripMenuItem.Name = "openFirmwareBootloaderToolStripMenuItem";
            this.openFirmwareBootloaderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openFirmwareBootloaderToolStripMenuItem.Text = "Upgrade Firmware...";
            this.openFirmwareBootloaderToolStripMenuItem.Click += new System.EventHandler(this.OpenFirmwareBootloaderToolStripMenuItem_Click);
            // 
            // factoryResetToolStripMenuItem
            // 
            this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            this.factoryResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.factoryResetToolStripMenuItem.Text = "Factory Reset";
            this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.FactoryResetToolStripMenuItem_Click);
            // 
            // focuser1ToolStripMenuItem
            // 
            this.focuser1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.setupToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.toolStripSeparator3,
            this.focuser2ToolStripMenuItem,
            this.setupToolStripMenuItem1,
            this.connectToolStripMenuItem2,
            this.disconnectToolStripMenuItem2});
            this.focuser1ToolStripMenuItem.Name = "focuser1ToolStripMenuItem";
            this.focuser1ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.focuser1ToolStripMenuItem.Text = "Focusers";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "Focuser 1:";
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setupToolStripMenuItem.Text = "Setup...";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.SetupFocuser1ToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.ConnectF1ToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.DisconnectF1ToolStripMenuItem_Click);
            // 
            // focuser2ToolStripMenuItem
            // 
            this.focuser2ToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlDark;
            this.focuser2ToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.focuser2ToolStripMenuItem.Name = "focuser2ToolStripMenuItem";
            this.focuser2ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.focuser2ToolStripMenuItem.Text = "Focuser 2:";
            // 
            // setupToolStripMenuItem1
            // 
            this.setupToolStripMenuItem1.Name = "setupToolStripMenuItem1";
            this.setupToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.setupToolStripMenuItem1.Text = "Setup...";
            this.setupToolStripMenuItem1.Click += new System.EventHandler(this.SetupFocuser2ToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem2
            // 
            this.connectToolStripMenuItem2.Name = "connectToolStripMenuItem2";
            this.connectToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.connectToolStripMenuItem2.Text = "Connect";
            this.connectToolStripMenuItem2.Click += new System.EventHandler(this.ConnectF2ToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem2
            // 
            this.disconnectToolStripMenuItem2.Name = "disconnectToolStripMenuItem2";
            this.disconnectToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.disconnectToolStripMenuItem2.Text = "Disconnect";
            this.disconnectToolStripMenuItem2.Click += new System.EventHandler(this.DisconnectF2ToolStripMenuItem_Click);
            // 
            // hubsToolStripMenuItem
            // 
            this.hubsToolStripMenuItem.Name = "hubsToolStripMenuItem";
            this.hubsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.hubsToolStripMenuItem.Text = "Hubs";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.positionAndTemperatureToolStripMenuItem,
            this.relativeFocusAdjustToolStripMenuItem,
            this.temperatureCompensationToolStripMenuItem,
            this.syncHomeButtonToolStripMenuItem,
            this.absoluteFocusAdjustToolStripMenuItem,
            this.relativeFocusOffsetsToolStripMenuItem,
            this.absoluteFocusPresetsToolStripMenuItem,
            this.toolStripSeparator4,
            this.Foc1_CHK,
            this.Foc2_CHK,
            this.extendedToolStripSeparator1,
            this.alwaysOnTopToolStripMenuItem,
            this.nightModeToolStripMenuItem,
            this.toolStripSeparator2,
            this.focuser1KeyPadToolStripMenuItem,
            this.focuser2KeyPadToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.showAllToolStripMenuItem.Text = "Show All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.ShowAllToolStripMenuItem_Click);
            // 
            // positionAndTemperatureToolStripMenuItem
            // 
            this.positionAndTemperatureToolStripMenuItem.Checked = true;
            this.positionAndTemperatureToolStripMenuItem.CheckOnClick = true;
            this.positionAndTemperatureToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.positionAndTemperatureToolStripMenuItem.Name = "positionAndTemperatureToolStripMenuItem";
            this.positionAndTemperatureToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.positionAndTemperatureToolStripMenuItem.Text = "Position and Temperature";
            // 
            // relativeFocusAdjustToolStripMenuItem
            // 
            this.relativeFocusAdjustToolStripMenuItem.Checked = true;
            this.relativeFocusAdjustToolStripMenuItem.CheckOnClick = true;
            this.relativeFocusAdjustToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.relativeFocusAdjustToolStripMenuItem.Name = "relativeFocusAdjustToolStripMenuItem";
            this.relativeFocusAdjustToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.relativeFocusAdjustToolStripMenuItem.Text = "Relative Focus Adjust";
            // 
            // temperatureCompensationToolStripMenuItem
            // 
            this.temperatureCompensationToolStripMenuItem.Checked = true;
            this.temperatureCompensationToolStripMenuItem.CheckOnClick = true;
            this.temperatureCompensationToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.temperatureCompensationToolStripMenuItem.Name = "temperatureCompensationToolStripMenuItem";
            this.temperatureCompensationToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.temperatureCompensationToolStripMenuItem.Text = "Temperature Compensation";
            // 
            // syncHomeButtonToolStripMenuItem
            // 
            this.syncHomeButtonToolStripMenuItem.Checked = true;
            this.syncHomeButtonToolStripMenuItem.CheckOnClick = true;
            this.syncHomeButtonToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.syncHomeButtonToolStripMenuItem.Name = "syncHomeButtonToolStripMenuItem";
            this.syncHomeButtonToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.syncHomeButtonToolStripMenuItem.Text = "Sync / Home Button";
            // 
            // absoluteFocusAdjustToolStripMenuItem
            // 
            this.absoluteFocusAdjustToolStripMenuItem.Checked = true;
            this.absoluteFocusAdjustToolStripMenuItem.CheckOnClick = true;
            this.absoluteFocusAdjustToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.absoluteFocusAdjustToolStripMenuItem.Name = "absoluteFocusAdjustToolStripMenuItem";
            this.absoluteFocusAdjustToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.absoluteFocusAdjustToolStripMenuItem.Text = "Absolute Focus Adjust";
            // 
            // relativeFocusOffsetsToolStripMenuItem
            // 
            this.relativeFocusOffsetsToolStripMenuItem.Checked = true;
            this.relativeFocusOffsetsToolStripMenuItem.CheckOnClick = true;
            this.relativeFocusOffsetsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.relativeFocusOffsetsToolStripMenuItem.Name = "relativeFocusOffsetsToolStripMenuItem";
            this.relativeFocusOffsetsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.relativeFocusOffsetsToolStripMenuItem.Text = "Relative Focus Offsets";
            // 
            // absoluteFocusPresetsToolStripMenuItem
            // 
            this.absoluteFocusPresetsToolStripMenuItem.Checked = true;
            this.absoluteFocusPresetsToolStripMenuItem.CheckOnClick = true;
            this.absoluteFocusPresetsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.absoluteFocusPresetsToolStripMenuItem.Name = "absoluteFocusPresetsToolStripMenuItem";
            this.absoluteFocusPresetsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.absoluteFocusPresetsToolStripMenuItem.Text = "Absolute Focus Presets";
            // 
            // Foc1_CHK
            // 
            this.Foc1_CHK.Checked = true;
            this.Foc1_CHK.CheckOnClick = true;
            this.Foc1_CHK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Foc1_CHK.Name = "Foc1_CHK";
            this.Foc1_CHK.Size = new System.Drawing.Size(221, 22);
            this.Foc1_CHK.Text = "Focuser 1";
            // 
            // Foc2_CHK
            // 
            this.Foc2_CHK.Checked = true;
            this.Foc2_CHK.CheckOnClick = true;
            this.Foc2_CHK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Foc2_CHK.Name = "Foc2_CHK";
            this.Foc2_CHK.Size = new System.Drawing.Size(221, 22);
            this.Foc2_CHK.Text = "Focuser 2";
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always On Top";
            // 
            // nightModeToolStripMenuItem
            // 
            this.nightModeToolStripMenuItem.Name = "nightModeToolStripMenuItem";
            this.nightModeToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.nightModeToolStripMenuItem.Text = "Night Mode";
            this.nightModeToolStripMenuItem.Click += new System.EventHandler(this.NightModeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.documentationToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.documentationToolStripMenuItem.Text = "User Manual...";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.DocumentationToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.CheckForUpdatesToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.toolStripStatusLabel1,
            this.UpdateAvailableStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 553);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(479, 22);
            this.statusStrip1.TabIndex = 33;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(114, 17);
            this.StatusLabel.Text = "Hub Not Connected";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(58, 17);
            this.toolStripStatusLabel1.Text = "                 ";
            // 
            // UpdateAvailableStatusLabel
            // 
            this.UpdateAvailableStatusLabel.Name = "UpdateAvailableStatusLabel";
            this.UpdateAvailableStatusLabel.Size = new System.Drawing.Size(96, 17);
            this.UpdateAvailableStatusLabel.Text = "Update Available";
            this.UpdateAvailableStatusLabel.Visible = false;
            // 
            // FocusLynxAlerts
            // 
            this.FocusLynxAlerts.Text = "notifyIcon1";
            this.FocusLynxAlerts.Visible = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.focuserControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.focuserControl1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 529F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(479, 529);
            this.tableLayoutPanel1.TabIndex = 35;
            // 
            // backgroundWorkerNVD
            // 
            this.backgroundWorkerNVD.WorkerSupportsCancellation = true;
            this.backgroundWorkerNVD.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerNVD_DoWork);
            // 
            // backgroundWorkerNFV
            // 
            this.backgroundWorkerNFV.WorkerSupportsCancellation = true;
            this.backgroundWorkerNFV.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerNFV_DoWork);
            // 
            // focuserControl2
            // 
            this.focuserControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.focuserControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.focuserControl2.Location = new System.Drawing.Point(241, 2);
            this.focuserControl2.Margin = new System.Windows.Forms.Padding(2);
            this.focuserControl2.Name = "focuserControl2";
            this.focuserControl2.Size = new System.Drawing.Size(236, 525);
            this.focuserControl2.TabIndex = 1;
            // 
            // focuserControl1
            // 
            this.focuserControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.focuserControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.focuserControl1.Location = new System.Drawing.Point(2, 2);
            this.focuserControl1.Margin = new System.Windows.Forms.Padding(2);
            this.focuserControl1.Name = "focuserControl1";
            this.focuserControl1.Size = new System.Drawing.Size(235, 525);
            this.focuserControl1.TabIndex = 0;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(218, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(218, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // focuser1KeyPadToolStripMenuItem
            // 
            this.focuser1KeyPadToolStripMenuItem.Name = "focuser1KeyPadToolStripMenuItem";
            this.focuser1KeyPadToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.focuser1KeyPadToolStripMenuItem.Text = "Focuser 1 KeyPad";
            this.focuser1KeyPadToolStripMenuItem.Click += new System.EventHandler(this.Focuser1KeyPadToolStripMenuItem_Click);
            // 
            // focuser2KeyPadToolStripMenuItem
            // 
            this.focuser2KeyPadToolStripMenuItem.Name = "focuser2KeyPadToolStripMenuItem";
            this.focuser2KeyPadToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.focuser2KeyPadToolStripMenuItem.Text = "Focuser 2 KeyPad";
            this.focuser2KeyPadToolStripMenuItem.Click += new System.EventHandler(this.Focuser2KeyPadToolStripMenuItem_Click);
            // 
            // extendedToolStripSeparator1
            // 
            this.extendedToolStripSeparator1.Name = "extendedToolStripSeparator1";
            this.extendedToolStripSeparator1.Size = new System.Drawing.Size(218, 6);
            // 
            // Commander
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 575);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Commander";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FocusLynx Commander";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
