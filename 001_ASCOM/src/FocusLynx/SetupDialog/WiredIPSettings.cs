using TorriTor;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// The IP settings of the hub's wired Ethernet port: the Wi-Fi module's form on the other port
    /// </summary>
    public class WiredIPSettings : WiFiIPSettings
    {
        public WiredIPSettings(HubRev3 hub) : base(hub)
        {
            this.Name = "WiredIPSettings";
            this.Text = "Wired IP Settings";
        }

        protected override HubIPSettings ReadSettings() { return myHub.GetWiredIPSettings(); }

        protected override void WriteSettings(HubIPSettings settings) { myHub.SetWiredIPSettings(settings); }
    }
}
