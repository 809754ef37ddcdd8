using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace FocusLynx.Tests.CommanderDialogs
{
    /// <summary>
    /// Mono's SerialPort opens a socat pty only with the serial-lines stand-in
    /// (stubs/SerialLines) preloaded, which must be there when the process starts. So the tests
    /// that open the port themselves run again, each in a child test run with it preloaded, and
    /// the test in this process reports that run's result.
    /// </summary>
    internal static class SerialLines
    {
        public static bool Preloaded { get { return (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("serial_lines"); } }

        public static void AssertPassedInChild(string test)
        {
            var t = RunChild(test).Descendants("test").Single();
            Assert.True((string)t.Attribute("result") == "Pass", string.Concat(t.Descendants("message").Select(m => m.Value)));
        }

        static XDocument RunChild(string test)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string source = Path.GetFullPath(Path.Combine(bin, "..", "stubs", "SerialLines", "serial_lines.c"));
            string dir = Path.Combine(Path.GetTempPath(), "serial_lines" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            string lib = Path.Combine(dir, "libserial_lines.so"), xml = Path.Combine(dir, "results.xml");
            try
            {
                Run("gcc", "-shared -fPIC -o \"" + lib + "\" \"" + source + "\" -ldl", null, 60000);
                Run("setsid", "mono \"" + Environment.GetCommandLineArgs()[0] + "\" \"" + Path.Combine(bin, "FocusLynx.Tests.dll") + "\" -noshadow -parallel none -method "
                    + typeof(SerialPortTests).FullName + "." + test + " -xml \"" + xml + "\"", lib, 90000);
                return XDocument.Load(xml);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        static void Run(string file, string args, string preload, int timeoutMs)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            if (preload != null) psi.EnvironmentVariables["LD_PRELOAD"] = preload;
            using (var p = Process.Start(psi))
                if (!p.WaitForExit(timeoutMs))
                {
                    // The child run leads its own process group (setsid): end it with all it started.
                    Process.Start("kill", "-KILL -- -" + p.Id).WaitForExit();
                    throw new TimeoutException(file + " " + args);
                }
        }
    }
}
