/*
 * Keeps user-scoped settings behind one shared instance reached through Default.
 */
namespace ASCOM.FocusLynx.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the settings so that COM threads and the dialog's thread read and
        /// write them under a lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// While true, a client's Connected = false is ignored and the hub stays open.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BlockDisconnects
        {
            // A value never saved reads as false, from the default attribute above.
            get { return ((bool)(this["BlockDisconnects"])); }
            set { this["BlockDisconnects"] = value; }
        }
    }
}
