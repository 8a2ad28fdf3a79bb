// Left out of the build (see README, "Left out"): parts of PlotForm taken out of the first commit's PlotForm.28.cs, which then held nothing else.
namespace Dashboard_Professional
{
    partial class PlotForm
    {
        // ---- button3_Click: no control in this design and reads comboBox1/comboBox2/dateTimePickerStartTime that nothing creates; smoothing runs through the Database panel
        private void button3_Click(object sender, EventArgs e)
        {
            // userTime, juid and juid_m are computed on the UI thread before the worker starts,
            // because the worker lambda reads them as captured locals.
            DateTime userTime;
            string juid;
            string juid_m;

            userTime = dateTimePickerStartDate.Value.Date + dateTimePickerStartTime.Value.TimeOfDay;

            // Each combo item's text is cut at its first space, so an item "12 Well A" gives "12".
            // An item without a space makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException on the UI thread before any wait form appears.
            juid = comboBox1.SelectedItem.ToString().Substring(0, comboBox1.SelectedItem.ToString().IndexOf(" "));
            juid_m = comboBox2.SelectedItem.ToString().Substring(0, comboBox2.SelectedItem.ToString().IndexOf(" "));

            // The wait form is shown before the worker starts. The worker closes it at the end
            // through BeginInvoke, because the form belongs to the UI thread.
            WaitForm wt = new WaitForm();
            wt.Show();

            Thread demoThread =
            new Thread(new ThreadStart(() =>
            {
                // The smoothing call runs on the worker thread with only the selected job id.
                // There is no try/catch here, so an exception from it leaves the wait form open.
                MainForm.apply_smoothing(juid);

                // After Show, the form has a handle, so InvokeRequired is true on the worker.
                // Close and then Dispose are queued in that order onto the UI thread.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke((Action)(() => wt.Close()));
                    wt.BeginInvoke((Action)(() => wt.Dispose()));
                }
            }));

            // The spin loop waits only until the thread has started, not until it finishes. The
            // click handler then returns while the work goes on in the background.
            demoThread.Start();
            while (!demoThread.IsAlive) ;
        }
        // ---- button4_Click: the complete time-fix write, wired nowhere, reads comboBox1/comboBox2/dateTimePickerStartTime that nothing creates; its logic is joined into buttonTimeSave_Click
        private void button4_Click(object sender, EventArgs e)
        {
            DateTime userTime;
            DateTime startTime;
            string juid;
            string juid_m;

            // The date part comes from one picker and the time of day from the other. For example,
            // the 3rd at 00:00 plus 14:30 gives the 3rd at 14:30.
            userTime = dateTimePickerStartDate.Value.Date + dateTimePickerStartTime.Value.TimeOfDay;

            juid = comboBox1.SelectedItem.ToString().Substring(0, comboBox1.SelectedItem.ToString().IndexOf(" "));
            juid_m = comboBox2.SelectedItem.ToString().Substring(0, comboBox2.SelectedItem.ToString().IndexOf(" "));

            WaitForm wt = new WaitForm();
            wt.Show();

            Thread demoThread =
            new Thread(new ThreadStart(() =>
                {
                    // The worker has two phases, and each depends on the form fields timeShift,
                    // timeSelect and timeStretch. The shift phase moves every filetime by a whole
                    // number of seconds. The stretch phase rescales this job's samples and
                    // resamples them onto the reference job's timestamps. Connection cnn holds the
                    // job list, cnn1 this job's data file, cnn2 the reference job's data file, and
                    // cnn3 the rebuilt data file.
                    SQLiteConnection cnn;
                    SQLiteCommand mycommand;
                    SQLiteDataReader reader;
                    DataTable dt;
                    SQLiteConnection cnn1;
                    SQLiteCommand mycommand1;
                    DataTable dt1;
                    int ii, jj, pos, lo, hi;
                    List<double> stretched;
                    double first, slope, intercept, pressure, temperature, rtd, depth, t1, t2, v1, v2;
                    bool isDepth;
                    DataTable dt2, dt3, dt4;
                    SQLiteConnection cnn2, cnn3;
                    SQLiteCommand mycommand2, mycommand3;

                    try
                    {
                        // MainForm.cur_dir is joined with the file name by plain concatenation, so
                        // it must already end with a path separator.
                        cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        cnn.Open();

                        mycommand = new SQLiteCommand(cnn);
                        mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                        mycommand.Parameters.AddWithValue("@jobuid", juid);
                        mycommand.ExecuteNonQuery();
                        reader = mycommand.ExecuteReader();
                        dt = new DataTable();
                        dt.Load(reader);
                        reader.Close();
                        reader.Dispose();

                        // Column 4 of the jobtable row holds the job's data file name under the
                        // data folder. If no job row matches, Rows[0] throws, and the catch block
                        // reports the error.
                        cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                        cnn1.Open();
                        mycommand1 = new SQLiteCommand(cnn1);

                        dt1 = new DataTable();
                        mycommand1.CommandText = "select filetime from calctable";
                        reader = mycommand1.ExecuteReader();
                        dt1.Load(reader);
                        reader.Close();
                        reader.Dispose();

                        // The filetime column holds whole seconds. Multiplying by 10,000,000 turns
                        // them into DateTime ticks, because one tick is 100 ns. The first returned
                        // row is taken as the recording start.
                        startTime = DateTime.FromBinary(Convert.ToInt64(dt1.Rows[0].ItemArray[0].ToString()) * 10000000);
                        if (startTime != userTime)
                            timeShift += userTime.Ticks / 10000000 - startTime.Ticks / 10000000;

                        // Shift the time base
                        if (timeShift != 0)
                        {
                            // The updates run inside one explicit transaction, so the whole shift
                            // is committed as a single write.
                            mycommand1.CommandText = "begin transaction";
                            mycommand1.ExecuteNonQuery();
                            mycommand1.CommandText = "UPDATE calctable SET filetime = @filetime where suid = @suid";
                            // Row ii is written back to suid ii+1. This pairing holds only while
                            // the suids run 1..n in the same order the select returned them.
                            for (ii = 0; ii < dt1.Rows.Count; ii++)
                            {
                                mycommand1.Parameters.Clear();
                                mycommand1.Parameters.AddWithValue("@filetime", Convert.ToInt64(dt1.Rows[ii].ItemArray[0]) + timeShift);
                                mycommand1.Parameters.AddWithValue("@suid", ii + 1);
                                mycommand1.ExecuteNonQuery();
                            }
                            mycommand1.Parameters.Clear();
                            mycommand1.CommandText = "commit";
                            mycommand1.ExecuteNonQuery();

                            mycommand.CommandText = "UPDATE jobtable SET date_start = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            // date_start and date_end are stored as tick strings (seconds ×
                            // 10,000,000), taken from the first and last shifted filetime.
                            mycommand.Parameters.AddWithValue("@date", ((Convert.ToInt64(dt1.Rows[0].ItemArray[0]) + timeShift) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();
                            mycommand.CommandText = "UPDATE jobtable SET date_end = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@date", ((Convert.ToInt64(dt1.Rows[dt1.Rows.Count - 1].ItemArray[0]) + timeShift) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();

                            // When a stretch follows, timeSelect and timeStretch are moved by the
                            // same shift, so they stay in the shifted time base. cnn1 is then left
                            // open for the stretch phase.
                            if (timeStretch != 0)
                            {
                                timeSelect += timeShift;
                                timeStretch += timeShift;
                            }
                            else
                            {
                                cnn1.Close();
                                cnn1.Dispose();
                                mycommand1.Dispose();
                            }
                        }

                        // Stretch the time base against the reference job
                        if (timeStretch != 0)
                        {
                            // The stretch is anchored at the first sample. Every later time x
                            // becomes first + (x − first) × (timeStretch − first) / (timeSelect −
                            // first), so timeSelect maps onto timeStretch.
                            stretched = new List<double>();

                            // The second job (juid_m) is the reference. Its data file supplies the
                            // timestamps that the rebuilt rows will use.
                            mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@jobuid", juid_m);
                            mycommand.ExecuteNonQuery();
                            reader = mycommand.ExecuteReader();
                            dt3 = new DataTable();
                            dt3.Load(reader);
                            reader.Close();
                            reader.Dispose();

                            // The rebuilt file gets a depth column and a depth table only if this
                            // job's file already has a depth table.
                            mycommand1.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";
                            if (Convert.ToInt32(mycommand1.ExecuteScalar()) > 0) isDepth = true; else isDepth = false;

                            mycommand1.CommandText = "select * from calctable";
                            reader = mycommand1.ExecuteReader();
                            dt2 = new DataTable();
                            dt2.Load(reader);
                            reader.Close();
                            reader.Dispose();

                            // In select * on calctable, column 1 is filetime. Columns 2, 3 and 4
                            // are pressure, temperature and rtd, and column 6 is depth, following
                            // the layout created below.
                            first = Convert.ToDouble(dt2.Rows[0].ItemArray[1]);
                            stretched.Clear();
                            stretched.Add(first);
                            // Example: first = 1000, timeSelect = 2000 and timeStretch = 3000. A
                            // sample at 1500 maps to 1000 + 500 × 2000 / 1000 = 2000, and a sample
                            // at 2000 maps to 3000.
                            for (jj = 1; jj < dt2.Rows.Count; jj++)
                                stretched.Add(first + (Convert.ToDouble(dt2.Rows[jj].ItemArray[1]) - first) * (timeStretch - first) / (timeSelect - first));

                            cnn1.Close();
                            cnn1.Dispose();
                            mycommand1.Dispose();

                            cnn2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt3.Rows[0].ItemArray[4].ToString());
                            cnn2.Open();
                            mycommand2 = new SQLiteCommand(cnn2);
                            // Only reference timestamps from this job's original first sample
                            // through its last stretched time are kept. Their count sets how many
                            // rows the rebuilt table receives.
                            mycommand2.CommandText = "select filetime from calctable where filetime >= @start and filetime <= @end";
                            mycommand2.Parameters.AddWithValue("@start", dt2.Rows[0].ItemArray[1]);
                            mycommand2.Parameters.AddWithValue("@end", stretched[stretched.Count - 1]);
                            reader = mycommand2.ExecuteReader();
                            dt4 = new DataTable();
                            dt4.Load(reader);
                            reader.Close();
                            reader.Dispose();

                            // The job's data file is deleted and recreated empty. From here on,
                            // its old rows exist only in dt2, which is held in memory.
                            File.Delete(MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                            SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());

                            cnn3 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                            cnn3.Open();
                            mycommand3 = new SQLiteCommand(cnn3);

                            // The smooth table and depth table are created with only a key column.
                            mycommand3.CommandText = "create table if not exists smooth(suid integer primary key)";
                            mycommand3.ExecuteNonQuery();
                            if (isDepth)
                            {
                                mycommand3.CommandText = "create table if not exists depth(duid integer primary key)";
                                mycommand3.ExecuteNonQuery();
                            }

                            mycommand3.CommandText = "begin transaction";
                            mycommand3.ExecuteNonQuery();
                            if (isDepth)
                                mycommand3.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text, depth text)";
                            else
                                mycommand3.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text)";
                            mycommand3.ExecuteNonQuery();

                            // pos carries the search start from one reference timestamp to the
                            // next. Both the reference times and the stretched times ascend, so
                            // the search stays near the previous match.
                            pos = 0;
                            for (ii = 0; ii < dt4.Rows.Count; ii++)
                            {
                                if (pos < stretched.Count)
                                {
                                    double ftime = Convert.ToDouble(dt4.Rows[ii].ItemArray[0]);
                                    // The display text is built with MainForm's date and time
                                    // formats, joined by a space.
                                    string stamp = DateTime.FromBinary(Convert.ToInt64(dt4.Rows[ii].ItemArray[0]) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                    // Find the neighbouring stretched samples
                                    lo = pos;
                                    // The four scans move lo to the first stretched time above
                                    // ftime and hi to the last one below it. The steps after them
                                    // then shift lo down by one and hi up by one. Example: with
                                    // stretched = [10, 20, 30] and ftime = 25, lo ends at 1 (20)
                                    // and hi at 2 (30). With ftime = 20, both end at 1.
                                    hi = pos;
                                    if (stretched[lo] >= ftime)
                                        while (stretched[lo] >= ftime && lo != 0)
                                            if (lo - 1 >= 0) lo--;
                                    if (stretched[lo] <= ftime)
                                        while (stretched[lo] <= ftime && lo != stretched.Count - 1)
                                            if (lo + 1 < stretched.Count) lo++;
                                    if (stretched[hi] <= ftime)
                                        while (stretched[hi] <= ftime && hi != stretched.Count - 1)
                                            if (hi + 1 < stretched.Count) hi++;
                                    if (stretched[hi] >= ftime)
                                        while (stretched[hi] >= ftime && hi != 0)
                                            if (hi - 1 >= 0) hi--;
                                    if (lo - 1 >= 0) lo--;
                                    if (hi + 1 < stretched.Count) hi++;
                                    // The next reference timestamp starts its search at the lower
                                    // neighbour.
                                    pos = lo;

                                    if (isDepth)
                                        mycommand3.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime, depth) values(@filetime, @pressure, @temperature, @rtd, @datetime, @depth)";
                                    else
                                        mycommand3.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@filetime, @pressure, @temperature, @rtd, @datetime)";
                                    mycommand3.Parameters.Clear();
                                    mycommand3.Parameters.AddWithValue("@filetime", Convert.ToInt64(dt4.Rows[ii].ItemArray[0]).ToString());
                                    mycommand3.Parameters.AddWithValue("@datetime", stamp);

                                    // On an exact time match, the stored values of that source row
                                    // are copied as text and no interpolation is done.
                                    if (stretched[lo] == ftime)
                                    {
                                        mycommand3.Parameters.AddWithValue("@pressure", dt2.Rows[lo].ItemArray[2].ToString());
                                        mycommand3.Parameters.AddWithValue("@temperature", dt2.Rows[lo].ItemArray[3].ToString());
                                        mycommand3.Parameters.AddWithValue("@rtd", dt2.Rows[lo].ItemArray[4].ToString());
                                        if (isDepth)
                                            mycommand3.Parameters.AddWithValue("@depth", dt2.Rows[lo].ItemArray[6].ToString());
                                    }
                                    else
                                    {
                                        // Linear interpolation between the neighbours
                                        t1 = stretched[lo];
                                        t2 = stretched[hi];

                                        v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[2]);
                                        v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[2]);
                                        slope = (v2 - v1) / (t2 - t1);
                                        intercept = v1 - slope * t1;
                                        pressure = slope * ftime + intercept;

                                        v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[3]);
                                        v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[3]);
                                        slope = (v2 - v1) / (t2 - t1);
                                        intercept = v1 - slope * t1;
                                        temperature = slope * ftime + intercept;

                                        v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[4]);
                                        v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[4]);
                                        slope = (v2 - v1) / (t2 - t1);
                                        intercept = v1 - slope * t1;
                                        rtd = slope * ftime + intercept;

                                        mycommand3.Parameters.AddWithValue("@pressure", pressure.ToString());
                                        mycommand3.Parameters.AddWithValue("@temperature", temperature.ToString());
                                        mycommand3.Parameters.AddWithValue("@rtd", rtd.ToString());

                                        if (isDepth)
                                        {
                                            // An empty depth at either neighbour writes an empty
                                            // depth, because an empty string cannot be
                                            // interpolated.
                                            if (dt2.Rows[lo].ItemArray[6].ToString() == "" || dt2.Rows[hi].ItemArray[6].ToString() == "")
                                                mycommand3.Parameters.AddWithValue("@depth", "");
                                            else
                                            {
                                                v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[6]);
                                                v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[6]);
                                                slope = (v2 - v1) / (t2 - t1);
                                                intercept = v1 - slope * t1;
                                                depth = slope * ftime + intercept;
                                                mycommand3.Parameters.AddWithValue("@depth", depth.ToString());
                                            }
                                        }
                                    }

                                    // The insert runs inside the transaction opened before CREATE
                                    // TABLE, so the table and all rows are committed together.
                                    mycommand3.ExecuteNonQuery();
                                }
                            }
                            mycommand3.Parameters.Clear();
                            mycommand3.CommandText = "commit";
                            mycommand3.ExecuteNonQuery();

                            cnn2.Close();
                            mycommand2.Dispose();
                            cnn3.Close();
                            mycommand3.Dispose();

                            mycommand.CommandText = "UPDATE jobtable SET date_start = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            // The job's dates now come from the first and last reference
                            // timestamps used. This needs dt4 to hold at least one row.
                            mycommand.Parameters.AddWithValue("@date", (Convert.ToInt64(dt4.Rows[0].ItemArray[0]) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();
                            mycommand.CommandText = "UPDATE jobtable SET date_end = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@date", (Convert.ToInt64(dt4.Rows[dt4.Rows.Count - 1].ItemArray[0]) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();

                            dt4.Dispose();
                            dt2.Dispose();
                        }

                        dt1.Dispose();
                        dt.Dispose();

                        cnn.Close();
                        cnn.Dispose();
                        mycommand.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // On the worker thread, InvokeRequired is true, so the message box is
                        // queued onto the form's UI thread.
                        if (this.InvokeRequired)
                        {
                            Action safeButtonTimeSave = delegate { MessageBox.Show(ex.Message, "Error - buttonTimeSave_Click :("); };
                            this.BeginInvoke(safeButtonTimeSave);
                        }
                    }
                    // This comes after the try/catch, so the wait form is closed whether the write
                    // succeeded or failed.
                    if (wt.InvokeRequired)
                    {
                        wt.BeginInvoke((Action)(() => wt.Close()));
                        wt.BeginInvoke((Action)(() => wt.Dispose()));
                    }
                }));

            demoThread.Start();
            while (!demoThread.IsAlive) ;
        }
    }
}
