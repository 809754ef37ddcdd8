/*
 * Adapts an ASCOM focuser driver, created from a ProgID, to the IFocuser interface the Commander
 * works with. The standard members forward one by one to the driver. The hub-specific members are
 * sent as named driver actions with an empty parameter string, and the yes/no ones are parsed from
 * the returned text. The shim keeps no state besides the driver object, so every read is a fresh
 * call to the driver.
 */
using System;
using System.Collections;
using Jalrobex.Interfaces;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Reaches one focuser through its ASCOM driver (by ProgID). The ASCOM members pass straight
    /// through; the hub's own members go through the driver's actions. Errors pass through
    /// unchanged, as the Commander tells them apart by their text.
    /// </summary>
    internal class FocuserShim : IFocuser
    {
        private readonly ASCOM.DriverAccess.Focuser driver;

        /// <summary>
        /// Creating the driver object does not connect it; Connected has to be set true before the
        /// device members can be used.
        /// </summary>
        internal FocuserShim(string progId)
        {
            driver = new ASCOM.DriverAccess.Focuser(progId);
        }

        public bool Connected { get { return driver.Connected; } set { driver.Connected = value; } }
        public string Description { get { return driver.Description; } }
        public string DriverInfo { get { return driver.DriverInfo; } }
        public string DriverVersion { get { return driver.DriverVersion; } }
        public short InterfaceVersion { get { return driver.InterfaceVersion; } }
        /// <summary>
        /// The interface's FriendlyName is the driver's Name. Nickname, below, is a separate value
        /// fetched through an action.
        /// </summary>
        public string FriendlyName { get { return driver.Name; } }
        public ArrayList SupportedActions { get { return driver.SupportedActions; } }
        public string Action(string actionName, string actionParameters) { return driver.Action(actionName, actionParameters); }
        public void CommandBlind(string command, bool raw) { driver.CommandBlind(command, raw); }
        public bool CommandBool(string command, bool raw) { return driver.CommandBool(command, raw); }
        public string CommandString(string command, bool raw) { return driver.CommandString(command, raw); }
        public void SetupDialog() { driver.SetupDialog(); }

        public bool Absolute { get { return driver.Absolute; } }
        public bool IsMoving { get { return driver.IsMoving; } }
        public int MaxIncrement { get { return driver.MaxIncrement; } }
        public int MaxStep { get { return driver.MaxStep; } }
        public int Position { get { return driver.Position; } }
        public double StepSize { get { return driver.StepSize; } }
        public bool TempComp { get { return driver.TempComp; } set { driver.TempComp = value; } }
        public bool TempCompAvailable { get { return driver.TempCompAvailable; } }
        public double Temperature { get { return driver.Temperature; } }
        public void Move(int position) { driver.Move(position); }
        public void Halt() { driver.Halt(); }

        public string Nickname { get { return driver.Action("GetNickname", string.Empty); } }
        public string DeviceType { get { return driver.Action("GetDeviceType", string.Empty); } }
        /// <summary>
        /// Convert.ToBoolean accepts only "True" or "False", in any letter case. Any other reply
        /// text throws FormatException, so an unexpected answer from the driver reaches the caller
        /// as an exception.
        /// </summary>
        public bool CanHome { get { return Convert.ToBoolean(driver.Action("CanHome", string.Empty)); } }
        public bool IsHomed { get { return Convert.ToBoolean(driver.Action("IsHomed", string.Empty)); } }
        public bool IsHoming { get { return Convert.ToBoolean(driver.Action("IsHoming", string.Empty)); } }
        /// <summary>
        /// Home and Center ignore the action's returned text, so only an exception from the driver
        /// signals that the command failed.
        /// </summary>
        public void Home() { driver.Action("Home", string.Empty); }
        public void Center() { driver.Action("Center", string.Empty); }
    }
}
