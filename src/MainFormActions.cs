using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    /// <summary>
    /// Data set edits run by the chart window's workers on the interval [intStart, intEnd]
    /// (filetime seconds) of job jobuid (jobRow: its jobtable row), in place or, with a newName,
    /// as a new job; doAction is left false when the edit fails.
    /// </summary>
    public static class MainFormActions
    {
        /// <summary>
        /// Keeps only readings whose filetime lies in the inclusive range. When newName is empty,
        /// the job's readings are replaced. Otherwise they go to a new data file under a new job
        /// row.
        /// </summary>
        public static void cropdata(long intStart, long intEnd, string jobuid, DataTable jobRow, string newName, ref bool doAction)
        {
            try
            {
                // The readings file is named by column 4 of the job row. That is the slot the
                // save-as-new insert fills with calc_ind, so a job's calc_ind and its data file name
                // stay equal.
                SQLiteConnection cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobRow.Rows[0].ItemArray[4].ToString());
                cnn1.Open();
                SQLiteCommand mycommand1 = new SQLiteCommand(cnn1);

                mycommand1.CommandText = "select * from calctable where filetime >= " + intStart.ToString() + " and filetime <= " + intEnd.ToString();

                SQLiteDataReader reader = mycommand1.ExecuteReader();
                // dt holds the readings; jobRow holds the job metadata.
                DataTable dt = new DataTable();
                dt.Load(reader);
                reader.Close();
                reader.Dispose();

                if (newName != "")
                {
                    int maxData = MainForm.curDirMaxDataCount();

                    SQLiteConnection cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    cnn.Open();
                    SQLiteCommand mycommand = new SQLiteCommand(cnn);
                    mycommand.CommandText = "begin transaction";
                    mycommand.ExecuteNonQuery();

                    // The new job row copies the source job's metadata except calc_ind, job_name,
                    // date_ret and the date range. date_ret is the current local time in ticks.
                    // date_start and date_end are filetime seconds times 10,000,000 ticks per
                    // second, from the first and last kept rows. An empty crop range makes
                    // dt.Rows[0] throw, and the catch reports it.
                    PlotForm.SetInsertCommand(mycommand, PlotForm.JobInsert,
                                                    jobRow.Rows[0].ItemArray[1].ToString(),
                                                    jobRow.Rows[0].ItemArray[2].ToString(),
                                                    jobRow.Rows[0].ItemArray[3].ToString(),
                                                    maxData.ToString(),
                                                    newName,
                                                    jobRow.Rows[0].ItemArray[6].ToString(),
                                                    DateTime.Now.Ticks.ToString(),
                                                    jobRow.Rows[0].ItemArray[8].ToString(),
                                                    jobRow.Rows[0].ItemArray[9].ToString(),
                                                    jobRow.Rows[0].ItemArray[10].ToString(),
                                                    jobRow.Rows[0].ItemArray[11].ToString(),
                                                    jobRow.Rows[0].ItemArray[12].ToString(),
                                                    jobRow.Rows[0].ItemArray[13].ToString(),
                                                    jobRow.Rows[0].ItemArray[14].ToString(),
                                                    jobRow.Rows[0].ItemArray[15].ToString(),
                                                    jobRow.Rows[0].ItemArray[16].ToString(),
                                                    jobRow.Rows[0].ItemArray[17].ToString(),
                                                    (Convert.ToInt64(dt.Rows[0].ItemArray[1]) * 10000000L).ToString(),
                                                    (Convert.ToInt64(dt.Rows[dt.Rows.Count - 1].ItemArray[1]) * 10000000L).ToString());
                    mycommand.ExecuteNonQuery();

                    // The job row is committed before any reading is written to the new file. The
                    // two transactions are separate.
                    mycommand.Parameters.Clear();
                    mycommand.CommandText = "commit";
                    mycommand.ExecuteNonQuery();
                    cnn.Close();
                    mycommand.Dispose();

                    // The kept rows are already in dt, so the source connection can close before
                    // cnn1 is pointed at the new file.
                    cnn1.Close();

                    // CreateFile leaves an empty file at this path, and would empty a file already
                    // there. So maxData must not name a file another job still uses.
                    SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + maxData.ToString());

                    cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + maxData.ToString());
                    cnn1.Open();

                    mycommand1 = new SQLiteCommand(cnn1);
                    mycommand1.CommandText = "begin transaction";
                    mycommand1.ExecuteNonQuery();

                    // Only newly created files get the smooth table. The in-place branch leaves the
                    // existing file's other tables as they are.
                    mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                    mycommand1.ExecuteNonQuery();
                    mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                "filetime integer, " +
                                                "pressure real, " +
                                                "temperature real, " +
                                                "rtd real, " +
                                                "datetime text)";
                    mycommand1.ExecuteNonQuery();
                }
                else
                {
                    mycommand1.CommandText = "begin transaction";
                    mycommand1.ExecuteNonQuery();

                    // Dropping is possible because every kept reading is already held in dt.
                    // Dropping and recreating also clears the autoincrement counter, so suid
                    // restarts at 1.
                    mycommand1.CommandText = "drop table calctable";
                    mycommand1.ExecuteNonQuery();
                    mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                "filetime integer, " +
                                                "pressure real, " +
                                                "temperature real, " +
                                                "rtd real, " +
                                                "datetime text)";
                    mycommand1.ExecuteNonQuery();
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Copies columns 1 to 5, filetime through datetime, and leaves suid to the
                    // autoincrement.
                    PlotForm.SetInsertCommand(mycommand1, PlotForm.CalcInsert,
                                dt.Rows[i].ItemArray[1].ToString(),
                                dt.Rows[i].ItemArray[2].ToString(),
                                dt.Rows[i].ItemArray[3].ToString(),
                                dt.Rows[i].ItemArray[4].ToString(),
                                dt.Rows[i].ItemArray[5].ToString());
                    mycommand1.ExecuteNonQuery();
                }

                mycommand1.Parameters.Clear();
                mycommand1.CommandText = "commit";
                mycommand1.ExecuteNonQuery();

                cnn1.Close();
                cnn1.Dispose();
                mycommand1.Dispose();

                dt.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonCrop_Click :(");
                doAction = false;
            }
        }

        /// <summary>
        /// Rescales pressures inside the range to pressure * manScale + avgPress and passes other
        /// rows through. The result replaces the job's readings, or goes to a new job when newName
        /// is set.
        /// </summary>
        public static void offset_data(long intStart, long intEnd, string jobuid, DataTable jobRow, string newName, double manScale, double avgPress, ref bool doAction)
        {
            try
            {
                SQLiteConnection cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobRow.Rows[0].ItemArray[4].ToString());
                cnn1.Open();
                SQLiteCommand mycommand1 = new SQLiteCommand(cnn1);

                mycommand1.CommandText = "select * from calctable";
                SQLiteDataReader reader = mycommand1.ExecuteReader();
                DataTable dt = new DataTable();
                dt.Load(reader);
                reader.Close();
                reader.Dispose();

                if (newName != "")
                {
                    int maxData = MainForm.curDirMaxDataCount();

                    SQLiteConnection cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    cnn.Open();
                    SQLiteCommand mycommand = new SQLiteCommand(cnn);
                    mycommand.CommandText = "begin transaction";
                    mycommand.ExecuteNonQuery();

                    // date_start and date_end are copied unchanged because every reading is kept,
                    // only rescaled.
                    PlotForm.SetInsertCommand(mycommand, PlotForm.JobInsert,
                                                    jobRow.Rows[0].ItemArray[1].ToString(),
                                                    jobRow.Rows[0].ItemArray[2].ToString(),
                                                    jobRow.Rows[0].ItemArray[3].ToString(),
                                                    maxData.ToString(),
                                                    newName,
                                                    jobRow.Rows[0].ItemArray[6].ToString(),
                                                    DateTime.Now.Ticks.ToString(),
                                                    jobRow.Rows[0].ItemArray[8].ToString(),
                                                    jobRow.Rows[0].ItemArray[9].ToString(),
                                                    jobRow.Rows[0].ItemArray[10].ToString(),
                                                    jobRow.Rows[0].ItemArray[11].ToString(),
                                                    jobRow.Rows[0].ItemArray[12].ToString(),
                                                    jobRow.Rows[0].ItemArray[13].ToString(),
                                                    jobRow.Rows[0].ItemArray[14].ToString(),
                                                    jobRow.Rows[0].ItemArray[15].ToString(),
                                                    jobRow.Rows[0].ItemArray[16].ToString(),
                                                    jobRow.Rows[0].ItemArray[17].ToString(),
                                                    jobRow.Rows[0].ItemArray[18].ToString(),
                                                    jobRow.Rows[0].ItemArray[19].ToString());
                    mycommand.ExecuteNonQuery();

                    mycommand.Parameters.Clear();
                    mycommand.CommandText = "commit";
                    mycommand.ExecuteNonQuery();
                    cnn.Close();
                    mycommand.Dispose();

                    cnn1.Close();

                    SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + maxData.ToString());

                    cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + maxData.ToString());
                    cnn1.Open();

                    mycommand1 = new SQLiteCommand(cnn1);
                    mycommand1.CommandText = "begin transaction";
                    mycommand1.ExecuteNonQuery();

                    mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                    mycommand1.ExecuteNonQuery();
                    mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                "filetime integer, " +
                                                "pressure real, " +
                                                "temperature real, " +
                                                "rtd real, " +
                                                "datetime text)";
                    mycommand1.ExecuteNonQuery();
                }
                else
                {
                    mycommand1.CommandText = "begin transaction";
                    mycommand1.ExecuteNonQuery();

                    mycommand1.CommandText = "drop table calctable";
                    mycommand1.ExecuteNonQuery();
                    mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                "filetime integer, " +
                                                "pressure real, " +
                                                "temperature real, " +
                                                "rtd real, " +
                                                "datetime text)";
                    mycommand1.ExecuteNonQuery();
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToInt64(dt.Rows[i].ItemArray[1]) >= intStart && Convert.ToInt64(dt.Rows[i].ItemArray[1]) <= intEnd)
                        PlotForm.SetInsertCommand(mycommand1, PlotForm.CalcInsert,
                            Convert.ToInt64(dt.Rows[i].ItemArray[1]).ToString(),
                            ((Convert.ToDouble(dt.Rows[i].ItemArray[2]) * manScale) + avgPress).ToString(),
                            dt.Rows[i].ItemArray[3].ToString(),
                            dt.Rows[i].ItemArray[4].ToString(),
                            DateTime.FromBinary(Convert.ToInt64(dt.Rows[i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                    else
                        PlotForm.SetInsertCommand(mycommand1, PlotForm.CalcInsert,
                            Convert.ToInt64(dt.Rows[i].ItemArray[1]).ToString(),
                            dt.Rows[i].ItemArray[2].ToString(),
                            dt.Rows[i].ItemArray[3].ToString(),
                            dt.Rows[i].ItemArray[4].ToString(),
                            DateTime.FromBinary(Convert.ToInt64(dt.Rows[i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                    mycommand1.ExecuteNonQuery();
                }

                dt.Dispose();

                mycommand1.Parameters.Clear();
                mycommand1.CommandText = "commit";
                mycommand1.ExecuteNonQuery();
                cnn1.Close();
                cnn1.Dispose();
                mycommand1.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonDataPOffset_Click :(");
                doAction = false;
            }
        }
    }
}
