/*
 * Builds the difference view of the plot form. A click handler takes the first dataset tab as
 * master and the selected tab (or the second tab when the first is selected) as the other job. On
 * a worker thread, behind a modal wait form, it reads both jobs' calctable samples from their
 * SQLite data files, thinned to about 50000 rows each. For each master sample it takes the other
 * job's pressure and temperature at the same time, either as they stand on an exact time match or
 * on a straight line through the two samples around it, and stores master minus other in diff_tbl
 * in display units. Back on the UI thread, diff_tbl feeds two line series (pressure on the primary
 * Y axis, temperature on the secondary), the first rows of the difference grid and a restarted
 * zoom history. The chart's Customize handler then rewrites the numeric X-axis labels, which are
 * whole seconds, as elapsed hours or calendar text, and applies the axis colours from the
 * settings.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Needs at least two datasets in dgv, or only a warning is shown. Any exception on the UI
        /// side ends in a single error box, while the worker thread reports its own errors.
        /// </summary>
        private void buttonDifference_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.Count < 2)
                    MessageBox.Show("Please add 2 datasets to plot difference.", "Warning!");
                else
                {

                    #region
                    int i;
                    int k;
                    string juid_m, juid_s;
                    zoom_var tmp_zoom;
                    // Tab 0 is always the master, so when it is selected the other job falls back
                    // to tab 1. For example, with three tabs and tab 2 selected, the difference is
                    // dataset 0 minus dataset 2.
                    k = tabControlDGV.SelectedIndex;
                    if (k == 0)
                        k = 1;
                    // Each job uid is the piece of the grid's third column name after its first
                    // underscore, up to any second one. A name without an underscore throws here
                    // and lands in the outer catch.
                    juid_s = dgv[k].Columns[2].Name.Split('_')[1];
                    juid_m = dgv[0].Columns[2].Name.Split('_')[1];
                    // The wait form is shown modally further down and is closed only by the worker
                    // thread, so the worker must reach its closing code on every path, including
                    // errors.
                    WaitForm wt = new WaitForm("Calculating difference values...", 0);
                    // Master (tab 0) minus the other job interpolated to the master's
                    // times, into diff_tbl; the worker closes the wait form.
                    Thread tmpThread = new Thread(() =>
                    {
                        try
                        {
                            // The _m and _s data values hold the lower and upper bracketing
                            // samples of the other job, not master and other. new_press_m and
                            // new_temp_m hold the other job's values on the line through them at
                            // the master time.
                            double new_press_m = 0, new_press_s = 0, data_press_s = 0, data_press_m = 0;
                            double grad_press, b_press, new_temp_m = 0, new_temp_s = 0, data_temp_s = 0, data_temp_m = 0, grad_temp, b_temp;
    
                            DataTable jobtable;
                            SQLiteDataReader myreader;
                            SQLiteConnection cnn;
                            SQLiteCommand mycommand;

                            DataTable jobtable1;
                            SQLiteDataReader myreader1;
                            SQLiteConnection cnn1;
                            SQLiteCommand mycommand1;

                            DataTable configtable;
                            SQLiteDataReader myreader3;

                            string position;

                            // The main database maps each job uid to a job row. Column 1 of that
                            // row is its config uid and column 4 the file name of its own SQLite
                            // data file under the data folder.
                            cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                            cnn.Open();
                            mycommand = new SQLiteCommand(cnn);

                            mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@jobuid", juid_m);
                            mycommand.ExecuteNonQuery();
                            myreader = mycommand.ExecuteReader();
                            jobtable = new DataTable();
                            jobtable.Load(myreader);

                            myreader.Close();
                            myreader.Dispose();

                            mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@jobuid", juid_s);
                            mycommand.ExecuteNonQuery();
                            myreader = mycommand.ExecuteReader();
                            // Both job rows must exist. The Rows[0] lookups below throw when a uid
                            // has no match, which ends the worker in its catch before diff_tbl is
                            // cleared.
                            jobtable1 = new DataTable();
                            jobtable1.Load(myreader);

                            myreader.Close();
                            myreader.Dispose();

                            mycommand.CommandText = "select selectedhw from configtable where configuid = @configuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@configuid", jobtable.Rows[0].ItemArray[1].ToString());
                            myreader3 = mycommand.ExecuteReader();
                            configtable = new DataTable();
                            configtable.Load(myreader3);

                            myreader3.Close();
                            myreader3.Dispose();
                            position = configtable.Rows[0].ItemArray[0].ToString();

                            configtable.Dispose();

                            mycommand.CommandText = "select selectedhw from configtable where configuid = @configuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@configuid", jobtable1.Rows[0].ItemArray[1].ToString());
                            myreader3 = mycommand.ExecuteReader();
                            configtable = new DataTable();
                            configtable.Load(myreader3);

                            myreader3.Close();
                            myreader3.Dispose();
                            position = configtable.Rows[0].ItemArray[0].ToString();

                            configtable.Dispose();

                            SQLiteConnection cnn_m;
                            SQLiteCommand mycommand_m;
                            // Master and other data files are opened side by side. Each is closed
                            // as soon as its samples have been loaded.
                            cnn_m = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobtable.Rows[0].ItemArray[4].ToString());
                            cnn_m.Open();
                            mycommand_m = new SQLiteCommand(cnn_m);

                            SQLiteConnection cnn_s;
                            SQLiteCommand mycommand_s;
                            cnn_s = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobtable1.Rows[0].ItemArray[4].ToString());
                            cnn_s.Open();
                            mycommand_s = new SQLiteCommand(cnn_s);

                            // filter is the row count divided by 50000, rounded down and at least
                            // 1. For example, 120000 rows give filter 2, keeping about 60000 rows,
                            // and 30000 rows give filter 1, keeping all of them.
                            mycommand_s.CommandText = "select count(*) from calctable";
                            int count_s = Convert.ToInt32(mycommand_s.ExecuteScalar());

                            int filter = count_s / 50000;
                            if (filter == 0)
                                filter = 1;

                            // Columns are read by position below: 0 is filetime, 1 pressure, 2
                            // temperature.
                            mycommand_s.CommandText = "select filetime, pressure, temperature";
                            // suid is treated as a 1-based row number. (suid-1) % filter = 0 keeps
                            // rows 1, 1+filter, 1+2*filter and so on. The extra clauses keep the
                            // first row and the row whose suid equals the row count, so both ends
                            // of the time range survive thinning.
                            mycommand_s.CommandText += " from calctable where ((suid-1)%" + filter.ToString() + " = 0) or suid = 1 or suid = (select count(*) from calctable)";
                            myreader1 = mycommand_s.ExecuteReader();
                            DataTable dataTable_s = new DataTable();
                            dataTable_s.Load(myreader1);

                            myreader1.Close();
                            myreader1.Dispose();

                            cnn_s.Close();
                            mycommand_s.Dispose();

                            mycommand_m.CommandText = "select count(*) from calctable";
                            int count_m = Convert.ToInt32(mycommand_m.ExecuteScalar());

                            // The master file is thinned the same way, on its own row count.
                            int filter1 = count_m / 50000;
                            if (filter1 == 0)
                                filter1 = 1;

                            mycommand_m.CommandText = "select filetime, pressure, temperature";
                            mycommand_m.CommandText += " from calctable where ((suid-1)%" + filter1.ToString() + " = 0) or suid = 1 or suid = (select count(*) from calctable)";
                            myreader1 = mycommand_m.ExecuteReader();
                            DataTable dataTable_m = new DataTable();
                            dataTable_m.Load(myreader1);

                            myreader1.Close();
                            myreader1.Dispose();

                            cnn_m.Close();
                            mycommand_m.Dispose();

                            // Cleared only after both data files have been read, so a failure
                            // before this point leaves the previous difference values in the list.
                            this.diff_tbl.Clear();

                            // x is where the search in the other job's table starts. It is carried
                            // from one master sample to the next as the previous lower bracket, so
                            // with both tables in ascending time order the walks below stay short.
                            int x = 0;

                            // The loop starts at master row 1, so master row 0 gets no difference
                            // entry. Nothing is added when the other job's table is empty, because
                            // x is then never below its row count.
                            for (int i = 1; i < dataTable_m.Rows.Count; i++)
                            {
                                diff_table dif_ta = new diff_table();
                                if (x < dataTable_s.Rows.Count)
                                {
                                    // x_m and x_s start at the same index and are walked
                                    // separately to find the samples on either side of the master
                                    // time t.
                                    int x_m = x;
                                    int x_s = x;

                                    // These two walks move x_m back while its time is at or after
                                    // t, then forward while its time is at or before t, stopping
                                    // at either end. x_m ends on the first sample later than t, or
                                    // on the last sample.
                                    if (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                    {
                                        while (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                        {
                                            if (x_m == 0)
                                                break;
                                            if ((x_m - 1) >= 0)
                                                x_m--;
                                            else
                                                break;
                                        }
                                    }
                                    if (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                    {
                                        while (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                        {
                                            if (x_m == (dataTable_s.Rows.Count - 1))
                                                break;
                                            if ((x_m + 1) < dataTable_s.Rows.Count)
                                                x_m++;
                                            else
                                                break;
                                        }
                                    }

                                    // These two walks move x_s forward past t, then back while its
                                    // time is at or after t. x_s ends on the last sample earlier
                                    // than t, or on sample 0.
                                    if (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                    {
                                        while (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                        {
                                            if (x_s == (dataTable_s.Rows.Count - 1))
                                                break;
                                            if ((x_s + 1) < dataTable_s.Rows.Count)
                                                x_s++;
                                            else
                                                break;
                                        }
                                    }

                                    if (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                    {
                                        while (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                        {
                                            if (x_s == 0)
                                                break;
                                            if ((x_s - 1) >= 0)
                                                x_s--;
                                            else
                                                break;
                                        }
                                    }

                                    // Stepping x_m back and x_s forward turns them into the
                                    // bracket: x_m becomes the last sample at or before t and x_s
                                    // the first at or after t. With other times 10, 20, 30, t = 25
                                    // ends the walks on x_m = 2 and x_s = 1, giving x_m = 1 (20)
                                    // and x_s = 2 (30). t = 20 ends them on 2 and 0, giving 1 and
                                    // 1.
                                    if ((x_m - 1) >= 0)
                                        x_m--;
                                    // The steps are skipped at the table ends. With times 10, 20,
                                    // 30, t = 5 gives x_m = 0 (10) and x_s = 1 (20), and t = 35
                                    // gives x_m = 1 (20) and x_s = 2 (30). Master times outside
                                    // the other job's range are therefore extended from its first
                                    // or last two samples.
                                    if ((x_s + 1) < dataTable_s.Rows.Count)
                                        x_s++;

                                    x = x_m;

                                    // On an exact time match, the other job's sample at x_m is
                                    // used as it stands.
                                    if (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) == Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                    {
                                        dif_ta.time = Convert.ToInt64(dataTable_m.Rows[i].ItemArray[0]);
                                        dif_ta.press = MainForm.convert_pressure(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[1]), 0, MainForm.p_unit) - MainForm.convert_pressure(Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[1]), 0, MainForm.p_unit);
                                        dif_ta.temp = MainForm.convert_temperature(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[2]), MainForm.t_unit) - MainForm.convert_temperature(Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[2]), MainForm.t_unit);
                                        this.diff_tbl.Add(dif_ta);
                                    }
                                    else
                                    {
                                        // Otherwise a straight line through the samples at x_m and
                                        // x_s is evaluated at the master time, in stored units.
                                        // For example, pressures 100 at time 20 and 110 at time 30
                                        // give grad_press 1 and b_press 80, so at t = 25 the other
                                        // job's pressure is 105.
                                        double time1 = Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]);
                                        double time2 = Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]);

                                        data_press_m = Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[1]);
                                        data_press_s = Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[1]);

                                        grad_press = (data_press_s - data_press_m) / (time2 - time1);
                                        b_press = data_press_m - grad_press * time1;
                                        new_press_m = grad_press * Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]) + b_press;

                                        data_temp_m = Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[2]);
                                        data_temp_s = Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[2]);

                                        grad_temp = (data_temp_s - data_temp_m) / (time2 - time1);
                                        b_temp = data_temp_m - grad_temp * time1;
                                        new_temp_m = grad_temp * Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]) + b_temp;

                                        dif_ta.time = Convert.ToInt64(dataTable_m.Rows[i].ItemArray[0]);
                                        // Both operands are converted to the chosen display units
                                        // before subtracting, so the stored difference is master
                                        // minus other in those units, at the master's time as a
                                        // whole number.
                                        dif_ta.press = MainForm.convert_pressure(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[1]), 0, MainForm.p_unit) - MainForm.convert_pressure(new_press_m, 0, MainForm.p_unit);
                                        dif_ta.temp = MainForm.convert_temperature(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[2]), MainForm.t_unit) - MainForm.convert_temperature(new_temp_m, MainForm.t_unit);
                                        this.diff_tbl.Add(dif_ta);
                                    }
                                }
                            }

                            cnn.Close();
                            mycommand.Dispose();
                            jobtable.Dispose();
                            jobtable1.Dispose();
                            dataTable_s.Dispose();
                            dataTable_m.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // Controls are touched only from the UI thread, so the message is marshalled
                            // with Invoke.
                            if (this.InvokeRequired)
                                this.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(ex.Message, "Error - buttonDifference_Click :(");
                                }));
                        }

                        while (!wt.InvokeRequired) Thread.Sleep(10);
                        // The wait form's InvokeRequired turns true only once its handle exists,
                        // so the loop above holds the worker until ShowDialog has created it,
                        // since BeginInvoke needs that handle. Close and then Dispose are queued
                        // to the UI thread in that order.
                        if (wt.InvokeRequired)
                        {
                            wt.BeginInvoke(new Action(() => wt.Close()));
                            wt.BeginInvoke(new Action(() => wt.Dispose()));
                        }
                    });
                    tmpThread.CurrentCulture = MainForm.enCI;
                    tmpThread.CurrentUICulture = MainForm.enCI;
                    tmpThread.IsBackground = true;
                    tmpThread.Start();
                    // ShowDialog blocks this handler until the worker closes the form, while still
                    // pumping messages so the worker's Invoke and BeginInvoke calls are served. A
                    // worker still running afterwards is aborted.
                    wt.ShowDialog();
                    if (tmpThread.IsAlive)
                        tmpThread.Abort();
                    #endregion

                    // Nothing is drawn when diff_tbl is empty.
                    if (diff_tbl.Count > 0)
                    {
                        // Old series and zoom are dropped first. A NaN position and size leave
                        // each view unzoomed, so RecalculateAxesScale works on the full data
                        // range.
                        chartDifference.Series.Clear();
                        zoom2_out(true);

                        chartDifference.ChartAreas[0].AxisX.ScaleView.Position = double.NaN;
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Position = double.NaN;
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Position = double.NaN;

                        chartDifference.ChartAreas[0].AxisX.ScaleView.Size = double.NaN;
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Size = double.NaN;
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Size = double.NaN;

                        chartDifference.ChartAreas[0].RecalculateAxesScale();

                        // Pressure goes on the primary Y axis and temperature on the secondary
                        // one, each with its marker style and colour from the user settings.
                        chartDifference.Series.Add("Pressure");
                        chartDifference.Series["Pressure"].ChartArea = "ChartArea1";
                        chartDifference.Series["Pressure"].ChartType = SeriesChartType.Line;
                        chartDifference.Series["Pressure"].BorderWidth = 2;
                        chartDifference.Series["Pressure"].MarkerSize = 8;
                        chartDifference.Series["Pressure"].MarkerStyle = (MarkerStyle)Properties.Settings.Default.markerDiffPress;
                        chartDifference.Series["Pressure"].Color = Properties.Settings.Default.seriesColorP1;
                        chartDifference.Series.Add("Temperature");
                        chartDifference.Series["Temperature"].ChartArea = "ChartArea1";
                        chartDifference.Series["Temperature"].ChartType = SeriesChartType.Line;
                        chartDifference.Series["Temperature"].YAxisType = AxisType.Secondary;
                        chartDifference.Series["Temperature"].BorderWidth = 2;
                        chartDifference.Series["Temperature"].MarkerSize = 8;
                        chartDifference.Series["Temperature"].MarkerStyle = (MarkerStyle)Properties.Settings.Default.markerDiffTemp;
                        chartDifference.Series["Temperature"].Color = Properties.Settings.Default.seriesColorT1;

                        chartDifference.Enabled = true;
                        // The title uses the tab captions, picked by the same tab rule as above,
                        // and reads master minus other.
                        k = tabControlDGV.SelectedIndex;
                        if (k == 0)
                            k = 1;
                        juid_s = tabControlDGV.TabPages[k].Text;
                        juid_m = tabControlDGV.TabPages[0].Text;
                        chartDifference.Titles[0].Text = "Difference ( " + juid_m + " - " + juid_s + " )";
                        // The last three characters of the pressure unit text are dropped here and
                        // in the grid header alike.
                        chartDifference.ChartAreas[0].AxisY.Title = "Pressure Difference in " + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length - 3, 3);
                        chartDifference.ChartAreas[0].AxisY2.Title = "Temperature Difference in " + MainForm.get_temperature_str(MainForm.t_unit);

                        // Points are thinned to about one per horizontal pixel. For example, 60000
                        // differences on a 1200-pixel-wide chart give a step of 50, so 1200 points
                        // are plotted. Fewer differences than pixels give step 1.
                        int step_ = diff_tbl.Count / chartDifference.Width;
                        if (step_ == 0)
                            step_ = 1;
                        for (i = 0; i < diff_tbl.Count; i += step_)
                        {
                            chartDifference.Series["Pressure"].Points.AddXY(Convert.ToDouble(diff_tbl[i].time), diff_tbl[i].press);
                            chartDifference.Series["Temperature"].Points.AddXY(Convert.ToDouble(diff_tbl[i].time), diff_tbl[i].temp);
                        }

                        // Recalculated after the points are added, so the ViewMinimum and
                        // ViewMaximum used for the zoom below cover the new data.
                        chartDifference.ChartAreas[0].RecalculateAxesScale();

                        // The grid shows a window of diff_tbl around first_row: up to 50 rows
                        // before and 50 after it, or the first 100 when it is 0, clipped to the
                        // list. With first_row 0, this is rows 0 to 99, or all rows when there are
                        // fewer. k is the row to select inside the window.
                        int k_end;
                        int first_row = 0;
                        if (first_row - 50 < 0)
                        {
                            i = 0;
                            k = first_row;
                        }
                        else
                        {
                            i = first_row - 50;
                            k = 50;
                        }
                        if (first_row + 50 > diff_tbl.Count - 1)
                            k_end = diff_tbl.Count;
                        else if (first_row == 0)
                            k_end = 100;
                        else
                            k_end = first_row + 50;
                        if (k_end > diff_tbl.Count)
                            k_end = diff_tbl.Count;

                        // From here, first_row counts the grid rows being filled.
                        first_row = 0;
                        dataGridViewDifference.Rows.Clear();
                        dataGridViewDifference.Columns["dgvDifferenceColumnPressure"].HeaderText = "Pressure Difference (" + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Count() - 3, 3) + ")";
                        dataGridViewDifference.Columns["dgvDifferenceColumnTemperature"].HeaderText = "Temperature Difference (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                        for (; i < k_end; i++)
                        {
                            dataGridViewDifference.Rows.Add();
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnFileTime.Name].Value = diff_tbl[i].time;
                            // The stored time is taken as whole seconds counted from
                            // DateTime.MinValue. Times TicksPerSecond it becomes the tick count
                            // that FromBinary turns into a date.
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnDateTime.Name].Value = DateTime.FromBinary((Int64)diff_tbl[i].time * TimeSpan.TicksPerSecond).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                            // The format is "0." padded with zeros to settingDecimal + 2
                            // characters. For example, settingDecimal 3 gives "0.000", three
                            // decimal places.
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnPressure.Name].Value = diff_tbl[i].press.ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnTemperature.Name].Value = diff_tbl[i].temp.ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                            first_row++;
                        }
                        dataGridViewDifference.Enabled = true;
                        // Row k is scrolled to the top, made current and selected, and the grid
                        // takes focus.
                        dataGridViewDifference.FirstDisplayedScrollingRowIndex = k;
                        dataGridViewDifference.CurrentCell = dataGridViewDifference.Rows[k].Cells[this.dgvDifferenceColumnDateTime.Name];
                        dataGridViewDifference.Rows[k].Selected = true;
                        dataGridViewDifference.Focus();


                        /* true zoom */
                        chartDifference.ChartAreas[0].AxisX.ScaleView.Position = chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                        // The initial view shows the full X range. Each Y axis gets a band centred
                        // on zero: 30 for pressure and 10 for temperature, in the source units of
                        // the convert calls and converted to display units. Each band runs from
                        // minus half to plus half of that width.
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Position = MainForm.convert_pressure(30, 0, MainForm.p_unit) / -2;
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Position = MainForm.convert_temperature(10, MainForm.t_unit) / -2;

                        chartDifference.ChartAreas[0].AxisX.ScaleView.Size = chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Size = MainForm.convert_pressure(30, 0, MainForm.p_unit);
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Size = MainForm.convert_temperature(10, MainForm.t_unit);
                        /* zoom end */

                        chartDifference.ChartAreas[0].RecalculateAxesScale();

                        // The X interval comes from getTimeInterval for the visible span. The
                        // offset is built from the position's remainder r modulo the interval.
                        // With interval 3600, position 7300 leaves r = 100, at most half, so the
                        // offset is -100. Position 10700 leaves 3500, over half, so the offset is
                        // 3600 - 3500 = 100.
                        chartDifference.ChartAreas[0].AxisX.Interval = getTimeInterval(chartDifference.ChartAreas[0].AxisX.ScaleView.Size, 12);
                        if ((chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval) > chartDifference.ChartAreas[0].AxisX.Interval / 2.0)
                            chartDifference.ChartAreas[0].AxisX.IntervalOffset = chartDifference.ChartAreas[0].AxisX.Interval - (chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval);
                        else
                            chartDifference.ChartAreas[0].AxisX.IntervalOffset = (-1) * (chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval);
                        // The pressure band is split into ten intervals.
                        chartDifference.ChartAreas[0].AxisY.Interval = chartDifference.ChartAreas[0].AxisY.ScaleView.Size / 10;

                        /* true unzoom */
                        newDifferenceCursor = 0;
                        // The zoom history lists are restarted with one entry per axis holding the
                        // current view's min (position) and max (position plus size), so the
                        // initial view is their first entry.
                        zoom2_x.Clear();
                        zoom2_y.Clear();
                        zoom2_y2.Clear();
                        tmp_zoom.max = chartDifference.ChartAreas[0].AxisX.ScaleView.Size + chartDifference.ChartAreas[0].AxisX.ScaleView.Position;
                        tmp_zoom.min = chartDifference.ChartAreas[0].AxisX.ScaleView.Position;
                        zoom2_x.Add(tmp_zoom);
                        tmp_zoom.max = chartDifference.ChartAreas[0].AxisY.ScaleView.Size + chartDifference.ChartAreas[0].AxisY.ScaleView.Position;
                        tmp_zoom.min = chartDifference.ChartAreas[0].AxisY.ScaleView.Position;
                        zoom2_y.Add(tmp_zoom);
                        tmp_zoom.max = chartDifference.ChartAreas[0].AxisY2.ScaleView.Size + chartDifference.ChartAreas[0].AxisY2.ScaleView.Position;
                        tmp_zoom.min = chartDifference.ChartAreas[0].AxisY2.ScaleView.Position;
                        zoom2_y2.Add(tmp_zoom);
                        /* unzoom end */

                        tabPlotControl.SelectedTab = tabPlotControl.TabPages[1];
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Runs on the chart's Customize event, where the axis CustomLabels hold the generated
        /// label text. The X labels are parsed as whole seconds and rewritten in place. Does
        /// nothing until series exist. Any exception, such as from a label that is not a whole
        /// number, is swallowed so drawing goes on.
        /// </summary>
        private void chartDifference_Customize(object sender, EventArgs e)
        {
            try
            {
                if (chartDifference.Series.Count > 0)
                {
                    int i;

                    // X-axis grid, line, label and title colours all come from the
                    // difference-chart settings.
                    chartDifference.ChartAreas[0].AxisX.MajorGrid.Enabled = Properties.Settings.Default.diffXaxisGrid;
                    chartDifference.ChartAreas[0].AxisX.MajorGrid.LineColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.LineColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.LabelStyle.ForeColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.TitleForeColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                    // With the elapsed-time setting on, each label becomes its offset from
                    // chartLinearMinX divided by 3600, shown with three decimals. The title
                    // carries the real date and time at the view's left edge.
                    if (Properties.Settings.Default.diffXaxisFormat)
                    {
                        for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                            chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = ((Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) - chartLinearMinX) / 3600).ToString("0.000");
                        chartDifference.ChartAreas[0].AxisX.Title = "Elapsed Time in Hours\nReal Time -> " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position) * TimeSpan.TicksPerSecond).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                    }
                    else
                    {
                        // Otherwise the label format follows the X interval in seconds: the year
                        // for a year or more, day-month-year for 30 days or more, day and month
                        // for a day or more, clock hours for an hour or more, hours and minutes
                        // for a minute or more, and seconds as well below that. The title adds the
                        // part of the date the labels leave out.
                        if (chartDifference.ChartAreas[0].AxisX.Interval >= Convert.ToDouble(60 * 60 * 24 * 365))
                        {
                            for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                                chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) * TimeSpan.TicksPerSecond).ToString("yyyy");
                            chartDifference.ChartAreas[0].AxisX.Title = "Real Time";
                        }
                        else if (chartDifference.ChartAreas[0].AxisX.Interval >= Convert.ToDouble(60 * 60 * 24 * 30))
                        {
                            for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                                chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) * TimeSpan.TicksPerSecond).ToString("d-MMM-yy");
                            chartDifference.ChartAreas[0].AxisX.Title = "Real Time";
                        }
                        else if (chartDifference.ChartAreas[0].AxisX.Interval >= Convert.ToDouble(60 * 60 * 24))
                        {
                            for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                                chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) * TimeSpan.TicksPerSecond).ToString("d-MMM");
                            chartDifference.ChartAreas[0].AxisX.Title = "Real Time\nYear -> " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position) * TimeSpan.TicksPerSecond).ToString("yyyy");
                        }
                        else if (chartDifference.ChartAreas[0].AxisX.Interval >= Convert.ToDouble(60 * 60))
                        {
                            for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                            {
                                // Labels on a multiple of 86400 seconds fall at midnight, since
                                // the count starts at midnight of DateTime.MinValue, and show the
                                // date instead of the hour. For example, interval 7200 gives hour
                                // labels with each day change marked by its date.
                                if (Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) % (24 * 3600) == 0)
                                    chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) * TimeSpan.TicksPerSecond).ToString("d-MMM");
                                else
                                    chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) * TimeSpan.TicksPerSecond).ToString("h tt");
                            }
                            chartDifference.ChartAreas[0].AxisX.Title = "Real Time\nDate -> " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position) * TimeSpan.TicksPerSecond).ToString(MainForm.date_frmt);
                        }
                        else if (chartDifference.ChartAreas[0].AxisX.Interval >= Convert.ToDouble(60))
                        {
                            for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                                chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) * TimeSpan.TicksPerSecond).ToString("H:mm");
                            chartDifference.ChartAreas[0].AxisX.Title = "Real Time\nDate -> " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position) * TimeSpan.TicksPerSecond).ToString(MainForm.date_frmt);
                        }
                        else
                        {
                            for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                                chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) * TimeSpan.TicksPerSecond).ToString("H:mm:ss");
                            chartDifference.ChartAreas[0].AxisX.Title = "Real Time\nDate -> " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position) * TimeSpan.TicksPerSecond).ToString(MainForm.date_frmt);
                        }
                    }

                    // Y-axis colours come from their own setting. The Y titles keep their colour
                    // in print mode, and the Y2 axis takes a separate colour for its line, grid
                    // and labels.
                    chartDifference.ChartAreas[0].AxisY.MajorGrid.Enabled = Properties.Settings.Default.diffYaxisGrid;
                    chartDifference.ChartAreas[0].AxisY.MajorGrid.LineColor = Properties.Settings.Default.diffYaxisColor;
                    chartDifference.ChartAreas[0].AxisY.LineColor = Properties.Settings.Default.diffYaxisColor;
                    chartDifference.ChartAreas[0].AxisY.LabelStyle.ForeColor = Properties.Settings.Default.diffYaxisColor;
                    if (!printMode)
                        chartDifference.ChartAreas[0].AxisY.TitleForeColor = Properties.Settings.Default.diffYaxisColor;

                    chartDifference.ChartAreas[0].AxisY2.LineColor = Properties.Settings.Default.diffY2axisColor;
                    chartDifference.ChartAreas[0].AxisY2.MajorGrid.LineColor = Properties.Settings.Default.diffY2axisColor;
                    chartDifference.ChartAreas[0].AxisY2.LabelStyle.ForeColor = Properties.Settings.Default.diffY2axisColor;
                    if (!printMode)
                        chartDifference.ChartAreas[0].AxisY2.TitleForeColor = Properties.Settings.Default.diffY2axisColor;

                    // A temperature axis Interval of 0 hides that axis's major tick marks, and any
                    // other value shows them.
                    if (chartDifference.ChartAreas[0].AxisY2.Interval == 0)
                        chartDifference.ChartAreas[0].AxisY2.MajorTickMark.Enabled = false;
                    else
                        chartDifference.ChartAreas[0].AxisY2.MajorTickMark.Enabled = true;
                }
            }
            catch
            {

            }
        }
    }
}
