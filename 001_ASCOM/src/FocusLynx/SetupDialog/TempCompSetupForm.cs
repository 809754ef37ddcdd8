/*
 * Loads five temperature-compensation presets A to E (coefficient, intercept, name) and the
 * selected mode from the focuser, lets the user edit them, and writes them back as string commands
 * through the focuser's Action method. Load fills the text boxes and the Original lists. Apply
 * checks every coefficient and intercept, sends only the values that differ from those lists, and
 * then makes the sent values the new baseline. The radio-button handler keeps the chosen mode in
 * newSelectedMode, and only Close sends it, not Apply. Load must run before Apply, because Apply
 * reads indexes 0 to 4 of the Original lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jalrobex.Interfaces;

namespace ASCOM.FocusLynx.SetupDialog
{
    public partial class TempCompSetupForm : Form
    {
        /// <summary>
        /// Only CloseBTN_Click reads this. When it is true, closing first asks the user to confirm
        /// leaving unsaved changes.
        /// </summary>
        bool EditingValues = false;
        /// <summary>
        /// Mode letter to send on close. The null character means no radio button has been checked
        /// yet, and then no mode command is sent.
        /// </summary>
        char newSelectedMode = '\0';
        /// <summary>
        /// Index 0 to 4 hold presets A to E as read at load or last applied. Apply compares the
        /// edited values against these.
        /// </summary>
        List<int> OriginalCoeffs = new List<int>();
        /// <summary>
        /// Intercepts and names use the same A to E index layout as OriginalCoeffs.
        /// </summary>
        List<int> OriginalIntercepts = new List<int>();
        List<String> OriginalNames = new List<String>();

        /// <summary>
        /// Every device read and write goes through its Action method, with a command name and a
        /// string argument.
        /// </summary>
        IFocuser myFocuser;

        public TempCompSetupForm(IFocuser foc)
        {
            InitializeComponent();
            myFocuser = foc;
        }

        /// <summary>
        /// Each coefficient and intercept reply must be a whole number, or int.Parse throws out of
        /// Load.
        /// </summary>
        private void TempCompSetupForm_Load(object sender, EventArgs e)
        {
            CoeffA.Text = myFocuser.Action("GetTempCoeffValue", "A");
            CoeffB.Text = myFocuser.Action("GetTempCoeffValue", "B");
            CoeffC.Text = myFocuser.Action("GetTempCoeffValue", "C");
            CoeffD.Text = myFocuser.Action("GetTempCoeffValue", "D");
            CoeffE.Text = myFocuser.Action("GetTempCoeffValue", "E");

            OriginalCoeffs.Add(int.Parse(CoeffA.Text));
            OriginalCoeffs.Add(int.Parse(CoeffB.Text));
            OriginalCoeffs.Add(int.Parse(CoeffC.Text));
            OriginalCoeffs.Add(int.Parse(CoeffD.Text));
            OriginalCoeffs.Add(int.Parse(CoeffE.Text));

            IntA.Text = myFocuser.Action("GetTempCompIntercept", "A");
            IntB.Text = myFocuser.Action("GetTempCompIntercept", "B");
            IntC.Text = myFocuser.Action("GetTempCompIntercept", "C");
            IntD.Text = myFocuser.Action("GetTempCompIntercept", "D");
            IntE.Text = myFocuser.Action("GetTempCompIntercept", "E");

            OriginalIntercepts.Add(int.Parse(IntA.Text));
            OriginalIntercepts.Add(int.Parse(IntB.Text));
            OriginalIntercepts.Add(int.Parse(IntC.Text));
            OriginalIntercepts.Add(int.Parse(IntD.Text));
            OriginalIntercepts.Add(int.Parse(IntE.Text));

            NameA.Text = myFocuser.Action("GetTempCoeffName", "A");
            NameB.Text = myFocuser.Action("GetTempCoeffName", "B");
            NameC.Text = myFocuser.Action("GetTempCoeffName", "C");
            NameD.Text = myFocuser.Action("GetTempCoeffName", "D");
            NameE.Text = myFocuser.Action("GetTempCoeffName", "E");

            OriginalNames.Add(NameA.Text);
            OriginalNames.Add(NameB.Text);
            OriginalNames.Add(NameC.Text);
            OriginalNames.Add(NameD.Text);
            OriginalNames.Add(NameE.Text);

            String mode = myFocuser.Action("GetSelectedTempCompMode", ""); //will be between 'A' and 'E'

            // Checking a radio button raises ModeRB_CheckedChanged, so newSelectedMode takes the
            // device's current mode here, and Close sends it back even if the user never picks
            // another mode. Any reply other than A to E stops loading with an exception.
            switch(mode)
            {
                case "A":
                    ModeA.Checked = true;
                    break;
                case "B":
                    ModeB.Checked = true;
                    break;
                case "C":
                    ModeC.Checked = true;
                    break;
                case "D":
                    ModeD.Checked = true;
                    break;
                case "E":
                    ModeE.Checked = true;
                    break;
                default:
                    throw new ApplicationException("Unknown temp comp mode returned from device.");
            }
        }

        /// <summary>
        /// Every box is validated before any command is sent, so one bad entry means nothing is
        /// written. CoeffPanel and IntPanel hold their boxes in A to E order, so list index 0 is
        /// preset A and matches the Original lists.
        /// </summary>
        void ApplyBTN_Click(object sender, EventArgs e)
        {
            try
            {
                //validate inputs
                List<int> Coeffs = new List<int>();
                foreach (Control ctrl in CoeffPanel.Controls)
                {
                    int value;
                    if( !int.TryParse(ctrl.Text, out value) )
                    {
                        MessageBox.Show("The coefficient entered for " + ctrl.Tag.ToString() + " is not a valid number.", "Invalid Number");
                        return;
                    }
                    // Example: 10000 is rejected and the method returns with nothing written,
                    // while -9999 is accepted.
                    if (value < -9999 || value > 9999)
                    {
                        MessageBox.Show("All coefficients must be between -9999 and 9999. The value entered for " + ctrl.Tag.ToString() + " is out of this range.", "Invalid Number");
                        return;
                    }
                    Coeffs.Add(value);
                }
                List<int> Intercepts = new List<int>();
                foreach (Control ctrl in IntPanel.Controls)
                {
                    int value;
                    if (!int.TryParse(ctrl.Text, out value))
                    {
                        MessageBox.Show("The intercept entered for " + ctrl.Tag.ToString() + " is not a valid number.", "Invalid Number");
                        return;
                    }
                    // Intercepts allow the wider range of -32766 to 32766.
                    if (value < -32766 || value > 32766)
                    {
                        MessageBox.Show("All coefficients must be between -32766 and 32766. The value entered for " + ctrl.Tag.ToString() + " is out of this range.", "Invalid Number");
                        return;
                    }
                    Intercepts.Add(value);
                }

                //if things look good, submit changes to device focuser
                if (OriginalCoeffs[0] != Coeffs[0])
                    myFocuser.Action("SetTempCoeffValue", "A|" + Coeffs[0]);
                // A changed preset is sent as its letter, a '|' separator and the value, for
                // example B|25. An unchanged preset makes no device call.
                if (OriginalCoeffs[1] != Coeffs[1])
                    myFocuser.Action("SetTempCoeffValue", "B|" + Coeffs[1]);
                if (OriginalCoeffs[2] != Coeffs[2])
                    myFocuser.Action("SetTempCoeffValue", "C|" + Coeffs[2]);
                if (OriginalCoeffs[3] != Coeffs[3])
                    myFocuser.Action("SetTempCoeffValue", "D|" + Coeffs[3]);
                if (OriginalCoeffs[4] != Coeffs[4])
                    myFocuser.Action("SetTempCoeffValue", "E|" + Coeffs[4]);

                if (OriginalIntercepts[0] != Intercepts[0])
                    myFocuser.Action("SetTempCompIntercept", "A|" + Intercepts[0]);
                if (OriginalIntercepts[1] != Intercepts[1])
                    myFocuser.Action("SetTempCompIntercept", "B|" + Intercepts[1]);
                if (OriginalIntercepts[2] != Intercepts[2])
                    myFocuser.Action("SetTempCompIntercept", "C|" + Intercepts[2]);
                if (OriginalIntercepts[3] != Intercepts[3])
                    myFocuser.Action("SetTempCompIntercept", "D|" + Intercepts[3]);
                if (OriginalIntercepts[4] != Intercepts[4])
                    myFocuser.Action("SetTempCompIntercept", "E|" + Intercepts[4]);

                // Names are compared as plain text from the boxes, so a name edited and then
                // retyped to its old value sends nothing.
                if (OriginalNames[0] != NameA.Text)
                    myFocuser.Action("SetTempCoeffName", "A|" + NameA.Text);
                if (OriginalNames[1] != NameB.Text)
                    myFocuser.Action("SetTempCoeffName", "B|" + NameB.Text);
                if (OriginalNames[2] != NameC.Text)
                    myFocuser.Action("SetTempCoeffName", "C|" + NameC.Text);
                if (OriginalNames[3] != NameD.Text)
                    myFocuser.Action("SetTempCoeffName", "D|" + NameD.Text);
                if (OriginalNames[4] != NameE.Text)
                    myFocuser.Action("SetTempCoeffName", "E|" + NameE.Text);

                // What was written becomes the new baseline, so a later revert is sent too.
                OriginalCoeffs = Coeffs;
                OriginalIntercepts = Intercepts;
                OriginalNames = new List<String> { NameA.Text, NameB.Text, NameC.Text, NameD.Text, NameE.Text };
            }
            catch (Exception ex)
            {
                // If a device call fails, earlier presets may already be written, but the Original
                // lists are not updated because the reassignment comes after all the calls.
                throw new ApplicationException("Error While Applying Network Settings", ex);
            }
        }

        void CloseBTN_Click(object sender, EventArgs e)
        {
            //check if user has made changes that they have forgotten to save
            try
            {
                // Answering No returns before the mode is sent and keeps the form open.
                if (EditingValues)
                {
                    String message = "It appears as though you may have unsaved changes. Would you like to exit anyways?";
                    if (MessageBox.Show(message, "Exit?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        return;
                }

                if(newSelectedMode != '\0')
                {
                    // Sends the last letter picked as a one-letter string, such as C.
                    myFocuser.Action("SetTempCompMode", newSelectedMode + "");
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error While Closing Form", ex);
            }

            Close();
        }

        /// <summary>
        /// Each radio button in the group raises this both when it is unchecked and when it is
        /// checked. Only the newly checked one updates newSelectedMode, with the first character of
        /// its Tag, A to E.
        /// </summary>
        void ModeRB_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            if(rb.Checked)
                newSelectedMode = rb.Tag.ToString()[0];
        }

        void Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            //don't allow special characters of '<', '|', or '>'
            char c = e.KeyChar;
            // Setting Handled drops the keystroke so the character never reaches the box. '|' is
            // also the separator in the Set command payloads.
            if (c == '<' || c== '>' || c=='|')
            {
                MessageBox.Show("Temp Coefficient names cannot contain the following characters: '<', '>', or'|'", "Invalid Input");
                e.Handled = true;
            }
        }
    }
}
