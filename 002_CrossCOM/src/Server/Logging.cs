/*
 * Holds one shared logger, a console provider, which only this class can replace.
 */
using CrossCOM.Utilities;

namespace CrossCOM.Server
{
    internal static class Logging
    {
        internal static ILoggingProvider Logger { get; private set; } = new ConsoleLoggingProvider();
    }
}
