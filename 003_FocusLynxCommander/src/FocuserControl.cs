/*
 * Shows one focuser device in a panel, covering readouts, relative and absolute moves, sync or
 * home, temperature compensation, and saved offset and preset buttons, all acting on the IFocuser
 * passed to the constructor. UpdateStatusFocuser reads the device and updates the controls, using
 * FocuserLastConnectedState so that the enabling and Home/Sync layout work runs once per
 * disconnected-to-connected change. Offsets and presets come from application settings as
 * "label|value" strings; InstanceNumber 1 selects the F1 lists and any other value selects the F2
 * lists, and each entry becomes a radio button. SetFormHeight uses row heights saved in Initialize
 * to show or collapse layout rows according to the Display flags. Homing runs a background thread
 * that polls the device and reports failure on the UI thread through Invoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using ASCOM.DriverAccess;
using Jalrobex.Interfaces;
using Jalrobex;

namespace FocusLynx_Commander
{
    /// <summary>
    /// A custom control for working with ASCOM Focuser devices
    /// </summary>
    public partial class FocuserControl : UserControl
    {
        #region Private Border Objects

        /// <summary>
        /// Kept so that HomeDevice can abort the previous monitor before it starts a new one. A
        /// Thread object cannot be started twice, so each Home creates a fresh Thread.
        /// </summary>
        private Thread HomeMonitorThread;

        /// <summary>
        /// False means the next connected UpdateStatusFocuser call runs the one-time enabling
        /// block. SetStateDisconnected sets it back to false.
        /// </summary>
        private bool FocuserLastConnectedState;

        /// <summary>
        /// Designer percent heights of mainLayoutTable rows, indexed like RowStyles. SetFormHeight
        /// overwrites RowStyles with zeroed or rescaled values, so this copy is the only source for
        /// restoring a row.
        /// </summary>
        private float[] RowOriginalHeights;

        /// <summary>
        /// Value of the offset radio button that was last unchecked. It starts at 0, so the first
        /// offset chosen moves by its full value.
        /// </summary>
        int lastFocusOffset;

        /// <summary>
        /// The readonly field may still be reassigned in the constructor, which the two-argument
        /// constructor does. A value of 1 selects the F1 settings lists; every other value selects
        /// the F2 lists.
        /// </summary>
        private readonly int InstanceNumber = 1;
        #endregion
        #region Public Objects

        /// <summary>
        /// Null when the parameterless constructor is used. UpdateStatusFocuser and DeviceTypeSet
        /// test for null, but the move and click handlers dereference it directly.
        /// </summary>
        internal IFocuser MyFocuser { get; private set; }

        /// <summary>
        /// SetFormHeight reads these row flags. Changing one has no visible effect until
        /// SetFormHeight runs again.
        /// </summary>
        internal bool DisplayPositionAndTemperature { get; set; } = true;
        internal bool DisplayRelativeFocusAdjust { get; set; } = true;
        internal bool DisplayTemperatureCompensation { get; set; } = true;
        internal bool DisplaySyncHomeBtn { get; set; } = true;
        internal bool DisplayAbsoluteFocusAdjust { get; set; } = true;
        internal bool DisplayRelativeFocusOffsets { get; set; } = true;
        internal bool DisplayAbsoluteFocusPresets { get; set; } = true;
        #endregion

        #region Constructor & Initializer
        /// <summary>
        /// Runs only InitializeComponent. MyFocuser, RowOriginalHeights and HomeMonitorThread stay
        /// unset, because only the two-argument constructor reaches Initialize.
        /// </summary>
        public FocuserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create a new instance of a FocuserControl
        /// </summary>
        /// <param name="focuser">IFocuser focuser object</param>
        /// <param name="instanceNumber">Number identifying this instance of the control</param>
        public FocuserControl(IFocuser focuser, int instanceNumber)
        {
            // Must run before SetFormHeight, which reads RowOriginalHeights that Initialize fills.
            // Initialize does not touch MyFocuser, so assigning the focuser afterwards is fine.
            Initialize();
            MyFocuser = focuser;
            // Set before the offset and preset loaders run, because they pick the F1 or F2
            // settings lists from this value.
            InstanceNumber = instanceNumber;
            //At this point we now know which focuser hardware that we are using so let's configure the form accordingly.

            try
            {
                SetFormHeight();
                // If the device is already connected, the flag becomes false and the first status
                // update runs the one-time enabling block. If it is disconnected, the flag becomes
                // true and the first update goes through SetStateDisconnected, which clears it.
                FocuserLastConnectedState = !MyFocuser.Connected;
            }
            catch (Exception ex)
            {
                // Application.Exit only asks the message loops to close and returns, so execution
                // continues into the offset and preset loading below.
                EventLogger.LogMessage("An error occurred while creating instances of Focuser Hub ASCOM Driver. " + ex.Message, System.Diagnostics.TraceLevel.Error);
                CustomErrorBox ecb = new CustomErrorBox("An error occurred while creating the initial instances of the FocusLynx ASCOM Driver. The program cannot continue. Please contact technical support.", ex.Message);
                ecb.ShowDialog();
                Application.Exit();
            }

            //focuser offsets and presets
            LoadFocusOffsets();
            // Each loader clears its panel first and then rebuilds it from settings, so calling
            // them again later, as Form_OffsetsPresetsChanged does, does not duplicate buttons.
            LoadFocusPresets();
        }

        /// <summary>
        /// Prepares the designer controls, the saved size, the row height snapshot, the default
        /// increment, the logo and the home monitor thread object. It uses no device state.
        /// </summary>
        private void Initialize()
        {
            //This is required to add all the designer components to the control
            InitializeComponent();

            //Restore the form to its last size when opened
            if (Properties.Settings.Default.FormHeight != 0 && Properties.Settings.Default.FormWidth != 0)
            {
                // The saved size is applied only when both saved dimensions are non-zero.
                this.Size = new System.Drawing.Size(Properties.Settings.Default.FormWidth, Properties.Settings.Default.FormHeight);
            }
            else
            {
                // When either saved dimension is zero, the current designer size (479 x 575) is
                // stored and saved instead, which overwrites any single non-zero value.
                Properties.Settings.Default.FormHeight = this.Height;
                Properties.Settings.Default.FormWidth = this.Width;
                Properties.Settings.Default.Save();
            }

            //We do not want the U/I rows to expand or contract so get their current size and save it
            RowOriginalHeights = new float[mainLayoutTable.RowStyles.Count];
            // The snapshot is taken straight after InitializeComponent, so it holds the designer
            // percentages, such as 23.79489 for the position and temperature row. These add up to
            // about 100 across the eleven rows.
            foreach (RowStyle rowStyle in mainLayoutTable.RowStyles)
            {
                RowOriginalHeights[mainLayoutTable.RowStyles.IndexOf(rowStyle)] = rowStyle.Height;
            }


            // Default increment of 100, which MoveIn and MoveOut cast to an integer step count.
            FocuserStepSize.Position = 100;


            //Add the logo picture by default.
            try
            {
                //Check to see if a custom logo image is in the local directory, and if found use that instead.
                if (File.Exists("StarlightLogo.png"))
                {
                    // The relative file name resolves against the process's current working
                    // directory, not the executable's folder.
                    pictureBoxLogo.ImageLocation = "StarlightLogo.png";
                    pictureBoxLogo.Dock = DockStyle.Fill;
                    pictureBoxLogo.Refresh();
                    // Pumps pending messages so that the logo paints before initialization
                    // continues.
                    Application.DoEvents();
                }
                else
                {
                    pictureBoxLogo.Image = Properties.Resources.Jalrobex_Logo_medium_png;
                    pictureBoxLogo.Dock = DockStyle.Fill;
                    pictureBoxLogo.Refresh();
                    Application.DoEvents();
                }
                pictureBoxLogo.Visible = true;
            }
            catch (Exception ex)
            {
                //There was a problem loading the logo image. Or maybe the file was not found or was not readable.
                pictureBoxLogo.Image = Properties.Resources.Jalrobex_Logo_medium_png;
                pictureBoxLogo.Dock = DockStyle.Fill;
                EventLogger.LogMessage(ex);
            }

            //instantiate this now so it will be ready later if we need it. Not needed for the first instance but is needed if an additional isntance is created
            HomeMonitorThread = new Thread(HomeMonitor);
        }

        #endregion
        #region Events For MainForm

        /// <summary>
        /// Raised from the FocuserConnected setter whenever the device reports connected after a
        /// connect or disconnect attempt.
        /// </summary>
        internal event FocuserConnected FocuserConnectedEvent;

        internal void RaiseFocuserConnectedEvent(FocuserFirmwareVersion ffv)
        {
            // The null-conditional call makes raising safe when nothing has subscribed.
            FocuserConnectedEvent?.Invoke(this, ffv);
        }

        #endregion
        #region Support Code

        /// <summary>
        /// Errors during disconnect are swallowed so that the settings are saved in every case.
        /// </summary>
        public void CloseControl()
        {
            try { MyFocuser.Connected = false; }
            catch { }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Any InstanceNumber other than 1 reads the F2FocusOffsets list.
        /// </summary>
        private void LoadFocusOffsets()
        {
            if (InstanceNumber == 1)
            {
                LoadFocusOffsets_I1();
            }
            else
            {
                LoadFocusOffsets_I2();
            }
        }


        /// <summary>
        /// Rebuilds the offset buttons from F1FocusOffsets. Each button is placed 20 pixels below
        /// the previous one, starting at (10, 0). For example, "Guide|-40" becomes a button with
        /// text "Guide : -40" and Tag "-40".
        /// </summary>
        private void LoadFocusOffsets_I1()
        {
            try
            {
                int yOffset = 0;
                int lineStep = 20; int xStart = 10; int yStart = 0;

                // The previous buttons are disposed, which also takes them off the panel.
                while (F1FocusOffsetPanel.Controls.Count > 0) F1FocusOffsetPanel.Controls[0].Dispose();
                Application.DoEvents();
                for (int j = 0; j < Properties.Settings.Default.F1FocusOffsets.Count; j++)
                {
                    string str = Properties.Settings.Default.F1FocusOffsets[j];
                    // Counts '|' characters. An entry is used only when it has exactly one
                    // separator, so "A|5" is kept while "A5" or "A|5|6" are removed.
                    if (str.ToCharArray().Count(p => p.ToString() == "|") != 1)
                    {
                        // RemoveAt(j--) plus the loop's j++ leaves j on the same index, which now
                        // holds the entry that shifted down. The removal is saved at once.
                        Properties.Settings.Default.F1FocusOffsets.RemoveAt(j--); Properties.Settings.Default.Save(); continue;
                    }
                    RadioButton rb = new RadioButton();
                    rb.Text = str.Split(new char[] { '|' })[0] + " : " + str.Split(new char[] { '|' })[1];
                    rb.Location = new System.Drawing.Point(xStart, yStart + lineStep * yOffset);
                    // The value stays a string here and is parsed with int.Parse on click. A
                    // non-numeric value passes the separator check and then fails in the click
                    // handler's catch.
                    rb.Tag = str.Split(new char[] { '|' })[1];
                    // All offset buttons sit in one panel, so WinForms treats them as one mutually
                    // exclusive radio group.
                    rb.CheckedChanged += FocusOffset_CheckChanged;

                    F1FocusOffsetPanel.Controls.Add(rb);
                    yOffset++;
                }
            }
            catch (Exception exc) { LogAndDisplayException("Focuser 1 Offset Load Error", exc); }
        }
        /// <summary>
        /// Same as LoadFocusOffsets_I1, but it reads F2FocusOffsets. The buttons still go into the
        /// control's single offset panel.
        /// </summary>
        private void LoadFocusOffsets_I2()
        {
            try
            {
                int yOffset = 0;
                int lineStep = 20; int xStart = 10; int yStart = 0;

                while (F1FocusOffsetPanel.Controls.Count > 0) F1FocusOffsetPanel.Controls[0].Dispose();
                Application.DoEvents();
                for (int j = 0; j < Properties.Settings.Default.F2FocusOffsets.Count; j++)
                {
                    string str = Properties.Settings.Default.F2FocusOffsets[j];
                    if (str.ToCharArray().Count(p => p.ToString() == "|") != 1)
                    {
                        // Bad F2 entries are removed and saved the same way as in the F1 loader,
                        // with the index stepped back.
                        Properties.Settings.Default.F2FocusOffsets.RemoveAt(j--); Properties.Settings.Default.Save(); continue;
                    }
                    RadioButton rb = new RadioButton();
                    rb.Text = str.Split(new char[] { '|' })[0] + " : " + str.Split(new char[] { '|' })[1];
                    rb.Location = new System.Drawing.Point(xStart, yStart + lineStep * yOffset);
                    rb.Tag = str.Split(new char[] { '|' })[1];
                    rb.CheckedChanged += FocusOffset_CheckChanged;

                    F1FocusOffsetPanel.Controls.Add(rb);
                    yOffset++;
                }
            }
            catch (Exception exc) { LogAndDisplayException("Focuser 1 Offset Load Error", exc); }
        }


        /// <summary>
        /// Any InstanceNumber other than 1 reads the F2FocusPresets list.
        /// </summary>
        private void LoadFocusPresets()
        {
            if (InstanceNumber == 1)
            {
                LoadFocusPresets_I1();
            }
            else
            {
                LoadFocusPresets_I2();
            }

        }

        /// <summary>
        /// Rebuilds the preset buttons from F1FocusPresets with the same "label|value" format,
        /// layout and removal rules as the offsets. Here the Tag is an absolute target position.
        /// </summary>
        private void LoadFocusPresets_I1()
        {
            try
            {
                int yOffset = 0;
                int lineStep = 20; int xStart = 10; int yStart = 0;


                while (F1AbsolutePresetPanel.Controls.Count > 0) F1AbsolutePresetPanel.Controls[0].Dispose();
                Application.DoEvents();
                for (int i = 0; i < Properties.Settings.Default.F1FocusPresets.Count; i++)
                {
                    string str = Properties.Settings.Default.F1FocusPresets[i];
                    if (str.ToCharArray().Count(p => p.ToString() == "|") != 1)
                    {
                        // The index is stepped back so that the next loop pass re-reads the entry
                        // that moved into this slot.
                        Properties.Settings.Default.F1FocusPresets.RemoveAt(i--);
                        Properties.Settings.Default.Save(); continue;
                    }
                    RadioButton rb = new RadioButton();
                    rb.Text = str.Split(new char[] { '|' })[0] + " : " + str.Split(new char[] { '|' })[1];
                    rb.Location = new System.Drawing.Point(xStart, yStart + lineStep * yOffset);
                    rb.Tag = str.Split(new char[] { '|' })[1];
                    // Presets use their own handler, which moves to the Tag value itself rather
                    // than by a difference.
                    rb.CheckedChanged += FocusPreset_CheckChanged;

                    F1AbsolutePresetPanel.Controls.Add(rb);
                    yOffset++;
                }
            }
            catch (Exception exc) { LogAndDisplayException("Focuser 1 Preset Load Error", exc); }
        }
        /// <summary>
        /// Same as LoadFocusPresets_I1, but it reads F2FocusPresets into the same preset panel.
        /// </summary>
        private void LoadFocusPresets_I2()
        {
            try
            {
                int yOffset = 0;
                int lineStep = 20; int xStart = 10; int yStart = 0;


                while (F1AbsolutePresetPanel.Controls.Count > 0) F1AbsolutePresetPanel.Controls[0].Dispose();
                Application.DoEvents();
                for (int i = 0; i < Properties.Settings.Default.F2FocusPresets.Count; i++)
                {
                    string str = Properties.Settings.Default.F2FocusPresets[i];
                    if (str.ToCharArray().Count(p => p.ToString() == "|") != 1)
                    {
                        Properties.Settings.Default.F2FocusPresets.RemoveAt(i--);
                        Properties.Settings.Default.Save(); continue;
                    }
                    RadioButton rb = new RadioButton();
                    rb.Text = str.Split(new char[] { '|' })[0] + " : " + str.Split(new char[] { '|' })[1];
                    rb.Location = new System.Drawing.Point(xStart, yStart + lineStep * yOffset);
                    rb.Tag = str.Split(new char[] { '|' })[1];
                    rb.CheckedChanged += FocusPreset_CheckChanged;

                    F1AbsolutePresetPanel.Controls.Add(rb);
                    yOffset++;
                }
            }
            catch (Exception exc) { LogAndDisplayException("Focuser 1 Preset Load Error", exc); }
        }

        /// <summary>
        /// Moves the focuser by the difference between the newly checked offset and the previously
        /// checked one. It relies on the old button's unchecked event arriving before the new
        /// button's checked event, so that lastFocusOffset holds the old value.
        /// </summary>
        private void FocusOffset_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = sender as RadioButton;
                if (!rb.Checked)
                {
                    // An unchecked event only records the departing offset and never moves the
                    // focuser.
                    lastFocusOffset = int.Parse(rb.Tag.ToString());
                    return;
                }
                // Example: old offset 50, new offset 80 gives val = -30, and the next line yields
                // Position + 30. Switching back from 80 to 50 gives val = 30, which undoes that
                // move.
                int val = lastFocusOffset - int.Parse(rb.Tag.ToString());
                int pos = MyFocuser.Position - val;
                // The target must lie within 0..MaxStep. Out-of-range targets show a message and
                // no Move is issued.
                if (pos < 0 || pos > MyFocuser.MaxStep)
                {
                    MessageBox.Show("Target is outside the range of the focuser", "Position Request Out Of Bounds"); return;
                }
                MyFocuser.Move(pos);
            }
            catch (Exception exc)
            {
                // Device type errors are recognised only by this message substring. Every other
                // failure goes through LogAndDisplayException.
                if (exc.Message.Contains("Device type error"))
                {
                    MessageBox.Show("Device type has been set incorrectly. If you have a FastFocus focuser, unplug it and make sure that you set the Device Type correctly before reconnecting", "Device Type Error");
                }
                else
                { LogAndDisplayException("Move By Offset Failure", exc); }
            }
        }
        /// <summary>
        /// Moves to the absolute position in the preset's Tag. The button is then unchecked so that
        /// the same preset can be chosen again, since CheckedChanged fires only on a change.
        /// </summary>
        private void FocusPreset_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = sender as RadioButton;
                // Parsing happens before the Checked test, so the unchecked event also parses the
                // Tag.
                int pos = int.Parse(rb.Tag.ToString());
                if (!rb.Checked) { return; }
                if (pos < 0 || pos > MyFocuser.MaxStep)
                {
                    MessageBox.Show("The requested position is outside the range of this focuser.", "Cannot Complete Move"); return;
                }
                MyFocuser.Move(pos);
                DateTime start = DateTime.Now;
                // Pumps UI messages for about 1.5 seconds with 1 ms sleeps before clearing the
                // check mark. The UI stays responsive, but other handlers can run during the wait.
                while ((DateTime.Now.Subtract(start).TotalSeconds) < 1.5)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                // Clearing the check fires this handler again, and that second call returns at the
                // !Checked test.
                rb.Checked = false;
            }
            catch (Exception exc)
            {
                if (exc.Message.Contains("Device type error"))
                {
                    MessageBox.Show("Device type has been set incorrectly. If you have a FastFocus focuser, unplug it and make sure that you set the Device Type correctly before reconnecting", "Device Type Error");
                }
                else
                { LogAndDisplayException("Move To Preset Failure", exc); }
            }

        }

        /// <summary>
        /// Refreshes all fields from the device. Exceptions are logged and rethrown, so callers
        /// must handle them. A null MyFocuser makes the call do nothing.
        /// </summary>
        public void UpdateStatusFocuser()
        {
            try
            {
                //For a given instance of Focuser update all the relevant fields with their current values.
                if (MyFocuser != null)
                {
                    if (MyFocuser.Connected)
                    {
                        UpdateFocuserPositionAndTemp();
                        f1NicknameLBL.Text = MyFocuser.Nickname;

                        // Halt can be pressed only while the device reports it is moving.
                        if (MyFocuser.IsMoving)
                        {
                            buttonHalt.Enabled = true;
                        }
                        else
                        {
                            buttonHalt.Enabled = false;
                        }

                        try
                        {
                            // "On" is shown only when compensation is both available and enabled.
                            // Both radio buttons have AutoCheck off, so only this code changes
                            // their check marks, and user clicks take effect here on the next
                            // update.
                            if (MyFocuser.TempCompAvailable && MyFocuser.TempComp)
                            {
                                F1TempModeON_RB.Checked = true;
                                F1TempModeOFF_RB.Checked = false;
                            }
                            else
                            {
                                F1TempModeOFF_RB.Checked = true;
                                F1TempModeON_RB.Checked = false;
                            }
                        }
                        catch (Exception ex) { EventLogger.LogMessage(ex); }

                        // Unit labels and the numeric inputs are refreshed on every update, so a
                        // unit change from PosDRO_Click appears here.
                        SyncUnitsF1_LBL.Text = Properties.Settings.Default.PosDisplayUnits;
                        FocuserSync.UpdateUnits(MyFocuser.StepSize);
                        FocuserGoTo.UpdateUnits(MyFocuser.StepSize);
                        FocuserStepSize.UpdateUnits(MyFocuser.StepSize);

                        // The one-time block after a connection. A focuser that can home shows a
                        // Home button and hides the sync value input; one that cannot shows a Sync
                        // button with the input.
                        if (!FocuserLastConnectedState)  //one-time stuff when the device transitions from disconnected to connected
                        {
                            if (MyFocuser.CanHome)
                            {
                                SyncHomeF1_BTN.Text = "Home";
                                FocuserSync.Enabled = false;
                                SyncUnitsF1_LBL.Text = string.Empty;
                                FocuserSync.Visible = false;
                                SyncUnitsF1_LBL.Visible = false;
                            }
                            else
                            {
                                SyncHomeF1_BTN.Text = "Sync";
                                FocuserSync.Enabled = true;
                                FocuserSync.Visible = true;
                                SyncUnitsF1_LBL.Visible = true;
                            }
                            // Setting the flag here stops this block from running again until
                            // SetStateDisconnected clears it.
                            FocuserLastConnectedState = true;
                            pictureBoxConnect.Image = Properties.Resources.RedLight;
                            labelFocuserPosDRO.Enabled = true;
                            labelFocuserTempDRO.Enabled = true;
                            buttonFocuserMoveIn.Enabled = true;
                            buttonMoveFocuserOut.Enabled = true;
                            FocuserStepSize.Enabled = true;
                            F1TempModeON_RB.Enabled = true;
                            F1TempModeOFF_RB.Enabled = true;
                            F1AbsoluteMovePanel.Enabled = true;
                            F1FocusOffsetPanel.Enabled = true;
                            F1AbsolutePresetPanel.Enabled = true;
                            SyncHomeF1_BTN.Enabled = true;
                            // FocuserSync is enabled in both branches, but it stays hidden when
                            // CanHome set Visible to false above.
                            FocuserSync.Enabled = true;
                        }

                    }
                    else
                    {
                        SetStateDisconnected();
                    }
                }
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage("Error received while updating device status. " + ex.ToString() + " " + ex.Message, System.Diagnostics.TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Resets FocuserLastConnectedState so that the next connected update repeats the one-time
        /// block. It also disables the controls and returns the readouts to dashes.
        /// </summary>
        public void SetStateDisconnected()
        {
            buttonHalt.Enabled = false;

            f1NicknameLBL.Text = "";

            //these have to be here in order to work when a Focuser goes offline then tries to go home

            buttonHalt.Enabled = false;

            FocuserLastConnectedState = false;
            pictureBoxConnect.Image = Properties.Resources.GreyLight;
            labelFocuserPosDRO.Enabled = false;
            labelFocuserTempDRO.Enabled = false;
            buttonFocuserMoveIn.Enabled = false;
            buttonMoveFocuserOut.Enabled = false;
            FocuserStepSize.Enabled = false;
            F1TempModeON_RB.Enabled = false;
            F1TempModeOFF_RB.Enabled = false;
            F1AbsoluteMovePanel.Enabled = false;
            F1FocusOffsetPanel.Enabled = false;
            F1AbsolutePresetPanel.Enabled = false;
            SyncHomeF1_BTN.Enabled = false;
            FocuserSync.Enabled = false;
            SyncUnitsF1_LBL.Text = string.Empty;
            labelFocuserPosDRO.Text = "-----";
            labelFocuserTempDRO.Text = "-----";
        }


        /// <summary>
        /// Writes the position and temperature readouts. A homing-capable focuser that is not homed
        /// shows "Homing" or "NotHomed", an unset device type shows "NoDevice", and otherwise the
        /// position is shown in the chosen units.
        /// </summary>
        private void UpdateFocuserPositionAndTemp()
        {
            try
            {
                if (MyFocuser.CanHome && !MyFocuser.IsHomed)
                {

                    labelFocuserPosDRO.Text = MyFocuser.IsHoming ? "Homing" : "NotHomed";
                }
                else if (!DeviceTypeSet())
                {
                    labelFocuserPosDRO.Text = "NoDevice";
                }
                else //handle units for the position
                {
                    if (Properties.Settings.Default.PosDisplayUnits == NUDWithUnits.Units.Steps.ToString()) //apply to the label and store properties
                    {
                        labelPosition.Text = "Position(Steps)";
                        labelStepSize.Text = "Increment(st)";
                        // Steps are zero-padded to six digits, so 1234 shows as "001234".
                        labelFocuserPosDRO.Text = MyFocuser.Position.ToString("000000");
                    }
                    else if (Properties.Settings.Default.PosDisplayUnits == NUDWithUnits.Units.Microns.ToString())
                    {
                        labelPosition.Text = "Position(Microns)";
                        labelStepSize.Text = "Increment(um)";
                        // Microns = steps x StepSize. For example, 1234 x 1.5 = 1851, shown as
                        // "0001851". A units setting that matches none of the three branches
                        // leaves the readout text unchanged.
                        double num = MyFocuser.Position * MyFocuser.StepSize;
                        labelFocuserPosDRO.Text = num.ToString("0000000");
                    }
                    else if (Properties.Settings.Default.PosDisplayUnits == NUDWithUnits.Units.mm.ToString())
                    {
                        labelPosition.Text = "Position(mm)";
                        labelStepSize.Text = "Increment(mm)";
                        // Millimetres divide microns by 1000, so 1851 becomes "001.851".
                        double num = (MyFocuser.Position * MyFocuser.StepSize) / 1000.0;
                        labelFocuserPosDRO.Text = num.ToString("000.000");
                    }
                }

                try
                {
                    if (MyFocuser.TempCompAvailable)
                    {
                        // Any setting other than "F" or "K", including "C", falls to the Celsius
                        // default.
                        switch (Properties.Settings.Default.TempDisplayUnits)
                        {
                            default: //Celcius
                                labelTemperature.Text = "Temperature(°C)";
                                labelFocuserTempDRO.Text = MyFocuser.Temperature.ToString("000.0");
                                break;
                            case "F":
                                labelTemperature.Text = "Temperature(°F)";
                                // Example: 20 °C x 9 / 5 + 32 = 68, shown as "068.0".
                                double f = (MyFocuser.Temperature * 9.0f / 5.0f) + 32.0f;
                                labelFocuserTempDRO.Text = f.ToString("000.0");
                                break;
                            case "K":
                                labelTemperature.Text = "Temperature(K)";
                                // Example: 20 °C + 273 = 293, shown as "293.0".
                                double k = MyFocuser.Temperature + 273.0f;
                                labelFocuserTempDRO.Text = k.ToString("000.0");
                                break;
                        }
                    }
                    else //check for keypad
                    {
                        // With no temperature compensation, the readout shows "KeyPad" when the
                        // device reports a keypad. Any read failure in this block shows dashes.
                        if (Convert.ToBoolean(MyFocuser.IsKeyPadConnected()))
                        {
                            labelFocuserTempDRO.Text = "KeyPad";
                        }
                        else
                        {
                            labelFocuserTempDRO.Text = "-----";
                        }
                    }
                }
                catch { labelFocuserTempDRO.Text = "-----"; }
                // Pumps messages so that the updated labels repaint at once.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Errors are only logged here, so UpdateStatusFocuser goes on with its other
                // fields.
                EventLogger.LogMessage(ex);
            }
        }


        #endregion
        #region Exposed Methods

        /// <summary>
        /// Collapses the rows of hidden sections to zero height and rescales the rest to add up to
        /// 100 percent. Row 0 is always restored. Each section after row 4 spans two rows, a
        /// caption label and its panel.
        /// </summary>
        internal void SetFormHeight()
        {
            //first turn off the display for all the rows
            //There should be 11 rows in total.

            this.Hide();

            mainLayoutTable.RowStyles[0].Height = RowOriginalHeights[0];
            if (DisplayPositionAndTemperature)
            {
                mainLayoutTable.RowStyles[1].Height = RowOriginalHeights[1];
            }
            else
            {
                mainLayoutTable.RowStyles[1].Height = 0f;
            }
            if (DisplayRelativeFocusAdjust)
            {
                mainLayoutTable.RowStyles[2].Height = RowOriginalHeights[2];
            }
            else
            {
                mainLayoutTable.RowStyles[2].Height = 0f;
            }
            if (DisplayTemperatureCompensation)
            {
                mainLayoutTable.RowStyles[3].Height = RowOriginalHeights[3];
            }
            else
            {
                mainLayoutTable.RowStyles[3].Height = 0f;
            }
            if (DisplaySyncHomeBtn)
            {
                mainLayoutTable.RowStyles[4].Height = RowOriginalHeights[4];
            }
            else
            {
                mainLayoutTable.RowStyles[4].Height = 0f;
            }
            if (DisplayAbsoluteFocusAdjust)
            {
                mainLayoutTable.RowStyles[5].Height = RowOriginalHeights[5];
                mainLayoutTable.RowStyles[6].Height = RowOriginalHeights[6];
            }
            else
            {
                mainLayoutTable.RowStyles[5].Height = 0f;
                mainLayoutTable.RowStyles[6].Height = 0f;
            }

            // The offset panel's Visible is also set, since it has AutoSize on and a zero-height
            // row alone may not hide it.
            if (DisplayRelativeFocusOffsets)
            {
                mainLayoutTable.RowStyles[7].Height = RowOriginalHeights[7];
                mainLayoutTable.RowStyles[8].Height = RowOriginalHeights[8];
                F1FocusOffsetPanel.Visible = true;
            }
            else
            {
                mainLayoutTable.RowStyles[7].Height = 0f;
                mainLayoutTable.RowStyles[8].Height = 0f;
                F1FocusOffsetPanel.Visible = false;
            }

            if (DisplayAbsoluteFocusPresets)
            {
                mainLayoutTable.RowStyles[9].Height = RowOriginalHeights[9];
                mainLayoutTable.RowStyles[10].Height = RowOriginalHeights[10];
                F1AbsolutePresetPanel.Visible = true;
            }
            else
            {
                mainLayoutTable.RowStyles[9].Height = 0f;
                mainLayoutTable.RowStyles[10].Height = 0f;
                F1AbsolutePresetPanel.Visible = false;
            }


            // Calc percentages for each row
            float rowcombinedHeight = 0f;
            // Example: with offsets and presets hidden, rows 7 to 10 (about 31.17 in total) are
            // zeroed and about 68.83 remains. Row 1 then becomes 23.79489 / 68.83 x 100, which is
            // about 34.6 percent.
            foreach (RowStyle rs in mainLayoutTable.RowStyles)
            {rowcombinedHeight += rs.Height;}
            // If every row is zero, the method returns here, skipping both Save and Show, so the
            // control stays hidden.
            if (rowcombinedHeight == 0f) { return; }
            foreach (RowStyle rs in mainLayoutTable.RowStyles)
            {if (rs.Height != 0f) { rs.Height = 100.0f * (rs.Height / rowcombinedHeight); }}

            Properties.Settings.Default.Save();
            this.Show();
        }


        /// <summary>
        /// Toggles the connection through the FocuserConnected property. After a successful connect
        /// it sets the defaults: increment 100, and Sync and Go To at MaxStep / 2 using integer
        /// division, so 125001 gives 62500.
        /// </summary>
        private void PowerLight1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                FocuserConnected = !FocuserConnected;

                if (MyFocuser.Connected)
                {
                    FocuserSync.UpdateUnits(MyFocuser.StepSize);
                    FocuserGoTo.UpdateUnits(MyFocuser.StepSize);
                    FocuserStepSize.UpdateUnits(MyFocuser.StepSize);
                    FocuserStepSize.Position = 100;
                    FocuserSync.Position = MyFocuser.MaxStep / 2;
                    FocuserGoTo.Position = MyFocuser.MaxStep / 2;
                }
            }
            catch (Exception ex)
            {
                // This message text is matched to trigger the setup dialog for reconnection. Other
                // failures are logged and shown.
                if (ex.Message.Contains("One or more errors occurred."))
                {
                    try
                    {
                        System.Windows.Forms.MessageBox.Show("An error occurred while connecting to the driver server. Starting automatic reconnection and recovery.");
                        FocuserSetupDialogDisplay();
                    }
                    catch (Exception exc1) { LogAndDisplayException("Connection Error", exc1); }
                }
                else { LogAndDisplayException("Connection Error", ex); }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Runs after the finally even when the first block failed, refreshing the unit
            // displays. Its own errors are ignored.
            try
            {
                if (MyFocuser.Connected)
                {
                    FocuserSync.UpdateUnits(MyFocuser.StepSize);
                    FocuserGoTo.UpdateUnits(MyFocuser.StepSize);
                    FocuserStepSize.UpdateUnits(MyFocuser.StepSize);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reading returns the device's Connected flag. Writing sets it, shows classified error
        /// messages instead of throwing for most failures, and always raises FocuserConnectedEvent
        /// afterwards if the device ends up connected.
        /// </summary>
        private bool FocuserConnected
        {
            get { return MyFocuser.Connected; }
            set
            {
                try
                {
                    MyFocuser.Connected = value;
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Failures are sorted by text in the inner exception. If InnerException is
                        // null, this line throws, and the bare catch below shows the outer
                        // message.
                        if (ex.InnerException.ToString().Contains("UnauthorizedAccessException") || ex.InnerException.Message.Contains("Unable to connect"))
                        {
                            System.Windows.Forms.MessageBox.Show(ex.InnerException.Message, "Connection Attempt Failed");
                        }
                        else if (ex.InnerException.ToString().Contains("Gemini"))
                        {
                            System.Windows.Forms.MessageBox.Show(ex.InnerException.Message, "Connection attempt failed, possible incorrect device.");
                        }
                        else if (ex.InnerException.ToString().Contains("ApplicationException"))
                        {
                            System.Windows.Forms.MessageBox.Show(ex.InnerException.Message, "Connection Attempt Failed");
                        }
                        else
                        {
                            if (ex.Message.Contains("One or more errors occurred."))
                            {
                                try
                                {
                                    System.Windows.Forms.MessageBox.Show("An error occurred while connecting to the driver server. Starting automatic reconnection and recovery.");
                                    FocuserSetupDialogDisplay();
                                }
                                catch (Exception exc)
                                {
                                    EventLogger.LogMessage(exc);
                                    // A rethrow here leaves the classification block and lands in
                                    // the catches at its end, which show a message box.
                                    throw;
                                }
                            }
                            else
                            {
                                // An unrecognised failure while connecting becomes a
                                // TimeoutException, which the catch below shows at once. An
                                // unrecognised failure while disconnecting is only logged.
                                if (value == true)
                                { throw new TimeoutException("Communication with the device has been broken. The device has exceeded the maximum number of allowed consecutive timeouts. Please check your cables to ensure a good clean connection. If the problem persists, please contact technical support."); }
                                else
                                {
                                    EventLogger.LogMessage(ex);//log it just in case
                                }
                            }
                        }
                    }
                    catch (TimeoutException timeout) { System.Windows.Forms.MessageBox.Show(timeout.Message, "Connection Attempt Failed"); }
                    catch { System.Windows.Forms.MessageBox.Show(ex.Message, "Connection Attempt Failed"); }
                }
                finally
                {
                    try
                    {
                        if (MyFocuser.Connected)
                        {
                            // The firmware string gets ".0" appended before parsing, so "3.2"
                            // becomes Version 3.2.0. A string that does not parse throws and is
                            // logged below.
                            RaiseFocuserConnectedEvent(new FocuserFirmwareVersion(MyFocuser.DeviceType, new Version(MyFocuser.FirmwareVersion() + ".0")));
                        }
                    }
                    catch (Exception Exc1) { EventLogger.LogMessage(Exc1); }
                }
            }
        }
        #region Night Mode
        /// <summary>
        /// The readout colours are set to red on black in both modes. Only the logo image changes
        /// with the flag.
        /// </summary>
        internal void SetNightMode(bool on)
        {

            labelFocuserPosDRO.BackColor = System.Drawing.Color.Black;
            labelFocuserPosDRO.ForeColor = System.Drawing.Color.Red;
            labelFocuserTempDRO.BackColor = System.Drawing.Color.Black;
            labelFocuserTempDRO.ForeColor = System.Drawing.Color.Red;

            if (on)
            {
                pictureBoxLogo.Image = Properties.Resources.Jalrobex_Logo_medium_png___Red;
                pictureBoxLogo.Dock = DockStyle.Fill;
                pictureBoxLogo.Refresh();
            }
            else
            {
                pictureBoxLogo.Image = Properties.Resources.Jalrobex_Logo_medium_png;
                pictureBoxLogo.Dock = DockStyle.Fill;
                pictureBoxLogo.Refresh();
            }
        }

        #endregion

        private void F1In_BTN_Click(object sender, EventArgs e)
        {
            MoveIn();
        }
        /// <summary>
        /// Moves inward by the increment and clamps at 0. For example, position 50 with an
        /// increment of 100 moves to 0.
        /// </summary>
        private void MoveIn()
        {
            try
            {
                int val = (int)FocuserStepSize.Position;
                int pos = MyFocuser.Position - val;
                if (pos < 0) { pos = 0; }
                MyFocuser.Move(pos);
            }
            catch (Exception exc)
            {
                if (exc.Message.Contains("Device type error"))
                {
                    MessageBox.Show("Device type has been set incorrectly. If you have a FastFocus focuser, unplug it and make sure that you set the Device Type correctly before reconnecting", "Device Type Error");
                }
                else
                { LogAndDisplayException("Relative Move In Failure", exc); }
            }
        }
        private void F1OUT_Btn_Click(object sender, EventArgs e)
        {
            MoveOut();
        }
        /// <summary>
        /// Moves outward by the increment and clamps at MaxStep. The cast to int truncates any
        /// fractional increment.
        /// </summary>
        private void MoveOut()
        {
            try
            {
                double val = (double)FocuserStepSize.Position;
                int pos = MyFocuser.Position + (int)(val);
                if (pos > MyFocuser.MaxStep) { pos = MyFocuser.MaxStep; }
                MyFocuser.Move(pos);
            }
            catch (Exception exc)
            {
                if (exc.Message.Contains("Device type error"))
                {
                    MessageBox.Show("Device type has been set incorrectly. If you have a FastFocus focuser, unplug it and make sure that you set the Device Type correctly before reconnecting", "Device Type Error");
                }
                else
                { LogAndDisplayException("Relative Move Out Failure", exc); }
            }
        }

        /// <summary>
        /// Disables the whole control while the modal setup dialog is open. If the device is
        /// connected afterwards, it reapplies the Home or Sync layout, since the configuration may
        /// have changed CanHome.
        /// </summary>
        internal void FocuserSetupDialogDisplay()
        {
            try
            {
                this.Enabled = false;

                MyFocuser.SetupDialog();

                this.Refresh();
                this.Enabled = true;
                // FocuserConnected here reads MyFocuser.Connected through the property getter.
                if (this.FocuserConnected)
                {
                    if (MyFocuser.CanHome)
                    {
                        SyncHomeF1_BTN.Text = "Home";
                        FocuserSync.Enabled = false;
                        SyncUnitsF1_LBL.Text = string.Empty;
                        FocuserSync.Visible = false;
                        SyncUnitsF1_LBL.Visible = false;
                    }
                    else
                    {
                        SyncHomeF1_BTN.Text = "Sync";
                        FocuserSync.Enabled = true;
                        FocuserSync.Visible = true;
                        SyncUnitsF1_LBL.Visible = true;
                    }
                }

                if (this.FocuserConnected)
                {
                    f1NicknameLBL.Text = MyFocuser.Nickname;
                }
            }
            catch (Exception ex)
            { LogAndDisplayException("Setup Dialog Failure", ex); }
        }

        internal void FocuserKeyPad()
        {
            try
            {
                // The using block disposes the modal keypad form after it closes.
                using (KeyPad KKP = new KeyPad(MyFocuser)) { KKP.ShowDialog(); }
            }
            catch (Exception ex) { LogAndDisplayException("Failed to show KeyPad", ex); }
        }

        /// <summary>
        /// Checks the Go To value against MaxStep as a step count. On failure, the error message
        /// converts MaxStep into the display units.
        /// </summary>
        private void F1GoToBTN_Click(object sender, EventArgs e)
        {
            try
            {
                int pos = (int)FocuserGoTo.Position; string units = Properties.Settings.Default.PosDisplayUnits;
                if (pos > MyFocuser.MaxStep)
                {
                    double errval = MyFocuser.MaxStep;
                    // Example: MaxStep 100000 with StepSize 0.5 reports "50000.00 Microns", or
                    // "50.00 mm" in millimetres.
                    if (units == NUDWithUnits.Units.Microns.ToString())
                    { errval = (int)Math.Round(errval * MyFocuser.StepSize); }
                    else if (units == NUDWithUnits.Units.mm.ToString())
                    { errval = (errval * MyFocuser.StepSize) / 1000.0; }
                    MessageBox.Show("The requested position must be less than or equal to " + errval.ToString("0.00") + " " + Properties.Settings.Default.PosDisplayUnits, "Error");
                    return;
                }
                // A target equal to the current position issues no Move.
                if (pos == MyFocuser.Position) { return; }
                MyFocuser.Move(pos);
            }
            catch (Exception exc)
            {
                if (exc.Message.Contains("Device type error"))
                {
                    MessageBox.Show("Device type has been set incorrectly. If you have a FastFocus focuser, unplug it and make sure that you set the Device Type correctly before reconnecting", "Device Type Error");
                }
                else
                { LogAndDisplayException("Absolute Move Failure", exc); }
            }
        }

        private void F1Center_Btn_Click(object sender, EventArgs e)
        {
            try
            { MyFocuser.Center(); }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Device type error"))
                {
                    MessageBox.Show("Device type has been set incorrectly. If you have a FastFocus focuser, unplug it and make sure that you set the Device Type correctly before reconnecting", "Device Type Error");
                }
                else
                { LogAndDisplayException("Focuser Centering Error", ex); }
            }
        }

        /// <summary>
        /// Halt failures show only the raw exception message and are not logged.
        /// </summary>
        private void FocuserHalt_Click(object sender, EventArgs e)
        {
            try
            { MyFocuser.Halt(); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Handles clicks on either compensation radio button. Since AutoCheck is off, this sends
        /// the request to the device and leaves the check marks for UpdateStatusFocuser to set from
        /// what the device reports.
        /// </summary>
        private void TempComp_Click(object sender, MouseEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                try
                {
                    if (!MyFocuser.TempCompAvailable)
                    {
                        MessageBox.Show("Temperature compensation not available at this time. Check your temperature probe and connection.");
                        return;
                    }
                    Cursor = Cursors.WaitCursor;
                    // The button is identified by its Name string, so renaming either designer
                    // control would stop its case from matching.
                    switch (rb.Name)
                    {
                        case "F1TempModeON_RB":
                            MyFocuser.TempComp = true;
                            break;
                        case "F1TempModeOFF_RB":
                            MyFocuser.TempComp = false;
                            break;
                    }
                    MyFocuser.RefreshConfigNow();
                }
                catch (Exception ex)
                    { LogAndDisplayException("Temperature Compensation Error", ex); }
                finally
                    { Cursor = Cursors.Default; }
            }
        }

        /// <summary>
        /// Always connects and sets the same defaults as the connect path of PowerLight1_Click. The
        /// setter reports most connection errors itself, so this catch mostly covers the follow-up
        /// property reads.
        /// </summary>
        internal void ConnectFocuser()
        {
            try
            {
                FocuserConnected = true;
                if (MyFocuser.Connected)
                {
                    FocuserSync.UpdateUnits(MyFocuser.StepSize);
                    FocuserGoTo.UpdateUnits(MyFocuser.StepSize);
                    FocuserStepSize.UpdateUnits(MyFocuser.StepSize);
                    FocuserStepSize.Position = 100;
                    FocuserSync.Position = MyFocuser.MaxStep / 2;
                    FocuserGoTo.Position = MyFocuser.MaxStep / 2;
                }
            }
            catch (Exception ex)
            { LogAndDisplayException("Connection Error", ex); }
            try
            {
                if (MyFocuser.Connected)
                {
                    FocuserSync.UpdateUnits(MyFocuser.StepSize);
                    FocuserGoTo.UpdateUnits(MyFocuser.StepSize);
                    FocuserStepSize.UpdateUnits(MyFocuser.StepSize);
                }
            }
            catch { }
        }

        /// <summary>
        /// The setter logs or shows most disconnect failures itself. Only errors that escape it
        /// reach this catch.
        /// </summary>
        internal void DisconnectFocuser()
        {
            try
            { FocuserConnected = false; }
            catch (Exception ex)
            { LogAndDisplayException("Disconnection Error", ex); }
        }

        /// <summary>
        /// The two menu items differ by name, one containing "Add". The first form argument true
        /// selects offsets, and the second selects the F1 lists when InstanceNumber is 1.
        /// </summary>
        private void F1OffsetsContext_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name.Contains("Add"))
            {
                try
                {
                    AddOffsetsPresetsForm AOPF = new AddOffsetsPresetsForm(true, InstanceNumber == 1, MyFocuser.MaxStep);
                    AOPF.ChangeOccurred += Form_OffsetsPresetsChanged;
                    AOPF.ShowDialog();
                    // Forms shown with ShowDialog are not disposed on close, so each one is
                    // disposed explicitly.
                    AOPF.Dispose();
                }
                catch (Exception exc) { LogAndDisplayException("Add Offsets/Presets Form Failure", exc); }
            }
            else
            {
                try
                {
                    RemoveOffsetsPresetsForm ROPF = new RemoveOffsetsPresetsForm(true, InstanceNumber == 1);
                    ROPF.ChangeOccurred += Form_OffsetsPresetsChanged;
                    ROPF.ShowDialog();
                    ROPF.Dispose();
                }
                catch (Exception exc) { LogAndDisplayException("Remove Offsets/Presets Form Failure", exc); }
            }
        }

        /// <summary>
        /// Same as the offsets menu, but false as the first argument selects presets.
        /// </summary>
        private void F1PresetsContext_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name.Contains("Add"))
            {
                try
                {
                    AddOffsetsPresetsForm AOPF = new AddOffsetsPresetsForm(false, InstanceNumber == 1, MyFocuser.MaxStep);
                    AOPF.ChangeOccurred += Form_OffsetsPresetsChanged;
                    AOPF.ShowDialog();
                    AOPF.Dispose();
                }
                catch (Exception exc) { LogAndDisplayException("Add Offsets/Presets Form Failure", exc); }
            }
            else
            {
                try
                {
                    RemoveOffsetsPresetsForm ROPF = new RemoveOffsetsPresetsForm(false, InstanceNumber == 1);
                    ROPF.ChangeOccurred += Form_OffsetsPresetsChanged;
                    ROPF.ShowDialog();
                    ROPF.Dispose();
                }
                catch (Exception exc) { LogAndDisplayException("Remove Offsets/Presets Form Failure", exc); }
            }
        }
        /// <summary>
        /// Reloads both panels from settings whatever was edited, since both loaders rebuild from
        /// scratch.
        /// </summary>
        private void Form_OffsetsPresetsChanged(object sender, EventArgs e)
        {
            LoadFocusOffsets();
            LoadFocusPresets();
        }

        /// <summary>
        /// The dialog headline uses the innermost exception's message, while the log and the
        /// details text get the full outer exception.
        /// </summary>
        public void LogAndDisplayException(string extraMessage, Exception exc)
        {
            string str = extraMessage + ": ";
            Exception ex = exc;
            while (ex.InnerException != null) { ex = ex.InnerException; }
            str += ex.Message;
            EventLogger.LogMessage(exc);
            CustomErrorBox ECB = new CustomErrorBox(str, exc.ToString());
            ECB.ShowDialog();
            ECB.Dispose();
        }
        /// <summary>
        /// Cycles the position units Steps, Microns, mm and back to Steps. Any unrecognised setting
        /// goes to Steps. The readout picks up the new units on the next
        /// UpdateFocuserPositionAndTemp.
        /// </summary>
        private void PosDRO_Click(object sender, EventArgs e)
        {
            this.ActiveControl = labelFocuserPosDRO;
            if (Properties.Settings.Default.PosDisplayUnits == NUDWithUnits.Units.Steps.ToString())
            {
                Properties.Settings.Default.PosDisplayUnits = NUDWithUnits.Units.Microns.ToString();
            }
            else if (Properties.Settings.Default.PosDisplayUnits == NUDWithUnits.Units.Microns.ToString())
            {
                Properties.Settings.Default.PosDisplayUnits = NUDWithUnits.Units.mm.ToString();
            }
            else
            {
                Properties.Settings.Default.PosDisplayUnits = NUDWithUnits.Units.Steps.ToString();
            }
            if (MyFocuser.Connected)
            {
                FocuserSync.UpdateUnits(MyFocuser.StepSize);
                FocuserGoTo.UpdateUnits(MyFocuser.StepSize);
                FocuserStepSize.UpdateUnits(MyFocuser.StepSize);
            }
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Cycles the temperature units C, F, K and back to C. Any unrecognised value becomes C.
        /// This method does not call Save, so the change is persisted by the next Save elsewhere,
        /// such as CloseControl.
        /// </summary>
        private void F1TempDRO_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TempDisplayUnits == "C")
            {
                Properties.Settings.Default.TempDisplayUnits = "F";
            }
            else if (Properties.Settings.Default.TempDisplayUnits == "F")
            {
                Properties.Settings.Default.TempDisplayUnits = "K";
            }
            else
            {
                Properties.Settings.Default.TempDisplayUnits = "C";
            }
        }
        /// <summary>
        /// Opens the ASCOM standards site through the shell. Any failure is ignored.
        /// </summary>
        private void PictureBox1_Click(object sender, EventArgs e)
        {
            try
            { System.Diagnostics.Process.Start("www.ascom-standards.org"); }
            catch { }
        }

        private void SyncHomeF1_BTN_Click(object sender, EventArgs e)
        {
            // The decimal is turned into text here and parsed back in HomeOrSyncDevice.
            HomeOrSyncDevice(FocuserSync.Position.ToString(), MyFocuser);
        }

        /// <summary>
        /// Homes a focuser that can home, and otherwise syncs it to the given position after
        /// checking it. For example, with MaxStep 125000, "62500" syncs, while "-5" and "150000"
        /// are rejected with messages.
        /// </summary>
        private void HomeOrSyncDevice(string syncPos, IFocuser myFocuser)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A device type of "ZZ" on a connected focuser blocks both home and sync. The
                // finally block still restores the cursor after this early return.
                if (!DeviceTypeSet())
                {
                    MessageBox.Show("You must set a device type before syncing. Open the setup for this focuser to set the device type");
                    return;
                }
                if (myFocuser.CanHome) //handle this more gracefully
                {
                    HomeDevice();
                }
                else //handle it gracefully...don't hardcode the max position, use the MaxStep property
                {
                    double pos;
                    if (!double.TryParse(syncPos, out pos) || pos < 0d)//it was neither a REAL number NOR pos
                    {
                        MessageBox.Show("The sync position entered is not a valid position. The value must be a positive integer.", "Error");
                        return;
                    }
                    if (pos > myFocuser.MaxStep)
                    {
                        MessageBox.Show("The sync position entered is not valid. The position(" + pos.ToString() + ") is greater than the focuser's max position (" + myFocuser.MaxStep.ToString() + ")");
                        return;
                    }
                    // The cast truncates, so a value of 100.7 syncs to 100.
                    myFocuser.Sync((int)pos);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Device Home/Sync Error");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Issues Home first and then restarts the monitor. A monitor still running from an earlier
        /// Home is aborted, so only one monitor is active at a time.
        /// </summary>
        private void HomeDevice()
        {
            MyFocuser.Home();
            HomeMonitorThread.Abort();
            HomeMonitorThread = new Thread(HomeMonitor);
            HomeMonitorThread.Start();
        }
        /// <summary>
        /// Wait two seconds, then monitor state of the device going home. 
        /// </summary>
        private void HomeMonitor()
        {
            try
            {
                // If IsHoming still reads false after this delay, the loop is skipped and the
                // result is judged at once.
                Thread.Sleep(2000);
                while (MyFocuser.IsHoming)
                {
                    // Stops polling if the control has been disposed while homing is in progress.
                    if (this.IsDisposed)//it happened once when closing down
                    {
                        return;
                    }
                    Thread.Sleep(50);
                }

                // When the device already reports homed, it waits another 1.2 seconds and reads
                // IsHomed again in the check below.
                if (MyFocuser.IsHomed)
                {
                    Thread.Sleep(1200);
                }

                if (!MyFocuser.IsHomed) //not connected or just not finished
                {
                    // This runs on a worker thread, so Invoke is used to show the message on the
                    // control's UI thread.
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show("The requested Home has failed!");
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors from the device calls or from Invoke are logged only, so the worker
                // thread ends quietly.
                EventLogger.LogMessage(ex);
            }
        }


        /// <summary>
        /// The designer subscribes these empty handlers to the ValueChanged events of the numeric
        /// inputs. Deleting them requires removing those subscriptions too.
        /// </summary>
        private void FocuserSync_ValueChanged(object sender, EventArgs e)
        {

        }

        private void F1AbsPosTB_ValueChanged(object sender, EventArgs e)
        {

        }

        private void F1StepSize_NUD_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns false only when a connected focuser reports DeviceType "ZZ". A null focuser, a
        /// disconnected one, or a read that throws all count as set.
        /// </summary>
        private bool DeviceTypeSet()
        {
            if (MyFocuser != null)
            {
                if (MyFocuser.Connected)
                {
                    try { return MyFocuser.DeviceType != "ZZ"; }
                    catch { return true; }
                }
            }
            else { return true; }
            return true;
        }

        /// <summary>
        /// Marks every key as handled. When connected, Up moves out and Down moves in by the
        /// increment, while Left and other keys do nothing.
        /// </summary>
        private void TextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                e.Handled = true;
                if (MyFocuser.Connected)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Left: //left key
                            break;
                        case Keys.Up: //up key
                            MoveOut();
                            break;
                        case Keys.Down: //down key
                            MoveIn();
                            break;
                    }
                }
            }
            catch { }
        }

        #endregion

    }
}
