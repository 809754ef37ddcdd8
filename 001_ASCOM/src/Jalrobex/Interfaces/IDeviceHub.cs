using System;
using System.Collections.Generic;

namespace Jalrobex.Interfaces
{
    /// <summary>
    /// How the computer reaches a hub.
    /// </summary>
    public enum ConnectionMethods
    {
        Serial,
        Ethernet,
        WiFi
    }

    /// <summary>
    /// The kinds of hub controller. FocusLynx is the plain two-focuser hub.
    /// </summary>
    public enum Controllers
    {
        FocusLynx,
        Legacy,
        LSI,
        ThirdLynx,
        AF,
        HighPower
    }

    /// <summary>
    /// What the connected hub reported about its controller.
    /// </summary>
    public class HubControllerInfo
    {
        public HubControllerInfo(Controllers controller, string controllerID, bool supportsEthernet, bool supportsWiFi)
        {
            Controller = controller;
            ControllerID = controllerID;
            SupportsEthernet = supportsEthernet;
            SupportsWiFi = supportsWiFi;
        }

        public Controllers Controller { get; private set; }
        /// <summary>
        /// The controller's own name, as the hub reports it (for example "FocusLynxClassic").
        /// </summary>
        public string ControllerID { get; private set; }
        public bool SupportsEthernet { get; private set; }
        public bool SupportsWiFi { get; private set; }
    }

    /// <summary>
    /// A serial port: Name is shown to the user, Port is what is opened and saved.
    /// </summary>
    public class PortData
    {
        public PortData(string name, string port)
        {
            Name = name;
            Port = port;
        }

        public string Name { get; private set; }
        public string Port { get; private set; }

        public override string ToString() { return Name; }
    }

    /// <summary>
    /// A hub of two focusers and its connection settings.
    /// </summary>
    public interface IDeviceHub
    {
        IFocuser Focuser1 { get; }
        IFocuser Focuser2 { get; }

        bool IsHubConnected { get; }
        void ConnectHub();
        void DisconnectHub();

        ConnectionMethods ConnectionMethod { get; set; }
        string COMPortName { get; set; }
        string SavedIPAddress { get; set; }
        List<PortData> AvailibleSerialPorts { get; }

        /// <summary>
        /// What the hub reported on connecting; the plain hub with neither network while it has
        /// never been connected.
        /// </summary>
        HubControllerInfo HubController { get; }
        Version FirmwareVersion { get; }
        int LedBrightness { get; }
        void SetLEDBrightness(int brightness);
    }
}
