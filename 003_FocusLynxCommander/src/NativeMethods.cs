using System.Runtime.InteropServices;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Status codes returned by the FTDI D2XX library.
    /// </summary>
    public enum FTDI_Status : uint
    {
        FT_OK = 0,
        FT_DEVICE_NOT_FOUND = 2,
        FT_DEVICE_NOT_OPENED = 3
    }

    /// <summary>
    /// Calls into the FTDI D2XX library (ftd2xx.dll), the USB-serial chip's driver.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("ftd2xx.dll")]
        internal static extern FTDI_Status FT_GetLibraryVersion(ref uint lpdwVersion);
    }
}
