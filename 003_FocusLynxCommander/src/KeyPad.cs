/*
 * Small tool window that steps one focuser in and out and shows its position. The designer starts
 * the position timer with a 500 ms interval. Each move reads the current position, adds or
 * subtracts the increment and sends an absolute Move.
 */
using System;
using System.Windows.Forms;
using Jalrobex.Interfaces;

namespace FocusLynx_Commander
{
    /// <summary>
    /// On-screen keypad: In and Out move the focuser by the increment, clamped to 0..MaxStep as the
    /// panel's own buttons do, and Halt stops it. The position is read on a timer.
    /// </summary>
    public partial class KeyPad : Form
    {
        readonly IFocuser myFocuser;

        public KeyPad(IFocuser focuser)
        {
            InitializeComponent();
            myFocuser = focuser;
            Text = "KeyPad - " + myFocuser.Nickname;
            IncrementNUD.Maximum = myFocuser.MaxStep;
            UpdatePosition();
        }

        /// <summary>
        /// A failed read, for example while disconnected, shows dashes instead of throwing inside
        /// the timer. The "000000" format pads the position, so 1234 shows as 001234.
        /// </summary>
        private void UpdatePosition()
        {
            try
            { PositionLBL.Text = myFocuser.Position.ToString("000000") + (myFocuser.IsMoving ? " (moving)" : string.Empty); }
            catch
            { PositionLBL.Text = "-----"; }
        }

        private void InBTN_Click(object sender, EventArgs e)
        {
            MoveBy(-(int)IncrementNUD.Value);
        }

        private void OutBTN_Click(object sender, EventArgs e)
        {
            MoveBy((int)IncrementNUD.Value);
        }

        private void MoveBy(int steps)
        {
            try
            {
                // Worked example with MaxStep 1000: Out by 100 from 950 gives 1050, which is
                // clamped to 1000. In by 100 from 30 gives -70, which is clamped to 0.
                int pos = myFocuser.Position + steps;
                if (pos < 0) { pos = 0; }
                if (pos > myFocuser.MaxStep) { pos = myFocuser.MaxStep; }
                myFocuser.Move(pos);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Move Failure"); }
        }

        private void HaltBTN_Click(object sender, EventArgs e)
        {
            try
            { myFocuser.Halt(); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Halt Failure"); }
        }

        private void PositionTimer_Tick(object sender, EventArgs e)
        {
            UpdatePosition();
        }

        private void KeyPad_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the polling, so no tick reads the focuser while the form is closing.
            PositionTimer.Enabled = false;
        }
    }
}
