/*
 * Checks the FocusLynx local server and its COM drivers end to end. Registering and unregistering
 * run the server executable under mono with a switch, the Alpaca check polls its HTTP port, and
 * the driver tests go through ASCOM DriverAccess focusers to the hub device that HubDeviceRunner
 * provides. Hub0Driver brings hub 0 to a known state before each driver is created. Each test that
 * connects ends by disconnecting or forcing the hub down, so the next test starts from a closed
 * hub.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ASCOM;
using ASCOM.FocusLynx;
using ASCOM.Utilities;
using CrossCOM.Focuser.API;
using FocusLynx.Tests.Support;
using Microsoft.Win32;
using Xunit;
using DriverAccessFocuser = ASCOM.DriverAccess.Focuser;

namespace FocusLynx.Tests.Driver
{
    public class DriverTests
    {
        /// <summary>
        /// ASCOM.FocusLynx.exe is expected in this directory, and the server runs with it as
        /// working directory.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Set once /register has run in this process; the register test sets it too, so later
        /// tests skip another run.
        /// </summary>
        static bool registered;

        static Process StartServer(string args)
        {
            // Returns as soon as the process starts; callers decide whether to wait for it or kill
            // it.
            return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "ASCOM.FocusLynx.exe") + "\" " + args) { UseShellExecute = false, WorkingDirectory = Bin });
        }

        static void RunServer(string args)
        {
            using (var server = StartServer(args))
            {
                // A server that hangs fails the test after 60 s, and any exit code other than 0
                // fails it too, so /register and /unregister errors surface here.
                Assert.True(server.WaitForExit(60000), "ASCOM.FocusLynx.exe " + args + " did not end");
                Assert.Equal(0, server.ExitCode);
            }
        }

        static void Register()
        {
            if (!registered) RunServer("/register");
            registered = true;
        }

        static string ProfileName(string progId)
        {
            // Looks the ProgID up among the Focuser devices in the ASCOM profile and returns its
            // display name, or null when it is not registered, which the unregister checks rely
            // on.
            return new Profile().RegisteredDevices("Focuser").Cast<KeyValuePair>().FirstOrDefault(d => d.Key == progId)?.Value;
        }

        static void WaitUntilStopped(DriverAccessFocuser focuser)
        {
            // Polls at most 100 times, 100 ms apart (about 10 s), then fails if the focuser is
            // still moving.
            for (int i = 0; i < 100 && focuser.IsMoving; i++) Thread.Sleep(100);
            Assert.False(focuser.IsMoving);
        }

        /// <summary>A driver on hub 0 talking to the stand-in, with no client left over from other tests.</summary>
        static DriverAccessFocuser Hub0Driver(string progId)
        {
            Register();
            // Drops any hub 0 connection a previous test left, then resets the device and points
            // hub 0 at it, so the new driver's first connect opens a fresh link.
            SharedResources.ForceHubDisconnect(0);
            HubDeviceRunner.Reset();
            HubDeviceRunner.PointAtDevice(HubStorage.Hubs.GetValue(0));
            return new DriverAccessFocuser(progId);
        }

        [Fact]
        public void RegisterListsTheDriversAndUnregisterRemovesThem()
        {
            try
            {
                RunServer("/register");
                // Hub 0 registers one ProgID per focuser: the first has no number and the second
                // has 2.
                Assert.Equal("FocusLynx Focuser 1", ProfileName("ASCOM.FocusLynx.Focuser"));
                Assert.Equal("FocusLynx Focuser 2", ProfileName("ASCOM.FocusLynx2.Focuser"));
                // The ProgID's CLSID leads to LocalServer32, which must name the executable in the
                // test directory.
                string clsid = (string)Registry.ClassesRoot.OpenSubKey("ASCOM.FocusLynx.Focuser\\CLSID").GetValue("");
                Assert.Equal(Path.Combine(Bin, "ASCOM.FocusLynx.exe"), Registry.ClassesRoot.OpenSubKey("CLSID\\" + clsid + "\\LocalServer32").GetValue(""));

                RunServer("/unregister");
                Assert.Null(ProfileName("ASCOM.FocusLynx.Focuser"));
                Assert.Null(ProfileName("ASCOM.FocusLynx2.Focuser"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey("ASCOM.FocusLynx.Focuser"));
            }
            finally
            {
                // Registration is restored whatever happened, because the other tests create
                // drivers by ProgID.
                RunServer("/register");
                registered = true;
            }
        }

        [Fact]
        public void ServerServesTheAlpacaApiUntilNoLongerInUse()
        {
            using (var server = StartServer(""))
            {
                try
                {
                    string reply = null;
                    // Retries up to 60 times, 500 ms after each refused request (about 30 s), and
                    // stops early if the server has exited.
                    for (int i = 0; i < 60 && reply == null && !server.HasExited; i++)
                    {
                        try { reply = new WebClient().DownloadString("http://localhost:4247/api/v1/focuser/0/connected"); }
                        catch (WebException) { Thread.Sleep(500); }
                    }
                    // Any reply with a Value field counts as served. The 2 s pause then checks
                    // that a server started without -Embedding keeps running.
                    Assert.Contains("\"Value\"", reply);
                    Thread.Sleep(2000);
                    Assert.False(server.HasExited);
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit(10000);
                }
            }

            // Started by COM, it ends once no driver object is left.
            using (var server = StartServer("-Embedding"))
                Assert.True(server.WaitForExit(30000), "the server started by COM did not end");
        }

        [Fact]
        public void DriverMovesHaltsReadsAndSwitchesTempComp()
        {
            var focuser = Hub0Driver("ASCOM.FocusLynx.Focuser");
            try
            {
                // Reading Position before connecting throws NotConnectedException.
                Assert.Throws<NotConnectedException>(() => focuser.Position);
                focuser.Connected = true;
                Assert.Equal("Focuser 1", focuser.Action("GetNickname", ""));

                int start = focuser.Position;
                focuser.Move(start + 1500);
                WaitUntilStopped(focuser);
                Assert.Equal(start + 1500, focuser.Position);

                // Worked example: from start + 1500 the move heads for start − 20000. Halted after
                // 300 ms, it must have left start + 1500 without reaching start − 20000, hence the
                // range start − 19999 to start + 1499.
                focuser.Move(start - 20000);
                Thread.Sleep(300);
                focuser.Halt();
                WaitUntilStopped(focuser);
                Assert.InRange(focuser.Position, start - 19999, start + 1499);

                Assert.InRange(focuser.Temperature, 0, 40);
                focuser.TempComp = true;
                Assert.True(focuser.TempComp);
                focuser.TempComp = false;
                Assert.False(focuser.TempComp);
                focuser.Action("SetTempCompMode", "B");
                Assert.Equal("B", focuser.Action("GetSelectedTempCompMode", ""));
            }
            finally
            {
                focuser.Connected = false;
            }
        }

        [Fact]
        public void SecondDriverSharesTheHubUntilTheLastClientLeaves()
        {
            var first = Hub0Driver("ASCOM.FocusLynx.Focuser");
            var second = new DriverAccessFocuser("ASCOM.FocusLynx.Focuser");
            var hub = HubStorage.Hubs.GetValue(0);
            // The DeviceManager hooks are saved so that finally can put them back for other tests.
            var preventDisconnects = DeviceManager.PreventDisconnects;
            var preventDispose = DeviceManager.PreventDispose;
            try
            {
                first.Connected = true;
                second.Connected = true;
                first.Connected = false;
                Assert.True(hub.IsHubConnected);
                Assert.True(second.Position > 0);

                // While PreventDisconnects returns true, setting Connected to false is ignored and
                // the hub stays open.
                DeviceManager.SetPreventDisconnects(() => true);
                second.Connected = false;
                Assert.True(second.Connected);
                Assert.True(hub.IsHubConnected);

                DeviceManager.SetPreventDisconnects(() => false);
                second.Connected = false;
                Assert.False(hub.IsHubConnected);

                first.Connected = true;
                second.Connected = true;
                // This Dispose runs under the PreventDispose hook saved above and must leave
                // second connected. Only after the hook returns false does Dispose disconnect it,
                // and first keeps the hub open.
                second.Dispose();
                Assert.True(second.Connected);
                DeviceManager.SetPreventDispose(() => false);
                second.Dispose();
                Assert.False(second.Connected);
                Assert.True(hub.IsHubConnected);

                // The action closes the hub for every client, so first reads as disconnected too.
                first.Action("ForceHubDisconnect", "");
                Assert.False(hub.IsHubConnected);
                Assert.False(first.Connected);
            }
            finally
            {
                DeviceManager.SetPreventDisconnects(preventDisconnects);
                DeviceManager.SetPreventDispose(preventDispose);
                SharedResources.ForceHubDisconnect(0);
            }
        }

        [Fact]
        public void AddedHubGetsItsOwnRegisteredDriver()
        {
            Register();
            SharedResources.ForceHubDisconnect(0);
            HubDeviceRunner.Reset();
            int hubID = HubStorage.AddNewInstance();
            // Worked example: focuser 1 of hub n is ASCOM.FocusLynx(2n+1).Focuser, so hub 1 gives
            // ASCOM.FocusLynx3.Focuser with the profile name "FocusLynx Hub 2 Focuser 1".
            string progId = "ASCOM.FocusLynx" + (hubID * 2 + 1) + ".Focuser";
            try
            {
                HubDeviceRunner.PointAtDevice(HubStorage.Hubs.GetValue(hubID));
                RunServer("/register");
                Assert.Equal("FocusLynx Hub " + (hubID + 1) + " Focuser 1", ProfileName(progId));

                var focuser = new DriverAccessFocuser(progId);
                focuser.Connected = true;
                Assert.True(HubStorage.Hubs.GetValue(hubID).IsHubConnected);
                int start = focuser.Position;
                focuser.Move(start + 1000);
                WaitUntilStopped(focuser);
                Assert.Equal(start + 1000, focuser.Position);
                focuser.Connected = false;
            }
            finally
            {
                SharedResources.ForceHubDisconnect(hubID);
                // The class objects are withdrawn while the added hub still exists, then the hub
                // is removed, and they are registered again for the hubs that remain.
                FocusLynxLocalServer.UnregisterObjects();
                HubStorage.RemoveInstance(hubID);
                FocusLynxLocalServer.RegisterObjects();
            }
            Assert.Null(ProfileName(progId));
        }
    }
}
