/*
 * Starts the application through Program.Start, then checks that the SQLite database file exists
 * in the data folder with the expected first three tables by name, that the database panel is
 * shown and the gauge panel hidden, and that the title has the expected prefix; the form is always
 * disposed.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dashboard_Professional.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormCreatesTheDatabaseAndShowsTheDatabasePanel()
        {
            MainForm form = Program.Start();
            try
            {
                string db = Path.Combine(Program.DataFolder, "database.db");
                Assert.True(File.Exists(db));
                using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + db))
                {
                    cnn.Open();
                    DataTable tables = new DataTable();
                    // Sorting by name makes the row order fixed, so the comparison below can index
                    // rows directly.
                    tables.Load(new SQLiteCommand("select name from sqlite_master where type = 'table' order by name", cnn).ExecuteReader());
                    // If fewer than three tables exist, the row indexer throws instead of the
                    // assertion failing.
                    Assert.Equal(new[] { "caltable", "configtable", "jobtable" }, new[] { tables.Rows[0][0], tables.Rows[1][0], tables.Rows[2][0] });
                }
                Assert.True(Program.Get<Panel>(form, "panelDatabase").Visible);
                Assert.False(Program.Get<Panel>(form, "panelGauge").Visible);
                Assert.StartsWith("Dashboard Professional v", form.Text);
            }
            finally { form.Dispose(); }
        }
    }
}
