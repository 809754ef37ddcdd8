/*
 * Shows and edits the IP settings of one hub port. Load reads them through ReadSettings into the
 * DHCP box and the three address fields. Apply checks that all three addresses parse, then hands a
 * new HubIPSettings to WriteSettings. Both calls are virtual, so a subclass can point the same
 * form at another port.
 */
using System;
using System.Net;
using System.Windows.Forms;

using TorriTor;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// The IP settings of the hub's Wi-Fi module
    /// </summary>
    public partial class WiFiIPSettings : Form
    {
        protected readonly HubRev3 myHub;

        public WiFiIPSettings(HubRev3 hub)
        {
            InitializeComponent();
            myHub = hub;
        }

        private void WiFiIPSettings_Load(object sender, EventArgs e)
        {
            HubIPSettings settings = ReadSettings();
            DHCPCB.Checked = settings.DHCP;
            IPAddressTB.Text = settings.Address.ToString();
            SubnetMaskTB.Text = settings.SubnetMask.ToString();
            GatewayTB.Text = settings.Gateway.ToString();
            // Calling the handler directly makes the address fields' enabled state match the
            // loaded DHCP flag, even when setting Checked raised no change event.
            DHCPCB_CheckedChanged(this, EventArgs.Empty);
        }

        protected virtual HubIPSettings ReadSettings() { return myHub.GetWiFiIPSettings(); }

        protected virtual void WriteSettings(HubIPSettings settings) { myHub.SetWiFiIPSettings(settings); }

        private void DHCPCB_CheckedChanged(object sender, EventArgs e)
        {
            // A fixed address is typed in only when DHCP is off
            IPAddressTB.Enabled = SubnetMaskTB.Enabled = GatewayTB.Enabled = !DHCPCB.Checked;
        }

        private void ApplyBTN_Click(object sender, EventArgs e)
        {
            // The hub keeps the fixed address also while DHCP is on, so all three must be valid
            if (IPAddress.TryParse(IPAddressTB.Text, out IPAddress address) == false
                || IPAddress.TryParse(SubnetMaskTB.Text, out IPAddress subnetMask) == false
                || IPAddress.TryParse(GatewayTB.Text, out IPAddress gateway) == false)
            {
                // Nothing is written and the form stays open, so the user can correct the text.
                MessageBox.Show("The IP Address that has been entered is not valid.", "Invalid IP Address");
                return;
            }

            try
            {
                WriteSettings(new HubIPSettings(DHCPCB.Checked, address, subnetMask, gateway));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // A failed write leaves the form open with DialogResult unset, so the user can
                // retry.
                MessageBox.Show(ex.Message, "Error Applying IP Settings");
            }
        }
    }
}
