/*
 * Test helpers. Reader starts the Python reader stub on a port with python3, gathers its output
 * lines and waits until it reports ready; Stop ends it with kill and waits. Ui's static
 * constructor points XDG_CONFIG_HOME at a fresh temporary directory before any form is built
 * through it. Ui then shows frmMain with its timer off and reaches its private fields and handlers
 * by reflection. Dialogs runs an action while a 200 ms timer closes message boxes and passes other
 * forms to a callback. Test parallelization is off, since the config directory,
 * Application.OpenForms and ports are shared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WiegandSetting.Tests
{
    /// <summary>
    /// The reader's stand-in (stubs/reader.py) on a port name, with the lines it has printed.
    /// </summary>
    class Reader
    {
        /// <summary>
        /// Found once, when Reader is first used.
        /// </summary>
        public static readonly String strRoot = FindRoot();
        public readonly List<String> lines = new List<String>();
        private Process process;

        static String FindRoot()
        {
            String dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the build output, for example "/r/bin/Debug/" becomes "/r/bin/Debug"
            // and then "/r/bin". Trimming the slash first keeps GetDirectoryName from returning
            // the same folder.
            while (!File.Exists(Path.Combine(dir, "stubs", "reader.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public Reader(String strPort, params String[] args)
        {
            // The port and the extra arguments are joined with spaces and are not quoted.
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + Path.Combine(strRoot, "stubs", "reader.py") + "\" --port " + strPort + " " + String.Join(" ", args));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            process = Process.Start(psi);
            // The handler is attached before BeginOutputReadLine so no line is missed. A null Data
            // marks the end of the stream.
            process.OutputDataReceived += (s, e) =>
            {
                // Output events arrive on another thread while the test thread calls Printed.
                lock (lines)
                    if (e.Data != null)
                        lines.Add(e.Data);
            };
            process.BeginOutputReadLine();
            // Fails the test if "reader ready" has not been printed within 5000 ms.
            Assert.True(SpinWait.SpinUntil(() => Printed("reader ready"), 5000));
        }

        /// <summary>
        /// Matches a prefix against any line printed so far.
        /// </summary>
        public Boolean Printed(String strStart)
        {
            lock (lines)
                return lines.Any(l => l.StartsWith(strStart));
        }

        /// <summary>
        /// SIGTERM, so the stand-in removes its port link.
        /// </summary>
        public void Stop()
        {
            if (process.HasExited)
                return;
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            // Waiting here lets the stub finish removing its port link before the next test
            // starts.
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Drives frmMain as the program does: Show() runs frmMain_Load; private members by reflection.
    /// </summary>
    static class Ui
    {
        public static readonly String strConfigFile;

        static Ui()
        {
            // Deleting the directory gives each run an empty configuration.
            String strConfig = Path.Combine(Path.GetTempPath(), "wiegand-tests");
            if (Directory.Exists(strConfig))
                Directory.Delete(strConfig, true);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", strConfig);
            strConfigFile = Path.Combine(strConfig, "WiegandSetting", "WiegandSetting", "Config.ini");
        }

        public static frmMain Show()
        {
            frmMain form = new frmMain();
            // Show raises Load, which runs frmMain_Load as the program does.
            form.Show();
            // the tests call timer1_Tick themselves
            Get<System.Windows.Forms.Timer>(form, "timer1").Enabled = false;
            return form;
        }

        public static void Close(Form form)
        {
            form.Close();
            form.Dispose();
        }

        public static T Get<T>(Object o, String strName)
        {
            // Throws NullReferenceException if no private instance field has this name.
            return (T)o.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Call(Object o, String strName)
        {
            // Passes the form as sender and EventArgs.Empty, matching an (object, EventArgs)
            // handler.
            o.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new Object[] { o, EventArgs.Empty });
        }

        public static String Res(String strKey, String strCulture = "en")
        {
            // Reads frmMain's resources for the given culture, "en" unless another is named.
            return new ComponentResourceManager(typeof(frmMain)).GetString(strKey, CultureInfo.GetCultureInfo(strCulture));
        }

        /// <summary>
        /// Runs act while a timer closes each message box that opens, and hands each other form (a
        /// dialog) once to handle, closing it on a later tick. Returns "caption|message" of each, the
        /// message being empty for a dialog.
        /// </summary>
        public static List<String> Dialogs(Form main, Action act, Action<Form> handle = null)
        {
            List<String> seen = new List<String>();
            List<Form> handled = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                // Takes a snapshot, because closing forms changes OpenForms.
                Form[] open = Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray();
                foreach (Form f in open)
                {
                    // A form counts as a message box when it has a private msgbox_text field. Only
                    // one is closed per tick; the rest wait for later ticks.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        seen.Add(f.Text + "|" + text.GetValue(f));
                        f.Close();
                        return;
                    }
                }
                foreach (Form f in open)
                {
                    // Each dialog goes to handle once and is closed on a later tick. Without a
                    // handler, dialogs are closed at once.
                    if (handle != null && !handled.Contains(f))
                    {
                        handled.Add(f);
                        seen.Add(f.Text + "|");
                        handle(f);
                    }
                    else
                        f.Close();
                }
            };
            timer.Start();
            try
            {
                // The timer ticks only while act pumps messages, such as inside a modal
                // ShowDialog.
                act();
            }
            finally
            {
                // Disposing stops the timer even when act throws.
                timer.Dispose();
            }
            return seen;
        }
    }
}
