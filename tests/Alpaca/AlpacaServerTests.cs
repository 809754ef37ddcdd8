using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using CrossCOM.Focuser.API;
using CrossCOM.Server;
using FocusLynx.Tests.Support;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FocusLynx.Tests.Alpaca
{
    /// <summary>
    /// Hub 0 pointed at the hub device stand-in and the server started on localhost, once for the
    /// class; the server is stopped and the device reset afterwards.
    /// </summary>
    public class AlpacaServerFixture : IDisposable
    {
        /// <summary>
        /// One server serves the whole test class; tests reach it by the port in ServerSettings and
        /// use this field only to check IsRunning.
        /// </summary>
        public readonly OwinService Server = new OwinService();

        public AlpacaServerFixture()
        {
            // The setup routes read web/html from the working folder, the output folder here.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            HubDeviceRunner.Reset();
            HubDeviceRunner.PointAtDevice(HubStorage.Hubs.GetValue(0));
            // The port may still be held for a moment by a server another test has just stopped.
            for (var watch = Stopwatch.StartNew(); ; Thread.Sleep(200))
            {
                // Start is retried every 200 ms. The exception filter swallows failures only until
                // 5 s have passed; after that the last exception propagates and the fixture fails.
                try { Server.Start(); break; }
                catch (Exception) when (watch.ElapsedMilliseconds < 5000) { }
            }
        }

        public void Dispose()
        {
            if (Server.IsRunning) Server.Stop();
            HubStorage.Hubs.GetValue(0).DisconnectHub();
            HubDeviceRunner.Reset();
        }
    }

    public class AlpacaServerTests : IClassFixture<AlpacaServerFixture>
    {
        public AlpacaServerTests(AlpacaServerFixture fixture)
        {
            // Each test instance first confirms that the shared server is still up, so a test that
            // stopped it makes the next one fail here rather than with a connection error.
            Assert.True(fixture.Server.IsRunning);
        }

        private static string Url(string path) => "http://localhost:" + ServerSettings.Default.Port + "/" + path;

        private static string GetText(string path)
        {
            using (var client = new WebClient())
            {
                // Asks for JSON so that Web API's content negotiation answers in the form
                // JObject.Parse reads.
                client.Headers[HttpRequestHeader.Accept] = "application/json";
                return client.DownloadString(Url(path));
            }
        }

        private static JObject Get(string path) => JObject.Parse(GetText(path));

        private static JObject Put(string path, string form)
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Accept] = "application/json";
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                JObject reply = JObject.Parse(client.UploadString(Url(path), "PUT", form));
                // An empty ErrorMessage means the driver accepted the command, so every Put
                // doubles as a success check.
                Assert.Equal("", (string)reply["ErrorMessage"]);
                return reply;
            }
        }

        /// <summary>
        /// The stand-in's own reply fields to a focuser command, e.g. "F1STATUS".
        /// </summary>
        private static string[] Device(string command) => HubDeviceRunner.Send("<" + command + ">").Trim('<', '>').Split('|');

        private static void Connect(int device)
        {
            // Device is the Alpaca device number: 0 reaches focuser 1 and 1 reaches focuser 2, as
            // DeviceOneReachesFocuserTwo checks. Reading Connected back ensures that later calls
            // reach a connected driver.
            Put("api/v1/focuser/" + device + "/connected", "Connected=true");
            Assert.True((bool)Get("api/v1/focuser/" + device + "/connected")["Value"]);
        }

        [Fact]
        public void MovesFollowTheDevice()
        {
            Connect(0);
            // The targets are run in turn, so the second move starts where the first one left the
            // focuser.
            foreach (int target in new[] { 57000, 60000 })
            {
                Put("api/v1/focuser/0/move", "Position=" + target + "&ClientTransactionID=7");
                // Read right after the PUT, IsMoving must already be true, because the move call
                // returns before the focuser arrives.
                Assert.True((bool)Get("api/v1/focuser/0/ismoving")["Value"]);
                var watch = Stopwatch.StartNew();
                // Polls every 100 ms for at most 10 s. On timeout the loop just ends, and the
                // position assertions below report the failure.
                while ((bool)Get("api/v1/focuser/0/ismoving")["Value"] && watch.ElapsedMilliseconds < 10000)
                    Thread.Sleep(100);
                Assert.Equal(target, (int)Get("api/v1/focuser/0/position")["Value"]);
                // Field 1 of the F1STATUS reply is the position and field 2 the moving flag, which
                // reads "1" during a move. For target 57000 the expected pair is "57000", "0".
                Assert.Equal(new[] { target.ToString(), "0" }, Device("F1STATUS").Skip(1).Take(2));
            }
        }

        [Fact]
        public void ReadsTheDevicesValues()
        {
            Connect(0);
            string[] config = Device("F1CONFIG"), status = Device("F1STATUS");
            // Precision 0 rounds both values to whole degrees before comparing, so 21.4 and 20.6
            // count as equal, since both round to 21.
            Assert.Equal(double.Parse(status[3], CultureInfo.InvariantCulture), (double)Get("api/v1/focuser/0/temperature")["Value"], 0);
            Assert.Equal(int.Parse(config[3]), (int)Get("api/v1/focuser/0/maxstep")["Value"]);
            // Parsed with the invariant culture, so a '.' decimal in the device reply reads the
            // same under any locale.
            Assert.Equal(double.Parse(config[5], CultureInfo.InvariantCulture), (double)Get("api/v1/focuser/0/stepsize")["Value"]);
            Assert.Equal(config[6] == "1", (bool)Get("api/v1/focuser/0/tempcompavailable")["Value"]);
            Assert.Contains("SetTempCoeffValue", Get("api/v1/focuser/0/supportedactions")["Value"].Select(a => (string)a));
            Assert.Equal("FocusLynx Focuser 1", (string)Get("api/v1/focuser/0/name")["Value"]);
        }

        [Fact]
        public void ActionRoundTripsATempCompCoefficient()
        {
            Connect(0);
            // B|-42 is percent-escaped for the form body. The F1TC|B query then shows that -42
            // reached the device, and GetTempCoeffValue reads it back through the action route.
            Put("api/v1/focuser/0/action", "Command=SetTempCoeffValue&Parameters=" + Uri.EscapeDataString("B|-42"));
            Assert.Equal("-42", Device("F1TC|B")[1]);
            Assert.Equal("-42", (string)Put("api/v1/focuser/0/action", "Command=GetTempCoeffValue&Parameters=B")["Value"]);
        }

        [Fact]
        public void DeviceOneReachesFocuserTwo()
        {
            Connect(1);
            Assert.Equal("FocusLynx Focuser 2", (string)Get("api/v1/focuser/1/name")["Value"]);
            // Read while the move is still under way: focuser 2's moving flag must be set and
            // focuser 1's must stay 0.
            Put("api/v1/focuser/1/move", "Position=62000");
            Assert.Equal("1", Device("F2STATUS")[2]);
            Assert.Equal("0", Device("F1STATUS")[2]);
        }

        [Fact]
        public void DeviceWithNoHubAnswersWithAnError()
        {
            // No hub answers as device 99. The reply carries an error and a zero Value inside a
            // normal response; WebClient would throw on an HTTP error status.
            JObject reply = Get("api/v1/focuser/99/position");
            Assert.Equal(0, (int)reply["Value"]);
            Assert.NotEqual("", (string)reply["ErrorMessage"]);
            // The server goes on answering.
            Assert.Equal("", (string)Get("api/v1/focuser/0/connected")["ErrorMessage"]);
        }

        [Fact]
        public void SetupRoutesAnswer()
        {
            Assert.Contains(HubDeviceRunner.SerialPort(), JArray.Parse(GetText("setup/v1/focuslynx/0/availibleports")).Select(p => (string)p));
            Assert.Contains("<html>", GetText("setup/"));
            // The setup page is read from the working folder that the fixture sets, and both
            // routes must return the same file.
            Assert.Equal(GetText("setup/"), GetText("html/setup.html"));
            Assert.Contains("availibleports", GetText("setup/v1/focuser/0/setup"));
        }

        /// <summary>A server not kept to localhost answers on the machine's other addresses too</summary>
        [Fact]
        public void ServerNotKeptToLocalhostAnswersOnOtherAddresses()
        {
            var server = new OwinService();
            // Both settings change before Start: this server listens beyond localhost and on the
            // next port, clear of the fixture's server.
            ServerSettings.Default.UseLocalHost = false;
            ServerSettings.Default.Port++;
            try
            {
                server.Start();
                using (var client = new WebClient())
                    Assert.Contains("\"ErrorNumber\":0", client.DownloadString("http://127.0.0.2:" + ServerSettings.Default.Port + "/api/v1/focuser/0/connected"));
            }
            finally
            {
                if (server.IsRunning) server.Stop();
                // Settings are put back even when the request fails, because Url and the fixture's
                // server use them in later tests.
                ServerSettings.Default.UseLocalHost = true;
                ServerSettings.Default.Port--;
            }
        }

        /// <summary>
        /// The driver's proxy start unpacks the nginx archive beside the driver whatever the
        /// current folder, writes the proxy configuration, and reports that nginx (here a file
        /// that cannot run) did not start.
        /// </summary>
        [Fact]
        public void ProxyUnpacksTheArchiveBesideTheDriverAndReportsAFailedStart()
        {
            // AlpacaManager and its dataPath field are not public, so both are fetched by
            // reflection from the driver assembly.
            var manager = typeof(ASCOM.FocusLynx.Focuser1.Focuser).Assembly.GetType("ASCOM.FocusLynx.AlpacaManager");
            var dataPath = (string)manager.GetField("dataPath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var zip = Path.Combine(Path.GetDirectoryName(manager.Assembly.Location), "nginx-1.15.9.zip");
            var folder = Environment.CurrentDirectory;
            try
            {
                // The archive holds only an empty executable and mime.types. That is enough to be
                // unpacked and configured, but not to run.
                using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                {
                    archive.CreateEntry("nginx.exe");
                    archive.CreateEntry("conf/mime.types");
                }
                // The current folder is moved to the temp folder, which shows that unpacking goes
                // beside the driver and not into the working folder.
                Environment.CurrentDirectory = Path.GetTempPath();
                // Reflection wraps the exception that StartProxy throws for the failed start in a
                // TargetInvocationException.
                Assert.Throws<TargetInvocationException>(() => manager.GetMethod("StartProxy", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
                // The written configuration must listen on the configured port; ProxyPort 8080
                // gives "listen       8080;".
                Assert.Contains("listen       " + ServerSettings.Default.ProxyPort + ";", File.ReadAllText(dataPath + "conf/nginx.conf"));
            }
            finally
            {
                // The folder is restored first because the fixture and other tests depend on it.
                // Then the test archive and the unpacked data are removed.
                Environment.CurrentDirectory = folder;
                File.Delete(zip);
                if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
            }
        }
    }
}
