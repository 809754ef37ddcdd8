using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Jalrobex.Interfaces;

namespace TorriTor
{
    /// <summary>
    /// One focuser channel of a hub. Commands go out as "F1..." or "F2..." (see HubRev3).
    /// </summary>
    public class Focuser : IFocuser
    {
        private readonly HubRev3 hub;
        private readonly string prefix;
        /// <summary>
        /// Set when the hub connects, cleared when it disconnects or this focuser is disconnected.
        /// </summary>
        internal bool connected;

        /// <summary>
        /// The Action names this focuser answers.
        /// </summary>
        private static readonly string[] ActionNames =
        {
            "GetTempCoeffValue", "GetTempCompIntercept", "GetTempCoeffName", "GetSelectedTempCompMode",
            "SetTempCoeffValue", "SetTempCompIntercept", "SetTempCoeffName", "SetTempCompMode",
            "GetConnectionType", "GetCOMPortName", "IsKeyPadConnected", "GetFirmwareVersion",
            "RefreshConfigNow", "SyncPosition", "SetStepSize", "GetControllerID", "ForceHubDisconnect"
        };

        internal Focuser(HubRev3 hub, int focuserNumber)
        {
            this.hub = hub;
            FocuserNumber = focuserNumber;
            prefix = "F" + focuserNumber;
        }

        /// <summary>
        /// 1 or 2: which focuser of the hub this is.
        /// </summary>
        public int FocuserNumber { get; private set; }

        private string[] Send(string command)
        {
            return hub.Transact(prefix + command);
        }

        private static int ParseInt(string value)
        {
            return int.Parse(value, CultureInfo.InvariantCulture);
        }

        private static string ToText(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        #region Connection and identity
        /// <summary>
        /// True while the hub is connected and this focuser has not been disconnected. Setting true
        /// connects the hub if needed; setting false disconnects the hub once neither focuser is
        /// connected.
        /// </summary>
        public bool Connected
        {
            get { return connected && hub.IsHubConnected; }
            set
            {
                if (value)
                {
                    if (!hub.IsHubConnected) hub.ConnectHub();
                    connected = true;
                }
                else
                {
                    connected = false;
                    if (!hub.Focuser1.connected && !hub.Focuser2.connected) hub.DisconnectHub();
                }
            }
        }

        public string Description { get { return "Focuser " + FocuserNumber + " of a FocusLynx focuser hub"; } }
        public string DriverInfo { get { return "FocusLynx hub library, version " + DriverVersion; } }
        public string DriverVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(2); }
        }
        public short InterfaceVersion { get { return 3; } }

        public string FriendlyName
        {
            get
            {
                return hub.ID == 0 ? "FocusLynx Focuser " + FocuserNumber
                                   : "FocusLynx Hub " + (hub.ID + 1) + " Focuser " + FocuserNumber;
            }
        }

        /// <summary>
        /// Setting it stores the new nickname on the hub.
        /// </summary>
        public string Nickname
        {
            get { return nickname; }
            set { Send("NICK|" + value); nickname = value; }
        }
        private string nickname = string.Empty;

        /// <summary>
        /// Setting it stores the new device type on the hub and reads the configuration that
        /// follows from it.
        /// </summary>
        public string DeviceType
        {
            get { return deviceType; }
            set { Send("TYPE|" + value); RefreshConfigNow(); }
        }
        private string deviceType = "ZZ";

        /// <summary>
        /// Not offered by the hub itself: the driver and the Alpaca server have their own setup.
        /// </summary>
        public void SetupDialog()
        {
            throw new NotSupportedException("The hub library has no setup dialog; use the driver's setup dialog.");
        }

        /// <summary>
        /// Reads the configuration (nickname, device type, travel, step size, temp comp) from the hub.
        /// </summary>
        public void RefreshConfigNow()
        {
            string[] fields = Send("CONFIG");
            nickname = fields[0];
            deviceType = fields[1];
            maxStep = ParseInt(fields[2]);
            maxIncrement = ParseInt(fields[3]);
            stepSize = HubRev3.ParseDouble(fields[4]);
            tempCompAvailable = fields[5] == "1";
            tempCompMode = fields[6][0];
            canHome = fields[7] == "1";
        }
        #endregion

        #region Actions and raw commands
        public ArrayList SupportedActions { get { return new ArrayList(ActionNames); } }

        /// <summary>
        /// Hub functions that the focuser interface has no member for. Presets are named by their
        /// letter; the setters take "letter|value". An unknown name throws NotSupportedException.
        /// </summary>
        public string Action(string actionName, string actionParameters)
        {
            string[] args = (actionParameters ?? string.Empty).Split(new[] { '|' }, 2);
            switch (actionName)
            {
                case "GetTempCoeffValue": return ToText(GetTempCoeffValue(Preset(args[0])));
                case "GetTempCompIntercept": return ToText(GetTempCompIntercept(Preset(args[0])));
                case "GetTempCoeffName": return GetTempCoeffName(Preset(args[0]));
                case "GetSelectedTempCompMode": return TempCompMode.ToString();
                case "SetTempCoeffValue": SetTempCoeff(Preset(args[0]), int.Parse(Argument(args))); return string.Empty;
                case "SetTempCompIntercept": SetTempCompIntercept(Preset(args[0]), int.Parse(Argument(args))); return string.Empty;
                case "SetTempCoeffName": SetTempCoeffName(Preset(args[0]), Argument(args)); return string.Empty;
                case "SetTempCompMode": SetTempCompMode(Preset(args[0])); return string.Empty;
                case "GetConnectionType": return hub.ConnectionMethod.ToString();
                case "GetCOMPortName": return hub.COMPortName;
                case "IsKeyPadConnected": hub.RefreshHubInfo(); return hub.KeyPadConnected.ToString();
                case "GetFirmwareVersion": return hub.FirmwareVersion.ToString();
                case "RefreshConfigNow": RefreshConfigNow(); return string.Empty;
                case "SyncPosition": Sync(int.Parse(actionParameters)); return string.Empty;
                case "SetStepSize": StepSize = double.Parse(actionParameters); return string.Empty;
                case "GetControllerID": return hub.HubController.ControllerID;
                case "ForceHubDisconnect": hub.DisconnectHub(); return string.Empty;
                default: throw new NotSupportedException("Action " + actionName + " is not supported by this focuser.");
            }
        }

        private static char Preset(string letter)
        {
            if (string.IsNullOrEmpty(letter)) throw new ArgumentException("A temp comp preset letter (A to E) is required.");
            return char.ToUpperInvariant(letter[0]);
        }

        private static string Argument(string[] args)
        {
            if (args.Length < 2) throw new ArgumentException("Expected \"letter|value\".");
            return args[1];
        }

        /// <summary>
        /// Sends a hub command. Unless raw, the command is framed for this focuser ("F1"/"F2" and
        /// the brackets); raw commands are sent as given.
        /// </summary>
        public void CommandBlind(string command, bool raw)
        {
            CommandString(command, raw);
        }

        /// <summary>
        /// Sends a command and reads its first reply field as a flag ("1"/"0", "True"/"False").
        /// </summary>
        public bool CommandBool(string command, bool raw)
        {
            string reply = CommandString(command, raw).Split('|')[0];
            return reply == "1" || (reply != "0" && bool.Parse(reply));
        }

        /// <summary>
        /// Sends a command and returns the hub's reply fields, '|' separated.
        /// </summary>
        public string CommandString(string command, bool raw)
        {
            if (raw)
                return hub.TransactRaw(command);
            return string.Join("|", Send(command));
        }
        #endregion

        #region Motion
        private int maxStep;
        private int maxIncrement;
        private double stepSize;
        private bool tempCompAvailable;
        private char tempCompMode = 'A';
        private bool canHome;

        private sealed class Status
        {
            internal int Position;
            internal bool Moving;
            internal double Temperature;
            internal bool TempComp;
            internal bool Homed;
            internal bool Homing;
        }

        private Status ReadStatus()
        {
            string[] fields = Send("STATUS");
            return new Status
            {
                Position = ParseInt(fields[0]),
                Moving = fields[1] == "1",
                Temperature = HubRev3.ParseDouble(fields[2]),
                TempComp = fields[3] == "1",
                Homed = fields[4] == "1",
                Homing = fields[5] == "1"
            };
        }

        public bool Absolute { get { return true; } }
        public int MaxStep { get { return maxStep; } }
        public int MaxIncrement { get { return maxIncrement; } }

        /// <summary>
        /// Microns per step; setting it stores the new value on the hub.
        /// </summary>
        public double StepSize
        {
            get { return stepSize; }
            set { Send("STEP|" + HubRev3.Format(value)); stepSize = value; }
        }

        public int Position { get { return ReadStatus().Position; } }
        public bool IsMoving { get { return ReadStatus().Moving; } }
        public double Temperature { get { return ReadStatus().Temperature; } }
        public bool IsHomed { get { return ReadStatus().Homed; } }
        public bool IsHoming { get { return ReadStatus().Homing; } }
        public bool CanHome { get { return canHome; } }
        public bool TempCompAvailable { get { return tempCompAvailable; } }

        public bool TempComp
        {
            get { return ReadStatus().TempComp; }
            set { Send("TCON|" + (value ? "1" : "0")); }
        }

        /// <summary>
        /// Starts a move to the position; the hub refuses positions outside 0..MaxStep.
        /// </summary>
        public void Move(int position) { Send("MA|" + ToText(position)); }
        public void Halt() { Send("HALT"); }
        public void Home() { Send("HOME"); }
        public void Center() { Send("CENTER"); }

        /// <summary>
        /// Takes the position as the current one without moving.
        /// </summary>
        public void Sync(int position) { Send("SYNC|" + ToText(position)); }
        #endregion

        #region Temperature compensation presets (A to E)
        public int GetTempCoeffValue(char mode) { return ParseInt(Send("TC|" + mode)[0]); }
        public int GetTempCompIntercept(char mode) { return ParseInt(Send("TC|" + mode)[1]); }
        public string GetTempCoeffName(char mode) { return Send("TC|" + mode)[2]; }

        /// <summary>
        /// The selected preset letter.
        /// </summary>
        public char TempCompMode
        {
            get { RefreshConfigNow(); return tempCompMode; }
        }

        public void SetTempCoeff(char mode, int coefficient) { Send("SETTCC|" + mode + "|" + ToText(coefficient)); }
        public void SetTempCompIntercept(char mode, int intercept) { Send("SETTCI|" + mode + "|" + ToText(intercept)); }
        public void SetTempCoeffName(char mode, string name) { Send("SETTCN|" + mode + "|" + name); }
        public void SetTempCompMode(char mode) { Send("TCMODE|" + mode); tempCompMode = mode; }
        #endregion
    }
}
