/*
 * Tests HubRev3 against the device from HubDeviceRunner, over TCP and over a serial port: moving,
 * halting, actions, temperature compensation presets, refusals, and a lost connection. xUnit
 * builds a new HubTests for each test, so each test gets its own hub 0 with empty in-memory
 * settings. The constructor resets the device, and Dispose disconnects the hub.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CrossCOM.Utilities;
using FocusLynx.Tests.Support;
using Jalrobex.Interfaces;
using TorriTor;
using Xunit;

namespace FocusLynx.Tests.Hub
{
    /// <summary>
    /// Settings kept in memory, as InstancedSettings keeps them for a hub.
    /// </summary>
    internal class MemorySettings : ISettingsProvider
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public void Clear() { values.Clear(); }
        /// <summary>
        /// A key that was never set reads as null.
        /// </summary>
        public string GetSetting(string key) { return values.TryGetValue(key, out string v) ? v : null; }
        public void SetSetting(string key, string value) { values[key] = value; }
    }

    public class HubTests : IDisposable
    {
        private readonly HubRev3 hub = new HubRev3(0, new MemorySettings(), null);

        public HubTests()
        {
            // Every test starts from the device's reset state, where focuser 1 reads 62720.
            HubDeviceRunner.Reset();
        }

        public void Dispose()
        {
            // Closes whatever connection the test opened, including after a failed assertion.
            hub.DisconnectHub();
        }

        private static void WaitStill(IFocuser f)
        {
            var sw = Stopwatch.StartNew();
            while (f.IsMoving)
            {
                // Polls every 50 ms and fails once the focuser has been moving for 10 s.
                Assert.True(sw.ElapsedMilliseconds < 10000, "focuser still moving");
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void MovesEachFocuserOverTcpAndReadsPositionBack()
        {
            HubDeviceRunner.PointAtDevice(hub);
            hub.ConnectHub();
            Assert.Equal(Controllers.FocusLynx, hub.HubController.Controller);
            Assert.Equal(new Version(2, 3, 0), hub.FirmwareVersion);

            hub.Focuser1.Move(64000);
            hub.Focuser2.Move(60000);
            Assert.True(hub.Focuser1.IsMoving);
            WaitStill(hub.Focuser1);
            WaitStill(hub.Focuser2);
            Assert.Equal(64000, hub.Focuser1.Position);
            Assert.Equal(60000, hub.Focuser2.Position);
        }

        [Fact]
        public void HaltStopsAMoveShortOfItsTarget()
        {
            HubDeviceRunner.PointAtDevice(hub);
            hub.Focuser1.Connected = true;
            // Connecting one focuser opens the hub; the move heads for MaxStep.
            hub.Focuser1.Move(hub.Focuser1.MaxStep);
            Thread.Sleep(300);
            hub.Focuser1.Halt();
            Assert.False(hub.Focuser1.IsMoving);
            int stopped = hub.Focuser1.Position;
            Thread.Sleep(300);
            Assert.Equal(stopped, hub.Focuser1.Position);
            // Worked example: focuser 1 starts at 62720, so a halt 300 ms into the move toward
            // MaxStep lands between 62721 and MaxStep − 1. The second read, 300 ms later, shows it
            // really stopped.
            Assert.InRange(stopped, 62721, hub.Focuser1.MaxStep - 1);
        }

        [Fact]
        public void ConnectsOverSocatSerialPortAndAnswersActions()
        {
            HubDeviceRunner.PointAtDevice(hub, serial: true);
            // The port set up by PointAtDevice must appear among the hub's serial ports.
            Assert.Contains(hub.AvailibleSerialPorts, p => p.Port == hub.COMPortName);

            hub.Focuser2.Connected = true;
            Assert.True(hub.IsHubConnected);
            Assert.Equal("Serial", hub.Focuser2.Action("GetConnectionType", ""));
            Assert.Equal(hub.COMPortName, hub.Focuser2.Action("GetCOMPortName", ""));
            Assert.Equal("2.3.0", hub.Focuser2.Action("GetFirmwareVersion", ""));
            Assert.Equal("FocusLynxClassic", hub.Focuser2.Action("GetControllerID", ""));
            Assert.Equal("False", hub.Focuser2.Action("IsKeyPadConnected", ""));

            hub.Focuser2.Move(61000);
            WaitStill(hub.Focuser2);
            Assert.Equal(61000, hub.Focuser2.Position);
            // SyncPosition redefines the position without moving: focuser 2 reads 1200 while
            // focuser 1 keeps its reset value of 62720.
            hub.Focuser2.Action("SyncPosition", "1200");
            Assert.Equal(1200, hub.Focuser2.Position);
            Assert.Equal(62720, hub.Focuser1.Position);

            hub.Focuser2.Action("ForceHubDisconnect", "");
            Assert.False(hub.IsHubConnected);
            hub.Focuser2.Connected = true;   // the port can be opened again
            Assert.Equal(1200, hub.Focuser2.Position);
        }

        [Fact]
        public void TempCompPresetsAndModeThroughActionsAndTypedMembers()
        {
            HubDeviceRunner.PointAtDevice(hub);
            var f = hub.Focuser1;
            f.Connected = true;

            // A lower-case preset letter and a leading zero are accepted: "b|05" reads back as "5"
            // for preset B.
            f.Action("SetTempCoeffValue", "b|05");
            f.Action("SetTempCompIntercept", "B|-1200");
            f.Action("SetTempCoeffName", "B|Newt");
            Assert.Equal("5", f.Action("GetTempCoeffValue", "B"));
            Assert.Equal(-1200, f.GetTempCompIntercept('B'));
            Assert.Equal("Newt", f.GetTempCoeffName('B'));
            // Preset A was not touched, so it keeps its reset value of 0.
            Assert.Equal(0, f.GetTempCoeffValue('A'));

            f.SetTempCoeff('C', -40);
            Assert.Equal("-40", f.Action("GetTempCoeffValue", "C"));

            f.Action("SetTempCompMode", "C");
            Assert.Equal("C", f.Action("GetSelectedTempCompMode", ""));
            f.SetTempCompMode('B');
            Assert.Equal('B', f.TempCompMode);

            Assert.True(f.TempCompAvailable);
            f.TempComp = true;
            Assert.True(f.TempComp);
            // Compensation is set per focuser, so focuser 2 stays off.
            Assert.False(hub.Focuser2.TempComp);
            f.TempComp = false;
            Assert.False(f.TempComp);
        }

        [Fact]
        public void RefusalsUnknownActionsAndConnectFailuresThrow()
        {
            Assert.Throws<InvalidOperationException>(() => hub.Focuser1.Position);   // not connected

            hub.SavedIPAddress = "127.0.0.1";
            // Port 0 takes a free port, and stopping the listener leaves nothing there, so the
            // connect is refused and surfaces as IOException.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            hub.IPPort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            hub.ConnectionMethod = ConnectionMethods.Ethernet;
            Assert.Throws<IOException>(() => hub.ConnectHub());
            Assert.False(hub.IsHubConnected);

            HubDeviceRunner.PointAtDevice(hub);
            var f = hub.Focuser1;
            f.Connected = true;
            // A move one step past MaxStep, a coefficient of 10000 and preset letter F throw
            // InvalidOperationException; an unknown action throws NotSupportedException.
            Assert.Throws<InvalidOperationException>(() => f.Move(f.MaxStep + 1));
            Assert.Throws<InvalidOperationException>(() => f.Action("SetTempCoeffValue", "A|10000"));
            Assert.Throws<InvalidOperationException>(() => f.Action("SetTempCoeffName", "F|x"));
            Assert.Throws<NotSupportedException>(() => f.Action("Fly", ""));
            Assert.True(hub.IsHubConnected);   // refusals keep the connection
        }

        [Fact]
        public void DisconnectingBothFocusersClosesTheHub()
        {
            HubDeviceRunner.PointAtDevice(hub);
            hub.Focuser1.Connected = true;
            Assert.True(hub.Focuser2.Connected);
            hub.Focuser1.Connected = false;
            Assert.True(hub.IsHubConnected);
            hub.Focuser2.Connected = false;
            Assert.False(hub.IsHubConnected);
        }

        [Fact]
        public void LostConnectionSurfacesAsException()
        {
            // A relay between the hub and the stand-in, cut while the hub is connected.
            var relay = new TcpListener(IPAddress.Loopback, 0);
            relay.Start();
            TcpClient acceptedClient = null;
            // ConnectHub blocks until the relay accepts and passes bytes on, so accepting and
            // connecting each run on their own thread.
            var accept = new Thread(() => { try { acceptedClient = relay.AcceptTcpClient(); } catch { } });
            accept.Start();
            hub.SavedIPAddress = "127.0.0.1";
            hub.IPPort = ((IPEndPoint)relay.LocalEndpoint).Port;
            hub.ConnectionMethod = ConnectionMethods.Ethernet;
            var connect = new Thread(() => { try { hub.ConnectHub(); } catch { } });
            connect.Start();
            Assert.True(accept.Join(5000));
            using (var inner = acceptedClient)
            using (var device = new TcpClient("127.0.0.1", HubDeviceRunner.Port))
            {
                // Background threads copy bytes each way between the hub's socket and a connection
                // to the device.
                new Thread(() => { try { inner.GetStream().CopyTo(device.GetStream()); } catch { } }) { IsBackground = true }.Start();
                new Thread(() => { try { device.GetStream().CopyTo(inner.GetStream()); } catch { } }) { IsBackground = true }.Start();
                Assert.True(connect.Join(5000));
                Assert.True(hub.IsHubConnected);
                Assert.Equal(62720, hub.Focuser1.Position);
            }
            // Leaving the using block closed both relayed sockets, so the next read fails with
            // IOException and the hub marks itself disconnected.
            relay.Stop();
            Assert.Throws<IOException>(() => hub.Focuser1.Position);
            Assert.False(hub.IsHubConnected);
        }
    }
}
