using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrossCOM.Focuser.API;
using FocusLynx.Tests.Support;
using FocusLynx_Commander;
using Jalrobex.Interfaces;

namespace FocusLynx.Tests.CommanderDialogs
{
    /// <summary>
    /// The Commander on screen with hub 0 of the driver pointed at the hub device stand-in, by TCP
    /// or over the socat serial port (drivers registered once per process, device back to factory
    /// state).
    /// Closing it answers whatever boxes closing raises.
    /// </summary>
    internal sealed class CommanderOnHub : IDisposable
    {
        static bool registered;
        public readonly FocusLynx_Commander.Commander Form;

        public CommanderOnHub(bool serial = false)
        {
            if (!registered)
            {
                var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ASCOM.FocusLynx.exe") + "\" /register")
                { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
                p.WaitForExit(60000);
                registered = true;
            }
            HubDeviceRunner.PointAtDevice(HubStorage.Hubs.GetValue(0), serial);
            HubDeviceRunner.Reset();
            ResetSettings();
            Form = new FocusLynx_Commander.Commander();
            bool shown = false;
            Form.Shown += (s, e) => shown = true;
            Form.Show();
            // The start-up update checks run on workers; they end before the test goes on, so
            // none is cut off (and reports it in a box) when the test process unloads.
            Ui.WaitFor(() => shown && !Ui.Get<BackgroundWorker>(Form, "backgroundWorkerNVD").IsBusy && !Ui.Get<BackgroundWorker>(Form, "backgroundWorkerNFV").IsBusy);
        }

        public FocuserControl Panel1 { get { return Ui.Get<FocuserControl>(Form, "focuserControl1"); } }
        public IFocuser Focuser1 { get { return Ui.Get<IFocuser>(Panel1, "MyFocuser"); } }
        public IFocuser Focuser2 { get { return Ui.Get<IFocuser>(Ui.Get<FocuserControl>(Form, "focuserControl2"), "MyFocuser"); } }

        public void Connect()
        {
            Ui.Answering(() => Ui.Call(Panel1, "ConnectFocuser"));
            Ui.WaitFor(() => Focuser1.Connected);
        }

        /// <summary>Clicks a menu item of the main window, answering the boxes it opens.</summary>
        public System.Collections.Generic.List<string> Menu(string item, Func<Form, bool> onForm, params string[] buttons)
        {
            return Ui.Answering(() => Ui.Get<ToolStripMenuItem>(Form, item).PerformClick(), onForm, buttons);
        }

        public void MoveAndWait(IFocuser f, int position)
        {
            f.Move(position);
            Ui.WaitFor(() => !f.IsMoving && f.Position == position, 20000);
        }

        static object SettingsDefault
        {
            get { return typeof(FocusLynx_Commander.Commander).Assembly.GetType("FocusLynx_Commander.Properties.Settings").GetProperty("Default").GetValue(null); }
        }
        /// <summary>The settings the tests change, back to their defaults (saved).</summary>
        static void ResetSettings()
        {
            ((System.Collections.Specialized.StringCollection)Setting("F1FocusOffsets")).Clear();
            ((System.Collections.Specialized.StringCollection)Setting("F1FocusPresets")).Clear();
            Setting("PosDisplayUnits", "Steps");
            Setting("UpdateServiceAddress", "http://127.0.0.1:8000/");
            SettingsDefault.GetType().GetMethod("Save").Invoke(SettingsDefault, null);
        }

        public static object Setting(string name) { return SettingsDefault.GetType().GetProperty(name).GetValue(SettingsDefault); }
        public static void Setting(string name, object value) { SettingsDefault.GetType().GetProperty(name).SetValue(SettingsDefault, value); }

        public void Dispose()
        {
            // Its tray icon (and balloon) is disposed here, on this thread, not left to a
            // finalizer at unload, where Mono fails on it.
            Ui.Get<NotifyIcon>(Form, "FocusLynxAlerts").Dispose();
            if (!Form.IsDisposed)
                Ui.Answering(() => Form.Close());
            if (!Form.IsDisposed)
                Form.Dispose();
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            ResetSettings();
        }
    }
}
