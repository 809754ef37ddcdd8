/*
 * Holds swappable static delegates that supply a location label, focuser lookups and policies for
 * blocking disconnects and disposal. Public setters replace the defaults, and internal code calls
 * the current delegate each time.
 */
using System;
using System.Collections.Generic;

namespace ASCOM.FocusLynx
{
    public class DeviceManager
    {
        public static void SetLocation(Func<string> getLocation) { GetLocation = getLocation; }
        internal static Func<string> GetLocation = () => { return "Computer Server"; };

        /// <summary>
        /// Defaults to the hub storage lookup, which maps an integer to a focuser.
        /// </summary>
        internal static Func<int, Jalrobex.Interfaces.IFocuser> GetFocuser = CrossCOM.Focuser.API.HubStorage.GetFocuser;

        /// <summary>
        /// Has no default or setter, so it is null until assigned.
        /// </summary>
        internal static Func<IList<Standard.Interfaces.IFocuserV3>> GetFocusers;

        internal static Func<bool> PreventDisconnects = () => { return FocusLynx.Properties.Settings.Default.BlockDisconnects; };
        public static void SetPreventDisconnects(Func<bool> preventDisconnects) { PreventDisconnects = preventDisconnects; }

        internal static Func<bool> PreventDispose = () => { return true; };
        public static void SetPreventDispose(Func<bool> preventDispose) { PreventDispose = preventDispose; }
    }
}
