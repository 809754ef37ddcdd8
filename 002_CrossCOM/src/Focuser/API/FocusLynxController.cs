/*
 * Serves read-only HTTP routes under setup/v1/focuslynx that report, for the hub behind a device
 * number, its serial port names, Wi-Fi and Ethernet IP lists and its connection method as an
 * integer. Each action turns the device number into a hub key by halving and flooring, then reads
 * that hub from the shared HubStorage.Hubs list.
 */
using Jalrobex.Interfaces;
using CrossCOM.Focuser;
using CrossCOM.Server;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace CrossCOM.Focuser.API
{
    public enum Focusers
    {
        Focuser1,
        Focuser2
    }

    public class FocusLynxController : ApiController
    {
        const string APIRoot = "setup/v1/focuslynx/";
        private static int transactionID = 0;
        /// <summary>
        /// Each read returns the current value and then increments the shared static counter, so
        /// successive reads give 0, 1, 2 and so on.
        /// </summary>
        private static int TransactionID { get => transactionID++; }

        #region custom
        [Route("setup/v1/focuslynx/{DeviceNumber}/availibleports")]
        public string[] GetConnected(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            // Two device numbers share one hub: DeviceNumber 5 gives 5 / 2 = 2.5, floored to hub
            // key 2, and DeviceNumber 4 reaches the same hub. Only the port names are returned.
            return HubStorage.Hubs.GetValue(Convert.ToInt32(Math.Floor((double)DeviceNumber / 2))).AvailibleSerialPorts.Select(p => p.Name).ToArray();
        }

        [Route("setup/v1/focuslynx/{DeviceNumber}/wifiips")]
        public string[] GetWiFiIPs(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            return HubStorage.Hubs.GetValue(Convert.ToInt32(Math.Floor((double)DeviceNumber / 2))).AvailibleWiFiIPs;
        }

        [Route("setup/v1/focuslynx/{DeviceNumber}/ethernetips")]
        public string[] GetEthernetIPs(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            return HubStorage.Hubs.GetValue(Convert.ToInt32(Math.Floor((double)DeviceNumber / 2))).AvailibleEthernetIPs;
        }

        [Route("setup/v1/focuslynx/{DeviceNumber}/connectionmethod")]
        public int GetConnectionMethod(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            // The connection method is returned as its underlying integer value.
            return (int)HubStorage.Hubs.GetValue(Convert.ToInt32(Math.Floor((double)DeviceNumber / 2))).ConnectionMethod;
        }
        #endregion
    }
}
