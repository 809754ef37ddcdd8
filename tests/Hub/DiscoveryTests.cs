/*
 * Checks UDP discovery end to end. Two network namespaces joined by a veth pair are built with the
 * ip tool, the hub device runs in one, and NetworkDiscovery.Search runs on a thread moved into the
 * other. The test expects both a wired and a Wi-Fi reply from the device's address, and expects a
 * new HubRev3 to list that address. The device is killed and the namespaces deleted whatever the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using FocusLynx.Tests.Support;
using TorriTor;
using Xunit;

namespace FocusLynx.Tests.Hub
{
    /// <summary>
    /// Discovery broadcasts only inside network namespaces made here: the search runs on a thread
    /// moved into one namespace, the stand-in sits in another, joined by a veth pair.
    /// </summary>
    public class DiscoveryTests
    {
        /// <summary>
        /// setns with CLONE_NEWNET moves only the calling thread into the network namespace behind
        /// the descriptor; SetLastError lets the failure code be read afterwards.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        private static extern int setns(int fd, int nstype);
        private const int CLONE_NEWNET = 0x40000000;

        private static void Sh(string command)
        {
            // Closes the shell's stdin and fails the test, naming the command and its stderr, when
            // the shell runs past 10 s or exits non-zero.
            using (var p = HubDeviceRunner.Start("sh", "-c \"" + command + "\""))
            {
                p.StandardInput.Close();
                Assert.True(p.WaitForExit(10000), command);
                Assert.True(p.ExitCode == 0, command + ": " + p.StandardError.ReadToEnd());
            }
        }

        [Fact]
        public void SearchListsTheStandInAsWiredAndWiFiHub()
        {
            // Names carry the process ID, so concurrent runs do not collide on namespace or
            // interface names.
            string id = Process.GetCurrentProcess().Id.ToString();
            string client = "flhc" + id, peer = "flhd" + id;
            Process device = null;
            try
            {
                Sh("ip netns add " + client + " && ip netns add " + peer
                   + " && ip link add vc" + id + " netns " + client + " type veth peer name vd" + id + " netns " + peer
                   + " && ip -n " + client + " addr add 10.213.7.1/24 dev vc" + id
                   + " && ip -n " + peer + " addr add 10.213.7.2/24 dev vd" + id
                   + " && ip -n " + client + " link set lo up && ip -n " + client + " link set vc" + id + " up"
                   + " && ip -n " + peer + " link set lo up && ip -n " + peer + " link set vd" + id + " up");
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HubDevice.exe");
                device = HubDeviceRunner.Start("ip", "netns exec " + peer + " mono \"" + exe + "\" 9760 udp stdin");
                // Waits for the device's first output line, so the search starts only after the
                // device has printed something.
                Assert.NotNull(device.StandardOutput.ReadLine());

                List<DiscoveredDevice> found = null;
                Exception error = null;
                // The namespace switch happens on its own thread, leaving the test thread where it
                // was; any exception is kept and checked after Join.
                var search = new Thread(() =>
                {
                    try
                    {
                        using (var ns = File.OpenRead("/var/run/netns/" + client))
                            if (setns(ns.SafeFileHandle.DangerousGetHandle().ToInt32(), CLONE_NEWNET) != 0)
                                throw new InvalidOperationException("setns failed: " + Marshal.GetLastWin32Error());
                        found = NetworkDiscovery.Search();
                    }
                    catch (Exception ex) { error = ex; }
                });
                search.Start();
                Assert.True(search.Join(15000), "search did not end");
                Assert.Null(error);

                Assert.Contains(found, d => d.Address.ToString() == "10.213.7.2" && d.Message.StartsWith("FOCUSLYNX"));
                Assert.Contains(found, d => d.Address.ToString() == "10.213.7.2" && d.Message.StartsWith("WIFIFOCUSLYNX"));
                var hub = new HubRev3(0, new MemorySettings(), null);
                Assert.Equal(new[] { "10.213.7.2" }, hub.AvailibleEthernetIPs);
                Assert.Equal(new[] { "10.213.7.2" }, hub.AvailibleWiFiIPs);
            }
            finally
            {
                try { device?.Kill(); } catch { }
                // The trailing true keeps the exit code 0 even when a namespace is already gone,
                // so cleanup cannot fail the test.
                Sh("ip netns del " + client + "; ip netns del " + peer + "; true");
            }
        }
    }
}
