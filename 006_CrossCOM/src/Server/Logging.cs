/*
 * Holds the shared logger, a console provider that HubStorage uses for errors.
 */
using CrossCOM.Utilities;

namespace CrossCOM.Server
{
    internal static class Logging
    {
        internal static ILoggingProvider Logger { get; private set; }
            = new ConsoleLoggingProvider();
    }
}
