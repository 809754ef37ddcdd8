/*
 * Finds devices on local IPv4 networks by broadcasting a fixed ASCII query to UDP port 30303 on
 * every adapter subnet and collecting whatever text comes back. The static constructor binds one
 * shared client to that port and starts an asynchronous receive loop before any member runs.
 * Search empties DetectedIPs and sends the broadcasts. Each reply arrives on a thread-pool
 * callback that re-arms the receive and appends the sender address and text to DetectedIPs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace TorriTor
{
    internal static class MicrochipUdpDiscovery
    {
        /// <summary>
        /// Holds the single client used for both sending and receiving. It is passed as the receive
        /// state, so each callback works on its own copy of the struct.
        /// </summary>
        private static UdpState GlobalUDP;

        const string DiscoveryMessage = "Discovery: Who is out there?";

        /// <summary>
        /// Pairs of sender address and reply text. Search clears it and receive callbacks fill it,
        /// always under a lock on the list itself.
        /// </summary>
        internal static List<Tuple<IPAddress, string>> DetectedIPs { get; private set; } = new List<Tuple<IPAddress, string>>();

        static MicrochipUdpDiscovery()
        {
            GlobalUDP.UDPClient = new UdpClient();
            // This endpoint is only the initial value of EP; EndReceive overwrites it with each
            // sender, and sends use per-subnet addresses instead.
            GlobalUDP.EP = new IPEndPoint(IPAddress.Parse("255.255.255.255"), 30303);

            IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, 30303);
            // Binding to port 30303 on all local addresses is what lets replies sent to that port
            // reach this client. If another socket already holds the port, the bind throws inside
            // the static constructor.
            GlobalUDP.UDPClient.Client.Bind(localEndPoint);

            GlobalUDP.UDPClient.EnableBroadcast = true;
            GlobalUDP.UDPClient.MulticastLoopback = false;

            GlobalUDP.UDPClient.BeginReceive(new AsyncCallback(ReceiveCallback), GlobalUDP);
        }

        private struct UdpState
        {
            public IPEndPoint EP;
            public UdpClient UDPClient;
        }

        private static IPAddress GetBroadcastAddress(IPAddress address, IPAddress subnetMask)
        {
            var addressBytes = address.GetAddressBytes();
            var maskBytes = subnetMask.GetAddressBytes();

            // An IPv6 address is 16 bytes and an IPv4 mask is 4, so such a pair throws here.
            if (addressBytes.Length != maskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            var broadcastAddress = new byte[addressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(addressBytes[i] | maskBytes[i] ^ 255);
            }
            return new IPAddress(broadcastAddress);
        }

        private static void SendDiscoveryMessage()
        {
            SendDiscoveryMessageWindows();
        }

        private static void SendDiscoveryMessageWindows()
        {
            // enumerate through all adapters
            System.Net.NetworkInformation.NetworkInterface[] interfaces;
            interfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (System.Net.NetworkInformation.NetworkInterface ni in interfaces)
            {
                // continue to next interface if we don't support IPv4
                if (!ni.Supports(System.Net.NetworkInformation.NetworkInterfaceComponent.IPv4))
                {
                    continue;
                }

                // see if the current interface has properties initialized
                var ipProps = ni.GetIPProperties();
                if (ipProps == null)
                {
                    continue;
                }

                // get Unicast IP information associated with current properties
                System.Net.NetworkInformation.UnicastIPAddressInformationCollection UnicastIPAddressInformationCollection;
                UnicastIPAddressInformationCollection = ipProps.UnicastAddresses;

                // Loop through each UniCast IP Information
                if (UnicastIPAddressInformationCollection.Count > 0)
                {
                    foreach (System.Net.NetworkInformation.UnicastIPAddressInformation UnicastIPAddressInformation in UnicastIPAddressInformationCollection)
                    {
                        // continue to the next record if a default subnet is set.
                        var DefaultSubnet = System.Net.IPAddress.Parse("0.0.0.0");
                        if (UnicastIPAddressInformation.IPv4Mask == null || UnicastIPAddressInformation.IPv4Mask.Equals(DefaultSubnet))
                        {
                            continue;
                        }

                        // determine broadcast address
                        var broadcastAddress = GetBroadcastAddress(UnicastIPAddressInformation.Address, UnicastIPAddressInformation.IPv4Mask);

                        // send message
                        var discoveryMessage = Encoding.ASCII.GetBytes(DiscoveryMessage);
                        // Sends one datagram per qualifying address, synchronously and through the
                        // same client whose receive is pending.
                        GlobalUDP.UDPClient.Send(discoveryMessage, discoveryMessage.Length, new System.Net.IPEndPoint(broadcastAddress, 30303));
                    }
                }
            }
        }

        /// <summary>
        /// Any exception from enumerating adapters or sending is rethrown as
        /// UnauthorizedAccessException, with the original kept as the inner exception.
        /// </summary>
        internal static void Search(string HostName)
        {
            try
            {
                // clear contents
                lock (DetectedIPs) DetectedIPs.Clear();

                // send discovery query
                SendDiscoveryMessage();
            }
            catch (Exception e)
            {
                throw new UnauthorizedAccessException("Unable to transmit discovery message.  Check network connectivity and ensure that no other instances of this program are running.", e);
            }
        }

        private static void AddDiscoveryEntry(IPAddress address, string contents)
        {
            // Replies arrive on thread-pool callbacks, so the list is locked wherever it is used.
            lock (DetectedIPs) DetectedIPs.Add(new Tuple<IPAddress, string>(address, contents));
        }

        private static void ReceiveCallback(IAsyncResult ar)
        {
            UdpState u = (UdpState)ar.AsyncState;

            // EndReceive stores the sender in u.EP, and that address is recorded further down.
            string rec = ASCIIEncoding.ASCII.GetString(u.UDPClient.EndReceive(ar, ref u.EP));

            // The receive is re-armed before the reply is processed, so the loop keeps listening
            // even when this datagram is discarded.
            u.UDPClient.BeginReceive(new AsyncCallback(ReceiveCallback), u);

            // disregard the discovery messages we send to ourselves
            if (rec == DiscoveryMessage)
                return;

            AddDiscoveryEntry(u.EP.Address, rec);
        }
    }
}
