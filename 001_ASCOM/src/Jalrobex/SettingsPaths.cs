using System;

namespace Jalrobex.Cross.Utilities
{
    /// <summary>
    /// Folders where the hub settings, instance lists and logs are kept.
    /// </summary>
    public static class SettingsPaths
    {
        /// <summary>
        /// The common application data folder of this machine, without a trailing separator.
        /// </summary>
        public static string ApplicationDataPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); }
        }
    }
}
