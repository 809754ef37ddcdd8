/*
 * Checks that the FTDI native library can be called and reports its versions as strings.
 * GetDriverVersion calls GetLibVersion first, so a library that cannot be loaded raises the same
 * exception from both before the DLL's product version is read.
 */
using Jalrobex;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace FocusLynx_Commander
{
    public static class FTDI_Tester
    {
        public const string FTDIErrorCodeException = "FTDI Error Code Detected:";
        public const string FailedToLoadDriverException = "Failed to find driver.";
        /// <summary>
        /// Any exception from the native call becomes a ContextMarshalException, and a non-OK
        /// status falls through to a FormatException that names the status.
        /// </summary>
        public static string GetLibVersion()
        {
            uint version = 0;
            FTDI_Status lib_version_status;
            try
            {
                lib_version_status = NativeMethods.FT_GetLibraryVersion(ref version);
                if (FTDI_Status.FT_OK.Equals(lib_version_status))
                {
                    return FTDIVersionToString(version);
                }
            }
            catch
            {
                throw new ContextMarshalException(FailedToLoadDriverException);
            }
            throw new FormatException(FTDIErrorCodeException + " " + lib_version_status.ToString());
        }
        public static string GetDriverVersion()
        {
            try
            {
                GetLibVersion();
                return FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(Environment.SystemDirectory, "ftd2xx.dll")).ProductVersion;
            }
            catch (Exception ex)
            {
                // Only load failures are rethrown at once. Any other failure retries in the 32-bit
                // system folder on a 64-bit OS.
                if (ex.Message.Contains(FailedToLoadDriverException))
                {
                    throw;
                }
                if (Environment.Is64BitOperatingSystem)
                {
                    return FileVersionInfo.GetVersionInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86),"ftd2xx.dll")).ProductVersion;
                }
                else
                {
                    throw;
                }
            }
        }
        private static string FTDIVersionToString(uint version)
        {
            byte[] bytes = BitConverter.GetBytes(version);
            return bytes[2].ToString("X") + "." + bytes[1].ToString("X") + "." + bytes[0].ToString("X") + ".0";
        }
        /// <summary>
        /// Takes two characters from each even index, so "0A1F" yields 0x0A, 0x1F. An odd-length
        /// string makes the last Substring throw.
        /// </summary>
        public static byte[] StringToByteArray(String hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
    }
}
