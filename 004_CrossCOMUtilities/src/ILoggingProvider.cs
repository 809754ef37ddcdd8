/*
 * Defines a logging contract and a console logger that drops messages more detailed than its level
 * and writes the rest as timestamped lines.
 */
using System;

namespace CrossCOM.Utilities
{
    public interface ILoggingProvider
    {
        LogEventLevel LoggingLevel { get; set; }
        void LogMessage(Exception ex);
        void LogMessage(string message, LogEventLevel messageType);
    }

    /// <summary>
    /// Writes messages at or above the logging level to the console.
    /// </summary>
    public class ConsoleLoggingProvider : ILoggingProvider
    {
        public LogEventLevel LoggingLevel { get; set; } = LogEventLevel.Warning;

        public void LogMessage(Exception ex)
        {
            LogMessage(ex.ToString(), LogEventLevel.Error);
        }

        public void LogMessage(string message, LogEventLevel messageType)
        {
            // Levels run from most severe to most detailed, so at the default Warning, Verbose and
            // Debug are dropped.
            if (messageType == LogEventLevel.NoLog || messageType > LoggingLevel) return;
            Console.WriteLine("{0:O} [{1}] {2}", DateTime.Now, messageType, message);
        }
    }
}
