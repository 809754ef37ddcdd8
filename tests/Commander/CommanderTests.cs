using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ASCOM.FocusLynx;
using CrossCOM.Focuser.API;
using FocusLynx.Tests.CommanderDialogs;
using FocusLynx.Tests.Support;
using FocusLynx_Commander;
using TorriTor;
using Xunit;

namespace FocusLynx.Tests.Commander
{
    /// <summary>
    /// The real Commander window on hub 0 of the driver, pointed at the hub device stand-in over
    /// TCP, driven through its menus and panels (Ui of the dialog tests answers the boxes).
    /// </summary>
    public class CommanderTests : IDisposable
    {
        /// <summary>
        /// The output folder. It holds the Commander and driver executables and is the working
        /// folder for the processes started here.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Static so /register runs once per test process: xUnit builds a new instance of this
        /// class for each test.
        /// </summary>
        static bool registered;
        readonly HubRev3 hub = HubStorage.Hubs.GetValue(0);
        FocusLynx_Commander.Commander window;

        static ApplicationSettingsBase Settings
        {
            // The Commander's Settings.Default is fetched by reflection, so Reset, Reload, Save
            // and indexing act on the same settings object the window reads.
            get { return (ApplicationSettingsBase)typeof(FocusLynx_Commander.Commander).Assembly.GetType("FocusLynx_Commander.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        static void RunServer(string args)
        {
            // Runs the driver executable under Mono with the given switch and fails the test if it
            // has not exited within 60 s.
            using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "ASCOM.FocusLynx.exe") + "\" " + args) { UseShellExecute = false, WorkingDirectory = Bin }))
                Assert.True(p.WaitForExit(60000));
        }

        public CommanderTests()
        {
            if (!registered) RunServer("/register");
            // Set only after RunServer returns, so a failed registration is tried again by the
            // next test.
            registered = true;
            HubDeviceRunner.PointAtDevice(hub);
            // Settings go back to their defaults as well, so every test opens on the device's
            // starting position, 62720, which Connect waits for.
            HubDeviceRunner.Reset();
            Settings.Reset();
        }

        public void Dispose()
        {
            // Closing inside Answering lets any box the window raises on close be answered instead
            // of blocking the test.
            if (window != null && !window.IsDisposed) Ui.Answering(() => window.Close());
            hub.DisconnectHub();
            Settings.Reset();
        }

        /// <summary>Shows a new window until its first status poll; returns the boxes it raised.</summary>
        System.Collections.Generic.List<string> Open()
        {
            window = new FocusLynx_Commander.Commander();
            // Show runs inside Answering, so boxes raised at start are answered and their texts
            // collected. The wait ends once Move In is seen disabled. The window's own name is
            // dropped from the returned texts, leaving only the boxes.
            return Ui.Answering(() => { window.Show(); Ui.WaitFor(() => !Ctl<Button>(Panel(1), "buttonFocuserMoveIn").Enabled); }, f => f != window)
                .Where(s => s != window.Name).ToList();
        }

        ToolStripMenuItem Menu(string name) { return Ui.Get<ToolStripMenuItem>(window, name); }
        FocuserControl Panel(int n) { return Ui.Get<FocuserControl>(window, "focuserControl" + n); }
        static T Ctl<T>(FocuserControl panel, string name) { return Ui.Get<T>(panel, name); }
        static string Pos(FocuserControl p) { return Ctl<Label>(p, "labelFocuserPosDRO").Text; }
        /// <summary>
        /// Calls the protected OnClick through Ui, for labels and picture boxes, which have no
        /// PerformClick.
        /// </summary>
        static void Click(Control c) { Ui.Call(c, "OnClick", EventArgs.Empty); }

        void Connect()
        {
            Ui.Answering(() => Menu("connectToolStripMenuItem").PerformClick());
            Assert.True(Ui.WaitFor(() => Ui.Get<ToolStripStatusLabel>(window, "StatusLabel").Text == "Hub Connected!" && Pos(Panel(1)) == "062720"));
        }

        void WaitStopped(int position)
        {
            // Waits up to 20 s for the device itself to stop at the position, then for the panel
            // to show it; 1000 shows as 001000. The failure message gives the position where the
            // focuser stopped.
            Assert.True(Ui.WaitFor(() => !hub.Focuser1.IsMoving && hub.Focuser1.Position == position, 20000), "at " + hub.Focuser1.Position);
            Assert.True(Ui.WaitFor(() => Pos(Panel(1)) == position.ToString("000000")));
        }

        static string Run(string file, string args)
        {
            // Reading standard output to its end also waits until the process closes it.
            using (var x = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
                return x.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// Ids of the visible X windows, one per output line; the empty line after the last id is
        /// dropped.
        /// </summary>
        static string[] VisibleWindows() { return Run("xdotool", "search --onlyvisible --name .").Split('\n').Where(id => id != "").ToArray(); }

        /// <summary>
        /// Runs the executable with its user settings under data until step is done with it; step
        /// gets a wait for a window of it (Mono names each control's window by its text) that
        /// returns the names of all its visible windows by id.
        /// </summary>
        static void RunExecutable(string data, Action<Func<string, Dictionary<string, string>>> step)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "FocusLynx Commander.exe") + "\"") { UseShellExecute = false, WorkingDirectory = Bin, RedirectStandardError = true };
            // XDG_DATA_HOME sends the process's user settings under data, where the test later
            // finds user.config, apart from the machine's own settings.
            start.EnvironmentVariables["XDG_DATA_HOME"] = data;
            // Windows already visible are noted before the start, so only windows of the new
            // process are considered.
            var others = VisibleWindows();
            using (var p = Process.Start(start))
                try
                {
                    step(name =>
                    {
                        var windows = new Dictionary<string, string>();
                        // Polls every 500 ms, at most 60 times (30 s), until a window has the
                        // wanted name or the process exits. On timeout it returns what it last
                        // saw.
                        for (int i = 0; i < 60 && !windows.ContainsValue(name) && !p.HasExited; i++)
                        {
                            Thread.Sleep(500);
                            windows = VisibleWindows().Except(others).ToDictionary(id => id, id => Run("xdotool", "getwindowname " + id).TrimEnd('\n'));
                        }
                        // A process that exited early fails the test with what it wrote to
                        // standard error.
                        if (p.HasExited) Assert.Fail(p.StandardError.ReadToEnd());
                        return windows;
                    });
                }
                finally
                {
                    // Runs whether or not step passed, so no Commander process outlives the test.
                    if (!p.HasExited) p.Kill();
                    p.WaitForExit();
                }
        }

        [Fact]
        public void StartsFromItsExecutableWithDefaultSettingsThatSurviveARestart()
        {
            // A fresh folder per run, so no settings from earlier runs can be picked up.
            string data = Path.Combine(Path.GetTempPath(), "commander-settings-" + Guid.NewGuid().ToString("N"));
            try
            {
                // First run: with no settings under data yet, the main window must appear under
                // its title.
                RunExecutable(data, wait => Assert.Contains("FocusLynx Commander", wait("FocusLynx Commander").Values));
                RunExecutable(data, wait =>
                {
                    // Focusers > Focuser 1: Connect, clicked where the menu shows it.
                    string menu = wait("menuStrip1").Single(w => w.Value == "menuStrip1").Key;
                    // The menu is clicked at fixed offsets inside the menu strip window, with a
                    // second's pause for the drop-down. A change to the menu's layout moves these
                    // targets.
                    Run("xdotool", "mousemove --window " + menu + " 60 10 click 1 sleep 1 mousemove --window " + menu + " 80 83 click 1");
                    // Once connected, focuser 1's position label shows up as a window named
                    // 062720, and no window's name may contain "Error".
                    var windows = wait("062720").Values;
                    Assert.Contains("062720", windows);
                    Assert.DoesNotContain(windows, w => w.Contains("Error"));
                });
                string config = File.ReadAllText(Directory.GetFiles(data, "user.config", SearchOption.AllDirectories).Single());
                Assert.Contains("<value>Steps</value>", config);
                Assert.Contains("<value>http://127.0.0.1:8000/</value>", config);
            }
            finally
            {
                if (Directory.Exists(data)) Directory.Delete(data, true);
            }
        }

        [Fact]
        public void ConnectShowsTheDeviceAndDisconnectDisablesThePanels()
        {
            Open();
            Assert.Equal("Hub Not Connected", Ui.Get<ToolStripStatusLabel>(window, "StatusLabel").Text);
            // Before connecting, the move buttons are disabled.
            Assert.False(Ctl<Button>(Panel(1), "buttonFocuserMoveIn").Enabled);
            Connect();
            Assert.Equal("Focuser 1", Ctl<Label>(Panel(1), "f1NicknameLBL").Text);
            Assert.True(Ctl<Button>(Panel(1), "buttonFocuserMoveIn").Enabled);
            // The light connects focuser 2.
            Ui.Answering(() => Click(Ctl<PictureBox>(Panel(2), "pictureBoxConnect")));
            // Focuser 2 counts as connected once its display shows the starting position 62720.
            Assert.True(Ui.WaitFor(() => Pos(Panel(2)) == "062720"));

            var temp = Ctl<Label>(Panel(1), "labelFocuserTempDRO");
            // The display starts in Celsius and is compared to one decimal place.
            Assert.Equal(hub.Focuser1.Temperature, double.Parse(temp.Text), 1);
            Click(temp);
            Assert.True(Ui.WaitFor(() => Ctl<Label>(Panel(1), "labelTemperature").Text == "Temperature(°F)"));
            // Fahrenheit is C × 9 / 5 + 32, so 20 °C shows as 68.
            Assert.Equal(hub.Focuser1.Temperature * 9 / 5 + 32, double.Parse(temp.Text), 1);
            Click(temp);
            Assert.True(Ui.WaitFor(() => Ctl<Label>(Panel(1), "labelTemperature").Text == "Temperature(K)"));
            // Kelvin here is C + 273, so 20 °C shows as 293.
            Assert.Equal(hub.Focuser1.Temperature + 273, double.Parse(temp.Text), 1);

            // Step size 0.1 micron: 62720 steps are 6272 microns, 6.272 mm.
            var pos = Ctl<Label>(Panel(1), "labelFocuserPosDRO");
            Click(pos);
            Assert.True(Ui.WaitFor(() => pos.Text == "0006272"));
            Click(pos);
            Assert.True(Ui.WaitFor(() => pos.Text == "006.272"));
            Click(pos);
            // A third click returns to steps, so the display cycles through three units.
            Assert.True(Ui.WaitFor(() => pos.Text == "062720"));

            Ui.Answering(() => Menu("disconnectToolStripMenuItem").PerformClick());
            // After the menu's disconnect, focuser 2's light is clicked as well. The hub must then
            // be disconnected, and both displays show -----.
            Ui.Answering(() => Click(Ctl<PictureBox>(Panel(2), "pictureBoxConnect")));
            Assert.True(Ui.WaitFor(() => Ui.Get<ToolStripStatusLabel>(window, "StatusLabel").Text == "Hub Not Connected" && Pos(Panel(1)) == "-----" && Pos(Panel(2)) == "-----"));
            Assert.False(Ctl<Button>(Panel(1), "buttonFocuserMoveIn").Enabled);
            // Panel 2 is the same FocuserControl type, so its controls keep the F1 names.
            Assert.False(Ctl<Panel>(Panel(2), "F1AbsoluteMovePanel").Enabled);
            Assert.False(hub.IsHubConnected);
        }

        [Fact]
        public void PanelButtonsMoveTheDevice()
        {
            Open();
            Connect();
            var p = Panel(1);
            // With step size 1000, Move In takes 62720 to 61720 and Move Out brings it back.
            Ctl<NUDWithUnits>(p, "FocuserStepSize").Value = 1000;
            Ctl<Button>(p, "buttonFocuserMoveIn").PerformClick();
            WaitStopped(61720);
            Ctl<Button>(p, "buttonMoveFocuserOut").PerformClick();
            WaitStopped(62720);

            Ctl<NUDWithUnits>(p, "FocuserGoTo").Value = 65000;
            Ctl<Button>(p, "F1GoToBTN").PerformClick();
            WaitStopped(65000);
            // Center returns the focuser to 62720, half of the maximum 125440 named in the box
            // below.
            Ctl<Button>(p, "F1Center_Btn").PerformClick();
            WaitStopped(62720);

            Ctl<NUDWithUnits>(p, "FocuserGoTo").Value = 125000;
            Ctl<Button>(p, "F1GoToBTN").PerformClick();
            // Halt is pressed as soon as it is enabled. The focuser must stop strictly between the
            // start, 62720, and the target, 125000.
            Assert.True(Ui.WaitFor(() => Ctl<Button>(p, "buttonHalt").Enabled));
            Ctl<Button>(p, "buttonHalt").PerformClick();
            Assert.True(Ui.WaitFor(() => !hub.Focuser1.IsMoving));
            Assert.InRange(hub.Focuser1.Position, 62721, 124999);

            var sync = Ctl<NUDWithUnits>(p, "FocuserSync");
            sync.Value = 1000;
            // Sync with 1000 makes the device report position 1000.
            Ctl<Button>(p, "SyncHomeF1_BTN").PerformClick();
            WaitStopped(1000);
            sync.Value = 130000;
            // 130000 is above the maximum 125440, so the sync is refused with a box and the
            // position stays 1000.
            var seen = Ui.Answering(() => Ctl<Button>(p, "SyncHomeF1_BTN").PerformClick());
            Assert.Contains(seen, s => s.Contains("The sync position entered is not valid. The position(130000) is greater than the focuser's max position (125440)"));
            Assert.Equal(1000, hub.Focuser1.Position);
        }

        [Fact]
        public void TempCompButtonsSwitchItOnAndOff()
        {
            Open();
            Connect();
            var on = Ctl<RadioButton>(Panel(1), "F1TempModeON_RB");
            // The radio buttons are clicked through OnMouseClick, as a left click at 5,5. The
            // device's TempComp flag and the buttons' Checked states must then follow.
            Ui.Call(on, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(Ui.WaitFor(() => hub.Focuser1.TempComp && on.Checked));
            var off = Ctl<RadioButton>(Panel(1), "F1TempModeOFF_RB");
            Ui.Call(off, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(Ui.WaitFor(() => !hub.Focuser1.TempComp && off.Checked && !on.Checked));
        }

        [Fact]
        public void ViewItemsHideAndShowRowsAndPanels()
        {
            Open();
            var rows = Ctl<TableLayoutPanel>(Panel(1), "mainLayoutTable").RowStyles;
            // Each View item is paired with a row of the panel's layout table. The first click
            // sets that row's height to 0 in both panels, and a second click makes it nonzero
            // again in panel 1.
            foreach (var (item, row) in new[] { ("positionAndTemperatureToolStripMenuItem", 1), ("relativeFocusAdjustToolStripMenuItem", 2),
                ("temperatureCompensationToolStripMenuItem", 3), ("syncHomeButtonToolStripMenuItem", 4), ("absoluteFocusAdjustToolStripMenuItem", 5),
                ("relativeFocusOffsetsToolStripMenuItem", 7), ("absoluteFocusPresetsToolStripMenuItem", 9) })
            {
                Menu(item).PerformClick();
                Assert.Equal(0f, Ctl<TableLayoutPanel>(Panel(1), "mainLayoutTable").RowStyles[row].Height);
                Assert.Equal(0f, Ctl<TableLayoutPanel>(Panel(2), "mainLayoutTable").RowStyles[row].Height);
                Menu(item).PerformClick();
                Assert.NotEqual(0f, Ctl<TableLayoutPanel>(Panel(1), "mainLayoutTable").RowStyles[row].Height);
            }

            Menu("Foc2_CHK").PerformClick();
            Assert.False((bool)Settings["ShowFocuser2"]);
            Assert.False(Panel(2).Visible);
            // With focuser 2 hidden, column 0 takes the whole width, 100 percent, and ShowFocuser2
            // is saved as false.
            Assert.Equal(100f, Ui.Get<TableLayoutPanel>(window, "tableLayoutPanel1").ColumnStyles[0].Width);
            // Hiding focuser 1 as well is refused with a box, and its item stays checked.
            var seen = Ui.Answering(() => Menu("Foc1_CHK").PerformClick());
            Assert.Contains(seen, s => s.Contains("You cannot disable both focuser displays."));
            Assert.True(Menu("Foc1_CHK").Checked);
            Menu("Foc2_CHK").PerformClick();
            Assert.True(Panel(2).Visible);
            Assert.True((bool)Settings["ShowFocuser2"]);
        }

        [Fact]
        public void AlwaysOnTopAndNightModePersistAcrossARestart()
        {
            Open();
            // The number boxes' text is drawn in the colour last set on their text boxes.
            Func<System.Drawing.Color[]> numberText = () => new[] { "FocuserStepSize", "FocuserSync", "FocuserGoTo" }
                .Select(n => Ctl<NUDWithUnits>(Panel(2), n).Controls.OfType<TextBox>().Single().ForeColor).ToArray();
            // Colours before night mode, compared at the end to show that turning night mode off
            // restores them.
            var text = numberText();
            Menu("alwaysOnTopToolStripMenuItem").PerformClick();
            Menu("nightModeToolStripMenuItem").PerformClick();
            Assert.True(window.TopMost);
            // Night mode makes the menu strip black and button text red.
            Assert.Equal(System.Drawing.Color.Black, window.MainMenuStrip.BackColor);
            Assert.Equal(System.Drawing.Color.Red, Ctl<Button>(Panel(1), "F1GoToBTN").ForeColor);
            Ui.Answering(() => window.Close());

            // Closing and then reloading the settings works as a restart would, so the next window
            // reads what the first one saved.
            Settings.Reload();
            Open();
            Assert.True(window.TopMost);
            Assert.True(Menu("nightModeToolStripMenuItem").Checked);
            // A black button background on panel 2 shows that night mode was applied at start from
            // the saved settings.
            Assert.Equal(System.Drawing.Color.Black, Ctl<Button>(Panel(2), "F1GoToBTN").BackColor);
            Menu("nightModeToolStripMenuItem").PerformClick();
            Assert.NotEqual(System.Drawing.Color.Black, Ctl<Button>(Panel(2), "F1GoToBTN").BackColor);
            Assert.Equal(text, numberText());
            Assert.False((bool)Settings["NightMode"]);
        }

        [Fact]
        public void MalformedOffsetsAndPresetsAreDroppedAndTheRestListed()
        {
            // Each list holds one entry without a '|' and two name|value pairs.
            Settings["F1FocusOffsets"] = new StringCollection { "bad", "near|10", "far|20" };
            Settings["F1FocusPresets"] = new StringCollection { "bad", "low|100", "high|200" };
            Settings.Save();
            // No box may be raised for the malformed entries.
            Assert.Empty(Open());
            // Kept entries show as "name : value" controls, in their stored order.
            Assert.Equal(new[] { "near : 10", "far : 20" }, Ctl<Panel>(Panel(1), "F1FocusOffsetPanel").Controls.Cast<Control>().Select(c => c.Text));
            Assert.Equal(new[] { "low : 100", "high : 200" }, Ctl<Panel>(Panel(1), "F1AbsolutePresetPanel").Controls.Cast<Control>().Select(c => c.Text));
            // The malformed entry is also removed from the saved list: three were stored and two
            // remain.
            Assert.Equal(2, ((StringCollection)Settings["F1FocusOffsets"]).Count);
        }

        [Fact]
        public void HubsMenuListsRegisteredHubsAndSwitchingRebuildsThePanels()
        {
            // In this process, as the setup dialog does: Mono's registry keeps the keys this process
            // opened, so another process must not delete them under it.
            FocusLynxLocalServer.UnregisterObjects();
            // Hubs left by interrupted runs on this machine go first, so hub 0 and the new one are listed.
            foreach (int k in HubStorage.Hubs.GetKeys().Where(k => k != 0)) HubStorage.RemoveInstance(k);
            // Five hubs: the fifth one's drivers are ASCOM.FocusLynx9 and ASCOM.FocusLynx10.
            var added = Enumerable.Range(0, 4).Select(i => HubStorage.AddNewInstance()).ToList();
            // Registration runs after the new hubs exist, so their drivers are registered along
            // with hub 0's.
            FocusLynxLocalServer.RegisterObjects();
            try
            {
                Open();
                var hubs = Menu("hubsToolStripMenuItem").DropDownItems.Cast<ToolStripMenuItem>().ToList();
                // Menu items count from 1: hub 0 is "FocusLynx Hub 1" and is checked at start.
                Assert.Equal(Enumerable.Range(1, 5).Select(i => "FocusLynx Hub " + i), hubs.Select(h => h.Text));
                Assert.True(hubs[0].Checked);
                var before = Panel(1);
                Ui.Answering(() => hubs[4].PerformClick());
                // Choosing the fifth hub replaces the panels with new controls.
                Assert.NotSame(before, Panel(1));
                Assert.True(hubs[4].Checked && !hubs[0].Checked);
                // The window's foc1string and foc2string now hold the ids of the fifth hub's
                // drivers.
                Assert.Equal("ASCOM.FocusLynx9.Focuser", Ui.Get<string>(window, "foc1string"));
                Assert.Equal("ASCOM.FocusLynx10.Focuser", Ui.Get<string>(window, "foc2string"));
                // The view handlers are attached once: one click hides focuser 2 once.
                Menu("Foc2_CHK").PerformClick();
                Assert.False((bool)Settings["ShowFocuser2"]);
                Assert.False(Panel(2).Visible);
            }
            finally
            {
                // The order here matters: close the window, unregister, remove only the hubs this
                // test added, then register what is left, so hub 0 stays registered for later
                // tests.
                if (window != null && !window.IsDisposed) Ui.Answering(() => window.Close());
                FocusLynxLocalServer.UnregisterObjects();
                added.ForEach(HubStorage.RemoveInstance);
                FocusLynxLocalServer.RegisterObjects();
            }
        }
    }
}
