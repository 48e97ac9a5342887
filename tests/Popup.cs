/*
 * Plays the host's part for one notification per instance and exposes the shown window to tests.
 * The static constructor puts a shell script named xdg-open at the head of PATH that appends each
 * URL it is given to a per-process temp file, so opened links can be read back. This needs a Unix
 * shell and chmod. Tests run one at a time because PATH, that file and Application.OpenForms are
 * shared. Show must run before Window, Get, Closed or Opened are used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Growl.CoreLibrary;
using Growl.DisplayStyle;
using MetroDisplay;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MetroDisplay.Tests
{
    /// <summary>
    /// Does Growl's part in a test: hands one notification to the display, keeps its callbacks
    /// and reaches into the window it shows. Opened web links land in Opened, through an
    /// xdg-open put first on PATH.
    /// </summary>
    public sealed class Popup : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// One file per test process. Each Popup deletes it when constructed, so Opened only sees
        /// links opened since then.
        /// </summary>
        private static readonly string openedFile = Path.Combine(Path.GetTempPath(), "metro-opened-" + Process.GetCurrentProcess().Id);

        public readonly MetroVisualDisplay Display = new MetroVisualDisplay();
        public readonly List<NotificationCallbackEventArgs> Callbacks = new List<NotificationCallbackEventArgs>();
        public Notification Notification;
        public MetroVisualWindow Window;

        static Popup()
        {
            string bin = Path.Combine(Path.GetTempPath(), "metro-bin-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(bin);
            // The script writes its first argument as one line appended to the file, so several
            // opened links read back in order.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + openedFile + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            // Prepends with ':' as the separator, the Unix form, so this xdg-open is found before
            // any installed one.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public Popup(params string[] settings)
        {
            foreach (string setting in settings)
            {
                // The key is the text before the first '=' and the value the text after it.
                // "ShowTwitPics=True" stores "True" under ShowTwitPics. A string with no '='
                // becomes both key and value, because IndexOf gives -1 and Substring(0) returns
                // the whole string.
                this.Display.SettingsCollection[setting.Split('=')[0]] = setting.Substring(setting.IndexOf('=') + 1);
            }
            // Method-group subscription, so callbacks are kept in the order the display raised
            // them.
            this.Display.NotificationClicked += this.Callbacks.Add;
            File.Delete(openedFile);
        }

        /// <summary>Attributes are KEY=VALUE.</summary>
        public static Notification Tweet(string title, string text, params string[] attributes)
        {
            Notification n = new Notification { UUID = Guid.NewGuid().ToString(), NotificationID = "Tweet", ApplicationName = "Twitter", Title = title, Description = text };
            foreach (string attribute in attributes)
            {
                // Same KEY=VALUE split as the settings. Because only the first '=' separates, JSON
                // values that contain '=' survive intact.
                n.CustomTextAttributes[attribute.Split('=')[0]] = attribute.Substring(attribute.IndexOf('=') + 1);
            }
            return n;
        }

        public Popup Show(Notification n)
        {
            this.Notification = n;
            this.Display.ProcessNotification(n, "Metro");
            // Assumes the newest MetroVisualWindow in OpenForms is the one just shown. It then
            // pumps messages until the fade-in reaches full opacity or 2 seconds pass, and carries
            // on either way.
            this.Window = Application.OpenForms.OfType<MetroVisualWindow>().Last();
            PumpUntil(() => this.Window.Opacity >= 1, 2000);
            return this;
        }

        public bool Closed
        {
            get { return this.Window.IsDisposed; }
        }

        public string[] Opened
        {
            // Waits up to 3 seconds because the script runs in a separate process. When nothing
            // was opened, each read costs the full wait and gives an empty array.
            get { return PumpUntil(() => File.Exists(openedFile), 3000) ? File.ReadAllLines(openedFile) : new string[0]; }
        }

        public T Get<T>(string name)
        {
            // Tries a private instance field first, then a private property. If neither exists,
            // GetProperty returns null and the call throws NullReferenceException. A wrong T
            // throws InvalidCastException.
            FieldInfo field = typeof(MetroVisualWindow).GetField(name, Private);
            return (T)(field != null ? field.GetValue(this.Window) : typeof(MetroVisualWindow).GetProperty(name, Private).GetValue(this.Window));
        }

        /// <summary>Raises a control's protected event method, as the user's mouse would.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up by the runtime type of e, for example MouseEventArgs for
            // OnMouseClick. DoEvents then lets any messages posted by the handler, such as a
            // close, run before the test checks.
            control.GetType().GetMethod(method, Private, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public static void Click(Control control, MouseButtons button)
        {
            // One click at (2, 2), inside the control, with no wheel movement.
            Raise(control, "OnMouseClick", new MouseEventArgs(button, 1, 2, 2, 0));
        }

        /// <summary>
        /// Pumps messages every 10 ms until done is true or the time runs out. It returns done's
        /// final value, so a condition met at the deadline still counts.
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public void Dispose()
        {
            // Closes immediately and skips the fade, but only if the window is still open.
            // DoEvents lets the close complete before the next test.
            if (this.Window != null && !this.Window.IsDisposed)
            {
                this.Window.Close(true);
            }
            Application.DoEvents();
        }
    }
}
