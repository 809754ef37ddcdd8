/*
 * Forwards each ASCOM focuser member to the hub focuser that DeviceManager returns for this
 * instance's hub and focuser. Members that act on the device or read live values go through
 * ConnectedFocuser, which first checks this client's own connection. Identity and capability
 * values read the hub focuser directly. Connection state is kept in SharedResources under a
 * per-instance id. Object counting in the local server starts in the constructor and ends in the
 * finalizer.
 */
using System;
using System.Collections;
using CrossCOM.Focuser.API;

namespace ASCOM.FocusLynx
{
    /// <summary>
    /// The driver behind every served focuser class: one client of one focuser of one hub. The
    /// members reach the hub's focuser through DeviceManager.GetFocuser (device number
    /// hub × 2 + focuser); connecting goes through SharedResources, which opens the hub for the
    /// first client and closes it when the last one leaves.
    /// </summary>
    public class BaseFocuser : IDisposable
    {
        private const string NotConnectedMessage = "Operation cannot be completed. Device is not connected.";

        /// <summary>
        /// The actions the driver answers itself, for clients that hold only IFocuserV3; every
        /// other action name goes on to the hub's focuser.
        /// </summary>
        private static readonly string[] DriverActions = { "ForceHubDisconnect", "GetNickname", "GetDeviceType", "CanHome", "IsHomed", "IsHoming", "Home", "Center" };

        /// <summary>
        /// Key under which SharedResources records this instance's connection; it is fixed for the
        /// instance's lifetime, so the Connected getter and setter always agree.
        /// </summary>
        private readonly string uniqueDriverId;
        private readonly Focusers focuser;

        public BaseFocuser(int hubID, Focusers focuser)
        {
            HubID = hubID;
            this.focuser = focuser;
            uniqueDriverId = SharedResources.GetUniqueDriverId(GetType().FullName);
            // The local server, when started by COM, exits once this count and its locks reach
            // zero. The count is lowered only by the finalizer, not by Dispose.
            FocusLynxLocalServer.CountObject();
        }

        ~BaseFocuser()
        {
            FocusLynxLocalServer.UncountObject();
        }

        public int HubID { get; protected set; }

        private Jalrobex.Interfaces.IFocuser HubFocuser
        {
            // With Focusers cast to int, hub 3 and a focuser whose value is 1 give device 3 × 2 +
            // 1 = 7.
            get { return DeviceManager.GetFocuser(HubID * 2 + (int)focuser); }
        }

        /// <summary>
        /// The hub's focuser, for members that need this client connected.
        /// </summary>
        private Jalrobex.Interfaces.IFocuser ConnectedFocuser
        {
            get
            {
                // The check is per client, so these members throw for this instance even while
                // another client holds the same hub open.
                if (!Connected)
                    throw new NotConnectedException(NotConnectedMessage);
                return HubFocuser;
            }
        }

        #region Common properties and methods

        public ArrayList SupportedActions
        {
            get
            {
                // The hub's own list comes first. A driver action the hub already lists is not
                // added a second time.
                var actions = new ArrayList(HubFocuser.SupportedActions);
                foreach (var action in DriverActions)
                    if (!actions.Contains(action))
                        actions.Add(action);
                return actions;
            }
        }

        public string Action(string actionName, string actionParameters)
        {
            switch (actionName)
            {
                case "ForceHubDisconnect":
                    // Needs no connection for this client and returns an empty string.
                    SharedResources.ForceHubDisconnect(HubID);
                    return string.Empty;
                case "GetNickname": return HubFocuser.Nickname;
                case "GetDeviceType": return HubFocuser.DeviceType;
                // The bool is returned as its ToString text, "True" or "False".
                case "CanHome": return HubFocuser.CanHome.ToString();
                case "IsHomed": return HubFocuser.IsHomed.ToString();
                case "IsHoming": return HubFocuser.IsHoming.ToString();
                case "Home":
                    // Home and Center go through ConnectedFocuser and throw when this client is
                    // not connected. The query actions above read HubFocuser without that check.
                    ConnectedFocuser.Home();
                    return string.Empty;
                case "Center":
                    ConnectedFocuser.Center();
                    return string.Empty;
                // Any other name goes to the hub focuser with its parameters unchanged.
                default: return HubFocuser.Action(actionName, actionParameters);
            }
        }

        public void CommandBlind(string command, bool raw) { ConnectedFocuser.CommandBlind(command, raw); }

        public bool CommandBool(string command, bool raw) { return ConnectedFocuser.CommandBool(command, raw); }

        public string CommandString(string command, bool raw) { return ConnectedFocuser.CommandString(command, raw); }

        /// <summary>
        /// Disconnects this client unless DeviceManager.PreventDispose says otherwise.
        /// </summary>
        public void Dispose()
        {
            // Dispose only clears the connection and leaves the local server's object count
            // untouched.
            if (!DeviceManager.PreventDispose())
                Connected = false;
        }

        /// <summary>
        /// Setting false is ignored while DeviceManager.PreventDisconnects is true, so the client
        /// and its hub stay connected.
        /// </summary>
        public bool Connected
        {
            get { return SharedResources.IsClientConnected(uniqueDriverId); }
            set
            {
                // Returning early keeps ConnectClient from running twice for the same id, and
                // DisconnectClient from running for a client that is not connected.
                if (value == Connected)
                    return;

                if (value)
                    SharedResources.ConnectClient(uniqueDriverId, HubID, (int)focuser);
                else if (!DeviceManager.PreventDisconnects())
                    SharedResources.DisconnectClient(uniqueDriverId, HubID);
            }
        }

        public string Description { get { return HubFocuser.Description; } }

        public string DriverInfo { get { return HubFocuser.DriverInfo; } }

        public string DriverVersion { get { return HubFocuser.DriverVersion; } }

        public short InterfaceVersion { get { return HubFocuser.InterfaceVersion; } }

        public string Name { get { return HubFocuser.FriendlyName; } }

        #endregion

        #region IFocuser Implementation

        /// <summary>
        /// Capabilities such as Absolute, MaxStep, MaxIncrement, StepSize and TempCompAvailable
        /// work without a connection. Position, IsMoving, Temperature, TempComp, Move and Halt need
        /// one.
        /// </summary>
        public bool Absolute { get { return HubFocuser.Absolute; } }

        public void Halt() { ConnectedFocuser.Halt(); }

        public bool IsMoving { get { return ConnectedFocuser.IsMoving; } }

        public bool Link
        {
            // Link is Connected under another name, so setting it false is likewise ignored while
            // PreventDisconnects is true.
            get { return Connected; }
            set { Connected = value; }
        }

        public int MaxIncrement { get { return HubFocuser.MaxIncrement; } }

        public int MaxStep { get { return HubFocuser.MaxStep; } }

        public void Move(int position) { ConnectedFocuser.Move(position); }

        public int Position { get { return ConnectedFocuser.Position; } }

        public double StepSize { get { return HubFocuser.StepSize; } }

        public bool TempComp
        {
            get { return ConnectedFocuser.TempComp; }
            set { ConnectedFocuser.TempComp = value; }
        }

        public bool TempCompAvailable { get { return HubFocuser.TempCompAvailable; } }

        public double Temperature { get { return ConnectedFocuser.Temperature; } }

        #endregion
    }
}
