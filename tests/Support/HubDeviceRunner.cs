using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Jalrobex.Interfaces;
using TorriTor;

namespace FocusLynx.Tests.Support
{
    /// <summary>
    /// The one hub device stand-in (bin/HubDevice.exe) of this test process, started on first use
    /// on a free loopback port and killed when the process exits; optionally a socat serial port
    /// bridged to it.
    /// </summary>
    public static class HubDeviceRunner
    {
        private static readonly object gate = new object();
        private static Process device, socat, holder;
        private static int port;
        private static string serialPort;

        /// <summary>
        /// The stand-in's TCP port on 127.0.0.1; starts it if needed.
        /// </summary>
        public static int Port
        {
            get
            {
                lock (gate)
                {
                    if (device == null || device.HasExited) Start();
                    return port;
                }
            }
        }

        private static void Start()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HubDevice.exe");
            device = Start("mono", "\"" + exe + "\" " + port + " stdin");
            if (device.StandardOutput.ReadLine() == null) throw new InvalidOperationException("HubDevice.exe did not start");
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
        }

        /// <summary>
        /// Starts a helper process with its standard streams piped to this process, so it holds
        /// none of the test runner's and sees its input close when this process ends.
        /// </summary>
        internal static Process Start(string file, string arguments)
        {
            return Process.Start(new ProcessStartInfo(file, arguments)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        private static void Stop()
        {
            foreach (var p in new[] { holder, socat, device })
                try { if (p != null && !p.HasExited) p.Kill(); } catch { }
            // A killed socat leaves its link behind.
            try { if (serialPort != null) File.Delete(serialPort); } catch { }
        }

        /// <summary>
        /// Sends one frame to the stand-in and returns its reply frame.
        /// </summary>
        public static string Send(string frame)
        {
            using (var c = new TcpClient("127.0.0.1", Port))
            {
                var s = c.GetStream();
                s.ReadTimeout = 3000;
                byte[] b = Encoding.ASCII.GetBytes(frame);
                s.Write(b, 0, b.Length);
                var reply = new StringBuilder();
                int ch;
                while ((ch = s.ReadByte()) >= 0 && ch != '\n') reply.Append((char)ch);
                return reply.ToString();
            }
        }

        /// <summary>
        /// Back to factory state: both focusers, Wi-Fi, LED, IP settings.
        /// </summary>
        public static void Reset()
        {
            Send("<HRESET>");
        }

        /// <summary>
        /// A serial port name (/dev/ttyUSB&lt;n&gt;, listed by SerialPort.GetPortNames) joined to the
        /// stand-in by socat; made once per process.
        /// </summary>
        public static string SerialPort()
        {
            lock (gate)
            {
                if (serialPort != null && !socat.HasExited) return serialPort;
                int n = 40;
                while (File.Exists("/dev/ttyUSB" + n)) n++;
                string link = "/dev/ttyUSB" + n;
                socat = Start("socat", "PTY,link=" + link + ",raw,echo=0 TCP:127.0.0.1:" + Port);
                for (int i = 0; i < 50 && !File.Exists(link); i++) Thread.Sleep(100);
                // Holds the pty open until this process ends, so socat keeps running when a client
                // closes the port.
                holder = Start("sh", "-c \"exec 3<" + link + "; read x\"");
                return serialPort = link;
            }
        }

        /// <summary>
        /// Saves connection settings in the hub so that it talks to the stand-in, by TCP or by the
        /// socat serial port.
        /// </summary>
        public static void PointAtDevice(HubRev3 hub, bool serial = false)
        {
            if (serial)
            {
                hub.COMPortName = SerialPort();
                hub.ConnectionMethod = ConnectionMethods.Serial;
            }
            else
            {
                hub.SavedIPAddress = "127.0.0.1";
                hub.IPPort = Port;
                hub.ConnectionMethod = ConnectionMethods.Ethernet;
            }
        }
    }
}
