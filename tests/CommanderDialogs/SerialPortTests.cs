/*
 * Runs the Commander jobs that open the hub's serial port themselves, against the device over the
 * serial line. A factory reset must put both focusers' step sizes back to 0.1 and close the main
 * window. The same reset on a port that cannot be opened must report a failure without announcing
 * completion. The firmware assistant must write a three-record hex file and report that count.
 */
using System;
using System.IO;
using System.Linq;
using CrossCOM.Focuser.API;
using FocusLynx.Tests.Support;
using FocusLynx_Commander;
using Xunit;

namespace FocusLynx.Tests.CommanderDialogs
{
    /// <summary>
    /// The jobs that open the hub's serial port themselves (test.sh preloads the serial-lines stand-in).
    /// </summary>
    public class SerialPortTests
    {
        [Fact]
        public void FactoryReset_OverTheSerialPortResetsBothFocusers()
        {
            using (var c = new CommanderOnHub(serial: true))
            {
                c.Connect();
                // Both focusers are connected so each one's step size can be moved off the default
                // before the reset.
                Ui.Answering(() => Ui.Call(Ui.Get<FocuserControl>(c.Form, "focuserControl2"), "ConnectFocuser"));
                c.Focuser1.Action("SetStepSize", "7.5");
                c.Focuser2.Action("SetStepSize", "4.5");
                // The config reply confirms that 4.5 reached the device before the reset.
                Assert.StartsWith("<!|Focuser 2|OA|125440|125440|4.5|", HubDeviceRunner.Send("<F2CONFIG>"));
                var seen = c.Menu("factoryResetToolStripMenuItem", null, "Yes", "OK");
                // Yes confirms the reset and OK closes the last box; that box's text after the
                // first ": " is the message without its title.
                Assert.Equal("Reset complete.", seen.Last().Split(new[] { ": " }, 2, StringSplitOptions.None)[1]);
                Assert.True(c.Form.IsDisposed);
                // Both config replies showing 0.1 prove the reset reached each focuser.
                Assert.StartsWith("<!|Focuser 1|OA|125440|125440|0.1|", HubDeviceRunner.Send("<F1CONFIG>"));
                Assert.StartsWith("<!|Focuser 2|OA|125440|125440|0.1|", HubDeviceRunner.Send("<F2CONFIG>"));
            }
            // A port that cannot be opened is reported, and no reset is announced
            using (var c = new CommanderOnHub())
            {
                // Pointing hub 0 at a port that does not exist makes the reset fail after Yes is
                // answered.
                HubStorage.Hubs.GetValue(0).COMPortName = "/dev/ttyFL404";
                string error = null;
                var seen = c.Menu("factoryResetToolStripMenuItem", f => { error = f.Controls["MessageLBL"]?.Text; return true; }, "Yes");
                Assert.DoesNotContain(seen, s => s.EndsWith("Reset complete."));
                Assert.StartsWith("Factory Reset Failure: ", error);
                Assert.True(c.Form.IsDisposed);
            }
        }

        [Fact]
        public void FirmwareUpgradeAssistant_WritesTheHexFileThroughTheBootloader()
        {
            string hex = Path.GetTempFileName();
            try
            {
                using (var c = new CommanderOnHub(serial: true))
                {
                    c.Connect();
                    string result = null;
                    // Three records are written, matching the count the assistant must report.
                    File.WriteAllLines(hex, new[] { ":0400000012345678E8", ":0400040001020304EE", ":00000001FF" });
                    c.Menu("openFirmwareBootloaderToolStripMenuItem", f =>
                    {
                        Ui.Get<System.Windows.Forms.TextBox>(f, "FileTB").Text = hex;
                        Ui.Click(f, "UpgradeBTN");
                        result = Ui.Get<System.Windows.Forms.Label>(f, "ResultLBL").Text;
                        return true;
                    });
                    Assert.Equal("Firmware upgrade complete: 3 records written. Reconnect to the hub.", result);
                }
            }
            finally
            {
                File.Delete(hex);
            }
        }
    }
}
