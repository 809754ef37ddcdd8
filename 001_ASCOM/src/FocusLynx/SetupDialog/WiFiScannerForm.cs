using System;
using System.Windows.Forms;

using TorriTor;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// Lists the wireless networks the hub's Wi-Fi module sees and lets the user pick one
    /// </summary>
    public partial class WiFiScannerForm : Form
    {
        private readonly HubRev3 myHub;

        /// <summary>The network picked when the form closes with OK</summary>
        public WiFiNetwork SelectedNetwork { get; private set; }

        public WiFiScannerForm(HubRev3 hub)
        {
            InitializeComponent();
            myHub = hub;
        }

        private void WiFiScannerForm_Load(object sender, EventArgs e)
        {
            Scan();
        }

        private void ScanBTN_Click(object sender, EventArgs e)
        {
            Scan();
        }

        /// <summary>
        /// Asks the module for the networks it sees and lists them
        /// </summary>
        private void Scan()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                NetworksLB.Items.Clear();
                foreach (WiFiNetwork network in myHub.ScanWiFiNetworks())
                    NetworksLB.Items.Add(network);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "WiFi Scan Failed");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void NetworksLB_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = ((WiFiNetwork)e.ListItem).IndexedNetworkSSID;
        }

        private void SelectBTN_Click(object sender, EventArgs e)
        {
            if (NetworksLB.SelectedItem == null)
            {
                MessageBox.Show("Please select a network from the list.", "No Network Selected");
                return;
            }
            SelectedNetwork = (WiFiNetwork)NetworksLB.SelectedItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
