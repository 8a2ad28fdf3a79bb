using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dashboard_Professional;
using Xunit;

// The program keeps its state in statics and one data folder, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dashboard_Professional.Tests
{
    /// <summary>Reaches the program's private members the way its own handlers use them.</summary>
    static class Program
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// A test run begins from the program's default user settings, whatever an earlier run left saved (Mono's
        /// Reset keeps the saved values unless they were read first).
        /// </summary>
        static Program()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("Dashboard_Professional.Properties.Settings").GetProperty("Default").GetValue(null);
            GC.KeepAlive(settings["settingPressureUnit"]);
            settings.Reset();
        }

        /// <summary>The data folder MainForm.setup_globals uses.</summary>
        public static string DataFolder
        {
            get { return Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "VELRIVEL Data", "DashboardPro"); }
        }

        public static string Repo
        {
            get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath), "..", "..", "..", "..", "..")); }
        }

        public static T Get<T>(object owner, string name)
        {
            Type t = owner as Type ?? owner.GetType();
            return (T)t.GetField(name, All).GetValue(owner is Type ? null : owner);
        }

        public static void Set(object owner, string name, object value)
        {
            Type t = owner as Type ?? owner.GetType();
            t.GetField(name, All).SetValue(owner is Type ? null : owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            Type t = owner as Type ?? owner.GetType();
            try { return t.GetMethod(name, All).Invoke(owner is Type ? null : owner, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>Clicks a handler as the control's Click event does.</summary>
        public static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>
        /// Starts MainForm as Program.Main does, on a fresh data folder and no downloaded job files (an export copies
        /// one of the job's name), with no gauge known and no search kept.
        /// </summary>
        public static MainForm Start()
        {
            // libgdiplus may double-free when a collection and its finalizers run while the UI thread makes fonts:
            // the earlier tests' objects are collected and finalized here, while nothing else draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            string downloads = Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "KC3 Data");
            if (Directory.Exists(downloads))
                foreach (string file in Directory.GetFiles(downloads)) File.Delete(file);
            foreach (string gauge in new[] { "kc3_gauge", "kc3b_gauge", "kc3c_gauge", "t2g_gauge", "kos_gauge", "psg_gauge" })
                Set(typeof(MainForm), gauge, null);
            Set(typeof(MainForm), "searchDB", null);
            // A killed run leaves its stand-in gauge drives mounted, and the program would find them.
            foreach (string[] mount in File.ReadAllLines("/proc/self/mountinfo").Select(l => l.Split(' ')))
                if (Path.GetFileName(mount[3]).StartsWith("gauge-"))
                    Run("python3", Path.Combine(Repo, "stubs", "gauge", "gauge.py") + " detach \"" + mount[4].Replace("\\040", " ") + "\"");
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Rows of a query on database.db, or on data set n.</summary>
        public static System.Data.DataTable Query(string sql, string dataSet = null)
        {
            string file = dataSet == null ? Path.Combine(DataFolder, "database.db") : Path.Combine(DataFolder, "data", dataSet);
            using (var cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + file))
            {
                cnn.Open();
                var table = new System.Data.DataTable();
                table.Load(new System.Data.SQLite.SQLiteCommand(sql, cnn).ExecuteReader());
                return table;
            }
        }

        public static string Run(string file, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = p.StandardOutput.ReadToEnd();
            string error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, file + " " + args + ": " + error);
            return output;
        }
    }

    /// <summary>
    /// Answers the dialogs that open while it lives: clicks the first of the given buttons found on
    /// each one (or closes it) and keeps what each one said. Wait forms are left to their workers.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        readonly HashSet<Form> seen = new HashSet<Form>();
        public readonly List<string> Said = new List<string>();

        public Dialogs(Form main, params string[] answers) : this(main, null, answers) { }

        /// <summary>act, when given, handles each new window instead of the answers.</summary>
        public Dialogs(Form main, Action<Form> act, params string[] answers)
        {
            timer.Tick += (s, e) =>
            {
                List<Form> open;
                // A worker thread may open or close a box meanwhile: the next tick sees it.
                try { open = Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { return; }
                foreach (Form f in open)
                {
                    if (f == main || f is WaitForm || !f.Visible || !seen.Add(f)) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Said.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                    if (act != null && text == null) { act(f); continue; }
                    Button b = answers.Select(a => f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == a)).FirstOrDefault(x => x != null);
                    Action answer = () => { if (b != null) b.PerformClick(); else f.Close(); };
                    // A box a worker thread shows is answered on that thread.
                    if (f.InvokeRequired) f.BeginInvoke(answer); else answer();
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>A stand-in gauge drive (stubs/gauge/gauge.py) made in a new folder and mounted at a labelled path.</summary>
    sealed class GaugeDrive : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "gauge-" + Guid.NewGuid().ToString("N"));
        public readonly string Mount;
        public readonly string Summary;

        public GaugeDrive(string label, string args)
        {
            string script = Path.Combine(Program.Repo, "stubs", "gauge", "gauge.py");
            Summary = Program.Run("python3", script + " make " + Folder + " " + args);
            Mount = Program.Run("python3", script + " attach " + Folder + " --at \"/media/" + label + "\"").Trim();
        }

        /// <summary>The drive root as the program keeps it (with its trailing separator).</summary>
        public string Root { get { return Mount + "/"; } }

        public string Config(int line) { return File.ReadAllLines(Path.Combine(Mount, "CONFIG.DAT"))[line]; }

        public void Dispose()
        {
            if (Directory.Exists(Mount)) Program.Run("python3", Path.Combine(Program.Repo, "stubs", "gauge", "gauge.py") + " detach \"" + Mount + "\"");
            Directory.Delete(Folder, true);
        }
    }
}
