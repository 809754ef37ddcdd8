/*
 * Drives the driver's setup dialog and the forms it opens through their private controls, with hub
 * 0 pointed at the HubDeviceRunner device. Modal runs a step that shows a modal form while its
 * timer hands each new form to a script, answers message boxes and closes what remains. Drive and
 * Dialog build on Modal, and Click uses it to return the boxes a button raises. Results are
 * checked in the controls, in hub 0, and by sending raw commands to the device. The constructor
 * and Dispose disconnect hub 0 and reset the device, so each test starts closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ASCOM.FocusLynx.SetupDialog;
using ASCOM.Utilities;
using CrossCOM.Focuser.API;
using FocusLynx.Tests.Support;
using Jalrobex.Interfaces;
using Microsoft.Win32;
using TorriTor;
using Xunit;

namespace FocusLynx.Tests.SetupDialog
{
    /// <summary>
    /// The driver's setup dialog on hub 0, driven through its controls against the hub device
    /// stand-in (Ui of the CommanderDialogs tests answers the boxes each step opens).
    /// </summary>
    public class SetupDialogTests : IDisposable
    {
        /// <summary>
        /// Hub 0 comes from the global HubStorage, so the settings these tests change persist on
        /// that object between tests.
        /// </summary>
        readonly HubRev3 hub = HubStorage.Hubs.GetValue(0);

        public SetupDialogTests()
        {
            hub.DisconnectHub();
            HubDeviceRunner.Reset();
        }

        public void Dispose()
        {
            hub.DisconnectHub();
            HubDeviceRunner.Reset();
        }

        /// <summary>
        /// Runs step while a timer hands each form it opens to script once and then closes it; a
        /// message box is recorded as "caption: text" and answered with the next of answers (else
        /// its first button). Mono runs no timer's tick inside itself, so a script may nest Modal
        /// for the boxes its clicks open. Forms seen after 30 s are only closed.
        /// </summary>
        static List<string> Modal(Action step, Action<Form> script, params string[] answers)
        {
            var seen = new List<string>();
            Exception failure = null;
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var queue = new Queue<string>(answers);
            var end = DateTime.UtcNow.AddSeconds(30);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Forms already seen are skipped, as are hidden forms and forms owned by another
                // thread. Each form goes into before at once, so it reaches a script only once,
                // even when a nested Modal's timer also sees it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible && !f.InvokeRequired).ToList())
                {
                    before.Add(f);
                    // A form whose type has a private msgbox_text field is treated as a message
                    // box, and that field supplies the recorded text.
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        seen.Add(f.Text + ": " + text.GetValue(f));
                        string want = queue.Count > 0 ? queue.Dequeue() : null;
                        // Button texts are compared with & mnemonics removed. With no answer
                        // queued the first button is clicked; when no button matches, the box is
                        // closed.
                        var b = f.Controls.OfType<Button>().FirstOrDefault(x => want == null || x.Text.Replace("&", "") == want);
                        if (b != null) b.PerformClick(); else f.Close();
                        continue;
                    }
                    seen.Add(f.Name);
                    try { if (script != null && DateTime.UtcNow < end) script(f); }
                    catch (Exception x) { failure = failure ?? x; }
                    // Closing the form ends its ShowDialog, which lets step return.
                    if (!f.IsDisposed && f.Visible) f.Close();
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            return seen;
        }

        /// <summary>Runs open (which shows a modal form T) and hands the form to script.</summary>
        static void Drive<T>(Action open, Action<T> script) where T : Form
        {
            // The form is recognised by its Name, which must equal the class name of T.
            Assert.Contains(typeof(T).Name, Modal(open, f => script((T)f)));
        }

        static void Dialog(Action<InterfaceSetup> script)
        {
            // The dialog is created and disposed inside open, so script only sees it while it is
            // shown.
            Drive(() => { using (var f = new InterfaceSetup(0, 1)) f.ShowDialog(); }, script);
        }

        static TabControl Tabs(InterfaceSetup f) { return C<TabControl>(f, "tabControlInstances"); }

        static HubSettingsControl HubTab(InterfaceSetup f, int hubID)
        {
            // Each tab page holds a HubSettingsControl as its first control; Single fails unless
            // exactly one of them has the hub ID.
            return Tabs(f).TabPages.Cast<TabPage>().Select(p => (HubSettingsControl)p.Controls[0]).Single(h => h.HubID == hubID);
        }

        /// <summary>A private control (field) of a form or control</summary>
        static T C<T>(object o, string name)
        {
            // Walks up the base types until one declares the private field, so fields declared in
            // a base class are found too.
            var t = o.GetType();
            while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static string[] Click(object o, string button, params string[] answers)
        {
            // Returns "caption: text" for each box the click raised, answering them in turn from
            // answers.
            return Modal(() => C<Button>(o, button).PerformClick(), null, answers).ToArray();
        }

        /// <summary>Pumps messages until cond holds, at most 10 s</summary>
        static bool WaitFor(Func<bool> cond)
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!cond() && DateTime.UtcNow < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // cond is evaluated once more, so the result reflects the state at return even after a
            // timeout.
            return cond();
        }

        [Fact]
        public void DriverSetupDialogConnectsByEthernetAndSerialAndOkSavesTheMethod()
        {
            // Serial is saved with no port, so the dialog opens disconnected; the TCP port is set
            // so that an Ethernet connect reaches the device.
            string serial = HubDeviceRunner.SerialPort();
            hub.IPPort = HubDeviceRunner.Port;
            hub.COMPortName = "";
            hub.ConnectionMethod = ConnectionMethods.Serial;

            var driver = new ASCOM.FocusLynx.Focuser1.Focuser(0);
            Drive<InterfaceSetup>(() => driver.SetupDialog(), f =>
            {
                var h = HubTab(f, 0);
                Assert.False(C<GroupBox>(C<FocuserSettingsControl>(h, "focuserSettingsControl1"), "groupBoxFocuser").Enabled);

                // An invalid address is refused and the saved method stays
                C<RadioButton>(h, "EthernetRB").Checked = true;
                // 300 is out of range for an IPv4 octet.
                C<ComboBox>(h, "IPAddrCB").Text = "127.0.0.300";
                Assert.Contains("Invalid IP Address: The IP Address that has been entered is not valid.", Click(h, "ConnectBTN"));
                Assert.Equal(ConnectionMethods.Serial, hub.ConnectionMethod);

                C<ComboBox>(h, "IPAddrCB").Text = "127.0.0.1";
                Click(h, "ConnectBTN");
                Assert.True(hub.IsHubConnected);
                Assert.Equal("2.3.0", C<Label>(h, "firmVerLbl").Text);
                Assert.False(C<Button>(h, "ConnectBTN").Enabled);
                Assert.True(C<GroupBox>(C<FocuserSettingsControl>(h, "focuserSettingsControl1"), "groupBoxFocuser").Enabled);

                // The LED brightness is sent when the trackbar is left
                C<TrackBar>(h, "LEDTrackbar").Value = 40;
                // Setting Value raises no Leave, so the handler is invoked directly; the HINFO
                // reply must then carry 40 after the firmware version.
                h.GetType().GetMethod("LEDTrackbar_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(h, new object[] { h, EventArgs.Empty });
                Assert.Contains("|2.3.0|40|", HubDeviceRunner.Send("<HINFO>"));

                // The disconnect confirmation is answered Yes. ConnectBTN is enabled again only
                // later, hence the wait.
                Click(h, "DisconnectBTN", "Yes");
                Assert.True(WaitFor(() => C<Button>(h, "ConnectBTN").Enabled));

                // Serial with no port chosen stops at the warning and connects by nothing else
                C<RadioButton>(h, "SerialRB").Checked = true;
                var ports = C<ComboBox>(h, "ComPortNameCB");
                ports.SelectedIndex = -1;
                Assert.Contains("Port Unavailable: The selected COM port is not currently available on the system. Please choose a different port.", Click(h, "ConnectBTN"));
                Assert.False(hub.IsHubConnected);
                // Selects the entry whose Port is the serial port the device uses.
                ports.SelectedItem = ports.Items.Cast<PortData>().Single(p => p.Port == serial);
                Click(h, "ConnectBTN");
                Assert.Equal(ConnectionMethods.Serial, hub.ConnectionMethod);
                Assert.Equal("2.3.0", C<Label>(h, "firmVerLbl").Text);
                Click(h, "DisconnectBTN", "Yes");
                Assert.True(WaitFor(() => C<Button>(h, "ConnectBTN").Enabled));

                // OK saves the method and address chosen while disconnected
                C<RadioButton>(h, "EthernetRB").Checked = true;
                C<ComboBox>(h, "IPAddrCB").Text = "127.0.0.1";
                Click(f, "buttonOK");
            });

            Assert.Equal(ConnectionMethods.Ethernet, hub.ConnectionMethod);
            // Reopening the dialog must show the saved method and address.
            Dialog(f =>
            {
                var h = HubTab(f, 0);
                Assert.True(C<RadioButton>(h, "EthernetRB").Checked);
                Assert.Equal("127.0.0.1", C<ComboBox>(h, "IPAddrCB").Text);

                // OK with serial and no port keeps the saved method, with no error
                C<RadioButton>(h, "SerialRB").Checked = true;
                C<ComboBox>(h, "ComPortNameCB").SelectedIndex = -1;
                Assert.Empty(Click(f, "buttonOK"));
            });
            Assert.Equal(ConnectionMethods.Ethernet, hub.ConnectionMethod);
        }

        /// <summary>A value applied and then set back to its first value is written back too</summary>
        void RevertIsApplied(Form t)
        {
            // The first value is read from the form, so the check holds whatever the device held
            // before.
            var first = C<TextBox>(t, "CoeffE").Text;
            C<TextBox>(t, "CoeffE").Text = "77";
            Click(t, "ApplyBTN");
            Assert.Equal(77, hub.Focuser1.GetTempCoeffValue('E'));
            C<TextBox>(t, "CoeffE").Text = first;
            Click(t, "ApplyBTN");
            // Applying the first value again must reach the device, even though it equals the
            // value the form loaded.
            Assert.Equal(first, hub.Focuser1.GetTempCoeffValue('E').ToString());
        }

        [Fact]
        public void FocuserSettingsAndTempCompFormWriteToTheDevice()
        {
            HubDeviceRunner.PointAtDevice(hub);
            hub.ConnectHub();
            Dialog(f =>
            {
                var fs = C<FocuserSettingsControl>(HubTab(f, 0), "focuserSettingsControl1");
                Assert.Equal("Focuser 1", C<TextBox>(fs, "NicknameTB").Text);
                C<TextBox>(fs, "NicknameTB").Text = "Scope";
                C<TextBox>(fs, "DeviceTypeTB").Text = "OD";
                C<NumericUpDown>(fs, "StepSizeNUD").Value = 2.5m;
                Click(fs, "ApplyBTN");
                // The F1CONFIG reply begins with the nickname and device type just applied.
                Assert.StartsWith("<!|Scope|OD|", HubDeviceRunner.Send("<F1CONFIG>"));
                Assert.Equal(2.5, hub.Focuser1.StepSize);

                Drive<ASCOM.FocusLynx.SetupDialog.TempCompSetupForm>(() => C<Button>(fs, "TempCompBTN").PerformClick(), t =>
                {
                    C<TextBox>(t, "CoeffA").Text = "12";
                    C<TextBox>(t, "IntB").Text = "-30";
                    C<TextBox>(t, "NameC").Text = "Cold";
                    C<RadioButton>(t, "ModeD").Checked = true;
                    Click(t, "ApplyBTN");
                    RevertIsApplied(t);
                    Click(t, "CloseBTN");
                });
            });
            // The other copy of the form, which takes the hub's focuser itself
            Drive<ASCOM.FocusLynx.SetupDialog.Settings.TempCompSetupForm>(() => new ASCOM.FocusLynx.SetupDialog.Settings.TempCompSetupForm(hub.Focuser1).ShowDialog(), RevertIsApplied);
            // RevertIsApplied only changes preset E and then restores it, so the values set in the
            // first form must still be on the device.
            Assert.Equal(12, hub.Focuser1.GetTempCoeffValue('A'));
            Assert.Equal(-30, hub.Focuser1.GetTempCompIntercept('B'));
            Assert.Equal("Cold", hub.Focuser1.GetTempCoeffName('C'));
            Assert.Equal('D', hub.Focuser1.TempCompMode);
        }

        [Fact]
        public void WiFiFormScansAndAppliesTheNetworkAndWiredFormTheAddress()
        {
            HubDeviceRunner.PointAtDevice(hub);
            hub.ConnectHub();
            Dialog(f =>
            {
                var h = HubTab(f, 0);
                Drive<NetworkConfigForm>(() => C<Button>(h, "WiFiSetupBTN").PerformClick(), w =>
                {
                    // The device reports its current network as FocusLynx with no security.
                    Assert.Equal("FocusLynx", C<Label>(w, "CurrentNetworkNameLBL").Text);
                    Assert.Equal("Open (No Security)", C<Label>(w, "CurrentSecurityTypeLBL").Text);
                    // A scanned WEP network enables the WEP index, a WPA one disables it again
                    foreach (var pick in new[] { 1, 0 })
                    {
                        // Index 1 is picked first and then 0, so the form ends on the first
                        // network, Observatory.
                        Drive<WiFiScannerForm>(() => C<Button>(w, "buttonScan").PerformClick(), s =>
                        {
                            var list = C<ListBox>(s, "NetworksLB");
                            Assert.Equal(new[] { "Observatory", "Dome", "Guest" }, list.Items.Cast<WiFiNetwork>().Select(n => n.IndexedNetworkSSID));
                            list.SelectedIndex = pick;
                            Click(s, "SelectBTN");
                        });
                        Assert.Equal(pick == 1, C<DomainUpDown>(w, "IndexBox").Enabled);
                    }
                    Assert.Equal("Observatory", C<TextBox>(w, "NameBox").Text);
                    Assert.Equal("WPA With Passphrase", C<ComboBox>(w, "TypeBox").Text);
                    C<TextBox>(w, "KeyBox").Text = "clear skies";
                    // Applying raises the reconfiguring notice and leaves the hub disconnected,
                    // which is why ConnectBTN is awaited and clicked below.
                    Assert.Contains("Network Reconfiguring In Progress: Wi-Fi network information updated. Wait approximately 30 seconds for the focuser hub to reconfigure itself, then use the setup dialog to reconnect to the hub.", Click(w, "ApplyButton"));
                });
                // The device's HWIFI reply must hold the applied network name and passphrase.
                Assert.Contains("|Observatory|B|clear skies|", HubDeviceRunner.Send("<HWIFI>"));

                Assert.True(WaitFor(() => C<Button>(h, "ConnectBTN").Enabled));
                Click(h, "ConnectBTN");
                Drive<WiredIPSettings>(() => C<Button>(h, "buttonWiredSetup").PerformClick(), w =>
                {
                    Assert.True(C<CheckBox>(w, "DHCPCB").Checked);
                    C<CheckBox>(w, "DHCPCB").Checked = false;
                    C<TextBox>(w, "IPAddressTB").Text = "192.168.1.500";
                    Assert.Contains("Invalid IP Address: The IP Address that has been entered is not valid.", Click(w, "ApplyBTN"));
                    C<TextBox>(w, "IPAddressTB").Text = "192.168.1.50";
                    Click(w, "ApplyBTN");
                });
                // Applying the wired settings stores the static address on the device and
                // disconnects the hub.
                Assert.Equal("<!|0|192.168.1.50|255.255.0.0|0.0.0.0>", HubDeviceRunner.Send("<HIP|W>"));
                Assert.False(hub.IsHubConnected);
            });
        }

        [Fact]
        public void AddHubRegistersItsDriversAndRemoveHubUnregistersThemButKeepsHub0()
        {
            int added = -1;
            Dialog(f =>
            {
                int tabs = Tabs(f).TabCount;
                var before = HubStorage.Hubs.GetKeys();
                Drive<ASCOM.FocusLynx.SetupDialog.Instances.AddFocusLynxHub>(() => C<ToolStripMenuItem>(f, "addNewDeviceToolStripMenuItem").PerformClick(),
                    a => C<Button>(a, "buttonAdd").PerformClick());
                // The new hub's ID is the only key that was not present before the Add.
                added = HubStorage.Hubs.GetKeys().Except(before).Single();
                Assert.Equal(tabs + 1, Tabs(f).TabCount);
                // Worked example: hub ID 1 registers ASCOM.FocusLynx3.Focuser for focuser 1 and
                // ASCOM.FocusLynx4.Focuser for focuser 2, that is 2·ID+1 and 2·ID+2. One is
                // checked through its COM key and the other through the ASCOM profile.
                Assert.NotNull(Registry.ClassesRoot.OpenSubKey($"ASCOM.FocusLynx{added * 2 + 2}.Focuser\\CLSID"));
                Assert.True(new Profile { DeviceType = "Focuser" }.IsRegistered($"ASCOM.FocusLynx{added * 2 + 1}.Focuser"));

                var remove = C<ToolStripMenuItem>(f, "removeSelectedDeviceToolStripMenuItem");
                Tabs(f).SelectedIndex = 0;
                // For hub 0, the confirmation is answered Yes and the refusal OK, and the tab
                // count must not change.
                Assert.Contains("You cannot remove the default hub.", string.Join("\n", Modal(() => remove.PerformClick(), null, "Yes", "OK")));
                Assert.Equal(tabs + 1, Tabs(f).TabCount);

                // The hub control's Parent is its TabPage, so selecting it makes the added hub the
                // one removed.
                Tabs(f).SelectedTab = HubTab(f, added).Parent as TabPage;
                Modal(() => remove.PerformClick(), null, "Yes");
                Assert.Equal(tabs, Tabs(f).TabCount);
                Assert.False(HubStorage.Hubs.ContainsKey(added));
                // Both drivers of the removed hub must be gone, while hub 0's first driver stays
                // registered.
                Assert.Null(Registry.ClassesRoot.OpenSubKey($"ASCOM.FocusLynx{added * 2 + 1}.Focuser"));
                Assert.False(new Profile { DeviceType = "Focuser" }.IsRegistered($"ASCOM.FocusLynx{added * 2 + 2}.Focuser"));
                Assert.True(new Profile { DeviceType = "Focuser" }.IsRegistered("ASCOM.FocusLynx.Focuser"));
            });
        }
    }
}
