using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FocusLynx.Tests.CommanderDialogs
{
    /// <summary>
    /// Drives forms for the tests: reaches their private controls and handlers, and answers the
    /// modal boxes that a step opens (each new form is handed to a callback once, message boxes
    /// get the next button named in the script), so no modal box outlives its step.
    /// </summary>
    internal static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
                var p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethod(method, All | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        public static void Click(object form, string button) { Get<Button>(form, button).PerformClick(); }

        /// <summary>
        /// Pumps messages until cond holds; false after timeoutMs. Boxes that pop up meanwhile
        /// (the main window's status poll reports errors in them) are closed and written out.
        /// </summary>
        public static bool WaitFor(Func<bool> cond, int timeoutMs = 10000)
        {
            bool ok = false;
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            var seen = Answering(() =>
            {
                while (!(ok = cond()) && DateTime.UtcNow < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            });
            if (seen.Count > 0) Console.WriteLine("Closed while waiting: " + string.Join(" | ", seen));
            return ok;
        }

        /// <summary>
        /// Runs step while a timer answers the forms it opens. A message box is recorded as
        /// "caption: text" and answered with the next of buttons (else its first button); any
        /// other form is recorded by Name and handed to onForm, which returns true once done with
        /// it (it is then closed if still open). After 30 s every new form is closed.
        /// </summary>
        public static List<string> Answering(Action step, Func<Form, bool> onForm, params string[] buttons)
        {
            var seen = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var done = new HashSet<Form>();
            var noted = new HashSet<Form>();
            var busy = new HashSet<Form>();
            var queue = new Queue<string>(buttons);
            var end = DateTime.UtcNow.AddSeconds(30);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Nothing that may open another box runs inside the tick (Mono does not re-enter it):
            // onForm and closes go through BeginInvoke, so the timer answers the boxes they raise.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || done.Contains(f) || !f.Visible) continue;
                    var text = f.GetType().GetField("msgbox_text", All);
                    if (text != null)
                    {
                        done.Add(f);
                        seen.Add(f.Text + ": " + text.GetValue(f));
                        string want = queue.Count > 0 ? queue.Dequeue() : null;
                        var b = f.Controls.OfType<Button>().FirstOrDefault(x => want == null || x.Text.Replace("&", "") == want);
                        if (b != null) b.PerformClick(); else f.BeginInvoke((Action)f.Close);
                        continue;
                    }
                    if (noted.Add(f)) seen.Add(f.Name);
                    if (busy.Contains(f)) continue;
                    busy.Add(f);
                    bool late = DateTime.UtcNow > end;
                    if (late) seen.Add("timeout: " + f.Name);
                    f.BeginInvoke((Action)(() =>
                    {
                        if (late || onForm == null || onForm(f))
                        {
                            done.Add(f);
                            if (!f.IsDisposed && f.Visible) f.Close();
                        }
                        busy.Remove(f);
                    }));
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static List<string> Answering(Action step, params string[] buttons) { return Answering(step, null, buttons); }
    }
}
