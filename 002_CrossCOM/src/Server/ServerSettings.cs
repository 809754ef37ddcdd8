/*
 * Holds the process-wide server Settings, loaded once from a file under the common application
 * data folder when the class is first used. Save and Reset write the current values back, and
 * write errors are logged rather than thrown.
 */
using System;

using CrossCOM.Utilities;

namespace CrossCOM.Server
{
    public static class ServerSettings
    {
        private static string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Jalrobex/FocusLynxData/";
        private static readonly string settingsFileName = "ServerSettings.xml";

        static ServerSettings()
        {
            try
            {
                // Any load failure, including a missing file on first run, falls back to a new
                // Settings with its built-in defaults.
                Default = FileSerializer.DeSerializeObjectFromFile<Settings>(dataPath + settingsFileName);
            }
            catch
            {
                Default = new Settings();
            }
        }

        public static Settings Default { get; set; }

        public static void Save()
        {
            try
            {
                // Default has a public setter and may be null; in that case a fresh default object
                // is written instead.
                FileSerializer.SerializeObject(Default ?? new Settings(), dataPath + settingsFileName);
            }
            catch (Exception ex)
            {
                Logging.Logger.LogMessage(ex);
            }
        }

        public static void Reset()
        {
            Default = new Settings();

            try
            {
                FileSerializer.SerializeObject(Default ?? new Settings(), dataPath + settingsFileName);
            }
            catch (Exception ex)
            {
                Logging.Logger.LogMessage(ex);
            }
        }
    }
}
