using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

using CrossCOM.Utilities;
using Jalrobex.Interfaces;

namespace TorriTor
{
    /// <summary>
    /// Security types of the hub's Wi-Fi module; each value is the letter the hub uses for it.
    /// </summary>
    public enum SecurityModes
    {
        SecurityOpen = 'A',
        SecurityWPA = 'B',
        SecurityWPAPSK = 'C',
        SecurityWEP40 = 'D',
        SecurityWEP104 = 'E'
    }

    /// <summary>
    /// A focuser hub (two focusers), reached over a serial port, Ethernet or Wi-Fi.
    ///
    /// The hub protocol. The computer sends ASCII frames "&lt;COMMAND&gt;" and the hub answers each
    /// with one frame: "&lt;!&gt;" or "&lt;!|field|field...&gt;" when done, "&lt;?|reason&gt;" when refused.
    /// Fields are separated by '|', so names may hold none of '&lt;', '&gt;', '|'. Numbers are
    /// written with '.' as the decimal separator. Serial: 115200 baud, 8N1. Network: TCP to the
    /// hub's address, port 9760 unless the "IPPort" setting names another.
    /// Hub commands:
    ///   HINFO                     -> controllerID|firmware|LED|ethernet(0/1)|wifi(0/1)|wiredIP|keypad(0/1)
    ///   HLED|brightness           LED brightness 0..100
    ///   HWIFI                     -> attached|connected|firmware|firmwareOK|SSID|mode|key|WEPindex|IP
    ///   HWIFISET|field|value      field SSID, MODE (A..E), KEY or WEPINDEX (1..4); held until HWIFIPUSH
    ///   HWIFIPUSH                 the module joins the network with the held settings
    ///   HWIFIRESET                the module returns to its default network settings
    ///   HWIFISCAN                 -> SSID|securityCode|signal for each network the module sees
    ///                             (securityCode: 0 open, 1 WEP, 5/9/13 WPA kinds; signal in dBm)
    ///   HIP|port                  -> DHCP(0/1)|address|subnetMask|gateway, port W (wired) or F (Wi-Fi)
    ///   HSETIP|port|DHCP|address|subnetMask|gateway   stored, used from the next hub restart
    /// Focuser commands, Fn being F1 or F2:
    ///   FnCONFIG                  -> nickname|deviceType|maxStep|maxIncrement|stepSize|tempCompAvailable|tempCompMode|canHome
    ///   FnSTATUS                  -> position|moving|temperature|tempComp|homed|homing (flags 0/1)
    ///   FnMA|position             move to an absolute position (refused beyond 0..maxStep)
    ///   FnHALT, FnHOME, FnCENTER  stop; seek home; move to maxStep/2
    ///   FnSYNC|position           take the position as the current one, without moving
    ///   FnTCON|0/1                temperature compensation off/on
    ///   FnTCMODE|m                select temp comp preset m (A..E)
    ///   FnTC|m                    -> coefficient|intercept|name of preset m
    ///   FnSETTCC|m|coefficient, FnSETTCI|m|intercept, FnSETTCN|m|name
    ///   FnSTEP|microns, FnNICK|name, FnTYPE|code   step size, nickname, two-letter device type
    ///   FnRESET                   factory settings for that focuser
    /// Bootloader (firmware upgrade over the serial port):
    ///   HBOOT                     the hub enters its bootloader
    ///   HFW|record                one Intel HEX record; refused "checksum" if its bytes do not sum to 0 mod 256,
    ///                             refused outside the bootloader; the end-of-file record leaves the bootloader
    /// </summary>
    public class HubRev3 : IDeviceHub
    {
        #region Settings keys and defaults
        private const string ConnectionMethodKey = "ConnectionMethod";
        private const string COMPortNameKey = "COMPortName";
        private const string IPAddressKey = "IPAddress";
        private const string IPPortKey = "IPPort";
        private const int DefaultIPPort = 9760;
        private const int BaudRate = 115200;
        private const int ReplyTimeout = 3000;
        #endregion

        private readonly ISettingsProvider settings;
        private readonly ILoggingProvider logger;
        private readonly object transportLock = new object();
        private SerialPort serialPort;
        private TcpClient tcpClient;
        private Stream stream;

        public HubRev3(int id, ISettingsProvider settings, ILoggingProvider logger)
        {
            ID = id;
            this.settings = settings;
            this.logger = logger;
            Focuser1 = new Focuser(this, 1);
            Focuser2 = new Focuser(this, 2);
            HubController = new HubControllerInfo(Controllers.FocusLynx, string.Empty, false, false);
            FirmwareVersion = new Version(0, 0, 0);
        }

        /// <summary>
        /// The hub's number in the hub list.
        /// </summary>
        public int ID { get; private set; }

        public Focuser Focuser1 { get; private set; }
        public Focuser Focuser2 { get; private set; }
        IFocuser IDeviceHub.Focuser1 { get { return Focuser1; } }
        IFocuser IDeviceHub.Focuser2 { get { return Focuser2; } }

        #region Connection settings
        public ConnectionMethods ConnectionMethod
        {
            get
            {
                ConnectionMethods method;
                return Enum.TryParse(settings.GetSetting(ConnectionMethodKey), out method) ? method : ConnectionMethods.Serial;
            }
            set { settings.SetSetting(ConnectionMethodKey, value.ToString()); }
        }

        public string COMPortName
        {
            get { return settings.GetSetting(COMPortNameKey) ?? string.Empty; }
            set { settings.SetSetting(COMPortNameKey, value); }
        }

        /// <summary>
        /// The address used for Ethernet and Wi-Fi connections; null when none is saved.
        /// </summary>
        public string SavedIPAddress
        {
            get { return settings.GetSetting(IPAddressKey); }
            set { settings.SetSetting(IPAddressKey, value); }
        }

        /// <summary>
        /// The TCP port used for Ethernet and Wi-Fi connections.
        /// </summary>
        public int IPPort
        {
            get
            {
                int port;
                return int.TryParse(settings.GetSetting(IPPortKey), out port) ? port : DefaultIPPort;
            }
            set { settings.SetSetting(IPPortKey, value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Forgets every saved setting of this hub.
        /// </summary>
        public void ClearSettings()
        {
            settings.Clear();
        }

        public List<PortData> AvailibleSerialPorts
        {
            get { return SerialPort.GetPortNames().OrderBy(p => p).Select(p => new PortData(p, p)).ToList(); }
        }

        /// <summary>
        /// Addresses of the Wi-Fi hubs found by the last network search.
        /// </summary>
        public string[] AvailibleWiFiIPs
        {
            get
            {
                return NetworkDiscovery.CachedDevices
                    .Where(d => d.Message.Contains("WIFIFOCUSLYNX") || d.Message.Contains("OPTECWIFI"))
                    .Select(d => d.Address.ToString()).Distinct().ToArray();
            }
        }

        /// <summary>
        /// Addresses of the wired hubs found by the last network search.
        /// </summary>
        public string[] AvailibleEthernetIPs
        {
            get
            {
                return NetworkDiscovery.CachedDevices
                    .Where(d => d.Message.Contains("FOCUSLYNX") && !d.Message.Contains("WIFI"))
                    .Select(d => d.Address.ToString()).Distinct().ToArray();
            }
        }
        #endregion

        #region Connecting
        public bool IsHubConnected
        {
            get { lock (transportLock) { return stream != null; } }
        }

        /// <summary>
        /// Opens the saved serial port or TCP address and reads the hub's information. Both focusers
        /// count as connected afterwards.
        /// </summary>
        public void ConnectHub()
        {
            lock (transportLock)
            {
                if (stream != null) return;
                Log("Connecting hub " + ID + " by " + ConnectionMethod, LogEventLevel.Verbose);
                try
                {
                    if (ConnectionMethod == ConnectionMethods.Serial)
                    {
                        serialPort = new SerialPort(COMPortName, BaudRate, Parity.None, 8, StopBits.One)
                        { ReadTimeout = ReplyTimeout, WriteTimeout = ReplyTimeout };
                        serialPort.Open();
                        serialPort.DiscardInBuffer();
                        stream = serialPort.BaseStream;
                    }
                    else
                    {
                        IPAddress address;
                        if (!IPAddress.TryParse(SavedIPAddress ?? string.Empty, out address))
                            throw new InvalidOperationException("No valid IP address is saved for this hub.");
                        tcpClient = new TcpClient(address.AddressFamily) { NoDelay = true };
                        if (!tcpClient.ConnectAsync(address, IPPort).Wait(ReplyTimeout))
                            throw new TimeoutException("The hub did not answer at " + address + ":" + IPPort + ".");
                        stream = tcpClient.GetStream();
                        stream.ReadTimeout = ReplyTimeout;
                        stream.WriteTimeout = ReplyTimeout;
                    }
                    ReadHubInfo();
                    Focuser1.RefreshConfigNow();
                    Focuser2.RefreshConfigNow();
                }
                catch (Exception ex)
                {
                    Log(ex);
                    CloseTransport();
                    throw new IOException("Unable to connect to the focuser hub: " + (ex.InnerException ?? ex).Message, ex);
                }
                Focuser1.connected = true;
                Focuser2.connected = true;
            }
        }

        /// <summary>
        /// Closes the connection; both focusers count as disconnected.
        /// </summary>
        public void DisconnectHub()
        {
            lock (transportLock)
            {
                Focuser1.connected = false;
                Focuser2.connected = false;
                CloseTransport();
            }
        }

        private void CloseTransport()
        {
            try { stream?.Dispose(); } catch { }
            try { serialPort?.Close(); } catch { }
            try { tcpClient?.Close(); } catch { }
            stream = null;
            serialPort = null;
            tcpClient = null;
        }
        #endregion

        #region Talking to the hub
        /// <summary>
        /// Sends one command frame and returns the fields of the hub's answer. A refusal throws
        /// InvalidOperationException with the hub's reason; a broken or silent link closes the
        /// connection and throws IOException.
        /// </summary>
        internal string[] Transact(string command)
        {
            string reply = TransactRaw("<" + command + ">");
            string[] fields = reply.Split('|');
            if (fields[0] == "!")
                return fields.Skip(1).ToArray();
            if (fields[0] == "?")
                throw new InvalidOperationException("The hub refused " + command + ": " + (fields.Length > 1 ? fields[1] : "no reason given"));
            throw new IOException("The hub sent an unreadable reply to " + command + ": " + reply);
        }

        /// <summary>
        /// Sends a frame as given and returns the text inside the reply frame.
        /// </summary>
        internal string TransactRaw(string frame)
        {
            lock (transportLock)
            {
                if (stream == null)
                    throw new InvalidOperationException("The focuser hub is not connected.");
                try
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(frame);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();

                    var reply = new StringBuilder();
                    bool inFrame = false;
                    while (true)
                    {
                        int b = stream.ReadByte();
                        if (b < 0) throw new EndOfStreamException("The hub closed the connection.");
                        if (b == '<') { inFrame = true; reply.Clear(); }
                        else if (b == '>' && inFrame) break;
                        else if (inFrame) reply.Append((char)b);
                    }
                    Log("Hub " + ID + ": " + frame + " -> <" + reply + ">", LogEventLevel.Debug);
                    return reply.ToString();
                }
                catch (Exception ex) when (ex is IOException || ex is TimeoutException || ex is ObjectDisposedException || ex is SocketException)
                {
                    Log(ex);
                    DisconnectHub();
                    throw new IOException("The connection to the focuser hub was lost.", ex);
                }
            }
        }

        private void Log(string message, LogEventLevel level)
        {
            logger?.LogMessage(message, level);
        }

        private void Log(Exception ex)
        {
            logger?.LogMessage(ex);
        }

        internal static string Format(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        internal static double ParseDouble(string value)
        {
            return double.Parse(value, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Hub information
        public HubControllerInfo HubController { get; private set; }
        public Version FirmwareVersion { get; private set; }
        public int LedBrightness { get; private set; }
        public bool KeyPadConnected { get; private set; }

        /// <summary>
        /// The address of the hub's wired network port; while disconnected, the one last read.
        /// </summary>
        public IPAddress WiredIPAddress
        {
            get { if (IsHubConnected) ReadHubInfo(); return wiredIPAddress; }
        }
        private IPAddress wiredIPAddress = IPAddress.Any;

        private void ReadHubInfo()
        {
            string[] fields = Transact("HINFO");
            string controllerID = fields[0];
            // The controller kind is the one whose name starts the ID; the plain hub reports
            // "FocusLynxClassic".
            Controllers controller = Enum.GetValues(typeof(Controllers)).Cast<Controllers>()
                .Where(c => controllerID.StartsWith(c.ToString(), StringComparison.Ordinal))
                .DefaultIfEmpty(Controllers.FocusLynx).Last();
            HubController = new HubControllerInfo(controller, controllerID, fields[3] == "1", fields[4] == "1");
            FirmwareVersion = new Version(fields[1]);
            LedBrightness = int.Parse(fields[2], CultureInfo.InvariantCulture);
            wiredIPAddress = IPAddress.Parse(fields[5]);
            KeyPadConnected = fields[6] == "1";
        }

        /// <summary>
        /// Reads the hub information again, for values that the hub's keypad or another client may
        /// have changed.
        /// </summary>
        public void RefreshHubInfo()
        {
            ReadHubInfo();
        }

        public void SetLEDBrightness(int brightness)
        {
            Transact("HLED|" + brightness.ToString(CultureInfo.InvariantCulture));
            LedBrightness = brightness;
        }
        #endregion

        #region Wi-Fi module
        private string[] WiFiInfo { get { return Transact("HWIFI"); } }

        public bool WiFiModuleAttached { get { return WiFiInfo[0] == "1"; } }
        public bool WiFiModuleConnected { get { return WiFiInfo[1] == "1"; } }
        public Version WiFiFirmwareVersion { get { return new Version(WiFiInfo[2]); } }
        public bool WiFiFirmwareVersionOk { get { return WiFiInfo[3] == "1"; } }
        public string WiFiNetworkSSID { get { return WiFiInfo[4]; } }
        /// <summary>
        /// The security type letter, A to E (see SecurityModes and GetWiFiMode).
        /// </summary>
        public string WiFiNetworkSecurityMode { get { return WiFiInfo[5]; } }
        public string WiFiNetworkSecurityKey { get { return WiFiInfo[6]; } }
        public int WiFiNetworkWepKeyIndex { get { return int.Parse(WiFiInfo[7], CultureInfo.InvariantCulture); } }
        /// <summary>
        /// The Wi-Fi module's address; while disconnected, the one last read.
        /// </summary>
        public IPAddress WiFiIPAddress
        {
            get { if (IsHubConnected) wifiIPAddress = IPAddress.Parse(WiFiInfo[8]); return wifiIPAddress; }
        }
        private IPAddress wifiIPAddress = IPAddress.Any;

        /// <summary>
        /// A one-line state of the Wi-Fi module for the user.
        /// </summary>
        public string WiFiStatus
        {
            get
            {
                string[] fields = WiFiInfo;
                if (fields[0] != "1") return "No Wi-Fi module attached";
                if (fields[3] != "1") return "Wi-Fi firmware " + fields[2] + " must be upgraded";
                return fields[1] == "1" ? "Connected to " + fields[4] : "Not connected to a network";
            }
        }

        /// <summary>
        /// The name of a security type letter.
        /// </summary>
        public string GetWiFiMode(char mode)
        {
            switch (mode)
            {
                case 'A': return "Open (No Security)";
                case 'B': return "WPA With Passphrase";
                case 'C': return "WPA With Key";
                case 'D': return "WEP-40";
                case 'E': return "WEP-104";
                default: return "Unknown";
            }
        }

        public void SetWiFiNetworkSSID(string ssid) { Transact("HWIFISET|SSID|" + ssid); }
        public void SetWiFiNetworkSecurityMode(string mode) { Transact("HWIFISET|MODE|" + mode); }
        public void SetWiFiNetworkSecurityKey(string key) { Transact("HWIFISET|KEY|" + key); }
        public void SetWiFiNetworkWepKeyIndex(int index) { Transact("HWIFISET|WEPINDEX|" + index.ToString(CultureInfo.InvariantCulture)); }
        public void WiFiPushChanges() { Transact("HWIFIPUSH"); }
        public void WiFiResetDefaults() { Transact("HWIFIRESET"); }

        /// <summary>
        /// The networks the Wi-Fi module can see now.
        /// </summary>
        public List<WiFiNetwork> ScanWiFiNetworks()
        {
            string[] fields = Transact("HWIFISCAN");
            var networks = new List<WiFiNetwork>();
            for (int i = 0; i + 2 < fields.Length; i += 3)
                networks.Add(new WiFiNetwork(fields[i], int.Parse(fields[i + 1], CultureInfo.InvariantCulture), int.Parse(fields[i + 2], CultureInfo.InvariantCulture)));
            return networks;
        }
        #endregion

        #region IP settings of the wired port and the Wi-Fi module
        public HubIPSettings GetWiredIPSettings() { return GetIPSettings("W"); }
        public HubIPSettings GetWiFiIPSettings() { return GetIPSettings("F"); }
        public void SetWiredIPSettings(HubIPSettings ip) { SetIPSettings("W", ip); }
        public void SetWiFiIPSettings(HubIPSettings ip) { SetIPSettings("F", ip); }

        private HubIPSettings GetIPSettings(string port)
        {
            string[] fields = Transact("HIP|" + port);
            return new HubIPSettings(fields[0] == "1", IPAddress.Parse(fields[1]), IPAddress.Parse(fields[2]), IPAddress.Parse(fields[3]));
        }

        private void SetIPSettings(string port, HubIPSettings ip)
        {
            Transact(string.Join("|", "HSETIP", port, ip.DHCP ? "1" : "0", ip.Address, ip.SubnetMask, ip.Gateway));
        }
        #endregion
    }

    /// <summary>
    /// A network found by the Wi-Fi module's scan. The security code is 0 open, 1 WEP, 5, 9 or 13
    /// for the WPA kinds.
    /// </summary>
    public class WiFiNetwork
    {
        public WiFiNetwork(string ssid, int securityMode, int signal)
        {
            IndexedNetworkSSID = ssid;
            IndexedNetworkSecurityMode = securityMode;
            IndexedNetworkSignal = signal;
        }

        public string IndexedNetworkSSID { get; private set; }
        public int IndexedNetworkSecurityMode { get; private set; }
        /// <summary>
        /// Signal strength in dBm.
        /// </summary>
        public int IndexedNetworkSignal { get; private set; }
    }

    /// <summary>
    /// The address settings of a network port of the hub; with DHCP on, the others are unused.
    /// </summary>
    public class HubIPSettings
    {
        public HubIPSettings(bool dhcp, IPAddress address, IPAddress subnetMask, IPAddress gateway)
        {
            DHCP = dhcp;
            Address = address;
            SubnetMask = subnetMask;
            Gateway = gateway;
        }

        public bool DHCP { get; private set; }
        public IPAddress Address { get; private set; }
        public IPAddress SubnetMask { get; private set; }
        public IPAddress Gateway { get; private set; }
    }
}
