using System;
using System.Windows.Forms;

using CrossCOM.Focuser.API;

namespace ASCOM.FocusLynx.SetupDialog.Instances
{
    /// <summary>
    /// Adds a new hub instance and registers its drivers with the local server
    /// </summary>
    public partial class AddFocusLynxHub : Form
    {
        public AddFocusLynxHub()
        {
            InitializeComponent();
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Same order as removing a hub: unregister, change the hubs, register them all again
                FocusLynxLocalServer.UnregisterObjects();
                HubStorage.AddNewInstance();
                FocusLynxLocalServer.RegisterObjects();
                FocusLynxLocalServer.LoadComObjectAssemblies();
                FocusLynxLocalServer.RegisterClassFactories();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Jalrobex.EventLogger.LogMessage(ex);
                MessageBox.Show(ex.Message, "Adding Hub Failed");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
