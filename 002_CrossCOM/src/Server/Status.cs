/*
 * Measures the seconds since construction or since the last Reset, using a stopwatch started in
 * the constructor and read as fractional seconds.
 */
using System.Diagnostics;

namespace CrossCOM.Server
{
    internal class Status
    {
        private readonly Stopwatch stopwatch;

        internal Status()
        {
            stopwatch = new Stopwatch();
            stopwatch.Start();
        }

        internal void Reset() => stopwatch.Restart();
        internal double TimeFromLastCommand => stopwatch.Elapsed.TotalSeconds;
    }
}
