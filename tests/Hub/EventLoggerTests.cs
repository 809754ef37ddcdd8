/*
 * Checks EventLogger's level filter and its exception logging by reading the log files, and
 * restores the global level afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Jalrobex;
using Xunit;

namespace FocusLynx.Tests.Hub
{
    public class EventLoggerTests
    {
        [Fact]
        public void WritesMessagesAtOrAboveTheLevelToTheLogFile()
        {
            TraceLevel before = EventLogger.LoggingLevel;
            // A fresh tag makes each line unique to this run, since the log files may hold older
            // entries.
            string tag = Guid.NewGuid().ToString("N");
            try
            {
                EventLogger.LoggingLevel = TraceLevel.Warning;
                EventLogger.LogMessage("kept " + tag, TraceLevel.Error);
                EventLogger.LogMessage("dropped " + tag, TraceLevel.Info);
                EventLogger.LogMessage(new InvalidOperationException("thrown " + tag));
                // With the level Off, even an Error message is dropped.
                EventLogger.LoggingLevel = TraceLevel.Off;
                EventLogger.LogMessage("off " + tag, TraceLevel.Error);
            }
            finally { EventLogger.LoggingLevel = before; }

            // Every file in the log folder is read, since the test does not pick out which file
            // was written.
            string log = string.Join("\n", Directory.GetFiles(EventLogger.LogFolder).Select(File.ReadAllText));
            Assert.Contains("[Error] kept " + tag, log);
            Assert.Contains("InvalidOperationException: thrown " + tag, log);
            Assert.DoesNotContain("dropped " + tag, log);
            Assert.DoesNotContain("off " + tag, log);
        }
    }
}
