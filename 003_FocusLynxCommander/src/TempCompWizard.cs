/*
 * Runs a five-step dialog that measures how far the focuser has to move per degree of temperature
 * change and stores the result on the focuser. CurrentStep drives everything: CurrentStepChanged
 * redraws the title, instructions and both buttons from it, button2 advances it, and button1 does
 * the work of the current step. Step 2 captures the first position and temperature, step 4
 * captures the second and calls CalculateCoefficient, and step 5 calls SaveCoefficient to write
 * the coefficient, intercept and nickname to the chosen mode. The step index reaches 6 only
 * through button2 on the last step, and 6 is the value that lets the form close without asking.
 */
using System;
using System.Windows.Forms;
using Jalrobex;
using Jalrobex.Interfaces;
using System.Drawing;

namespace FocusLynx_Commander
{
    public partial class TempCompWizard : Form
    {
        /// <summary>
        /// Degrees of difference the wizard asks for between the two points; SaveSecondPoint only
        /// warns below it and does not block.
        /// </summary>
        const int MIN_TEMP_CHANGE = 5;
        /// <summary>
        /// Steps per degree, set by CalculateCoefficient with the sign flipped from the measured
        /// slope, then written by SaveCoefficient.
        /// </summary>
        int Coefficient;
        readonly IFocuser myFocuser;
        /// <summary>
        /// Estimated focuser position at 0 °C, the average of the two intercepts from
        /// CalculateCoefficient.
        /// </summary>
        int Offset;

        /// <summary>
        /// Per-step text and button states read by CurrentStepChanged; index 1 to 5 matches
        /// CurrentStep.
        /// </summary>
        const string Step1_Title = "Step 1 of 5 - Introduction";
        const string Step2_Title = "Step 2 of 5 - Focus Scope for First Point";
        const string Step3_Title = "Step 3 of 5 - Wait For Temperature Change";
        const string Step4_Title = "Step 4 of 5 - Focus Scope for Second Point";
        const string Step5_Title = "Step 5 of 5 - Save Coefficient";
        const string Step2_InstrText = "Find the best possible focus of your optical system now. Once you have done so click 'Capture First Point' " +
            "and then 'Next' to go to the next step.";
        const string Step4_InstrText = "Find the best possible focus of your optical system now. Once you have done so click 'Capture Second Point' and " +
            "then 'Next' to go to the final step.";
        const string Step5_InstrText = "The process is almost complete. The temperature coefficient has been determined. Simply select the temperature" +
            " compensation mode, A through E, that you would like to associate this value with. Then enter a mode Nickname to help you remember what optical setup" +
            " this mode should be used with. When you are finished click 'Save Coefficient'";
        /// <summary>
        /// Button1 is the action button (capture or save) and is hidden on steps 1 and 3, where
        /// there is nothing to capture.
        /// </summary>
        const bool Step1_Button1_Visible = false;
        const bool Step2_Button1_Visible = true;
        const bool Step3_Button1_Visible = false;
        const bool Step4_Button1_Visible = true;
        const bool Step5_Button1_Visible = true;
        const bool Step1_Button1_Enabled = false;
        const bool Step2_Button1_Enabled = true;
        const bool Step3_Button1_Enabled = true;
        const bool Step4_Button1_Enabled = true;
        const bool Step5_Button1_Enabled = true;
        const string Step1_Button1_Text = "";
        const string Step2_Button1_Text = "Capture First Point";
        const string Step3_Button1_Text = "";
        const string Step4_Button1_Text = "Capture Second Point"; 
        const string Step5_Button1_Text = "Save Coefficient"; 
        const bool Step1_Button2_Visible = true;
        const bool Step2_Button2_Visible = true;
        const bool Step3_Button2_Visible = true;
        const bool Step4_Button2_Visible = true;
        const bool Step5_Button2_Visible = true;
        const bool Step1_Button2_Enabled = true;
        /// <summary>
        /// Next is disabled on steps 2, 4 and 5 so the user cannot advance until button1 has
        /// captured or saved; Button1_Click enables it on success.
        /// </summary>
        const bool Step2_Button2_Enabled = false;
        const bool Step4_Button2_Enabled = false;
        const bool Step5_Button2_Enabled = false;
        const bool Step3_Button2_Enabled = true;
        const string Step1_Button2_Text = "Next";
        const string Step2_Button2_Text = "Next";
        const string Step3_Button2_Text = "Next";
        const string Step4_Button2_Text = "Next";
        const string Step5_Button2_Text = "Finish";

        /// <summary>
        /// Starts at 1, runs to 5 through the wizard, and becomes 6 only when Finish is clicked,
        /// which also matches progressBar1.Maximum.
        /// </summary>
        int CurrentStep = 1;
        /// <summary>
        /// These starting values are overwritten by SaveFirstPoint and SaveSecondPoint before the
        /// coefficient is calculated.
        /// </summary>
        double FirstTemp = 35;
        double SecondTemp = 25;
        int FirstPosition = 2850;
        int SecondPosition = 3500;
        /// <summary>
        /// Declared readonly rather than const because Environment.NewLine and the concatenation
        /// are not compile-time constants.
        /// </summary>
        readonly string Step1_InstrText = "This wizard is provided for you to assist in the process of determining and setting the proper temperature coefficients for your optical setup. In order to determine an accurate coefficient you must find the ideal focus point at two different temperatures. The difference between these temperatures should be no less than " +
            MIN_TEMP_CHANGE + " degrees. " + Environment.NewLine + Environment.NewLine + " Please note that this process may take several hours to complete.";
        readonly string Step3_InstrText = "The first data point has been captured. Wait until the temperature changes by at least " +
            MIN_TEMP_CHANGE + "° and then click 'Next' to continue to the next step.";

        public TempCompWizard(IFocuser focuser)
        {
            InitializeComponent();
            myFocuser = focuser;
            // Sets the form's Name property, not its caption; the caption stays the designer's
            // Text.
            Name = myFocuser.Nickname;
        }

        private void TempCompWizard_Load(object sender, EventArgs e)
        {
            // The focuser nickname is shown at the bottom of the form and reused in the disconnect
            // message of SaveFirstPoint.
            FocuserNameLBL.Text = myFocuser.Nickname;
            CurrentStep = 1;
            CurrentStepChanged();

            if (Properties.Settings.Default.NightMode == true)
            {
                try
                {
                    // Recolors every control on the form; any exception is swallowed so the wizard
                    // still opens with default colors.
                    ColorChangingControls.ForAllControls(this, c =>
                    {
                        if (Properties.Settings.Default.NightMode)
                            ColorChangingControls.SetColorMode(c, ColorModes.NightMode);
                        else
                            ColorChangingControls.SetColorMode(c, ColorModes.Default);
                    });
                    BackColor = Color.Black;
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the whole page from CurrentStep, so it must be called after every change to
        /// CurrentStep.
        /// </summary>
        private void CurrentStepChanged()
        {
            // ProgressBar.Value throws if set outside Minimum..Maximum; steps 1 to 5 fall inside 0
            // to 6.
            progressBar1.Value = CurrentStep;
            // Mode controls are hidden first so they appear only on step 5, which turns them back
            // on.
            ModeLBL.Visible = ModeCB.Visible = ModeNicknameLBL.Visible = ModeNicknameTB.Visible = false;

            switch (CurrentStep)
            {
                case 1:
                    TitleLBL.Text = Step1_Title;
                    InstrTB.Text = Step1_InstrText;
                    //set buttons
                    button1.Visible = Step1_Button1_Visible;
                    button1.Text = Step1_Button1_Text;
                    button1.Enabled = Step1_Button1_Enabled;
                    button2.Text = Step1_Button2_Text;
                    button2.Visible = Step1_Button2_Visible;
                    button2.Enabled = Step1_Button2_Enabled;
                    break;
                case 2:
                    TitleLBL.Text = Step2_Title;
                    InstrTB.Text = Step2_InstrText;
                    button1.Visible = Step2_Button1_Visible;
                    button1.Text = Step2_Button1_Text;
                    button1.Enabled = Step2_Button1_Enabled;
                    button2.Text = Step2_Button2_Text;
                    button2.Visible = Step2_Button2_Visible;
                    button2.Enabled = Step2_Button2_Enabled;
                    break;
                case 3:
                    TitleLBL.Text = Step3_Title;
                    // Step 3 appends the captured first point so the user can see what will be
                    // compared against.
                    InstrTB.Text = Step3_InstrText + Environment.NewLine + Environment.NewLine;
                    InstrTB.Text += "First Point Data:" + Environment.NewLine;
                    InstrTB.Text += "Temperature = " + FirstTemp.ToString("0.00°C") + Environment.NewLine;
                    InstrTB.Text += "Position = " + FirstPosition.ToString("0 Steps");
                    button1.Visible = Step3_Button1_Visible;
                    button1.Text = Step3_Button1_Text;
                    button1.Enabled = Step3_Button1_Enabled;
                    button2.Text = Step3_Button2_Text;
                    button2.Visible = Step3_Button2_Visible;
                    button2.Enabled = Step3_Button2_Enabled;
                    break;
                case 4:
                    TitleLBL.Text = Step4_Title;
                    InstrTB.Text = Step4_InstrText;
                    button1.Visible = Step4_Button1_Visible;
                    button1.Text = Step4_Button1_Text;
                    button1.Enabled = Step4_Button1_Enabled;
                    button2.Text = Step4_Button2_Text;
                    button2.Visible = Step4_Button2_Visible;
                    button2.Enabled = Step4_Button2_Enabled;
                    break;
                case 5:
                    TitleLBL.Text = Step5_Title;
                    InstrTB.Text = Step5_InstrText;
                    button1.Visible = Step5_Button1_Visible;
                    button1.Text = Step5_Button1_Text;
                    button1.Enabled = Step5_Button1_Enabled;
                    button2.Text = Step5_Button2_Text;
                    button2.Visible = Step5_Button2_Visible;
                    button2.Enabled = Step5_Button2_Enabled;
                    ModeLBL.Visible = ModeCB.Visible = ModeNicknameLBL.Visible = ModeNicknameTB.Visible = true;
                    InstrTB.Text += Environment.NewLine + Environment.NewLine;
                    InstrTB.Text += "Temperature Coefficient Calculation:" + Environment.NewLine;
                    // Shows the sign-flipped slope: (First - Second)/(FirstTemp - SecondTemp)
                    // equals (Second - First)/(SecondTemp - FirstTemp). With the initial values,
                    // -1 * (2850 - 3500)/(35 - 25) = 65.
                    InstrTB.Text += "-1 * (" + FirstPosition.ToString() + " - " + SecondPosition.ToString() + ") / (" + FirstTemp.ToString() + " - " + SecondTemp.ToString() + ") = " +
                        Coefficient.ToString() + " Steps/Degree";
                    break;
                // Any value outside 1 to 5 falls back to the first page; Button2_Click closes at 6
                // before reaching here.
                default:
                    CurrentStep = 1;
                    CurrentStepChanged();
                    break;
            }
        }
        #region Controls
        /// <summary>
        /// Performs the action of the current page; steps 1 and 3 do nothing because their button1
        /// is hidden.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            switch (CurrentStep)
            {
                case 2:
                    // On a successful capture the capture button is disabled, so the first point
                    // cannot be recaptured without going back, and Next becomes usable.
                    if(SaveFirstPoint())
                    {
                        button1.Enabled = false;
                        button2.Enabled = true;
                        button2.Visible = true;
                    }
                    break;
                case 4:
                    // Checked here because SaveSecondPoint reads Position and Temperature without
                    // its own connection check.
                    if (!myFocuser.Connected)
                    {
                        MessageBox.Show("Please connect backup to the focuser in FocusLynx Commander window.", "Not Connected");
                        break;
                    }
                    // The second point data is appended to the step 4 instructions only after the
                    // coefficient has been calculated and accepted.
                    if (SaveSecondPoint())
                    {
                        button1.Enabled = false;
                        button2.Enabled = true;
                        button2.Visible = true;
                        InstrTB.Text += Environment.NewLine + Environment.NewLine;
                        InstrTB.Text += "Second Point Data:" + Environment.NewLine;
                        InstrTB.Text += "Temperature = " + SecondTemp.ToString("0.00°C") + Environment.NewLine;
                        InstrTB.Text += "Position = " + SecondPosition.ToString("0 Steps");
                    }
                    break;
                case 5:
                    if(SaveCoefficient())
                    {
                        button1.Enabled = false;
                        button2.Enabled = true;
                        // After a save the mode and nickname are locked, leaving Finish as the
                        // only way forward.
                        ModeCB.Enabled = ModeNicknameTB.Enabled = false;
                        // Moves the bar from 5 to its maximum of 6 to show completion.
                        progressBar1.Value++;
                    }
                    break;
            }

            
        }

        /// <summary>
        /// Reads position and temperature from the focuser; returns false if disconnected, and
        /// wraps any exception from the reads in an InvalidOperationException that leaves the click
        /// handler.
        /// </summary>
        bool SaveFirstPoint()
        {
            try
            {
                if (!myFocuser.Connected)
                {
                    MessageBox.Show("Focuser " + FocuserNameLBL.Text + " is no longer connected. Please reconnect and try again.",
                        "Not Connected!");
                    return false;
                }
                FirstPosition = myFocuser.Position;
                FirstTemp = myFocuser.Temperature;
            }
            catch(Exception ex)
            {
                throw new InvalidOperationException("First Point Save Error", ex);
            }

            return true;
        }

        /// <summary>
        /// Captures the second point, checks the temperature difference, and calculates the
        /// coefficient; returns true only when the result can be saved.
        /// </summary>
        bool SaveSecondPoint()
        {
            SecondPosition = myFocuser.Position;
            SecondTemp = myFocuser.Temperature;

            // The same limit that the instruction text states. The user may still proceed.
            if (Math.Abs(SecondTemp - FirstTemp) < MIN_TEMP_CHANGE)
            {
                // With equal temperatures this warning is shown first (difference 0 < 5);
                // answering Yes then reaches the refusal below.
                var dr = MessageBox.Show("It is recommended that there be at least 5 degrees difference between Temp1 and Temp 2. The current difference is " +
                    Math.Abs(SecondTemp - FirstTemp).ToString() + ". Are you sure you want to continue?", "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                    return false;
            }

            // Equal temperatures give no slope, so no coefficient can be calculated from them.
            if (SecondTemp == FirstTemp)
            {
                MessageBox.Show("The temperature has not changed since the first point, so no coefficient can be calculated. Please wait for the temperature to change.", "No Temperature Change");
                return false;
            }

            // CalculateCoefficient sets Coefficient and Offset as a side effect; the range check
            // after it depends on that.
            if (!CalculateCoefficient(out string error))
                throw new InvalidOperationException("Coefficient Calculation Error: " + error);
            // An out-of-range coefficient was refused in CalculateCoefficient, so the wizard stays here.
            return Coefficient >= -9999 && Coefficient <= 9999;
        }

        /// <summary>
        /// Fits a line position = Slope * temp + intercept through the two points and derives
        /// Coefficient and Offset from it. With 35 °C at 2850 and 25 °C at 3500: Slope = 650 / -10
        /// = -65, both intercepts are 5125, Offset = 5125 and Coefficient = 65.
        /// </summary>
        bool CalculateCoefficient(out string errorString)
        {
            double Slope, FirstIntercept, SecondIntercept;
            // The temperatures are doubles, so this is not integer division. SaveSecondPoint
            // refuses equal temperatures, which would give an infinite or NaN slope.
            Slope = (SecondPosition - FirstPosition) / (SecondTemp - FirstTemp);
            // Both points lie on the same line, so the two intercepts match up to floating-point
            // rounding; averaging them keeps Offset centered if they differ slightly.
            FirstIntercept = FirstPosition - FirstTemp * Slope;
            SecondIntercept = SecondPosition - SecondTemp * Slope;
            // Rounds to the nearest integer.
            Offset = Convert.ToInt32((FirstIntercept + SecondIntercept) / 2);
            // The cast binds before the multiply, so the slope is truncated toward zero first: a
            // slope of -65.7 gives -65, then 65.
            Coefficient = (int)Slope * -1;
            if (Coefficient < -9999 || Coefficient > 9999)
                MessageBox.Show("The temperature coefficient must be in the range of -9999 to 9999. The calculated coefficient is " + Coefficient.ToString()
                    + ". Coefficient can not be saved.", "Coefficient Out Of Bounds");
            errorString = "";
            return true;
        }

        /// <summary>
        /// Writes the coefficient, then the intercept, then the nickname to the selected mode; a
        /// failed coefficient or intercept write returns false and stops the later writes, while a
        /// failed nickname write is only reported.
        /// </summary>
        bool SaveCoefficient()
        {
            if (!myFocuser.Connected)
            {
                MessageBox.Show("The Focuser is no longer connected. Please reconnect to the focuser and try again.", "Connection Lost");
                return false;
            }

            // The combo box can be typed into, so only the first character is checked; it must be
            // a mode letter A to E, which is the value passed to every focuser call below.
            if (ModeCB.Text.Length < 1 || ModeCB.Text[0] < 'A' || ModeCB.Text[0] > 'E')
            {
                MessageBox.Show("One of the temperature compensation modes must be selected.", "No Mode Selected");
                return false;
            }
            // The designer limits the nickname to 16 characters, so only the empty case needs
            // checking here.
            if (ModeNicknameTB.Text.Length < 1)
            {
                MessageBox.Show("Please enter a nickname of at least one character for this mode.", "Nickname Required");
                return false;
            }

            //try to save
            try
            {
                myFocuser.SetTempCoeffValue(ModeCB.Text[0], Coefficient);
            }
            catch (Exception ex) // there was an issue saving the coefficient
            {
                MessageBox.Show("An error occurred while attempting to save the temperature coefficient. " + ex.Message, "Coefficient Not Saved");
                return false;
            }

            try
            {
                //save the offset
                if (Math.Abs(Offset) > 32766)
                {
                    MessageBox.Show("In order for Temperature Compensation at Start auto focus feature to function the intercept (the focuser position at 0C) must fall between -32766 and 32766. " +
                            "Regular temperature compensation is unaffected. The intercept value of " + Offset.ToString() + " was received.");
                }
                else
                    myFocuser.SetTempCompIntercept(ModeCB.Text[0], Offset);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while attempting to save the temperature compensation intercept. " + ex.Message, "Coefficient Not Saved");
                return false;
            }

            try
            {
                //save nickname
                myFocuser.SetTempCompName(ModeCB.Text[0], ModeNicknameTB.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while attempting to save the temperature coefficient nickname. " + ex.Message, "Nickname Not Saved");
            }

            // Reached even when the nickname write failed, because that failure does not return.
            InstrTB.Text += Environment.NewLine + Environment.NewLine + "Temperature Coefficient Saved!";
            MessageBox.Show("Temperature Coefficient Successfully Saved!", "Save Successful");

            try
            {
                // Offers activation only when the chosen mode is not already active; an exception
                // here leaves the click handler after all values have been written.
                if (myFocuser.GetSelectedTempCompMode() != ModeCB.Text[0])
                {
                    var saveActive = MessageBox.Show("Would you like to make mode " + ModeCB.Text[0].ToString() + " the active temp comp mode for this focuser?", "Set Mode Active?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (saveActive == DialogResult.Yes)
                    {
                        myFocuser.SetTempCompMode(ModeCB.Text[0]);
                    }
                }
            }
            catch(Exception ex)
            {
                throw new InvalidOperationException("Mode Activation Error", ex);
            }

            return true;
        }

        /// <summary>
        /// Advances one step; at 6 it closes, and because CurrentStep is already 6 the closing
        /// handler lets the form close without asking.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            CurrentStep++;
            if (CurrentStep == 6) // we hit finish
            {
                Close();
                return;
            }
            else
                CurrentStepChanged();
        }

        private void TempCompWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close before Finish, including the title bar button, asks for confirmation and
            // cancels the close on No.
            if (CurrentStep != 6 && MessageBox.Show("The wizard process is not complete. Are you sure you want to Exit now?", "Exit?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                e.Cancel = true;
        }
        #endregion
    }
}
