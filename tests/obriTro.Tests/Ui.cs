using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using obriTro.Data;

namespace obriTro.Tests
{
    /// <summary>Base of the test classes: each test starts with the administrator logged in, whoever
    /// the test before logged in.</summary>
    public abstract class AdminTest
    {
        protected AdminTest() { Ui.AsAdmin(); }
    }

    /// <summary>
    /// Runs program code on this thread, answering each modal window it opens (message boxes,
    /// dialogs) with a given result and recording the windows' captions and texts.
    /// </summary>
    public static class Ui
    {
        static Ui()
        {
            // Without a sound card Mono's sound player loops for ever on each sound the program
            // makes, holding a pool thread at full load: the sounds go to ALSA's null device.
            string alsa = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alsa-null.conf");
            System.IO.File.WriteAllText(alsa, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
            DataMgr.Instance.OpenDb();
        }

        /// <summary>Opens the program's database (beside the program), once.</summary>
        public static void Db() { }

        public static List<string> Answering(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Modal || !f.Visible)
                        continue;
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                    seen.Add(f.Text + "|" + text);
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Logs the administrator (user 1, every right) in, as the jobs are run.</summary>
        public static void AsAdmin()
        {
            DataUser.SetCurrentUser(DataCRUD.GetUserInfo(1, null));
        }

        /// <summary>A new main window, as the program's start makes it: Main.Instance is it until it
        /// is disposed, then again the one before it (when that still lives).</summary>
        public static Main NewMain()
        {
            Main before = Main.Instance;
            var main = new Main();
            main.Disposed += (s, e) => { if (Main.Instance == main) Main.Instance = before != null && !before.IsDisposed ? before : null; };
            return main;
        }

        /// <summary>The live main window that code reaching Main.Instance needs (made when there is none).</summary>
        public static Main MainWindow()
        {
            return Main.Instance != null && !Main.Instance.IsDisposed ? Main.Instance : NewMain();
        }
    }
}
