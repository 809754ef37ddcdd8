// Stand-in for the focuser hub device (the hardware with two focusers), so that the programs can
// run without one. It speaks the hub protocol written down at the top of TorriTor's HubRev3 on
// TCP 127.0.0.1:<port> (a serial port is made by socat joining a pty to that port) and, with the
// "udp" argument, answers the network discovery broadcast on UDP 30303. With "stdin" it ends when
// its standard input closes (so a test that started it cannot leave it behind).
//   mono HubDevice.exe <tcpPort> [udp] [stdin]
// Beyond the protocol, tests change the physical world with <FnSIMTEMP|celsius> (the probe's
// reading, fixed from then on) and <FnSIMPROBE|0/1> (probe unplugged/plugged).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HubDevice
{
    /// <summary>
    /// One focuser channel: its settings and where it is.
    /// </summary>
    internal class FocuserState
    {
        internal string Nickname;
        internal string DeviceType;
        internal int MaxStep;
        internal int MaxIncrement;
        internal double StepSize;
        internal bool TempCompAvailable;
        internal char TempCompMode;
        internal bool TempComp;
        internal double TempCompStartTemp;
        internal int TempCompStartPos;
        internal int[] Coefficients = new int[5];
        internal int[] Intercepts = new int[5];
        internal string[] Names = new string[5];
        internal double Position;
        internal int Target;
        internal bool Homed;
        internal bool Homing;
        internal double? SimulatedTemperature;

        internal FocuserState(int number) { Reset(number); ResetWorld(); }

        internal void Reset(int number)
        {
            Nickname = "Focuser " + number;
            DeviceType = "OA";
            MaxStep = 125440;
            MaxIncrement = 125440;
            StepSize = 0.1;
            TempCompMode = 'A';
            TempComp = false;
            for (int i = 0; i < 5; i++) { Coefficients[i] = 0; Intercepts[i] = 0; Names[i] = "Mode " + (char)('A' + i); }
            Position = Target = MaxStep / 2;
            Homed = Homing = false;
        }

        /// <summary>
        /// The physical side: probe plugged in, reading the room's temperature.
        /// </summary>
        internal void ResetWorld()
        {
            TempCompAvailable = true;
            SimulatedTemperature = null;
        }

        /// <summary>
        /// Focusers whose type code starts with 'H' have a home switch.
        /// </summary>
        internal bool CanHome { get { return DeviceType.StartsWith("H", StringComparison.Ordinal); } }
        internal bool Moving { get { return (int)Position != Target || Homing; } }
    }

    internal static class Program
    {
        /// <summary>
        /// A real hub drives motors, but here every focuser moves a fixed 500 steps per 100 ms
        /// tick, so a move from the centre 62720 to 0 takes 126 ticks, about 12.6 s.
        /// </summary>
        private const int StepsPerTick = 500;
        private const int TickMilliseconds = 100;
        private static readonly object stateLock = new object();
        private static readonly DateTime started = DateTime.UtcNow;
        private static readonly FocuserState[] focusers = { new FocuserState(1), new FocuserState(2) };

        private static string controllerID;
        private static string firmware;
        private static int led;
        private static bool keyPad;
        private static string[] wiredIP;
        private static string[] wifiIP;
        private static bool wifiAttached;
        private static bool wifiConnected;
        private static string wifiFirmware;
        private static string[] wifiNetwork;   // SSID, mode, key, WEP index
        private static string[] wifiPending;
        private static bool bootloader;

        /// <summary>
        /// Networks the Wi-Fi module "sees": SSID, security code, signal.
        /// </summary>
        private static readonly string[] scanResults = { "Observatory", "5", "-48", "Dome", "1", "-70", "Guest", "0", "-81" };

        private static void ResetHub()
        {
            controllerID = "FocusLynxClassic";
            firmware = "2.3.0";
            led = 50;
            keyPad = false;
            wiredIP = new[] { "1", "169.254.10.10", "255.255.0.0", "0.0.0.0" };
            wifiIP = new[] { "1", "169.254.10.11", "255.255.0.0", "0.0.0.0" };
            wifiAttached = true;
            wifiConnected = false;
            wifiFirmware = "2.2.0";
            wifiNetwork = new[] { "FocusLynx", "A", "", "1" };
            wifiPending = (string[])wifiNetwork.Clone();
            bootloader = false;
        }

        /// <summary>
        /// Falls slowly from 20 °C, 0.1 °C a minute, so temperature compensation has work to do.
        /// </summary>
        private static double Temperature(int focuser)
        {
            // The hub reports its probe's reading, but here, unless SIMTEMP fixed it, focuser 1
            // starts at 19.5 °C and focuser 2 at 19.0 °C, each dropping 0.1 °C per minute since
            // start and rounded to 0.1, so focuser 1 reads 18.5 after ten minutes.
            double? simulated = focusers[focuser - 1].SimulatedTemperature;
            if (simulated.HasValue) return simulated.Value;
            return Math.Round(20.0 - focuser * 0.5 - (DateTime.UtcNow - started).TotalMinutes * 0.1, 1);
        }

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: HubDevice.exe <tcpPort> [udp] [stdin]");
                return 2;
            }
            ResetHub();
            // The hub answers on its own network addresses, but this one accepts TCP only on
            // loopback, and addresses stored by HSETIP change nothing about where it listens.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            if (args.Contains("udp")) new Thread(AnswerDiscovery) { IsBackground = true }.Start();
            if (args.Contains("stdin")) new Thread(() => { while (Console.In.ReadLine() != null) { } Environment.Exit(0); }) { IsBackground = true }.Start();
            new Thread(Motion) { IsBackground = true }.Start();
            Console.WriteLine("HubDevice listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Moves each focuser toward its target, and follows the temperature while compensating.
        /// </summary>
        private static void Motion()
        {
            while (true)
            {
                Thread.Sleep(TickMilliseconds);
                lock (stateLock)
                {
                    for (int n = 0; n < 2; n++)
                    {
                        var f = focusers[n];
                        if (f.TempComp && !f.Moving)
                        {
                            int mode = f.TempCompMode - 'A';
                            int target = f.TempCompStartPos + (int)Math.Round(f.Coefficients[mode] * (Temperature(n + 1) - f.TempCompStartTemp));
                            f.Target = Math.Max(0, Math.Min(f.MaxStep, target));
                        }
                        double delta = f.Target - f.Position;
                        f.Position += Math.Sign(delta) * Math.Min(Math.Abs(delta), StepsPerTick);
                        if (f.Homing && (int)f.Position == f.Target) { f.Homing = false; f.Homed = true; }
                    }
                }
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var frame = new StringBuilder();
                bool inFrame = false;
                int b;
                try
                {
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        if (b == '<') { inFrame = true; frame.Clear(); }
                        else if (b == '>' && inFrame)
                        {
                            inFrame = false;
                            string reply;
                            try { reply = "!" + Handle(frame.ToString()); }
                            catch (Exception ex) { reply = "?|" + ex.Message.Replace("|", "/").Replace("<", "(").Replace(">", ")"); }
                            byte[] bytes = Encoding.ASCII.GetBytes("<" + reply + ">\n");
                            stream.Write(bytes, 0, bytes.Length);
                        }
                        else if (inFrame) frame.Append((char)b);
                    }
                }
                catch (Exception) { }
            }
        }

        private static string Fields(params object[] values)
        {
            return string.Concat(values.Select(v => "|" + Convert.ToString(v is bool ? ((bool)v ? 1 : 0) : v, CultureInfo.InvariantCulture)));
        }

        private static int Int(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }

        private static string CheckName(string name)
        {
            if (name.Length > 16) throw new ArgumentException("name longer than 16 characters");
            return name;
        }

        /// <summary>
        /// Carries out one command and returns the reply fields ("" or "|a|b..."); throws to refuse.
        /// </summary>
        private static string Handle(string command)
        {
            string[] a = command.Split('|');
            lock (stateLock)
            {
                if (a[0].StartsWith("F1", StringComparison.Ordinal) || a[0].StartsWith("F2", StringComparison.Ordinal))
                    return HandleFocuser(a[0][1] - '0', a[0].Substring(2), a);

                switch (a[0])
                {
                    case "HINFO": return Fields(controllerID, firmware, led, true, wifiAttached, wiredIP[1], keyPad);
                    case "HRESET":
                        ResetHub();
                        for (int i = 0; i < 2; i++) { focusers[i].Reset(i + 1); focusers[i].ResetWorld(); }
                        return "";
                    case "HLED":
                        int l = Int(a[1]);
                        if (l < 0 || l > 100) throw new ArgumentException("LED brightness must be 0 to 100");
                        led = l; return "";
                    case "HWIFI":
                        return Fields(wifiAttached, wifiConnected, wifiFirmware, new Version(wifiFirmware) >= new Version(1, 0, 0),
                                      wifiNetwork[0], wifiNetwork[1], wifiNetwork[2], wifiNetwork[3], wifiConnected ? wifiIP[1] : "0.0.0.0");
                    case "HWIFISET":
                        if (!wifiAttached) throw new InvalidOperationException("no Wi-Fi module");
                        int field = Array.IndexOf(new[] { "SSID", "MODE", "KEY", "WEPINDEX" }, a[1]);
                        if (field < 0) throw new ArgumentException("unknown Wi-Fi setting " + a[1]);
                        if (field == 1 && (a[2].Length != 1 || a[2][0] < 'A' || a[2][0] > 'E')) throw new ArgumentException("security mode must be A to E");
                        if (field == 3 && (Int(a[2]) < 1 || Int(a[2]) > 4)) throw new ArgumentException("WEP index must be 1 to 4");
                        wifiPending[field] = a[2]; return "";
                    case "HWIFIPUSH":
                        wifiNetwork = (string[])wifiPending.Clone();
                        // No network is joined: the module counts as connected whenever the pushed
                        // SSID differs from the factory one set by ResetHub, whereas a real module
                        // would have to join that network.
                        wifiConnected = wifiNetwork[0] != "FocusLynx";
                        return "";
                    case "HWIFIRESET":
                        wifiNetwork = new[] { "FocusLynx", "A", "", "1" };
                        wifiPending = (string[])wifiNetwork.Clone();
                        wifiConnected = false;
                        return "";
                    case "HWIFISCAN":
                        if (!wifiAttached) throw new InvalidOperationException("no Wi-Fi module");
                        return Fields(scanResults);
                    case "HIP":
                        return Fields(a[1] == "W" ? wiredIP : wifiIP);
                    case "HSETIP":
                        var ip = new[] { a[2], IPAddress.Parse(a[3]).ToString(), IPAddress.Parse(a[4]).ToString(), IPAddress.Parse(a[5]).ToString() };
                        if (a[1] == "W") wiredIP = ip; else wifiIP = ip;
                        return "";
                    case "HBOOT": bootloader = true; return "";
                    // Firmware is only checked, never stored as a real bootloader would: a record
                    // passes when it starts with ':' and its bytes sum to 0 mod 256, and the end
                    // record :00000001FF sums to 0x100 and its type byte 01 leaves bootloader
                    // mode.
                    case "HFW":
                        if (!bootloader) throw new InvalidOperationException("not in bootloader");
                        // An Intel HEX record ":LLAAAATT<data>CC": all its bytes sum to 0 mod 256; type 01 ends the file.
                        var record = Enumerable.Range(0, (a[1].Length - 1) / 2).Select(i => Convert.ToByte(a[1].Substring(1 + 2 * i, 2), 16)).ToArray();
                        if (!a[1].StartsWith(":") || record.Length < 5 || record.Sum(x => x) % 256 != 0) throw new ArgumentException("checksum");
                        if (record[3] == 1) bootloader = false;
                        return "";
                    default: throw new ArgumentException("unknown command " + a[0]);
                }
            }
        }

        private static int Preset(string letter)
        {
            if (letter.Length != 1 || letter[0] < 'A' || letter[0] > 'E') throw new ArgumentException("preset must be A to E");
            return letter[0] - 'A';
        }

        private static string HandleFocuser(int n, string cmd, string[] a)
        {
            var f = focusers[n - 1];
            switch (cmd)
            {
                case "CONFIG": return Fields(f.Nickname, f.DeviceType, f.MaxStep, f.MaxIncrement, f.StepSize, f.TempCompAvailable, f.TempCompMode, f.CanHome);
                case "STATUS": return Fields((int)f.Position, f.Moving, Temperature(n).ToString("0.0", CultureInfo.InvariantCulture), f.TempComp, f.Homed, f.Homing);
                case "MA":
                    int target = Int(a[1]);
                    if (target < 0 || target > f.MaxStep) throw new ArgumentException("position " + target + " is outside 0 to " + f.MaxStep);
                    if (f.DeviceType == "ZZ") throw new InvalidOperationException("no device type set");
                    f.Target = target; return "";
                case "HALT": f.Target = (int)f.Position; f.Position = f.Target; f.Homing = false; return "";
                case "CENTER": f.Target = f.MaxStep / 2; return "";
                // Homing needs no switch here: the focuser is driven to 0 like any move, and
                // Motion marks it homed on arrival.
                case "HOME":
                    if (!f.CanHome) throw new InvalidOperationException("this focuser has no home switch");
                    f.Homing = true; f.Homed = false; f.Target = 0; return "";
                case "SYNC":
                    int pos = Int(a[1]);
                    if (pos < 0 || pos > f.MaxStep) throw new ArgumentException("position " + pos + " is outside 0 to " + f.MaxStep);
                    f.Position = f.Target = pos; return "";
                case "TCON":
                    if (!f.TempCompAvailable) throw new InvalidOperationException("no temperature probe");
                    f.TempComp = a[1] == "1";
                    f.TempCompStartPos = f.Target;
                    f.TempCompStartTemp = Temperature(n);
                    return "";
                case "TCMODE": f.TempCompMode = (char)('A' + Preset(a[1])); return "";
                case "TC": int m = Preset(a[1]); return Fields(f.Coefficients[m], f.Intercepts[m], f.Names[m]);
                case "SETTCC":
                    int c = Int(a[2]);
                    if (c < -9999 || c > 9999) throw new ArgumentException("coefficient must be -9999 to 9999");
                    f.Coefficients[Preset(a[1])] = c; return "";
                case "SETTCI":
                    int i = Int(a[2]);
                    if (i < -32766 || i > 32766) throw new ArgumentException("intercept must be -32766 to 32766");
                    f.Intercepts[Preset(a[1])] = i; return "";
                case "SETTCN": f.Names[Preset(a[1])] = CheckName(a[2]); return "";
                case "STEP":
                    double s = double.Parse(a[1], CultureInfo.InvariantCulture);
                    if (s <= 0) throw new ArgumentException("step size must be above 0");
                    f.StepSize = s; return "";
                case "NICK": f.Nickname = CheckName(a[1]); return "";
                case "TYPE":
                    if (a[1].Length != 2) throw new ArgumentException("device type is two letters");
                    f.DeviceType = a[1]; return "";
                case "RESET": f.Reset(n); return "";
                case "SIMTEMP": f.SimulatedTemperature = double.Parse(a[1], CultureInfo.InvariantCulture); return "";
                case "SIMPROBE": f.TempCompAvailable = a[1] == "1"; if (!f.TempCompAvailable) f.TempComp = false; return "";
                default: throw new ArgumentException("unknown command F" + n + cmd);
            }
        }

        /// <summary>
        /// Answers each discovery broadcast twice, once for the wired port and, when the Wi-Fi
        /// module is attached, once for the module, as the hub's two network interfaces do.
        /// </summary>
        private static void AnswerDiscovery()
        {
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Any, 30303)))
            {
                udp.EnableBroadcast = true;
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    string message = Encoding.ASCII.GetString(udp.Receive(ref from));
                    if (message != "Discovery: Who is out there?") continue;
                    // Both replies carry fixed hardware-address text and leave from this one host
                    // and socket, whereas the hub's wired port and Wi-Fi module each reply from
                    // their own address.
                    var replies = new List<string> { "FOCUSLYNX\r\n00-04-A3-10-20-30\r\n" };
                    lock (stateLock) if (wifiAttached) replies.Add("WIFIFOCUSLYNX\r\n00-04-A3-10-20-31\r\n");
                    foreach (string reply in replies)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(reply);
                        udp.Send(bytes, bytes.Length, from);
                    }
                }
            }
        }
    }
}
