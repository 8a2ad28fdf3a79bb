using System.IO;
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
        /// <summary>The data folder MainForm.setup_globals uses.</summary>
        public static string DataFolder
        {
            get { return Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "VELRIVEL Data", "DashboardPro"); }
        }

        public static T Get<T>(object owner, string name)
        {
            FieldInfo f = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Starts MainForm as Program.Main does, on a fresh data folder.</summary>
        public static MainForm Start()
        {
            if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
