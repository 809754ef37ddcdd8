using System;
using System.Windows.Forms;

using TorriTor;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// The settings one focuser of the hub keeps on the device: nickname, device type and step
    /// size, and its temperature compensation presets.
    /// </summary>
    public partial class FocuserSettingsControl : UserControl
    {
        /// <summary>The focuser whose settings are shown</summary>
        private Focuser myFocuser;

        public FocuserSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attaches the control to its focuser
        /// </summary>
        public void LoadUp(Focuser foc)
        {
            myFocuser = foc;
            ConnectionStateChanged();
        }

        /// <summary>
        /// Enables the settings while the focuser is connected and reads them from the device
        /// </summary>
        public void ConnectionStateChanged()
        {
            bool connected = false;
            try
            {
                connected = myFocuser != null && myFocuser.Connected;
                if (connected)
                {
                    NicknameTB.Text = myFocuser.Nickname;
                    DeviceTypeTB.Text = myFocuser.DeviceType;
                    StepSizeNUD.Value = (decimal)myFocuser.StepSize;
                }
            }
            catch (Exception ex)
            {
                connected = false;
                Jalrobex.EventLogger.LogMessage(ex);
            }
            groupBoxFocuser.Enabled = connected;
        }

        /// <summary>
        /// Writes the changed settings to the device
        /// </summary>
        private void ApplyBTN_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (NicknameTB.Text != myFocuser.Nickname)
                    myFocuser.Nickname = NicknameTB.Text;
                if (DeviceTypeTB.Text != myFocuser.DeviceType)
                    myFocuser.DeviceType = DeviceTypeTB.Text;
                if ((double)StepSizeNUD.Value != myFocuser.StepSize)
                    myFocuser.StepSize = (double)StepSizeNUD.Value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Applying Focuser Settings");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TempCompBTN_Click(object sender, EventArgs e)
        {
            try
            {
                using (TempCompSetupForm form = new TempCompSetupForm(myFocuser))
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Temperature Compensation Setup Error");
            }
        }
    }
}
