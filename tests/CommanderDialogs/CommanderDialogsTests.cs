/*
 * Drives the Commander's dialogs end to end against the hub device. Each test opens a
 * CommanderOnHub and connects Focuser 1 where needed. It then reaches a dialog through a menu item
 * or a panel's context-menu handler, fills the dialog's controls by name, and checks both the
 * message boxes raised and the state read back from the focuser or the saved settings. Boxes are
 * answered through Ui.Answering, which returns their "title: text" strings. Simulated probe and
 * temperature state is set by sending raw commands through the device runner.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FocusLynx.Tests.Support;
using FocusLynx_Commander;
using Xunit;

namespace FocusLynx.Tests.CommanderDialogs
{
    public class CommanderDialogsTests
    {
        [Fact]
        public void TempCompWizard_RefusesWhenNotReady_AndSavesTheTwoPointCoefficient()
        {
            using (var c = new CommanderOnHub())
            {
                // Before any connection, the wizard's menu item must refuse with the not-connected
                // box instead of opening.
                Assert.Contains("Not Connected: You must connect to Focuser 1 before you can start the Temp Comp Wizard.",
                    c.Menu("focuser1ToolStripMenuItem1", null));
                c.Connect();
                // Probe absence is set on the device, and RefreshConfigNow makes the driver reread
                // the config so the wizard's probe check sees the change.
                HubDeviceRunner.Send("<F1SIMPROBE|0>");
                c.Focuser1.Action("RefreshConfigNow", "");
                Assert.Contains("No Probe: The Focuser 1 does not have a temperature probe attached. Please connect the probe and try again.",
                    c.Menu("focuser1ToolStripMenuItem1", null));
                HubDeviceRunner.Send("<F1SIMPROBE|1>");
                c.Focuser1.Action("RefreshConfigNow", "");

                // With the probe back, the wizard opens; the callback returns false so the form
                // stays open and is then fetched from the open forms.
                c.Menu("focuser1ToolStripMenuItem1", f => false);
                var w = Application.OpenForms.OfType<TempCompWizard>().Single();
                HubDeviceRunner.Send("<F1SIMTEMP|25>");
                // First point: 25 degrees at position 3500.
                c.MoveAndWait(c.Focuser1, 3500);
                Ui.Click(w, "button2");
                Ui.Click(w, "button1");
                Ui.Click(w, "button2");
                Ui.Click(w, "button2");
                // At the same temperature, and 0.1 degree and 2000 steps later, no coefficient
                // can be saved: refused, the wizard stays on the second point.
                var seen = Ui.Answering(() => Ui.Click(w, "button1"), "Yes", "OK");
                Assert.Contains(seen, s => s.StartsWith("No Temperature Change:"));
                Assert.False(Ui.Get<Button>(w, "button2").Enabled);
                HubDeviceRunner.Send("<F1SIMTEMP|25.1>");
                // 25.1 degrees at 5500 is 2000 steps over 0.1 degree, 20000 steps per degree,
                // which is refused as out of bounds, and button2 stays disabled.
                c.MoveAndWait(c.Focuser1, 5500);
                seen = Ui.Answering(() => Ui.Click(w, "button1"), "Yes", "OK");
                Assert.Contains(seen, s => s.StartsWith("Coefficient Out Of Bounds:"));
                Assert.False(Ui.Get<Button>(w, "button2").Enabled);

                // A valid second point: 35 degrees at 2850 is 650 steps over 10 degrees from the
                // first point, matching the 65 read back for mode B at the end, and no box is
                // raised.
                HubDeviceRunner.Send("<F1SIMTEMP|35>");
                c.MoveAndWait(c.Focuser1, 2850);
                Assert.Empty(Ui.Answering(() => Ui.Click(w, "button1")));
                Ui.Click(w, "button2");
                // Clearing the mode text must be refused before anything is saved.
                Ui.Get<ComboBox>(w, "ModeCB").Text = "";
                Assert.Equal(new[] { "No Mode Selected: One of the temperature compensation modes must be selected." }, Ui.Answering(() => Ui.Click(w, "button1")));
                Ui.Get<ComboBox>(w, "ModeCB").Text = "B";
                Ui.Get<TextBox>(w, "ModeNicknameTB").Text = "Refractor";
                // The answers go in order: OK to the save box, then Yes to making B active, which
                // is why GetSelectedTempCompMode returns B below.
                seen = Ui.Answering(() => Ui.Click(w, "button1"), "OK", "Yes");
                Assert.Equal(new[] { "Save Successful: Temperature Coefficient Successfully Saved!",
                    "Set Mode Active?: Would you like to make mode B the active temp comp mode for this focuser?" }, seen);
                // This button2 click closes the wizard, so the form must now be disposed.
                Ui.Click(w, "button2");
                Assert.True(w.IsDisposed);

                // Coefficient, nickname and active mode are read back through the focuser, so the
                // save is proven on the device and not only in the dialog.
                Assert.Equal("65", c.Focuser1.Action("GetTempCoeffValue", "B"));
                Assert.Equal("Refractor", c.Focuser1.Action("GetTempCoeffName", "B"));
                Assert.Equal("B", c.Focuser1.Action("GetSelectedTempCompMode", ""));
            }
        }

        [Fact]
        public void OffsetsAndPresets_AddedMoveTheFocuser_RemovedDisappear_LabelWithBarRefused()
        {
            using (var c = new CommanderOnHub())
            {
                c.Connect();
                // The form is built directly with a maximum of 125440, the focuser range also seen
                // in the config replies; a label containing the bar is refused and nothing lands
                // in the saved offsets.
                var bad = new AddOffsetsPresetsForm(true, true, 125440);
                bad.Show();
                Ui.Get<TextBox>(bad, "LabelTB").Text = "Near|Far";
                Assert.Equal(new[] { "Invalid Label: The label may not contain the '|' character." }, Ui.Answering(() => Ui.Click(bad, "AddBTN")));
                bad.Close();
                Assert.Empty((StringCollection)CommanderOnHub.Setting("F1FocusOffsets"));

                // Both entries go through the panel's own context-menu handlers, so the panel
                // builds one radio button each, labelled "label : value".
                AddThroughPanel(c, "F1OffsetsContext", "F1AddOffsets", "Camera", 500);
                AddThroughPanel(c, "F1PresetsContext", "F1AddPresets", "Parked", 1000);
                var offset = Ui.Get<Panel>(c.Panel1, "F1FocusOffsetPanel").Controls.OfType<RadioButton>().Single();
                var preset = Ui.Get<Panel>(c.Panel1, "F1AbsolutePresetPanel").Controls.OfType<RadioButton>().Single();
                Assert.Equal("Camera : 500", offset.Text);
                Assert.Equal("Parked : 1000", preset.Text);

                // A preset is an absolute position, so the focuser goes to 1000; an offset is
                // added to the current position, giving 1000 + 500 = 1500.
                preset.Checked = true;
                Assert.True(Ui.WaitFor(() => c.Focuser1.Position == 1000 && !c.Focuser1.IsMoving, 30000));
                offset.Checked = true;
                Assert.True(Ui.WaitFor(() => c.Focuser1.Position == 1500 && !c.Focuser1.IsMoving, 10000));

                var ctx = Ui.Get<ContextMenuStrip>(c.Panel1, "F1OffsetsContext");
                // Removal runs through the offsets context menu; removing the first and only entry
                // must empty both the offsets panel and the saved setting while the preset stays.
                Ui.Answering(() => Ui.Call(c.Panel1, "F1OffsetsContext_ItemClicked", ctx, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripMenuItem>(c.Panel1, "F1RemoveOffsets"))),
                    f =>
                    {
                        Ui.Get<ListBox>(f, "EntriesLB").SelectedIndex = 0;
                        Ui.Click(f, "RemoveBTN");
                        return true;
                    });
                Assert.Empty(Ui.Get<Panel>(c.Panel1, "F1FocusOffsetPanel").Controls);
                Assert.Empty((StringCollection)CommanderOnHub.Setting("F1FocusOffsets"));
                Assert.Single(Ui.Get<Panel>(c.Panel1, "F1AbsolutePresetPanel").Controls);
            }
        }

        /// <summary>
        /// Opens the add form through the named context-menu item of Panel1, fills label and value,
        /// and presses Add inside the form callback.
        /// </summary>
        static void AddThroughPanel(CommanderOnHub c, string context, string item, string label, int value)
        {
            Ui.Answering(() => Ui.Call(c.Panel1, context + "_ItemClicked", Ui.Get<ContextMenuStrip>(c.Panel1, context), new ToolStripItemClickedEventArgs(Ui.Get<ToolStripMenuItem>(c.Panel1, item))),
                f =>
                {
                    Ui.Get<TextBox>(f, "LabelTB").Text = label;
                    Ui.Get<NumericUpDown>(f, "ValueNUD").Value = value;
                    Ui.Click(f, "AddBTN");
                    return true;
                });
        }

        [Fact]
        public void StepSizeWizard_SetsTheStepSizeThePanelShows()
        {
            using (var c = new CommanderOnHub())
            {
                c.Connect();
                // Starting from 10000, the wizard's 2000-step move must end at 12000.
                c.MoveAndWait(c.Focuser1, 10000);
                c.Menu("focuser1ToolStripMenuItem2", f => false);
                var w = Application.OpenForms.OfType<StepSizeWizard>().Single();
                Ui.Get<NumericUpDown>(w, "StepsNUD").Value = 2000;
                Ui.Click(w, "MoveBTN");
                Assert.True(Ui.WaitFor(() => c.Focuser1.Position == 12000 && !c.Focuser1.IsMoving));
                // 5000 microns of travel over the 2000 steps gives 2.5 microns per step; in micron
                // units, position 12000 shows as 12000 × 2.5 = 30000, padded to seven digits.
                Ui.Get<NumericUpDown>(w, "TravelNUD").Value = 5000;
                Ui.Click(w, "SetBTN");
                w.Close();

                Assert.Equal(2.5, c.Focuser1.StepSize);
                CommanderOnHub.Setting("PosDisplayUnits", "Microns");
                // UpdateStatusFocuser is called directly so the position label is redrawn with the
                // new units setting.
                Ui.Call(c.Panel1, "UpdateStatusFocuser");
                Assert.Equal("0030000", Ui.Get<Label>(c.Panel1, "labelFocuserPosDRO").Text);
            }
        }

        [Fact]
        public void KeyPad_MovesTheFocuserInAndOutAndHalts()
        {
            using (var c = new CommanderOnHub())
            {
                c.Connect();
                c.MoveAndWait(c.Focuser1, 10000);
                // stage carries the key pad steps across calls of the form callback, and each case
                // acts only once the previous move has ended: 10000 + 2000 = 12000, then 12000 -
                // 3000 = 9000.
                int stage = 0, haltedAt = -1;
                c.Menu("focuser1KeyPadToolStripMenuItem", f =>
                {
                    var nud = Ui.Get<NumericUpDown>(f, "IncrementNUD");
                    switch (stage)
                    {
                        case 0: nud.Value = 2000; Ui.Click(f, "OutBTN"); stage++; break;
                        case 1: if (c.Focuser1.Position == 12000 && !c.Focuser1.IsMoving) { nud.Value = 3000; Ui.Click(f, "InBTN"); stage++; } break;
                        // The 100000-step out move is halted at once, so the stop position need
                        // only lie between the 9000 start and 20000; stage 3 returns true once
                        // motion has stopped.
                        case 2: if (c.Focuser1.Position == 9000 && !c.Focuser1.IsMoving) { nud.Value = 100000; Ui.Click(f, "OutBTN"); Ui.Click(f, "HaltBTN"); stage++; } break;
                        case 3: if (!c.Focuser1.IsMoving) { haltedAt = c.Focuser1.Position; stage++; return true; } break;
                    }
                    return false;
                });
                Assert.Equal(4, stage);
                Assert.InRange(haltedAt, 9000, 20000);
            }
        }

        [Fact]
        public void About_Documentation_AndUpdateCheck_ReportThroughTheirBoxes()
        {
            // A folder named by process id holds the update file that the local server serves to
            // the update check.
            string folder = Path.Combine(Path.GetTempPath(), "h6updates" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(folder);
            // Binding to port 0 lets the operating system pick a free port; the listener is
            // stopped again so the Python http.server can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + folder)
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            try
            {
                using (var c = new CommanderOnHub())
                {
                    c.Connect();
                    string[] about = null;
                    c.Menu("aboutToolStripMenuItem", f =>
                    {
                        // All label texts of the about box are collected and then checked for the
                        // product name, the assembly version, the hub firmware and the driver
                        // lines.
                        about = f.Controls.OfType<Label>().Select(x => x.Text).ToArray();
                        return true;
                    });
                    Version current = typeof(FocusLynx_Commander.Commander).Assembly.GetName().Version;
                    Assert.Contains("FocusLynx Commander", about);
                    Assert.Contains("Version " + current, about);
                    Assert.Contains("Hub Firmware Version: 2.3.0.0", about);
                    Assert.Contains(about, a => a.StartsWith("FTDI Driver Version: "));
                    Assert.Contains("FTDI Library Version: " + FTDI_Tester.FailedToLoadDriverException, about);

                    string error = null;
                    c.Menu("documentationToolStripMenuItem", f =>
                    {
                        // A form that is not an error box records its type name, so the assertion
                        // below fails with a readable value.
                        error = f is CustomErrorBox ? f.Controls["MessageLBL"].Text : f.GetType().Name;
                        return true;
                    });
                    Assert.StartsWith("Documentation Load Failure: ", error);

                    CommanderOnHub.Setting("UpdateServiceAddress", "http://127.0.0.1:" + port + "/");
                    // Waits until the server accepts connections, so the first check does not meet
                    // a port that is not listening yet.
                    Ui.WaitFor(() => { try { using (var t = new TcpClient("127.0.0.1", port)) return true; } catch { return false; } });
                    // Two passes: a listed version one revision newer must be announced and show
                    // the status label, then the current version must be reported as up to date.
                    foreach (var listed in new[] { new Version(current.Major, current.Minor, current.Build, current.Revision + 1), current })
                    {
                        // The version sits on the file's second line, and the file is rewritten
                        // before each check.
                        File.WriteAllText(Path.Combine(folder, "FocusLynxSoftware"), "# test\n" + listed + "\nNotes\n");
                        string result = null;
                        c.Menu("checkForUpdatesToolStripMenuItem", f =>
                        {
                            if (f.Controls["ResultLBL"] != null) result = f.Controls["ResultLBL"].Text;
                            return true;
                        });
                        Assert.Equal(listed > current
                            ? "A new version of FocusLynxSoftware is available: " + listed + " (you have " + current + ")."
                            : "You have the latest version of FocusLynxSoftware (" + current + ").", result);
                        Assert.Equal(listed > current, Ui.Get<ToolStripStatusLabel>(c.Form, "UpdateAvailableStatusLabel").Visible);
                        // The status label is hidden again, so the second pass proves that the
                        // current version does not show it.
                        Ui.Get<ToolStripStatusLabel>(c.Form, "UpdateAvailableStatusLabel").Visible = false;
                    }
                }
            }
            finally
            {
                // The server process is killed and the folder removed even when an assertion
                // fails.
                server.Kill();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ThirdLynxFirmwareTool_RunsBossacAndShowsItsOutput()
        {
            string bin = Path.GetTempFileName();
            // The 64-byte file is uploaded to the hub's serial port with no device present, so the
            // tool must report failure and list the no-device line in its output.
            File.WriteAllBytes(bin, new byte[64]);
            try
            {
                using (var tool = new ThirdLynxFirmwareTool(HubDeviceRunner.SerialPort()))
                {
                    tool.Show();
                    Ui.Get<TextBox>(tool, "FileTB").Text = bin;
                    Ui.Click(tool, "UploadBTN");
                    var report = Ui.Get<Label>(tool, "ResultLBL");
                    // The result label reads "Uploading firmware..." while the upload runs, so the
                    // wait is for it to change, up to 60 seconds.
                    Assert.True(Ui.WaitFor(() => report.Text != "Uploading firmware...", 60000));
                    Assert.Equal("Firmware upgrade failed. See bossac's output above.", report.Text);
                    Assert.Contains("No device found on " + HubDeviceRunner.SerialPort(), Ui.Get<ListBox>(tool, "OutputLB").Items.Cast<string>());
                }
            }
            finally
            {
                File.Delete(bin);
            }
        }
    }
}
