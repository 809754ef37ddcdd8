using System;
using System.Windows.Forms;
using Jalrobex.Interfaces;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Works out the focuser's step size from a measured travel: the focuser moves out a number of
    /// steps, the user measures how far it went, and travel / steps is set as the step size in
    /// microns per step. Example: 1000 steps over 2500 microns gives 2.5.
    /// </summary>
    public partial class StepSizeWizard : Form
    {
        readonly IFocuser myFocuser;

        public StepSizeWizard(IFocuser focuser)
        {
            InitializeComponent();
            myFocuser = focuser;
            StepsNUD.Maximum = myFocuser.MaxStep;
            FocuserNameLBL.Text = myFocuser.Nickname;
            CurrentLBL.Text = "Current step size: " + myFocuser.StepSize.ToString("0.00") + " microns/step";
        }

        private void MoveBTN_Click(object sender, EventArgs e)
        {
            try
            {
                int pos = myFocuser.Position + (int)StepsNUD.Value;
                if (pos > myFocuser.MaxStep)
                {
                    MessageBox.Show("The focuser can not move out " + StepsNUD.Value.ToString() + " steps from its current position. Move it in first.", "Position Request Out Of Bounds");
                    return;
                }
                myFocuser.Move(pos);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Move Failure"); }
        }

        private void SetBTN_Click(object sender, EventArgs e)
        {
            if (TravelNUD.Value <= 0)
            {
                MessageBox.Show("Enter the travel you measured, in microns.", "No Travel Entered");
                return;
            }
            try
            {
                double stepSize = (double)(TravelNUD.Value / StepsNUD.Value);
                myFocuser.SetStepSize(stepSize);
                CurrentLBL.Text = "Step size set to " + stepSize.ToString("0.00") + " microns/step";
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Step Size Not Saved"); }
        }

        private void CloseBTN_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
