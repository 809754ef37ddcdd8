namespace FocusLynx_Commander
{
    /// <summary>
    /// Raised by a FocuserControl when its focuser connects, with the device's firmware version.
    /// </summary>
    internal delegate void FocuserConnected(object sender, FocuserFirmwareVersion ffv);
}
