using System;
using System.Diagnostics;

using CrossCOM.Utilities;

namespace Jalrobex
{
    /// <summary>
    /// ILoggingProvider implementation that uses the EventLogger
    /// </summary>
    public class EventLoggerInstance : ILoggingProvider
    {
        #region Public Properties and Methods
        /// <summary>
        /// Gets or Sets the logging level
        /// </summary>
        public LogEventLevel LoggingLevel
        {
            // Reads back through the lossy mapping, so setting Debug returns Development and
            // setting Fatal returns Error.
            get
            {
                return ToLogEventLevel(EventLogger.LoggingLevel);
            }
            set
            {
                EventLogger.LoggingLevel = ToTraceLevel(value);
            }
        }

        /// <summary>
        /// Logs an exception object to the log file
        /// </summary>
        /// <param name="ex">The exception object to be logged</param>
        public void LogMessage(Exception ex)
        {
            EventLogger.LogMessage(ex);
        }

        /// <summary>
        /// Writes a string message to the log file at a specified message level
        /// </summary>
        /// <param name="message">The message text to be logged to the file</param>
        /// <param name="messageType">The MessageType level to be used with the message being logged</param>
        public void LogMessage(string message, LogEventLevel messageType)
        {
            EventLogger.LogMessage(message, ToTraceLevel(messageType));
        }
        #endregion

        #region Local Helper Functions
        /// <summary>
        /// Info maps up to Verbose and Verbose to Development, so the level names do not pair by
        /// name.
        /// </summary>
        private LogEventLevel ToLogEventLevel(System.Diagnostics.TraceLevel level)
        {
            switch (level)
            {
                case TraceLevel.Off: return LogEventLevel.NoLog;
                case TraceLevel.Error: return LogEventLevel.Error;
                case TraceLevel.Warning: return LogEventLevel.Warning;
                case TraceLevel.Info: return LogEventLevel.Verbose;
                case TraceLevel.Verbose: return LogEventLevel.Development;
                // Reached only for a TraceLevel value outside the five named members.
                default: return LogEventLevel.Debug;
            }
        }
        /// <summary>
        /// Many-to-one: Development and Debug both become Verbose, and Error and Fatal both become
        /// Error, so round trips are not exact.
        /// </summary>
        private TraceLevel ToTraceLevel(LogEventLevel level)
        {
            switch (level)
            {
                case LogEventLevel.Development: return TraceLevel.Verbose;
                case LogEventLevel.Debug: return TraceLevel.Verbose;
                case LogEventLevel.Verbose: return TraceLevel.Info;
                case LogEventLevel.Warning: return TraceLevel.Warning;
                case LogEventLevel.Error: return TraceLevel.Error;
                case LogEventLevel.Fatal: return TraceLevel.Error;
                case LogEventLevel.NoLog: return TraceLevel.Off;
                // Any unlisted level switches logging off rather than throwing.
                default: return TraceLevel.Off;
            }
        }
        #endregion



    }
}
