/*
 * Immutable pair of a device type name and its firmware version, set once through the constructor
 * and readable only within the assembly.
 */
using Jalrobex;
using System;

namespace FocusLynx_Commander
{
    class FocuserFirmwareVersion
    {
        internal string DeviceType { get; private set; }
        internal Version FirmwareVersion { get; private set; }
        internal FocuserFirmwareVersion(string deviceType, Version firmwareVersion)
        {
            DeviceType = deviceType;
            FirmwareVersion = firmwareVersion;
        }
    }
}
