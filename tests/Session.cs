using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LANNOTRA;

namespace LANNOTRA.Tests
{
    /// <summary>
    /// Runs the plug-in as the host does, Utility.LoadIO on RemoteConfig.dll, while a timer on the
    /// same thread drives it: act gets the window once it shows, then Exit is clicked. Every other
    /// window that opens meanwhile is handed to onDialog if it takes it, else its title and text
    /// are kept in Dialogs and it is closed. What is raised through EventCenter is kept in Events.
    /// </summary>
    internal sealed class Session
    {
        public readonly List<string> Dialogs = new List<string>();
        public readonly List<string> Events = new List<string>();

        public static Session Run(Action<Form> act, Func<Form, bool> onDialog = null)
        {
            // Each run has a thread of its own, so that no window state carries over to the next.
            Session s = new Session();
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    s.Drive(act, onDialog);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ui.Join(TimeSpan.FromMinutes(1)))
            {
                throw new TimeoutException("the window did not close: " + string.Join("; ", s.Dialogs));
            }
            if (error != null)
            {
                throw new TargetInvocationException(error);
            }
            return s;
        }

        private void Drive(Action<Form> act, Func<Form, bool> onDialog)
        {
            List<Form> seen = new List<Form>();
            bool started = false;
            EventCenter.ExceptionHandler record = (source, msg) => Events.Add(source + " | " + msg);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (f.Name == "frmRemoteConfig")
                    {
                        if (!started && f.Visible)
                        {
                            started = true;
                            // Run outside the tick: Mono does not tick a timer again while its tick runs.
                            f.BeginInvoke((Action)(() =>
                            {
                                act(f);
                                Find<Button>(f, "btnExit").PerformClick();
                            }));
                        }
                    }
                    else if (f.Visible && !seen.Contains(f) && (onDialog == null || !onDialog(f)))
                    {
                        seen.Add(f);
                        Dialogs.Add(Describe(f));
                        f.Close();
                    }
                }
            };
            EventCenter.ExceptionEvent += record;
            timer.Start();
            try
            {
                Utility.LoadIO(FileUtil.GetAppPath() + "\\RemoteConfig.dll", new CIO(), false);
            }
            finally
            {
                timer.Dispose();
                EventCenter.ExceptionEvent -= record;
            }
        }

        public static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>A message box's title and text (Mono keeps the text in a private field), or a window's title and the module UI's text.</summary>
        private static string Describe(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                return f.Text + ": " + text.GetValue(f);
            }
            Control[] handed = f.Controls.Find("txtHanded", true);
            return f.Text + ": " + (handed.Length > 0 ? handed[0].Text : string.Empty);
        }
    }

    /// <summary>The stand-in module, stubs/module.py, on a pseudo-terminal that COM1 names.</summary>
    internal sealed class StandInModule : IDisposable
    {
        private readonly Process proc;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StandInModule(string args)
        {
            string script = FileUtil.GetAppPath();
            while (!File.Exists(Path.Combine(script, "stubs", "module.py")))
            {
                script = Path.GetDirectoryName(script);
            }
            Directory.CreateDirectory(dir);
            ProcessStartInfo start = new ProcessStartInfo("python3",
                "\"" + Path.Combine(script, "stubs", "module.py") + "\" \"" + Path.Combine(dir, "com1") + "\" " + args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            proc = Process.Start(start);
            proc.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("COM1", Path.Combine(dir, "com1"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("COM1", null);
            proc.Kill();
            proc.WaitForExit();
            Directory.Delete(dir, true);
        }
    }
}
