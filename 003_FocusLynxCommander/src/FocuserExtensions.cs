/*
 * Extension methods that send named commands to a focuser through IFocuser.Action. They pass an
 * empty parameter string where the command needs no argument, and convert the text reply where a
 * typed result is returned.
 */
using Jalrobex.Interfaces;
using System;

namespace FocusLynx_Commander
{
    internal static class FocuserExtensions
    {
        internal static string ConnectionType(this IFocuser focuser)
        {
            return focuser.Action("GetConnectionType", string.Empty);
        }
        internal static string ForceHubDisconnect(this IFocuser focuser)
        {
            return focuser.Action("ForceHubDisconnect", string.Empty);
        }
        internal static string GetCOMPortName(this IFocuser focuser)
        {
            return focuser.Action("GetCOMPortName", string.Empty);
        }
        /// <summary>
        /// Convert.ToBoolean accepts only "True" or "False" in any letter case, so any other reply
        /// throws a FormatException.
        /// </summary>
        internal static Boolean IsKeyPadConnected(this IFocuser focuser)
        {
            return Convert.ToBoolean(focuser.Action("IsKeyPadConnected", string.Empty));
        }
        internal static string FirmwareVersion(this IFocuser focuser)
        {
            return focuser.Action("GetFirmwareVersion", string.Empty);
        }
        internal static void RefreshConfigNow(this IFocuser focuser)
        {
            focuser.Action("RefreshConfigNow", string.Empty);
        }
        /// <summary>
        /// The position is sent as text from ToString, which follows the current culture;
        /// SetStepSize below does the same.
        /// </summary>
        internal static void Sync(this IFocuser focuser, int position)
        {
            focuser.Action("SyncPosition", position.ToString());
        }
        internal static void SetStepSize(this IFocuser focuser, Double stepsize)
        {
            focuser.Action("SetStepSize", stepsize.ToString());
        }
        internal static string ControllerID(this IFocuser focuser)
        {
         return focuser.Action("GetControllerID", string.Empty);
        }
        /// <summary>
        /// The parameter is the index and the value joined by a pipe, with the value padded to two
        /// digits. Index 'A' with value 5 sends "A|05", and -5 sends "A|-05".
        /// </summary>
        internal static string SetTempCoeffValue(this IFocuser focuser, char index, int value)
        {
            return focuser.Action("SetTempCoeffValue",string.Format("{0}|{1}",index,value.ToString("00")));
        }
        internal static string SetTempCompIntercept(this IFocuser focuser, char index, int value)
        {
            return focuser.Action("SetTempCompIntercept", string.Format("{0}|{1}", index, value.ToString("00")));
        }
        internal static string SetTempCompName(this IFocuser focuser, char index, string name)
        {
            return focuser.Action("SetTempCoeffName", string.Format("{0}|{1}", index, name));
        }
        /// <summary>
        /// Only the first character of the reply is kept, so an empty reply throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static char GetSelectedTempCompMode(this IFocuser focuser)
        {
            return focuser.Action("GetSelectedTempCompMode", string.Empty)[0];
        }
        internal static void SetTempCompMode(this IFocuser focuser, char mode)
        {
            focuser.Action("SetTempCompMode",mode.ToString());
        }
    }
}
