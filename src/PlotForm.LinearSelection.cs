/*
 * Zooms the linear chart to a range dragged with the selection cursor. An X-axis selection sets
 * the X view and axis limits and records a zoom_x entry unless zoom_out_flag is set. It then
 * rebuilds every series whose name contains "Pressure" from the job's own SQLite file, thinned to
 * about one row per chart pixel, refreshes report events, and replays the selection on
 * chartDifference. A Y-axis selection maps the range proportionally onto AxisY2 and records paired
 * zoom_y and zoom_y2 entries. It records them only while zoom_x is exactly one entry ahead of
 * zoom_y, so each Y entry pairs with the X entry before it; otherwise the last stored Y/Y2 views
 * are restored.
 */
namespace Dashboard_Professional
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class PlotForm : Form
    {
        /// <summary>
        /// Handler for the chart's selection-range event, called once per axis. The X branch
        /// reloads data and the Y branch only rescales views. Both branches need a non-zero
        /// selection on both cursors.
        /// </summary>
        private void chartLinear_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            // Any exception outside the per-series loop is shown in a message box and the rest of
            // the handler is skipped.
            try
            {
                // Does nothing when the chart has no series, so the reload loop below always has a
                // series name to parse.
                if ((this.chartLinear.Series.Count > 0) && (e.Axis.AxisName == AxisName.X))
                {
                    // Acts only when both cursors carry a real rectangle; a plain click gives zero
                    // width on one of them and leaves the view as it is.
                    if (((this.chartLinear.ChartAreas[0].CursorX.SelectionEnd - this.chartLinear.ChartAreas[0].CursorX.SelectionStart) != 0.0) && ((this.chartLinear.ChartAreas[0].CursorY.SelectionEnd - this.chartLinear.ChartAreas[0].CursorY.SelectionStart) != 0.0))
                    {
                        double selStart;
                        double selEnd;
                        // Sorts the bounds so a right-to-left drag gives the same range as a
                        // left-to-right one; later code relies on selStart <= selEnd.
                        if (e.NewSelectionStart > e.NewSelectionEnd)
                        {
                            selStart = e.NewSelectionEnd;
                            selEnd = e.NewSelectionStart;
                        }
                        else
                        {
                            selStart = e.NewSelectionStart;
                            selEnd = e.NewSelectionEnd;
                        }
                        // Ranges of one X unit or less are ignored for zooming and reloading, but
                        // the chartDifference sync after this block still runs.
                        if ((selEnd - selStart) > 1.0)
                        {
                            // In normal zoom mode the new view is pushed onto zoom_x as a min/max
                            // pair. With zoom_out_flag set, the view changes but no history entry
                            // is added.
                            if (!this.zoom_out_flag)
                            {
                                this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position = selStart;
                                this.chartLinear.ChartAreas[0].AxisX.ScaleView.Size = selEnd - selStart;
                                zoom_var item = new zoom_var
                                {
                                    max = this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position + this.chartLinear.ChartAreas[0].AxisX.ScaleView.Size,
                                    min = this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position
                                };
                                this.zoom_x.Add(item);
                            }
                            else
                            {
                                this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position = selStart;
                                this.chartLinear.ChartAreas[0].AxisX.ScaleView.Size = selEnd - selStart;
                            }
                            // Besides the scroll view, the axis Minimum/Maximum are clamped to the
                            // selection, so the axis cannot scroll past the zoomed range.
                            this.chartLinear.ChartAreas[0].AxisX.Minimum = selStart;
                            this.chartLinear.ChartAreas[0].AxisX.Maximum = selEnd;
                            // Picks a label interval for the visible span. getTimeInterval gets
                            // the view size and 12, and its result is cast to double.
                            this.chartLinear.ChartAreas[0].AxisX.Interval = (double)getTimeInterval(this.chartLinear.ChartAreas[0].AxisX.ScaleView.Size, 12);
                            // Rounds the first gridline to the nearest interval multiple. For
                            // example, Position 1007 with Interval 10 gives remainder 7 > 5, so
                            // the offset is 3. Position 1005 gives remainder 5, which is not > 5,
                            // so the offset is -5.
                            if ((this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position % this.chartLinear.ChartAreas[0].AxisX.Interval) > (this.chartLinear.ChartAreas[0].AxisX.Interval / 2.0))
                                this.chartLinear.ChartAreas[0].AxisX.IntervalOffset = this.chartLinear.ChartAreas[0].AxisX.Interval - (this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position % this.chartLinear.ChartAreas[0].AxisX.Interval);
                            else
                                this.chartLinear.ChartAreas[0].AxisX.IntervalOffset = -(this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position % this.chartLinear.ChartAreas[0].AxisX.Interval);
                            // Each pressure series stands for one job. Its companion temperature,
                            // RTD and depth series are refilled together, so non-pressure series
                            // are skipped here.
                            for (int i = 0; i < this.chartLinear.Series.Count; i++)
                            {
                                // A failure for one job shows its message and moves on to the next
                                // series rather than ending the whole zoom.
                                try
                                {
                                    // Only series whose name contains "Pressure" start a reload;
                                    // one job's reload refills all of that job's series at once.
                                    if (this.chartLinear.Series[i].Name.Contains("Pressure"))
                                    {
                                        string name = "";
                                        bool hasRtd = false;
                                        bool hasDepth = false;
                                        // Opens the shared database in MainForm.cur_dir to look up
                                        // the job, its configuration and its calibration.
                                        SQLiteConnection connection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                                        connection.Open();
                                        SQLiteCommand command = new SQLiteCommand(connection);
                                        command.CommandText = "select * from jobtable where jobuid = @jobuid";
                                        // The text after the first underscore in the series name
                                        // is used as the jobuid key. A name without an underscore
                                        // throws here, and the catch below reports it.
                                        command.Parameters.AddWithValue("@jobuid", this.chartLinear.Series[i].Name.Split(new char[] { '_' })[1]);
                                        command.ExecuteNonQuery();
                                        SQLiteDataReader jobReader = command.ExecuteReader();
                                        DataTable jobTable = new DataTable();
                                        jobTable.Load(jobReader);
                                        jobReader.Close();
                                        jobReader.Dispose();
                                        command.Parameters.Clear();
                                        command.CommandText = "select * from configtable where configuid = @configuid";
                                        // Column 1 of the job row is used as the configuration
                                        // key; Rows[0] throws if the job was not found.
                                        command.Parameters.AddWithValue("@configuid", jobTable.Rows[0].ItemArray[1].ToString());
                                        SQLiteDataReader configReader = command.ExecuteReader();
                                        DataTable configTable = new DataTable();
                                        configTable.Load(configReader);
                                        configReader.Close();
                                        configReader.Dispose();
                                        // Column 2 of the configuration row is read as text. Its
                                        // second character decides whether an RTD column is
                                        // queried and plotted; a value shorter than two characters
                                        // throws.
                                        name = configTable.Rows[0].ItemArray[2].ToString();
                                        if (name.Substring(1, 1) == "R")
                                        {
                                            hasRtd = true;
                                        }
                                        bool hasSchedule = false;
                                        // Ten interval/count pairs are read from the configuration
                                        // row. A non-zero count marks the job as having a
                                        // schedule, which enables the per-segment thinning below.
                                        int[] sampleIntervals = new int[10];
                                        int[] sampleCounts = new int[10];
                                        // Column 5 supplies the interval used once the scheduled
                                        // segments are used up.
                                        int defaultInterval = Convert.ToInt32(configTable.Rows[0].ItemArray[5]);
                                        for (int j = 0; j < 10; j++)
                                        {
                                            // Intervals come from columns 18 to 27 and counts from
                                            // columns 28 to 37; a DBNull in any of them makes
                                            // Convert.ToInt32 return 0.
                                            sampleIntervals[j] = Convert.ToInt32(configTable.Rows[0].ItemArray[0x12 + j]);
                                            sampleCounts[j] = Convert.ToInt32(configTable.Rows[0].ItemArray[28 + j]);
                                            if (sampleCounts[j] != 0)
                                            {
                                                hasSchedule = true;
                                            }
                                        }
                                        // From here on, name holds job column 0. It becomes the
                                        // suffix of every series name ("Pressure_" + name and so
                                        // on) and of the query column aliases.
                                        name = jobTable.Rows[0].ItemArray[0].ToString();
                                        command.Parameters.Clear();
                                        // Column 2 of the job row selects the calibration whose
                                        // minpress is passed to every pressure conversion below.
                                        command.CommandText = "select minpress from caltable where calibuid = @calibuid";
                                        command.Parameters.AddWithValue("@calibuid", jobTable.Rows[0].ItemArray[2].ToString());
                                        SQLiteDataReader calReader = command.ExecuteReader();
                                        DataTable calTable = new DataTable();
                                        calTable.Load(calReader);
                                        calReader.Close();
                                        calReader.Dispose();
                                        double calMinPress = Convert.ToDouble(calTable.Rows[0].ItemArray[0].ToString());
                                        // Column 4 of the job row names the job's data file inside
                                        // the data folder under cur_dir; a separate connection
                                        // reads it.
                                        SQLiteConnection dataConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobTable.Rows[0].ItemArray[4].ToString());
                                        dataConnection.Open();
                                        SQLiteCommand dataCommand = new SQLiteCommand(dataConnection);
                                        // Checks sqlite_master for a table named 'depth'. Its
                                        // presence only switches on the depth column of calctable.
                                        dataCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";
                                        if (Convert.ToInt32(dataCommand.ExecuteScalar()) != 0)
                                        {
                                            hasDepth = true;
                                        }
                                        else
                                        {
                                            hasDepth = false;
                                        }
                                        // Reads the whole-file extremes, not just the selection.
                                        // They set the pressure band that the depth values are
                                        // scaled into further down.
                                        dataCommand.CommandText = "select max(pressure), max(temperature), max(rtd), min(pressure), min(temperature), min(rtd) from calctable";
                                        SQLiteDataReader rangeReader = dataCommand.ExecuteReader();
                                        DataTable rangeTable = new DataTable();
                                        rangeTable.Load(rangeReader);
                                        rangeReader.Close();
                                        rangeReader.Dispose();
                                        double maxDepth = 0.0;
                                        double minDepth = 0.0;
                                        // Converts the raw extremes with the same calibration and
                                        // unit settings used for the plotted points, so the scaled
                                        // depth lines up with the displayed pressure.
                                        double maxPressure = MainForm.convert_pressure(Convert.ToDouble(rangeTable.Rows[0].ItemArray[0]), calMinPress, MainForm.p_unit);
                                        double minPressure = MainForm.convert_pressure(Convert.ToDouble(rangeTable.Rows[0].ItemArray[3]), calMinPress, MainForm.p_unit);
                                        double maxTemperature = MainForm.convert_temperature(Convert.ToDouble(rangeTable.Rows[0].ItemArray[1]), MainForm.t_unit);
                                        double minTemperature = MainForm.convert_temperature(Convert.ToDouble(rangeTable.Rows[0].ItemArray[4]), MainForm.t_unit);
                                        // With an RTD column, the temperature range is widened to
                                        // cover the RTD extremes too.
                                        if (hasRtd)
                                        {
                                            double maxRtd = MainForm.convert_temperature(Convert.ToDouble(rangeTable.Rows[0].ItemArray[2]), MainForm.t_unit);
                                            double minRtd = MainForm.convert_temperature(Convert.ToDouble(rangeTable.Rows[0].ItemArray[5]), MainForm.t_unit);
                                            if (maxRtd > maxTemperature)
                                            {
                                                maxTemperature = maxRtd;
                                            }
                                            if (minRtd < minTemperature)
                                            {
                                                minTemperature = minRtd;
                                            }
                                        }
                                        rangeTable.Dispose();
                                        if (hasDepth)
                                        {
                                            // Empty depth strings are excluded so the min and max
                                            // come only from rows that have a depth value.
                                            dataCommand.CommandText = "select max(cast(depth as real)), min(cast(depth as real)) from calctable where depth != ''";
                                            SQLiteDataReader depthReader = dataCommand.ExecuteReader();
                                            DataTable depthTable = new DataTable();
                                            depthTable.Load(depthReader);
                                            depthReader.Close();
                                            depthReader.Dispose();
                                            maxDepth = Convert.ToDouble(depthTable.Rows[0].ItemArray[0]);
                                            minDepth = Convert.ToDouble(depthTable.Rows[0].ItemArray[1]);
                                            depthTable.Dispose();
                                        }
                                        // Counts the rows in the selected time window. The bounds
                                        // use the invariant culture so a comma decimal separator
                                        // cannot break the SQL text.
                                        dataCommand.CommandText = "select count(*) from calctable where filetime>=" + selStart.ToString(CultureInfo.InvariantCulture) + " and filetime<=" + selEnd.ToString(CultureInfo.InvariantCulture);
                                        int rowCount = Convert.ToInt32(dataCommand.ExecuteScalar());
                                        // Thinning step: keep one row per pixel of chart width.
                                        // For example, 5000 rows on an 800-pixel chart gives step
                                        // 6, while 500 rows gives 0, which is raised to 1 so every
                                        // row is kept.
                                        int rowStep = rowCount / this.chartLinear.Size.Width;
                                        if (rowStep == 0)
                                            rowStep = 1;

                                        // Scheduled jobs with more rows than pixels are thinned
                                        // per schedule segment, because segments sampled at
                                        // different intervals need different steps.
                                        if (hasSchedule && (rowStep > 1))
                                        {
                                            // Reads the filetime of the row with suid 1 as the
                                            // time the schedule starts counting from; Rows[0]
                                            // throws if that row is missing.
                                            dataCommand.CommandText = "select filetime from calctable where suid = 1";
                                            SQLiteDataReader firstTimeReader = dataCommand.ExecuteReader();
                                            DataTable firstTimeTable = new DataTable();
                                            firstTimeTable.Load(firstTimeReader);
                                            firstTimeReader.Close();
                                            firstTimeReader.Dispose();
                                            long fileTime = 0L;
                                            int suid = 1;
                                            int segmentStep = 1;
                                            List<int> segmentSteps = new List<int>();
                                            List<int> segmentStarts = new List<int>();
                                            List<int> segmentEnds = new List<int>();
                                            fileTime = Convert.ToInt64(firstTimeTable.Rows[0].ItemArray[0]);
                                            // When the selection starts after the first sample,
                                            // the schedule is walked one sample at a time. Each
                                            // step advances fileTime by its interval, uses up one
                                            // count and adds one to suid, until selStart is
                                            // reached or all ten segments are used. Afterwards
                                            // sampleCounts holds only the samples that remain.
                                            if (selStart > Convert.ToInt64(firstTimeTable.Rows[0].ItemArray[0]))
                                            {
                                                int j = 0;
                                                while ((fileTime < selStart) && (j < 10))
                                                {
                                                    if (sampleCounts[j] > 0)
                                                    {
                                                        fileTime += sampleIntervals[j];
                                                        sampleCounts[j]--;
                                                        suid++;
                                                    }
                                                    else
                                                    {
                                                        j++;
                                                    }
                                                }
                                            }
                                            // Each segment with samples left becomes an suid range
                                            // from the current suid to suid plus its remaining
                                            // count. fileTime is moved past the whole segment.
                                            for (int k = 0; k < 10; k++)
                                            {
                                                if (sampleCounts[k] != 0)
                                                {
                                                    segmentStarts.Add(suid);
                                                    suid += sampleCounts[k];
                                                    segmentEnds.Add(suid);
                                                    fileTime += sampleIntervals[k] * sampleCounts[k];
                                                    // Step = samples in the segment divided by the
                                                    // pixels its time span covers. For example, 100
                                                    // samples at interval 10 in a 2000-unit selection on
                                                    // a 500-pixel chart cover 1000/2000*500 = 250
                                                    // pixels, so 100/250 = 0.4 truncates to 0 and is
                                                    // raised to 1.
                                                    segmentStep = (int)(sampleCounts[k] / ((((sampleIntervals[k] * sampleCounts[k]) / ((selEnd - selStart) * 1.0)) * this.chartLinear.Size.Width)));
                                                    if (segmentStep == 0)
                                                    {
                                                        segmentStep = 1;
                                                    }
                                                    segmentSteps.Add(segmentStep);
                                                }
                                            }
                                            // When scheduled segments exist, the rows after them
                                            // are taken to follow the default interval. fileTime
                                            // and suid advance in default steps up to selStart,
                                            // and the rest of the window becomes one more segment.
                                            if (segmentSteps.Count != 0)
                                            {
                                                while (fileTime < selStart)
                                                {
                                                    fileTime += defaultInterval;
                                                    suid++;
                                                }
                                                // The trailing segment is added only when it starts
                                                // inside the window. Its upper suid bound adds the
                                                // full window row count, so it reaches at least to
                                                // the end of the window.
                                                if (fileTime < selEnd)
                                                {
                                                    segmentStarts.Add(suid);
                                                    segmentEnds.Add((suid + rowCount) - 1);
                                                    // Here the step is (selEnd - fileTime) /
                                                    // defaultInterval / width. For example, 20000 units
                                                    // at interval 5 on an 800-pixel chart gives 5; a
                                                    // result below 1 becomes 1.
                                                    segmentStep = (int)(((selEnd - fileTime) / ((defaultInterval * 1.0)) / ((double)this.chartLinear.Size.Width)));
                                                    if (segmentStep == 0)
                                                    {
                                                        segmentStep = 1;
                                                    }
                                                    segmentSteps.Add(segmentStep);
                                                }
                                            }
                                            // Column order is filetime, pressure, temperature,
                                            // then RTD if present, then depth, then suid. The
                                            // plotting loop reads depth at index 4 with RTD and at
                                            // index 3 without it.
                                            dataCommand.CommandText = "select filetime, pressure as Pressure_" + name + ", temperature as Temperature_" + name;
                                            if (hasRtd)
                                            {
                                                dataCommand.CommandText = dataCommand.CommandText + ", rtd as RTDTemp_" + name;
                                            }
                                            if (hasDepth)
                                            {
                                                dataCommand.CommandText = dataCommand.CommandText + ", depth as Depth_" + name;
                                            }
                                            dataCommand.CommandText = dataCommand.CommandText + ", suid from calctable where (filetime>=" + selStart.ToString(CultureInfo.InvariantCulture) + " and filetime<=" + selEnd.ToString(CultureInfo.InvariantCulture) + ")";
                                            // Without segments, one global filter keeps every
                                            // rowStep-th suid counted from 1.
                                            if (segmentSteps.Count == 0)
                                            {
                                                dataCommand.CommandText = dataCommand.CommandText + " and ((suid-1) % " + rowStep.ToString() + " = 0)";
                                            }
                                            else
                                            {
                                                // The segments are joined as "and ((seg) or (seg)
                                                // ...)"; the closing parenthesis added after the
                                                // loop balances the one opened for the first
                                                // segment.
                                                for (int k = 0; k < segmentSteps.Count; k++)
                                                {
                                                    if (k == 0)
                                                    {
                                                        // Each segment term limits suid to its range and
                                                        // keeps rows where (suid-1) is a multiple of that
                                                        // segment's step.
                                                        dataCommand.CommandText = dataCommand.CommandText + " and ((suid >= " + segmentStarts[k] + " and suid <= " + segmentEnds[k] + " and (suid-1)%" + segmentSteps[k] + " = 0)";
                                                    }
                                                    else
                                                    {
                                                        dataCommand.CommandText = dataCommand.CommandText + " or (suid >= " + segmentStarts[k] + " and suid <= " + segmentEnds[k] + " and (suid-1)%" + segmentSteps[k] + " = 0)";
                                                    }
                                                }
                                                dataCommand.CommandText = dataCommand.CommandText + ")";
                                            }
                                            firstTimeTable.Dispose();
                                        }
                                        else
                                        {
                                            // Without a schedule, or when rowStep is 1, the same
                                            // column list is queried with the single rowStep
                                            // filter; step 1 keeps every row in the window.
                                            dataCommand.CommandText = "select filetime, pressure as Pressure_" + name + ", temperature as Temperature_" + name;
                                            if (hasRtd)
                                            {
                                                dataCommand.CommandText = dataCommand.CommandText + ", rtd as RTDTemp_" + name;
                                            }
                                            if (hasDepth)
                                            {
                                                dataCommand.CommandText = dataCommand.CommandText + ", depth as Depth_" + name;
                                            }
                                            dataCommand.CommandText = dataCommand.CommandText + ", suid from calctable where filetime>=" + selStart.ToString(CultureInfo.InvariantCulture) + " and filetime<=" + selEnd.ToString(CultureInfo.InvariantCulture) + " and (suid-1) % " + rowStep.ToString() + " = 0";
                                        }
                                        // The string returned by loadReportSQL for this jobuid and
                                        // window is appended to the query after all filters.
                                        dataCommand.CommandText = dataCommand.CommandText + this.loadReportSQL(this.chartLinear.Series[i].Name.Split(new char[] { '_' })[1], selStart, selEnd);
                                        SQLiteDataReader dataReader = dataCommand.ExecuteReader();
                                        DataTable dataTable = new DataTable();
                                        dataTable.Load(dataReader);
                                        dataReader.Close();
                                        dataReader.Dispose();
                                        // The job's series are emptied before refilling, so the
                                        // result holds only the selected window. A missing series
                                        // with one of these names throws and is reported by the
                                        // catch.
                                        this.chartLinear.Series["Pressure_" + name].Points.Clear();
                                        this.chartLinear.Series["Temperature_" + name].Points.Clear();
                                        if (hasRtd)
                                        {
                                            this.chartLinear.Series["RTDTemp_" + name].Points.Clear();
                                        }
                                        if (hasDepth)
                                        {
                                            this.chartLinear.Series["Depth_" + name].Points.Clear();
                                        }
                                        // Every returned row adds a point at its filetime.
                                        // Pressure and temperature pass through the same MainForm
                                        // conversions used for the range values above.
                                        for (int l = 0; l < dataTable.Rows.Count; l++)
                                        {
                                            this.chartLinear.Series["Pressure_" + name].Points.AddXY(Convert.ToDouble(dataTable.Rows[l].ItemArray[0].ToString()), MainForm.convert_pressure(Convert.ToDouble(dataTable.Rows[l].ItemArray[1].ToString()), calMinPress, MainForm.p_unit));
                                            this.chartLinear.Series["Temperature_" + name].Points.AddXY(Convert.ToDouble(dataTable.Rows[l].ItemArray[0].ToString()), MainForm.convert_temperature(Convert.ToDouble(dataTable.Rows[l].ItemArray[2].ToString()), MainForm.t_unit));
                                            if (hasRtd)
                                            {
                                                this.chartLinear.Series["RTDTemp_" + name].Points.AddXY(Convert.ToDouble(dataTable.Rows[l].ItemArray[0].ToString()), MainForm.convert_temperature(Convert.ToDouble(dataTable.Rows[l].ItemArray[3].ToString()), MainForm.t_unit));
                                                // Depth is only plotted for rows with a non-empty
                                                // depth. It is scaled from the file's depth range
                                                // into its pressure range: for depth 0 to 100 and
                                                // pressure 10 to 210, depth 25 becomes 0.25*200+10 =
                                                // 60.
                                                if (hasDepth && (dataTable.Rows[l].ItemArray[4].ToString() != ""))
                                                {
                                                    this.chartLinear.Series["Depth_" + name].Points.AddXY(Convert.ToDouble(dataTable.Rows[l].ItemArray[0].ToString()), (((Convert.ToDouble(dataTable.Rows[l].ItemArray[4]) - minDepth) / (maxDepth - minDepth)) * (maxPressure - minPressure)) + minPressure);
                                                }
                                            }
                                            else if (hasDepth && (dataTable.Rows[l].ItemArray[3].ToString() != ""))
                                            {
                                                // Same depth scaling as above, with depth at column
                                                // 3 because there is no RTD column.
                                                this.chartLinear.Series["Depth_" + name].Points.AddXY(Convert.ToDouble(dataTable.Rows[l].ItemArray[0].ToString()), (((Convert.ToDouble(dataTable.Rows[l].ItemArray[3]) - minDepth) / (maxDepth - minDepth)) * (maxPressure - minPressure)) + minPressure);
                                            }
                                        }
                                        // Both connections, commands and tables are released only
                                        // on this success path, after the last read from them.
                                        dataTable.Dispose();
                                        dataCommand.Dispose();
                                        dataConnection.Close();
                                        dataConnection.Dispose();
                                        jobTable.Dispose();
                                        configTable.Dispose();
                                        connection.Close();
                                        command.Dispose();
                                        connection.Dispose();
                                    }
                                }
                                catch (Exception exception)
                                {
                                    MessageBox.Show(exception.Message);
                                }
                            }
                            // After the data is reloaded, the event markers for the active report
                            // are refreshed: repuid is checked first, then basicRepuid.
                            if (this.repuid != null)
                            {
                                this.populate_events();
                            }
                            else if (this.basicRepuid != null)
                            {
                                this.populateBasicEvents();
                            }
                        }
                        // The linear chart's cursor rectangle is copied onto chartDifference so
                        // both charts show the same selection.
                        this.chartDifference.ChartAreas[0].CursorX.SelectionStart = this.chartLinear.ChartAreas[0].CursorX.SelectionStart;
                        this.chartDifference.ChartAreas[0].CursorX.SelectionEnd = this.chartLinear.ChartAreas[0].CursorX.SelectionEnd;
                        this.chartDifference.ChartAreas[0].CursorY.SelectionStart = this.chartLinear.ChartAreas[0].CursorY.SelectionStart;
                        this.chartDifference.ChartAreas[0].CursorY.SelectionEnd = this.chartLinear.ChartAreas[0].CursorY.SelectionEnd;
                        // Calls chartDifference's handler directly with an X-axis argument built
                        // from this event's bounds, so the difference chart zooms to the same X
                        // range.
                        this.chartDifference_SelectionRangeChanged(new object(), new CursorEventArgs(this.chartDifference.ChartAreas[0], this.chartDifference.ChartAreas[0].AxisX, e.NewSelectionStart, e.NewSelectionEnd));
                        // Sends a synthetic left click at the centre of chartDifference through
                        // its hit-test routine.
                        this.chartDifferenceHittest(new MouseEventArgs(MouseButtons.Left, 1, this.chartDifference.Width / 2, this.chartDifference.Height / 2, 0));
                    }
                }
                else if ((((this.chartLinear.Series.Count > 0) && (e.Axis.AxisName == AxisName.Y)) && ((this.chartLinear.ChartAreas[0].CursorX.SelectionEnd - this.chartLinear.ChartAreas[0].CursorX.SelectionStart) != 0.0)) && ((this.chartLinear.ChartAreas[0].CursorY.SelectionEnd - this.chartLinear.ChartAreas[0].CursorY.SelectionStart) != 0.0))
                {
                    // The Y selection is converted to AxisY2 by its fraction of the visible Y
                    // view. For example, a Y view at 0 with size 100 and a Y2 view at 50 with size
                    // 20 turns 25..75 into 55..65. A zero-height selection leaves both values at
                    // 0.
                    double y2Start = 0.0;
                    double y2End = 0.0;
                    if ((e.NewSelectionEnd - e.NewSelectionStart) != 0.0)
                    {
                        if (e.NewSelectionStart > e.NewSelectionEnd)
                        {
                            y2Start = (((e.NewSelectionEnd - this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position) / this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size) * this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size) + this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Position;
                            y2End = (((e.NewSelectionStart - this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position) / this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size) * this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size) + this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Position;
                        }
                        else
                        {
                            y2Start = (((e.NewSelectionStart - this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position) / this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size) * this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size) + this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Position;
                            y2End = (((e.NewSelectionEnd - this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position) / this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size) * this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size) + this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Position;
                        }
                    }
                    // New Y history is recorded only outside zoom-out mode, and only when zoom_x
                    // has exactly one more entry than zoom_y, so each Y entry belongs to the X
                    // zoom just made.
                    if (!this.zoom_out_flag && ((this.zoom_x.Count - this.zoom_y.Count) == 1))
                    {
                        // Y2 changes only when the mapped height exceeds 0.01; smaller spans keep
                        // the current Y2 view.
                        if ((y2End - y2Start) > 0.01)
                        {
                            this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Position = y2Start;
                            this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size = y2End - y2Start;
                        }
                        // The primary Y view is set from the sorted bounds of the raw selection
                        // when its height exceeds 0.01.
                        if (Math.Abs(e.NewSelectionStart - e.NewSelectionEnd) > 0.01)
                        {
                            if (e.NewSelectionStart > e.NewSelectionEnd)
                            {
                                this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position = e.NewSelectionEnd;
                            }
                            else
                            {
                                this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position = e.NewSelectionStart;
                            }
                            this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size = Math.Abs(e.NewSelectionStart - e.NewSelectionEnd);
                        }
                        // The Y entry stores the primary Y view as it now stands. If that view did
                        // not change, this is the old view.
                        zoom_var item = new zoom_var
                        {
                            min = this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position,
                            max = this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position + this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size
                        };
                        this.zoom_y.Add(item);
                        // zoom_y2 receives the mapped Y2 bounds, so the restore branch below can
                        // bring back the secondary axis together with the primary one.
                        item.max = y2End;
                        item.min = y2Start;
                        this.zoom_y2.Add(item);
                    }
                    else if (this.zoom_y.Count >= 1)
                    {
                        this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Position = this.zoom_y2[this.zoom_y2.Count - 1].min;
                        this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size = this.zoom_y2[this.zoom_y2.Count - 1].max - this.zoom_y2[this.zoom_y2.Count - 1].min;
                        this.chartLinear.ChartAreas[0].AxisY.ScaleView.Position = this.zoom_y[this.zoom_y.Count - 1].min;
                        this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size = this.zoom_y[this.zoom_y.Count - 1].max - this.zoom_y[this.zoom_y.Count - 1].min;
                    }
                    // An interval of 0 lets the chart choose tick spacing for the new Y views by
                    // itself.
                    this.chartLinear.ChartAreas[0].AxisY.Interval = 0.0;
                    this.chartLinear.ChartAreas[0].AxisY2.Interval = 0.0;
                    // Sends a synthetic left click at the centre of chartLinear through its own
                    // hit-test routine after the Y views change.
                    this.chartLinearHittest(new MouseEventArgs(MouseButtons.Left, 1, this.chartLinear.Width / 2, this.chartLinear.Height / 2, 0));
                }
            }
            catch (Exception exception2)
            {
                // Shows the message of any exception from the X or Y handling. The zoom state
                // stays as far as it got before the failure.
                MessageBox.Show(exception2.Message);
            }
        }
    }
}
