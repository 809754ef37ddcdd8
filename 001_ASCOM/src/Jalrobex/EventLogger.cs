using System;
using System.Diagnostics;
using System.IO;
using Jalrobex.Cross.Utilities;

namespace Jalrobex
{
    /// <summary>
    /// The log shared by the driver, the setup dialog and the Commander. Messages below
    /// LoggingLevel are dropped; the rest are appended to one log file per program and day.
    /// </summary>
    public static class EventLogger
    {
        private static readonly object lockObj = new object();

        /// <summary>
        /// Messages whose level is above this one (more detailed) are dropped; Off drops all.
        /// </summary>
        public static TraceLevel LoggingLevel { get; set; } = TraceLevel.Warning;

        /// <summary>
        /// The folder that holds the log files.
        /// </summary>
        public static string LogFolder { get; } = SettingsPaths.ApplicationDataPath + "/Jalrobex/Logs/";

        /// <summary>
        /// Logs an exception, with its inner exceptions and stack, at the Error level.
        /// </summary>
        public static void LogMessage(Exception ex)
        {
            if (ex == null) return;
            LogMessage(ex.ToString(), TraceLevel.Error);
        }

        /// <summary>
        /// Writes a message at the given level unless the level is below LoggingLevel. A failure to
        /// write the file is ignored, so logging never breaks the caller.
        /// </summary>
        public static void LogMessage(string message, TraceLevel level)
        {
            if (level == TraceLevel.Off || level > LoggingLevel) return;
            try
            {
                lock (lockObj)
                {
                    Directory.CreateDirectory(LogFolder);
                    string file = Path.Combine(LogFolder, string.Format("{0}-{1:yyyy-MM-dd}.log",
                        Process.GetCurrentProcess().ProcessName, DateTime.Now));
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}",
                        DateTime.Now, level, message, Environment.NewLine));
                }
            }
            catch { }
        }
    }
}
