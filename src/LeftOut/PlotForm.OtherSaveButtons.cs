/*
 * Rewrites a job's SQLite data file in two ways, each inside a delegate passed to WaitForm.make,
 * with error messages and the closing of the wait dialog sent back through BeginInvoke.
 * buttonDataSave_Click draws a straight line between the first and last pressures in the
 * intStart–intEnd window and writes it over the pressure of every row strictly inside that window.
 * It either rebuilds calctable in place or, when newName is set, adds a new job row through
 * mycommand and writes a new numbered data file. buttonDepthSave_Click shifts and stretches the
 * depth_data time base, finds each chosen job's data file in database.db, interpolates a depth for
 * each calctable row inside the depth time span, and rebuilds the file through a .tmp copy that
 * replaces the original. Both methods read calctable columns by position: suid, filetime,
 * pressure, temperature, rtd, datetime, then depth.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Media;
using System.Globalization;

using System.Windows.Forms.DataVisualization.Charting;

using System.Data.SQLite;

namespace Dashboard_Professional
{    
    public partial class PlotForm : Form
    {        
        /// <summary>
        /// Reads the window rows to fit the pressure line, then loads the whole table and writes
        /// every row back, changing only in-window pressures. The window must hold at least one
        /// row; otherwise Rows[0] throws and the catch reports it and clears doAction.
        /// </summary>
        private void buttonDataSave_Click(object sender, EventArgs e)
        {
            WaitForm wt = new WaitForm();

            // the method that will be called when the generation thread is started
            wt.make(delegate()
                {
                    try
                    {
                        SQLiteConnection dbConnection;
                        SQLiteCommand sqlite_cmd;
                        SQLiteDataReader sqlite_datareader;
                        DataTable dt1;

                        // The data file name is column 4 of the first row of DataSelectForm.dt,
                        // taken from the data folder under MainForm.cur_dir.
                        dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + DataSelectForm.dt.Rows[0][4]);
                        dbConnection.Open();
                        sqlite_cmd = new SQLiteCommand(dbConnection);
                        // Bounds are inclusive here but strict in the rewrite loop. filetime is
                        // treated as seconds, since it is multiplied by 10,000,000 to get DateTime
                        // ticks further down.
                        sqlite_cmd.CommandText = "select * from calctable where filetime >= " + intStart + " and filetime <= " + intEnd;                        
                        sqlite_datareader = sqlite_cmd.ExecuteReader();

                        dt1 = new DataTable();
                        dt1.Load(sqlite_datareader);
                        sqlite_datareader.Close();
                        sqlite_datareader.Dispose();

                        double p_a;
                        double p_b;

                        double t;
                        double t1;
                        double p, p1;
                        double t_a;
                        double t_b;
                        double r_a;
                        double r_b;

                        p_a = 0.0;
                        p_b = 0.0;

                        t1 = 0.0;
                        p1 = 0.0;
                        p = 0.0;
                        t = 0.0;
                        t_a = 0.0;
                        t_b = 0.0;
                        r_a = 0.0;
                        r_b = 0.0;

                        // t and t1 are the filetimes of the first and last window rows as
                        // returned, the x ends of the fitted line.
                        t = Convert.ToInt64(dt1.Rows[0].ItemArray[1]);
                        t1 = Convert.ToInt64(dt1.Rows[dt1.Rows.Count - 1].ItemArray[1]);
                        p = Convert.ToDouble(dt1.Rows[0].ItemArray[2]);
                        p1 = Convert.ToDouble(dt1.Rows[dt1.Rows.Count - 1].ItemArray[2]);

                        // Line through the two end points, with slope p_a and intercept p_b.
                        // Example: first row (100 s, 50) and last row (200 s, 70) give p_a = 0.2
                        // and p_b = 50 − 0.2·100 = 30, so a row at 150 s gets 60.
                        p_a = (p1 - p) / (t1 - t);
                        p_b = p - p_a * t;

                        p = Convert.ToDouble(dt1.Rows[0].ItemArray[3]);
                        p1 = Convert.ToDouble(dt1.Rows[dt1.Rows.Count - 1].ItemArray[3]);
                        t_a = (p1 - p) / (t1 - t);
                        t_b = p - t_a * t;

                        p = Convert.ToDouble(dt1.Rows[0].ItemArray[4]);
                        p1 = Convert.ToDouble(dt1.Rows[dt1.Rows.Count - 1].ItemArray[4]);
                        r_a = (p1 - p) / (t1 - t);
                        r_b = p - r_a * t;

                        // The whole table is loaded, because every row, inside the window or not,
                        // is written back once the table is recreated.
                        sqlite_cmd.CommandText = "select * from calctable";
                        sqlite_datareader = sqlite_cmd.ExecuteReader();

                        dt1 = new DataTable();
                        dt1.Load(sqlite_datareader);
                        sqlite_datareader.Close();
                        sqlite_datareader.Dispose();
                        // In place, a depth column from an earlier Depth Save is written back: the file keeps
                        // its depth table, and its readers select depth.
                        bool isDepth = newName == "" && dt1.Columns.Contains("depth");

                        // With a new name, a job row and a fresh data file are created and the
                        // rows go there, and the source file keeps its rows. Without one, the
                        // source calctable is dropped and refilled.
                        if (newName != "")
                        {
                            Int32 name;
                            // The new file is named by this number, which is also stored as
                            // calc_ind so the job row points at it.
                            name = MainForm.curDirMaxDataCount();

                            // The job row is written through mycommand, the form's command, not
                            // through the data file's sqlite_cmd.
                            mycommand.CommandText = "begin transaction";
                            mycommand.ExecuteNonQuery();

                            mycommand.CommandText =
                            "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, run, notes, toolsn, date_start, date_end) values(" +
                            "@configuid, @calibuid, @raw_ind, @calc_ind, @job_name, @job_size, @date_ret, @wellname, @uwi, @field, @formation, @oil_company, @survey_type, @gauge_pos, @run, @notes, @toolsn, @date_start, @date_end)";
                            mycommand.Parameters.Clear();
                            // Job metadata is copied by column position from the selected job's
                            // row in DataSelectForm.dt. Columns 0, 4, 5 and 7 are skipped, and
                            // calc_ind, job_name and date_ret get new values.
                            mycommand.Parameters.AddWithValue("@configuid", DataSelectForm.dt.Rows[0][1].ToString());
                            mycommand.Parameters.AddWithValue("@calibuid", DataSelectForm.dt.Rows[0][2].ToString());
                            mycommand.Parameters.AddWithValue("@raw_ind", DataSelectForm.dt.Rows[0][3].ToString());
                            mycommand.Parameters.AddWithValue("@calc_ind", name.ToString());
                            mycommand.Parameters.AddWithValue("@job_name", newName);
                            mycommand.Parameters.AddWithValue("@job_size", DataSelectForm.dt.Rows[0][6].ToString());
                            // date_ret holds the current time as DateTime ticks.
                            mycommand.Parameters.AddWithValue("@date_ret", System.DateTime.Now.Ticks.ToString());
                            mycommand.Parameters.AddWithValue("@wellname", DataSelectForm.dt.Rows[0][8].ToString());
                            mycommand.Parameters.AddWithValue("@uwi", DataSelectForm.dt.Rows[0][9].ToString());
                            mycommand.Parameters.AddWithValue("@field", DataSelectForm.dt.Rows[0][10].ToString());
                            mycommand.Parameters.AddWithValue("@formation", DataSelectForm.dt.Rows[0][11].ToString());
                            mycommand.Parameters.AddWithValue("@oil_company", DataSelectForm.dt.Rows[0][12].ToString());
                            mycommand.Parameters.AddWithValue("@survey_type", DataSelectForm.dt.Rows[0][13].ToString());
                            mycommand.Parameters.AddWithValue("@gauge_pos", DataSelectForm.dt.Rows[0][14].ToString());
                            mycommand.Parameters.AddWithValue("@run", DataSelectForm.dt.Rows[0][15].ToString());
                            mycommand.Parameters.AddWithValue("@notes", DataSelectForm.dt.Rows[0][16].ToString());
                            mycommand.Parameters.AddWithValue("@toolsn", DataSelectForm.dt.Rows[0][17].ToString());
                            // Start and end come from the first and last rows of the full table,
                            // turned from seconds into ticks with the factor 10,000,000 (100 ns
                            // per tick).
                            mycommand.Parameters.AddWithValue("@date_start", (Convert.ToInt64(dt1.Rows[0].ItemArray[1]) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@date_end", (Convert.ToInt64(dt1.Rows[dt1.Rows.Count - 1].ItemArray[1]) * 10000000).ToString());

                            mycommand.ExecuteNonQuery();
                            mycommand.Parameters.Clear();

                            mycommand.CommandText = "commit";
                            mycommand.ExecuteNonQuery();

                            // The source connection is closed only after all its rows are in dt1.
                            // From here on, dbConnection points at the new numbered file.
                            dbConnection.Close();
                            SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + name.ToString());
                            dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + name.ToString());
                            dbConnection.Open();
                            sqlite_cmd = new SQLiteCommand(dbConnection);

                            sqlite_cmd.CommandText = "begin transaction";
                            sqlite_cmd.ExecuteNonQuery();

                            // The new file gets empty smooth and calctable tables with no depth
                            // column, since isDepth is always false when newName is set.
                            sqlite_cmd.CommandText = "create table if not exists smooth(suid integer primary key)";
                            sqlite_cmd.ExecuteNonQuery();

                            sqlite_cmd.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text)";
                            sqlite_cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            sqlite_cmd.CommandText = "begin transaction";
                            sqlite_cmd.ExecuteNonQuery();

                            // Drop and recreate happen inside the transaction opened above. suid
                            // values are not written back, so the rebuilt rows get new ids.
                            sqlite_cmd.CommandText = "drop table calctable";
                            sqlite_cmd.ExecuteNonQuery();

                            sqlite_cmd.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text" + (isDepth ? ", depth text" : "") + ")";
                            sqlite_cmd.ExecuteNonQuery();
                        }

                        // Every row of the full table is written back in the order it was loaded.
                        int i;
                        for (i = 0; i < dt1.Rows.Count; i++)
                        {
                            // Depth is bound as a parameter while the other values are spliced
                            // into the SQL text. The list is cleared each row so only the current
                            // @depth is bound.
                            if (isDepth)
                            {
                                sqlite_cmd.Parameters.Clear();
                                sqlite_cmd.Parameters.AddWithValue("@depth", dt1.Rows[i].ItemArray[6].ToString());
                            }
                            // Strict comparison: rows exactly at intStart or intEnd keep their
                            // stored pressure. When those rows are the window's ends, the fitted
                            // line passes through them anyway.
                            if ((Convert.ToInt64(dt1.Rows[i].ItemArray[1]) > intStart &&
                                Convert.ToInt64(dt1.Rows[i].ItemArray[1]) < intEnd))
                            {                                
                                // Only pressure is replaced. Temperature and rtd are read into t
                                // and t1 and written unchanged.
                                p = p_a * Convert.ToInt64(dt1.Rows[i].ItemArray[1]) + p_b;                                
                                t = Convert.ToDouble(dt1.Rows[i].ItemArray[3]);                                
                                t1 = Convert.ToDouble(dt1.Rows[i].ItemArray[4]);                                
                                // The datetime text treats filetime·10,000,000 as a tick count and
                                // formats it with MainForm's date and time formats joined by a
                                // space.
                                sqlite_cmd.CommandText =
                                "insert into calctable(filetime, pressure, temperature, rtd, datetime" + (isDepth ? ", depth" : "") + ") values('" +
                                dt1.Rows[i].ItemArray[1].ToString() + "','" +
                                p.ToString() + "','" +
                                t.ToString() + "','" +
                                t1.ToString() + "','" +
                                System.DateTime.FromBinary(Convert.ToInt64(dt1.Rows[i].ItemArray[1]) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt) +
                                "'" + (isDepth ? ", @depth" : "") + ")";

                                sqlite_cmd.ExecuteNonQuery();
                            }
                            else
                            {
                            // Outside the window the stored pressure, temperature and rtd are
                            // copied back as text.
                            sqlite_cmd.CommandText =
                                "insert into calctable(filetime, pressure, temperature, rtd, datetime" + (isDepth ? ", depth" : "") + ") values('" +
                                dt1.Rows[i].ItemArray[1].ToString() + "','" +
                                dt1.Rows[i].ItemArray[2].ToString() + "','" +
                                dt1.Rows[i].ItemArray[3].ToString() + "','" +
                                dt1.Rows[i].ItemArray[4].ToString() + "','" +
                                System.DateTime.FromBinary(Convert.ToInt64(dt1.Rows[i].ItemArray[1]) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt) +
                                "'" + (isDepth ? ", @depth" : "") + ")";

                            sqlite_cmd.ExecuteNonQuery();
                            }
                        }

                        // The inserts and, in place, the drop only take effect together at this
                        // commit.
                        sqlite_cmd.CommandText = "commit";
                        sqlite_cmd.ExecuteNonQuery();

                        dbConnection.Close();
                        dbConnection.Dispose();
                        sqlite_cmd.Dispose();
                        dt1.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // The message is posted only when the delegate runs off the form's thread,
                        // and doAction is set to false on any failure.
                        if (this.InvokeRequired)
                            this.BeginInvoke((MethodInvoker)delegate
                            {                            
                                MessageBox.Show(ex.Message, "Error - buttonDataAnomaly_Click :(");
                            });
                        doAction = false;
                    }

                    // Reached after both success and failure.
                    if (wt.InvokeRequired)
                    {
                        // closing dialog;
                        wt.BeginInvoke(new Action(() => wt.Close()));
                        // Allow closed dialog to finish destroy;
                        wt.BeginInvoke(new Action(() => wt.Dispose()));
                    }
                });
        }

        /// <summary>
        /// Writes interpolated depths into the data files of the chosen master and slave jobs. Job
        /// ids are gathered on the calling thread before the wait delegate starts, and then each
        /// job file is rebuilt in turn.
        /// </summary>
        private void buttonDepthSave_Click(object sender, EventArgs e)
        {
            WaitForm wt = new WaitForm();

            List<string> juid;

            juid = new List<string>();
            juid.Clear();

            // Needs a selected row in dataGridViewJobsM, and only the first selected row is used.
            if (checkBoxMaster.Checked == true)
            {
                juid.Add(dataGridViewJobsM.SelectedRows[0].Cells[0].Value.ToString());
            }
            if (checkBoxSlave.Checked == true)
            {
                int count = 0, k = 0;
                // For each grid row, every selected row is checked, and the grid row's id is added
                // on each match. Ids therefore come out in grid order, not selection order, and an
                // id is added once for each selected row that carries it.
                for (k = 0; k < dataGridViewJobsS.RowCount; k++)
                    for (count = 0; count < dataGridViewJobsS.SelectedRows.Count; count++)
                        if (dataGridViewJobsS.SelectedRows[count].Cells[0].Value.ToString() ==
                            dataGridViewJobsS.Rows[k].Cells[0].Value.ToString())
                            juid.Add(dataGridViewJobsS.Rows[k].Cells[0].Value.ToString());
            }

            wt.make(delegate()
                {
                    try
                    {
                        int i;

                        List<double> time;
                        double a, b;
                        double tm0;
                        double p_from;
                        double p_to;
                        double value;
                        double dpth;

                        SQLiteConnection dbConnection;
                        SQLiteCommand sqlite_cmd;
                        SQLiteConnection dataConnection;
                        SQLiteCommand data_cmd;
                        DataTable dt;
                        SQLiteDataReader sqlite_datareader;

                        time = new List<double>();

                        time.Clear();
                        // Builds the adjusted time of each depth sample. A zero depthTimeStretch
                        // means the samples are only shifted.
                        for (i = 0; i < depth_data.Count; i++)
                        {
                            if (depthTimeStretch != 0)
                            {
                                // Linear stretch anchored at the first sample, so a time equal to
                                // depthTimeStretchSelect maps to depthTimeStretch. With
                                // depthShiftFirst the shift comes before stretching and the anchor
                                // is the shifted first time. Otherwise the shift is added
                                // afterwards. Example without shift first: first time 100, select
                                // 200, stretch 300, shift 10; a sample at 150 becomes 100 +
                                // 50·200/100 + 10 = 210.
                                if (depthShiftFirst == true)
                                    time.Add(depth_data[0].time + depthTimeShift +
                                          (depth_data[i].time + depthTimeShift -
                                          (depth_data[0].time + depthTimeShift)) *
                                          (depthTimeStretch - (depth_data[0].time + depthTimeShift)) /
                                          (depthTimeStretchSelect - (depth_data[0].time + depthTimeShift)));
                                else
                                    time.Add(depth_data[0].time +
                                          (depth_data[i].time - depth_data[0].time) *
                                          (depthTimeStretch - depth_data[0].time) /
                                          (depthTimeStretchSelect - depth_data[0].time) + depthTimeShift);
                            }
                            else
                            {
                                time.Add(depth_data[i].time + depthTimeShift);
                            }
                        }

                        // Each job is handled on its own: its jobtable row gives the data file
                        // name, and that file is then rebuilt.
                        for (int count = 0; count < juid.Count; count++)
                        {
                            // database.db in MainForm.cur_dir holds jobtable. Column 4 of the
                            // matching row is the data file name.
                            dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                            dbConnection.Open();
                            sqlite_cmd = new SQLiteCommand(dbConnection);
                            dt = new DataTable();
                            sqlite_cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                            sqlite_cmd.Parameters.AddWithValue("@jobuid", juid[count]);
                            sqlite_datareader = sqlite_cmd.ExecuteReader();
                            dt.Load(sqlite_datareader);
                            sqlite_datareader.Close();
                            sqlite_datareader.Dispose();

                            dataConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt.Rows[0][4]);
                            dataConnection.Open();
                            data_cmd = new SQLiteCommand(dataConnection);
                            // Only filetimes inside the adjusted depth span are fetched. The
                            // bounds use the invariant culture so a decimal point is written.
                            // time[0] and the last entry are taken as the smallest and largest
                            // times.
                            data_cmd.CommandText = "select filetime from calctable where filetime >= " + time[0].ToString(CultureInfo.InvariantCulture) + " and filetime <= " + time[time.Count - 1].ToString(CultureInfo.InvariantCulture);
                            DataTable datat = new DataTable();
                            sqlite_datareader = data_cmd.ExecuteReader();
                            datat.Load(sqlite_datareader);
                            sqlite_datareader.Close();
                            sqlite_datareader.Dispose();

                            // Adds the depth column. The empty catch covers a calctable that
                            // already has one, as after an earlier depth save, and it also
                            // swallows any other failure of this statement.
                            try
                            {
                                data_cmd.CommandText = "alter table calctable add column depth text";
                                data_cmd.ExecuteNonQuery();
                            }
                            catch { }

                            // The full table is read after the alter, so dt1 has depth at index 6,
                            // which the loop below fills.
                            data_cmd.CommandText = "select * from calctable";
                            DataTable dt1 = new DataTable();
                            sqlite_datareader = data_cmd.ExecuteReader();
                            dt1.Load(sqlite_datareader);
                            sqlite_datareader.Close();
                            sqlite_datareader.Dispose();
                            dataConnection.Close();
                            dataConnection.Dispose();
                            data_cmd.Dispose();

                            dt1.Columns["depth"].DefaultValue = "";

                            // The rebuilt copy is written as <name>.tmp in MainForm.cur_dir
                            // itself, outside the data folder, and is moved over the original only
                            // at the end.
                            SQLiteConnection.CreateFile(MainForm.cur_dir + dt.Rows[0][4].ToString() + ".tmp");
                            SQLiteConnection dbConnection2;
                            SQLiteCommand sqlite_cmd2;
                            dbConnection2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + dt.Rows[0][4].ToString() + ".tmp");
                            dbConnection2.Open();
                            sqlite_cmd2 = new SQLiteCommand(dbConnection2);

                            sqlite_cmd2.CommandText = "create table if not exists calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text, depth text)";
                            sqlite_cmd2.ExecuteNonQuery();

                            sqlite_cmd2.CommandText = "create table if not exists smooth(suid integer primary key)";
                            sqlite_cmd2.ExecuteNonQuery();

                            // An empty depth table is created next to calctable and smooth.
                            sqlite_cmd2.CommandText = "create table if not exists depth(duid integer primary key)";
                            sqlite_cmd2.ExecuteNonQuery();

                            // j is the dt1 row being filled, k is the depth-sample index where the
                            // next search starts, and converged tells whether j has been set yet.
                            int j = 0;
                            bool converged = false;
                            int k = 0;

                            // For each filetime in the span, find the depth samples at or just
                            // below it and at or just above it.
                            for (i = 0; i < datat.Rows.Count; i++)
                            {
                                if (k < time.Count)
                                {
                                    int b1;
                                    int b2;

                                    // After the walks and the single steps below, b1 is the last
                                    // sample with time ≤ filetime and b2 the first with time ≥
                                    // filetime, and on an exact hit both name that sample.
                                    // Example: times 10, 20, 30 and filetime 25: b1 walks up to 2,
                                    // b2 walks up to 2 then back to 1, and the steps leave b1 = 1
                                    // and b2 = 2, the bracket 20–30.
                                    b1 = k;
                                    b2 = k;

                                    // b1 first moves down past samples at or after the filetime,
                                    // then up past samples at or before it, stopping at the first
                                    // later sample or the last index.
                                    if (time[b1] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                        while (time[b1] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b1 != 0)
                                            if ((b1 - 1) >= 0) b1--;
                                    if (time[b1] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                        while (time[b1] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b1 != (time.Count - 1))
                                            if ((b1 + 1) < time.Count) b1++;
                                    // b2 does the mirror walk: up past samples at or before the
                                    // filetime, then down past samples at or after it, stopping at
                                    // the last earlier sample or index 0.
                                    if (time[b2] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                        while (time[b2] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b2 != (time.Count - 1))
                                            if ((b2 + 1) < time.Count) b2++;
                                    if (time[b2] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                        while (time[b2] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b2 != 0)
                                            if ((b2 - 1) >= 0) b2--;

                                    // One step back puts b1 on the lower bracket and b2 on the
                                    // upper, and the steps are skipped at the list ends.
                                    if ((b1 - 1) >= 0) b1--;
                                    if ((b2 + 1) < time.Count) b2++;

                                    // The next row's search starts from this row's lower bracket.
                                    k = b1;

                                    if (converged == false && k < time.Count)
                                    {
                                        // The first row in the span sets j to the suid of the dt1
                                        // row with the same filetime, minus one, used as a dt1
                                        // index. So suids are taken to run 1, 2, 3… in table
                                        // order. After that, j just advances by one per span row,
                                        // so the span rows must be consecutive in dt1.
                                        j = Convert.ToInt32(dt1.Select("filetime = " + datat.Rows[i].ItemArray[0])[0].ItemArray[0]) - 1;
                                        converged = true;
                                    }

                                    if (converged == true)
                                    {
                                        // Exact hit: the sample's depth is copied without
                                        // interpolation.
                                        if (time[b1] == Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                        {
                                            dt1.Rows[j][6] = depth_data[b1].depth;
                                            j++;

                                            continue;
                                        }

                                        tm0 = time[b1];
                                        p_to = time[b2];
                                        value = depth_data[b1].depth;
                                        dpth = depth_data[b2].depth;

                                        // Line through the two bracketing samples, evaluated at
                                        // the row's filetime. Example: depth 1000 at 20 and 1010
                                        // at 30 give a = 1 and b = 980, so a row at 25 gets 1005.
                                        a = (dpth - value) / (p_to - tm0);
                                        b = value - a * tm0;

                                        p_from = Convert.ToDouble(datat.Rows[i].ItemArray[0]);

                                        value = a * p_from + b;

                                        dt1.Rows[j][6] = value;

                                        j++;
                                    }
                                }
                            }

                            sqlite_cmd2.CommandText = "begin transaction";
                            sqlite_cmd2.ExecuteNonQuery();

                            // Every dt1 row goes into the fresh file. Rows outside the depth span
                            // still hold a null depth, whose text is empty, so they get ''. suid
                            // is left out, so the copy gets new ids.
                            for (i = 0; i < dt1.Rows.Count; i++)
                            {
                                sqlite_cmd2.CommandText =
                                "insert into calctable(filetime, pressure, temperature, rtd, datetime, depth) values('" +
                                dt1.Rows[i].ItemArray[1] + "','" +
                                dt1.Rows[i].ItemArray[2] + "','" +
                                dt1.Rows[i].ItemArray[3] + "','" +
                                dt1.Rows[i].ItemArray[4] + "','" +
                                dt1.Rows[i].ItemArray[5] + "','" +
                                dt1.Rows[i].ItemArray[6] + "')";

                                sqlite_cmd2.ExecuteNonQuery();
                            }

                            sqlite_cmd2.CommandText = "commit";
                            sqlite_cmd2.ExecuteNonQuery();

                            dbConnection2.Close();
                            dbConnection2.Dispose();
                            sqlite_cmd2.Dispose();
                            // The original is deleted and the .tmp moved into its place only after
                            // the connections to both files are closed.
                            File.Delete(MainForm.cur_dir + "data\\" + dt.Rows[0][4].ToString());
                            File.Move(MainForm.cur_dir + dt.Rows[0][4].ToString() + ".tmp", MainForm.cur_dir + "data\\" + dt.Rows[0][4].ToString());

                            // The database.db connection stays open for the whole job and is
                            // closed last.
                            dbConnection.Close();
                            dbConnection.Dispose();
                            sqlite_cmd.Dispose();
                            dt.Dispose();
                            datat.Dispose();
                            dt1.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike the data save, this handler leaves doAction as it is. Because the
                        // job loop sits inside the try, a failure also skips the remaining jobs.
                        if (this.InvokeRequired)
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                MessageBox.Show(ex.Message, "Error - buttonDepthSave_Click:(");
                            });
                    }

                    // Closes and disposes the wait dialog on its own thread once the jobs finish
                    // or fail.
                    if (wt.InvokeRequired)
                    {
                        wt.BeginInvoke(new Action(() => wt.Close()));
                        wt.BeginInvoke(new Action(() => wt.Dispose()));
                    }
                });
        }
    }
}
