/*
 * Holds the per-job state for a background reset of a job's data. Run looks up the job and its
 * configuration in database.db, deletes the job's data file and calls calculate_values to rebuild
 * it, then copies the first and last filetime values from that file back into jobtable as the
 * start and end dates. Run ends by marshalling the wait dialog's close and dispose to its own
 * thread. AsciiImportState is a plain holder for the form, wait dialog and event arguments of an
 * import.
 */
namespace Dashboard_Professional
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private sealed partial class ResetDataWorker
        {
            /// <summary>
            /// Only juid is read, to select the job row and to target both date updates.
            /// </summary>
            public Param_Calc job;
            public MainForm form;
            /// <summary>
            /// Dialog shown during the reset; Run closes it only when called from a thread other
            /// than its own.
            /// </summary>
            public WaitForm wt;

            /// <summary>
            /// Resets the job whose uid is job.juid. Any exception skips the rest of the steps and is reported
            /// below, and the wait dialog is closed either way.
            /// </summary>
            public void Run()
            {
                try
                {
                    // The path is built by plain concatenation, so cur_dir must already end with a
                    // directory separator.
                    var connection = new System.Data.SQLite.SQLiteConnection($"Data Source={cur_dir}database.db");
                    connection.Open();
                    var command = new System.Data.SQLite.SQLiteCommand(connection);
                    command.CommandText = "select * from jobtable where jobuid = @jobuid";
                    command.Parameters.AddWithValue("@jobuid", job.juid);
                    command.ExecuteNonQuery();
                    var sqliteDataReader = command.ExecuteReader();
                    var dataset = new System.Data.DataTable();
                    dataset.Load(sqliteDataReader);
                    sqliteDataReader.Close();
                    sqliteDataReader.Dispose();
                    command.Parameters.Clear();
                    command.CommandText = "select selectedhw from configtable where configuid = @configuid";
                    // Columns are taken by position: 1 is the config uid, 2 to 4 are passed to
                    // calculate_values, and 4 is also the data file name. A jobuid with no row
                    // makes Rows[0] throw, which ends up in the catch.
                    command.Parameters.AddWithValue("@configuid", dataset.Rows[0].ItemArray[1]);
                    var sqliteDataReader2 = command.ExecuteReader();
                    var dataset2 = new System.Data.DataTable();
                    dataset2.Load(sqliteDataReader2);
                    sqliteDataReader2.Close();
                    sqliteDataReader2.Dispose();
                    var selectedhw = dataset2.Rows[0].ItemArray[0].ToString();
                    // The data file is deleted before calculate_values runs, and the same path is
                    // then opened and read.
                    System.IO.File.Delete($"{cur_dir}data\\{dataset.Rows[0].ItemArray[4].ToString()}");
                    calculate_values(System.Convert.ToInt64(dataset.Rows[0].ItemArray[2].ToString()), dataset.Rows[0].ItemArray[3].ToString(), dataset.Rows[0].ItemArray[4].ToString(), selectedhw);
                    var connection_new = new System.Data.SQLite.SQLiteConnection($"Data Source={cur_dir}data\\{dataset.Rows[0].ItemArray[4].ToString()}");
                    connection_new.Open();
                    var command_new = new System.Data.SQLite.SQLiteCommand(connection_new);
                    // The query has no ORDER BY, so first and last here mean the order the rows
                    // come back in.
                    command_new.CommandText = "select filetime from calctable";
                    var sqliteDataReader3 = command_new.ExecuteReader();
                    var dataset3 = new System.Data.DataTable();
                    dataset3.Load(sqliteDataReader3);
                    sqliteDataReader3.Close();
                    sqliteDataReader3.Dispose();
                    command.Parameters.Clear();
                    command.CommandText = "UPDATE jobtable SET date_start = @date_start where jobuid = @jobuid";
                    // For example, a first filetime of 5 is stored as the string "50000000". An
                    // empty calctable makes Rows[0] throw.
                    command.Parameters.AddWithValue("@date_start", (System.Convert.ToInt64(dataset3.Rows[0].ItemArray[0]) * 10000000L).ToString());
                    command.Parameters.AddWithValue("@jobuid", job.juid);
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    command.CommandText = "UPDATE jobtable SET date_end = @date_end where jobuid = @jobuid";
                    command.Parameters.AddWithValue("@date_end", (System.Convert.ToInt64(dataset3.Rows[dataset3.Rows.Count - 1].ItemArray[0]) * 10000000L).ToString());
                    command.Parameters.AddWithValue("@jobuid", job.juid);
                    command.ExecuteNonQuery();
                    connection.Close();
                    command.Dispose();
                    connection_new.Close();
                    command_new.Dispose();
                    dataset.Dispose();
                    dataset3.Dispose();
                    dataset2.Dispose();
                }
                catch (System.Exception ex)
                {
                    // The error box is only shown when this runs on a thread other than form's, and
                    // before wt closes (on Mono a box still open then hangs).
                    if (form.InvokeRequired)
                    {
                        form.Invoke((System.Action)delegate ()
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error - resetDataToolStripMenuItem_Click :(");
                        });
                    }
                }
                if (wt.InvokeRequired)
                {
                    // Both calls are queued on wt's thread in order, so Close runs before Dispose.
                    wt.BeginInvoke((System.Action)delegate () { wt.Close(); });
                    wt.BeginInvoke((System.Action)delegate () { wt.Dispose(); });
                }
            }

            /// <summary>
            /// Calls wt directly, so it must run on wt's own thread.
            /// </summary>
            public void CloseWaitForm()
            {
                wt.Close();
            }

            public void DisposeWaitForm()
            {
                wt.Dispose();
            }
        }

        private sealed partial class AsciiImportState
        {
            public WaitForm wt;
            public MainForm form;
            /// <summary>
            /// Kept with e so the import can later run with the original event's arguments.
            /// </summary>
            public object sender;
            public System.EventArgs e;
        }
    }
}
