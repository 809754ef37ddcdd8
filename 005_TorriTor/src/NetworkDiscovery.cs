using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace TorriTor
{
    /// <summary>
    /// A hub that answered the discovery broadcast: its address and the text it sent back, which
    /// names the kind of hub ("FOCUSLYNX" wired, "WIFIFOCUSLYNX" or "OPTECWIFI" wireless).
    /// </summary>
    public class DiscoveredDevice
    {
        public DiscoveredDevice(IPAddress address, string message)
        {
            Address = address;
            Message = message;
        }

        public IPAddress Address { get; private set; }
        public string Message { get; private set; }
    }

    /// <summary>
    /// Finds hubs on the local networks by UDP broadcast.
    /// </summary>
    public static class NetworkDiscovery
    {
        /// <summary>
        /// How long Search waits for replies after broadcasting.
        /// </summary>
        private const int ReplyWaitMilliseconds = 1000;

        /// <summary>
        /// The hubs found by the last Search; empty before the first one. Reading it sends nothing.
        /// </summary>
        public static List<DiscoveredDevice> CachedDevices { get; private set; } = new List<DiscoveredDevice>();

        /// <summary>
        /// Broadcasts the discovery message on every IPv4 network of this computer, waits a short
        /// while for replies and keeps them in CachedDevices, one entry per address and message.
        /// </summary>
        public static List<DiscoveredDevice> Search()
        {
            MicrochipUdpDiscovery.Search(null);
            Thread.Sleep(ReplyWaitMilliseconds);

            var found = new List<DiscoveredDevice>();
            Tuple<IPAddress, string>[] replies;
            lock (MicrochipUdpDiscovery.DetectedIPs) replies = MicrochipUdpDiscovery.DetectedIPs.ToArray();
            foreach (var reply in replies)
            {
                if (!found.Any(d => d.Address.Equals(reply.Item1) && d.Message == reply.Item2))
                    found.Add(new DiscoveredDevice(reply.Item1, reply.Item2));
            }
            CachedDevices = found;
            return found;
        }
    }
}
