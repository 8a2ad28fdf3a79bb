/*
 * Builds the gradient view for the selected run. It reads the current report's gradient stops from
 * the SQLite events table and fills dataGridViewGrad with MD, TVD, pressure, temperature and the
 * gradients between successive rows. It plots pressure and temperature against TVD on
 * chartGradient. The pressure-versus-depth segments are then split by steepness into up to three
 * consecutive runs, and each run is smoothed by repeated midpoint averaging into one straight
 * line, drawn as a red, green or blue annotation with a gradient label. When a production table
 * exists, pressure at the production midpoint is derived and labelled, label texts are collected
 * in gradientResults, and the position-changed handler runs for each line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        
        /// <summary>
        /// Takes no arguments and works only through form state: repuid, the selected tab of
        /// tabControlDGV, the matching dgv grid, the report unit settings, and the grid, chart and
        /// toolbar controls it rewrites. Every call first wipes the previous result, so calling it
        /// again fully replaces the gradient view rather than adding to it.
        /// </summary>
        private void plotGradient()
        {
            // Any exception from the database, a conversion or a list index ends the run with its
            // message in a message box. Grid rows, chart points and annotations already added
            // before the failure stay in place.
            try
            {
                // Set to true when the first stop in recording order is deeper than the last one.
                // The depth and pressure lists are then reversed so that every slope step works
                // from shallow to deep.
                bool slopeGetter;

                // Only the points are cleared, so the series keep their styling; series 0, 1 and 2
                // must exist because all three are filled by index below.
                for (int j = 0; j < chartGradient.Series.Count; j++)
                    chartGradient.Series[j].Points.Clear();

                // Removes the lines and labels of the previous run so they do not stack on top of
                // the new ones.
                chartGradient.Annotations.Clear();

                dataGridViewGrad.Rows.Clear();

                // Rebuilt from scratch on every call; each entry added below is a code ("1," to
                // "4,") followed by the text of one label.
                gradientResults.Clear();

                // These form fields are reset at the start of every run; nothing else in this
                // method assigns them.
                plind = "";
                slind = "";

                grGas = 0;
                grLiq = 0;

                // cur_dir is joined to the file name directly, so it has to end with a path
                // separator for the database file to be found.
                SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                myConnection.Open();
                SQLiteCommand myCommand = new SQLiteCommand(myConnection);

                // The events table may not exist yet; in that case the query below is skipped and
                // the "No events found." message is shown instead.
                myCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";

                if (Convert.ToInt32(myCommand.ExecuteScalar()) != 0)
                {
                    DataTable eventsdt = new DataTable();

                    // The subquery sorts by filetime ascending, and the rest of the method treats
                    // the rows as being in recording order. Only rows of this report whose
                    // grad_stop holds the text '1' are kept.
                    myCommand.CommandText = "select * from" +
                                            " (select * from eventstable order by filetime asc)" +
                                            " where repuid = @repuid and grad_stop = '1'";
                    // The same command object and parameter collection serve every later query, so
                    // @repuid stays bound for the prodtable query further down.
                    myCommand.Parameters.AddWithValue("@repuid", repuid);

                    SQLiteDataReader myReader0 = myCommand.ExecuteReader();
                    eventsdt.Load(myReader0);
                    myReader0.Close();
                    myReader0.Dispose();

                    // Only row 0 of run_depth is read. It is added to every stored depth before
                    // display, so an empty result throws on the first row and ends in the outer
                    // catch.
                    DataTable rkB = new DataTable();
                    myCommand.CommandText = "select run_depth from repjobtable" +
                                            " where repuid = @repuid" +
                                            " and jobuid = @jobuid";
                    // The job id is the text after the first underscore in the name of column 2 of
                    // the grid on the selected tab; a name such as "p_42" gives "42". A name with
                    // no underscore throws.
                    myCommand.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);

                    SQLiteDataReader myReader1 = myCommand.ExecuteReader();
                    rkB.Load(myReader1);
                    myReader1.Close();
                    myReader1.Dispose();

                    // With no matching stops the grid and chart stay empty and the "No gradient
                    // stops found." message is shown.
                    if (eventsdt.Rows.Count > 0)
                    {
                        List<double> x_press = new List<double>();
                        List<double> y_tvd = new List<double>();

                        string dep_str;

                        // dep_str is "m" when the depth unit label contains the letter m and "ft"
                        // otherwise; it is used only in the per-depth gradient labels.
                        if (MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit).Contains('m'))
                            dep_str = "m";
                        else
                            dep_str = "ft";

                        dataGridViewGrad.Columns[1].HeaderText = "MD (" + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit) + ")";
                        dataGridViewGrad.Columns[2].HeaderText = "TVD (" + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit) + ")";
                        dataGridViewGrad.Columns[3].HeaderText = "Pressure (" + MainForm.get_pressure_str(MainForm.p_unit) + ")";
                        // The last three characters of the pressure unit label are cut off before
                        // "/" and the depth unit are appended; the line labels further down trim
                        // their text the same way.
                        dataGridViewGrad.Columns[4].HeaderText = "Gradient (" + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length - 3, 3) + "/" + dep_str + ")";
                        dataGridViewGrad.Columns[5].HeaderText = "Temperature (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                        dataGridViewGrad.Columns[6].HeaderText = "Gradient (" + MainForm.get_temperature_str(MainForm.t_unit) + "/" + dep_str + ")";

                        // One grid row, one TVD value, one raw pressure and one point per series
                        // are added for each stop. Index a therefore lines up across y_tvd,
                        // x_press, the grid and the series.
                        for (int a = 0; a < eventsdt.Rows.Count; a++)
                        {
                            // -1 marks a value that could not be read. The columns are read by
                            // position (7 to 12 here, and 4, 5 and 20 below), so they depend on
                            // the column order of eventstable.
                            double min_depth = -1;
                            double cur_md = -1;
                            double in_md = -1;
                            double out_md = -1;
                            double in_tvd = -1;
                            double out_tvd = -1;

                            // The reads run in order, so a failure leaves that value and all later
                            // ones at -1. Because cur_md and min_depth are read first, a missing
                            // interpolation column still leaves both of them usable.
                            try
                            {
                                cur_md = Convert.ToDouble(eventsdt.Rows[a].ItemArray[8]);
                                min_depth = Convert.ToDouble(eventsdt.Rows[a].ItemArray[7]);
                                in_md = Convert.ToDouble(eventsdt.Rows[a].ItemArray[9]);
                                out_md = Convert.ToDouble(eventsdt.Rows[a].ItemArray[10]);
                                in_tvd = Convert.ToDouble(eventsdt.Rows[a].ItemArray[11]);
                                out_tvd = Convert.ToDouble(eventsdt.Rows[a].ItemArray[12]);
                            }
                            catch
                            {

                            }

                            dataGridViewGrad.Rows.Add();

                            // The new row is selected and column 0 numbers it from 1, using the
                            // row count after the Add.
                            dataGridViewGrad.Rows[dataGridViewGrad.Rows.Count - 1].Selected = true;

                            dataGridViewGrad[0, dataGridViewGrad.Rows.Count - 1].Value = dataGridViewGrad.Rows.Count;
                            // The MD column shows min_depth plus run_depth, converted to the
                            // report depth unit and rounded to two decimals.
                            dataGridViewGrad[1, dataGridViewGrad.Rows.Count - 1].Value = MainForm.convert_depth_elevation(min_depth + Convert.ToDouble(rkB.Rows[0].ItemArray[0]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");

                            // If any of the four bounding values is -1, whether unread or stored
                            // as -1, TVD falls back to cur_md plus run_depth. No interpolation is
                            // done in that case.
                            if (in_md == -1 ||
                                out_md == -1 ||
                                in_tvd == -1 ||
                                out_tvd == -1)
                            {
                                dataGridViewGrad[2, dataGridViewGrad.Rows.Count - 1].Value = MainForm.convert_depth_elevation(cur_md + Convert.ToDouble(rkB.Rows[0].ItemArray[0]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
                                y_tvd.Add(cur_md + Convert.ToDouble(rkB.Rows[0].ItemArray[0]));
                            }
                            else
                            {
                                // TVD is interpolated linearly between the in and out stations at
                                // MD = min_depth + run_depth. With in_md 1000, out_md 1100, in_tvd
                                // 950, out_tvd 1030 and an MD of 1050, the fraction is 0.5, giving
                                // 990. Equal in_md and out_md give a non-finite double rather than
                                // an exception.
                                dataGridViewGrad[2, dataGridViewGrad.Rows.Count - 1].Value = MainForm.convert_depth_elevation(in_tvd + ((min_depth + Convert.ToDouble(rkB.Rows[0].ItemArray[0]) - in_md) / (out_md - in_md)) * (out_tvd - in_tvd), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
                                y_tvd.Add(in_tvd + ((min_depth + Convert.ToDouble(rkB.Rows[0].ItemArray[0]) - in_md) / (out_md - in_md)) * (out_tvd - in_tvd));
                            }

                            // The format string is "0." padded with zeros to settingDecimal + 2
                            // characters; a setting of 3 gives "0.000". Pressure conversion also
                            // receives column 20 of the row.
                            dataGridViewGrad[3, dataGridViewGrad.Rows.Count - 1].Value = MainForm.convert_pressure(Convert.ToDouble(eventsdt.Rows[a].ItemArray[4]), Convert.ToDouble(eventsdt.Rows[a].ItemArray[20]), MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                            dataGridViewGrad[5, dataGridViewGrad.Rows.Count - 1].Value = MainForm.convert_temperature(Convert.ToDouble(eventsdt.Rows[a].ItemArray[5]), MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));

                            // x_press keeps the raw column 4 value, not the converted one, because
                            // it feeds only the slope classification below.
                            x_press.Add(Convert.ToDouble(eventsdt.Rows[a].ItemArray[4]));

                            // Pressure goes on X and converted TVD on Y. Series 1 and 2 receive
                            // identical temperature points.
                            chartGradient.Series[0].Points.AddXY(MainForm.convert_pressure ( Convert.ToDouble(eventsdt.Rows[a].ItemArray[4]), Convert.ToDouble(eventsdt.Rows[a].ItemArray[20]), MainForm.p_unit ), MainForm.convert_depth_elevation(y_tvd[a], Properties.Settings.Default.settingReportDepthUnit));
                            chartGradient.Series[1].Points.AddXY(MainForm.convert_temperature(Convert.ToDouble(eventsdt.Rows[a].ItemArray[5]), MainForm.t_unit), MainForm.convert_depth_elevation(y_tvd[a], Properties.Settings.Default.settingReportDepthUnit));
                            chartGradient.Series[2].Points.AddXY(MainForm.convert_temperature(Convert.ToDouble(eventsdt.Rows[a].ItemArray[5]), MainForm.t_unit), MainForm.convert_depth_elevation(y_tvd[a], Properties.Settings.Default.settingReportDepthUnit));

                            // Overwritten on every pass, so after the loop it holds column 20 of
                            // the last stop.
                            grad_min_press = Convert.ToDouble(eventsdt.Rows[a].ItemArray[20]);
                        }

                        // Points are added to both temperature series regardless; this only shows
                        // or hides them.
                        chartGradient.Series[1].Enabled = toolStripGradTemp.Checked;
                        chartGradient.Series[2].Enabled = toolStripGradTemp.Checked;

                        chartGradient.Titles[0].Text = "Gradient ( " + tabControlDGV.TabPages[tabControlDGV.SelectedIndex].Text + " )";
                        chartGradient.ChartAreas[0].AxisY.Title = "Depth in " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit) + " - TVD";
                        chartGradient.ChartAreas[0].AxisX2.Title = "Pressure in " + MainForm.get_pressure_str(MainForm.p_unit);
                        chartGradient.ChartAreas[0].AxisX.Title = "Temperature in " + MainForm.get_temperature_str(MainForm.t_unit);

                        // Axis scales are recalculated before the ScaleView bounds are read below,
                        // since those bounds clip the fitted lines and place the labels.
                        chartGradient.ChartAreas[0].RecalculateAxesScale();

                        if (tabPlotControl.SelectedTab != tabPageGradient)
                            tabPlotControl.SelectedTab = tabPageGradient;

                        // Lets pending messages run so the newly shown tab and chart can lay out
                        // before the chart positions and view bounds are read.
                        Application.DoEvents();

                        // Scales the raw pressures by 6.894757. The slope thresholds 6 and 9.5
                        // below are compared against slopes computed from these scaled values.
                        for (int a = 0; a < x_press.Count; a++)
                            x_press[a] = x_press[a] * 6.894757;

                        // With a single stop the difference is 0 and no reversal happens. In that
                        // case slope_axd stays empty and reading slope_axd[0] throws, ending in
                        // the outer catch after the grid and chart are filled.
                        if (y_tvd[0] - y_tvd[y_tvd.Count - 1] > 0)
                            slopeGetter = true;
                        else
                            slopeGetter = false;

                        if (slopeGetter)
                        {
                            // Both lists are reversed together, keeping each pressure paired with
                            // its depth, so index 0 becomes the shallowest stop.
                            x_press.Reverse();
                            y_tvd.Reverse();
                        }
                        
                        // Grid gradients use the rows in recording order, without the reversal.
                        // They are parsed back from the rounded, converted cell texts. Pressures
                        // of 100.00 and 104.50 at TVDs of 1000.00 and 1010.00 give 0.45. Row 0 has
                        // no predecessor and gets 0.
                        for (int a = 0; a < dataGridViewGrad.RowCount; a++)
                        {
                            if (a > 0)
                            {
                                dataGridViewGrad[4, a].Value = (Convert.ToDouble(dataGridViewGrad[3, a].Value) - Convert.ToDouble(dataGridViewGrad[3, a - 1].Value)) / (Convert.ToDouble(dataGridViewGrad[2, a].Value) - Convert.ToDouble(dataGridViewGrad[2, a - 1].Value));
                                dataGridViewGrad[6, a].Value = (Convert.ToDouble(dataGridViewGrad[5, a].Value) - Convert.ToDouble(dataGridViewGrad[5, a - 1].Value)) / (Convert.ToDouble(dataGridViewGrad[2, a].Value) - Convert.ToDouble(dataGridViewGrad[2, a - 1].Value));
                            }
                            else
                            {
                                dataGridViewGrad[4, a].Value = 0.0;
                                dataGridViewGrad[6, a].Value = 0.0;
                            }
                        }

                        // slope_axd[i] is the absolute slope of segment i between stops i and i+1,
                        // and seg_blx[i] is its code. The codes are 0, 1 or 2 for the class, 3 or
                        // 5 for the last 0 segment before class 1 or 2, and 4 for the last 1
                        // segment before class 2.
                        List<double> slope_axd = new List<double>();
                        List<int> seg_blx = new List<int>();

                        List<DataPoint> min_slope = new List<DataPoint>();
                        List<DataPoint> mkn_slope = new List<DataPoint>();
                        List<DataPoint> mks_slope = new List<DataPoint>();

                        // calc_slope is called here with depth first and scaled pressure second,
                        // while the line fits below pass pressure first.
                        for (int a = 1; a < y_tvd.Count; a++)
                        {
                            slope_axd.Add(Math.Abs(calc_slope(y_tvd[a - 1], x_press[a - 1], y_tvd[a], x_press[a])));
                        }

                        // The first segment is classified on its own because the loop below looks
                        // back at the previous code; the Contains tests always pass here since the
                        // list is empty.
                        if (slope_axd[0] < 6 && !seg_blx.Contains(1) && !seg_blx.Contains(2))
                            seg_blx.Add(0);
                        else
                            if (slope_axd[0] <= 9.5 && !seg_blx.Contains(2))
                            {
                                seg_blx.Add(1);
                            }
                            else
                            {
                                seg_blx.Add(2);
                            }

                        // Classes can only rise along the well: once a 1 exists no segment becomes
                        // 0, and once a 2 exists every later segment is 2. Slopes [3, 4, 8, 8, 12]
                        // give [0, 3, 1, 4, 2].
                        for (int a = 1; a < slope_axd.Count; a++)
                        {
                                if (slope_axd[a] < 6 && !seg_blx.Contains(1) && !seg_blx.Contains(2)) //gas
                                    seg_blx.Add(0);
                                else
                                    if (slope_axd[a] <= 9.5 && !seg_blx.Contains(2))  //liquid
                                    {
                                        // The segment just before the first class-1 segment is
                                        // recoded from 0 to 3. The walker below skips it, so it
                                        // belongs to neither fit.
                                        if (seg_blx[seg_blx.Count - 1] == 0)
                                            seg_blx[seg_blx.Count - 1] = 3;

                                        seg_blx.Add(1);
                                    }
                                    else
                                    {
                                        // A change straight from class 0 to class 2 recodes the
                                        // last 0 to 5.
                                        if (seg_blx[seg_blx.Count - 1] == 0)
                                            seg_blx[seg_blx.Count - 1] = 5;
                                
                                        // This is checked after the 0-to-5 test. A segment just
                                        // recoded to 5 is not matched, so only a preceding 1
                                        // becomes 4.
                                        if (seg_blx[seg_blx.Count - 1] == 1)
                                            seg_blx[seg_blx.Count - 1] = 4;

                                        seg_blx.Add(2);
                                    }
                        }

                        // The lists are rebuilt from series 0, which holds converted pressure and
                        // TVD. The fits are therefore done in chart units, and the same reversal
                        // keeps the indices matching seg_blx.
                        x_press.Clear();
                        y_tvd.Clear();

                        for (int a = 0; a < chartGradient.Series[0].Points.Count; a++)
                        {
                            x_press.Add(chartGradient.Series[0].Points[a].XValue);
                            y_tvd.Add(chartGradient.Series[0].Points[a].YValues[0]);
                        }     

                        if (slopeGetter)
                        {
                            x_press.Reverse();
                            y_tvd.Reverse();
                        }

                        int b = 0;

                        // Each run collects the starting stop of each of its segments and then one
                        // closing stop. The closing read at x_press[b] is valid even when b equals
                        // seg_blx.Count, because there is one more stop than segments. For codes
                        // [0, 3, 1, 4, 2] the runs are stops 0–1, 2–3 and 4–5.
                        if (seg_blx[b] == 0)
                        {
                            do
                            {
                                min_slope.Add(new DataPoint(x_press[b], y_tvd[b]));
                                b++;
                            } while (b < seg_blx.Count && seg_blx[b] == 0);

                            // A single 0 segment directly followed by a change is recoded to 3
                            // before the walker runs. Its run then never starts, so no class-0
                            // line is drawn.
                            min_slope.Add(new DataPoint(x_press[b], y_tvd[b]));

                        }

                        // Steps over the boundary segment so the next run starts at its far stop.
                        if (b < seg_blx.Count && (seg_blx[b] == 3 || seg_blx[b] == 5))
                            b++;

                        if (b < seg_blx.Count && seg_blx[b] == 1)
                        {
                            do
                            {
                                mkn_slope.Add(new DataPoint(x_press[b], y_tvd[b]));
                                b++;
                            } while (b < seg_blx.Count && seg_blx[b] == 1);

                            mkn_slope.Add(new DataPoint(x_press[b], y_tvd[b]));
                        }

                        // Steps over the 4 boundary between class 1 and class 2.
                        if (b < seg_blx.Count && seg_blx[b] == 4)
                            b++;

                        if (b < seg_blx.Count && seg_blx[b] == 2)
                        {
                            do
                            {
                                mks_slope.Add(new DataPoint(x_press[b], y_tvd[b]));

                                b++;
                            } while (b < seg_blx.Count && seg_blx[b] == 2);

                            mks_slope.Add(new DataPoint(x_press[b], y_tvd[b]));
                        }

                        // The divisor for how far each line is extended past its run. With 0.1 the
                        // line reaches ten times the run length beyond each end before it is
                        // clipped to the visible range.
                        double gas_line_width = 0.1;

                        double x = 0;
                        double y = 0;
                        double xx = 0;
                        double yy = 0;
                        double dist = 0;

                        double y1 = 0;
                        double y2 = 0;
                        double x1 = 0;
                        double x2 = 0;

                        // The class-0 line is skipped entirely when no run was found, and the
                        // toolbar text then offers to add it.
                        if (min_slope.Count > 0)
                        {
                            // leftPoint, rightPoint and dist come from the original end stops,
                            // before averaging replaces the list contents.
                            List<DataPoint> median_slope = new List<DataPoint>();
                            DataPoint leftPoint = new DataPoint();
                            DataPoint rightPoint = new DataPoint();

                            leftPoint = min_slope[0];
                            rightPoint = min_slope[min_slope.Count - 1];

                            dist = Math.Sqrt((min_slope[0].XValue - min_slope[min_slope.Count - 1].XValue) * (min_slope[0].XValue - min_slope[min_slope.Count - 1].XValue) + (min_slope[0].YValues[0] - min_slope[min_slope.Count - 1].YValues[0]) * (min_slope[0].YValues[0] - min_slope[min_slope.Count - 1].YValues[0]));

                            // Each pass turns n points into n-1 midpoints until two remain.
                            // (10,100), (12,110) and (16,120) become (11,105) and (14,115), and
                            // the line is fitted through those two.
                            if (min_slope.Count > 2)
                            {
                                do
                                {
                                    for (int n = 1; n < min_slope.Count; n++)
                                        median_slope.Add(new DataPoint((min_slope[n].XValue + min_slope[n - 1].XValue) / 2, (min_slope[n].YValues[0] + min_slope[n - 1].YValues[0]) / 2));

                                    min_slope.Clear();

                                    for (int n = 0; n < median_slope.Count; n++)
                                        min_slope.Add(median_slope[n]);

                                    median_slope.Clear();
                                }
                                while (min_slope.Count > 2);
                            }

                            // y and x are the visible axis span per percent of chart size; the
                            // product of the two position percentages divided by 100 is the inner
                            // plot size as a percent of the chart. They convert the line's axis
                            // extent into the relative Height and Width set below.
                            y = (chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / ((chartGradient.ChartAreas[0].Position.Height / 100) * chartGradient.ChartAreas[0].InnerPlotPosition.Height);
                            x = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / ((chartGradient.ChartAreas[0].Position.Width / 100) * chartGradient.ChartAreas[0].InnerPlotPosition.Width);

                            // yy is set so that the line y = xx·x + yy passes through the first
                            // averaged point, making it the depth at zero pressure.
                            xx = calc_slope(min_slope[0].XValue, min_slope[0].YValues[0], min_slope[1].XValue, min_slope[1].YValues[0]);
                            yy = min_slope[0].YValues[0] - xx * min_slope[0].XValue;

                            // When that intercept lies outside the visible depth range, the line
                            // is extended along depth and pressure is solved from it. Otherwise it
                            // is extended along pressure. In both branches the extended ends are
                            // clamped to the current view.
                            if (yy > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum || yy < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum)
                            {
                                if (rightPoint.YValues[0] - leftPoint.YValues[0] < 0)
                                {
                                    // The extension is added beyond the shallower and deeper end
                                    // of the run. With dist 5 and a width of 0.1, that is 50 depth
                                    // units past each end.
                                    y1 = rightPoint.YValues[0] - (dist / gas_line_width);
                                    y2 = leftPoint.YValues[0] + (dist / gas_line_width);
                                }
                                else
                                {
                                    y1 = leftPoint.YValues[0] - (dist / gas_line_width);
                                    y2 = rightPoint.YValues[0] + (dist / gas_line_width);
                                }

                                if (y1 < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) y1 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                if (y1 > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum) y1 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
                                if (y2 < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) y2 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                if (y2 > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum) y2 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                                x1 = (y1 - yy) / xx;
                                x2 = (y2 - yy) / xx;
                            }
                            else
                            {
                                if (rightPoint.XValue - leftPoint.XValue < 0)
                                {
                                    x1 = rightPoint.XValue - (dist / gas_line_width);
                                    x2 = leftPoint.XValue + (dist / gas_line_width);
                                }
                                else
                                {
                                    x1 = leftPoint.XValue - (dist / gas_line_width);
                                    x2 = rightPoint.XValue + (dist / gas_line_width);
                                }

                                if (x1 < chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) x1 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                                if (x1 > chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum) x1 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum;
                                if (x2 < chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) x2 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                                if (x2 > chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum) x2 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum;

                                y1 = xx * x1 + yy;
                                y2 = xx * x2 + yy;
                            }

                            LineAnnotation line_gas = new LineAnnotation();

                            line_gas.LineColor = Color.Red;

                            line_gas.AllowMoving = true;
                            line_gas.AllowResizing = true;
                            line_gas.AllowSelecting = true;
                            line_gas.LineWidth = 2;

                            // The anchor is the first end in axis values, once the axes are
                            // attached below. Extents under 1 percent, including any negative one,
                            // are raised to 1.
                            line_gas.Y = y1;
                            line_gas.X = x1;
                            line_gas.Height = (y2 - y1) / y;
                            line_gas.Width = (x2 - x1) / x;

                            if (line_gas.Height < 1) line_gas.Height = 1;
                            if (line_gas.Width < 1) line_gas.Width = 1;

                            chartGradient.Annotations.Add(line_gas);

                            // The line is tied to the pressure axis AxisX2 and the depth axis
                            // AxisY, the same pair the pressure series uses.
                            chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisX = chartGradient.ChartAreas[0].AxisX2;
                            chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisY = chartGradient.ChartAreas[0].AxisY;

                            RectangleAnnotation ann1 = new RectangleAnnotation();

                            ann1.AllowMoving = true;
                            ann1.AllowResizing = true;
                            ann1.AllowSelecting = true;
                            ann1.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                            // The label shows pressure change over depth change of the drawn,
                            // clipped line, to three decimals. Tag keeps the finished text.
                            ann1.Text = "Gas Grad = " + ((x2 - x1) / (y2 - y1)).ToString("0.000") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                            ann1.Text = ann1.Text.Remove(ann1.Text.Count() - 3, 3);
                            ann1.Text += "/" + dep_str;
                            ann1.Tag = ann1.Text;

                            ann1.AxisX = chartGradient.ChartAreas[0].AxisX2;
                            ann1.AxisY = chartGradient.ChartAreas[0].AxisY;

                            // Labels are placed at mid-width of the visible pressure range, at a
                            // quarter of the depth range for this one, half for the second and
                            // three quarters for the third.
                            ann1.X = (ann1.AxisX.ScaleView.ViewMaximum - ann1.AxisX.ScaleView.ViewMinimum) * 0.5 + ann1.AxisX.ScaleView.ViewMinimum;
                            ann1.Y = (ann1.AxisY.ScaleView.ViewMaximum - ann1.AxisY.ScaleView.ViewMinimum) * 0.25 + ann1.AxisY.ScaleView.ViewMinimum;

                            chartGradient.Annotations.Add(ann1);

                            // Code 1 marks the class-0 result in gradientResults.
                            gradientResults.Add("1," + ann1.Text);

                            toolStripGradGas.Text = "Remove Gas Line";
                        }
                        else
                        {
                            toolStripGradGas.Text = "Add Gas Line";
                        }

                        // The class-1 line is extended twice its run length when a class-2 run
                        // exists, and ten times otherwise.
                        if (mks_slope.Count == 0)
                            gas_line_width = 0.1;
                        else
                            gas_line_width = 0.5;

                        // Same fit, extension and clipping as the class-0 block, drawn in green
                        // with code 2.
                        if (mkn_slope.Count > 0)
                        {

                            List<DataPoint> median_slope = new List<DataPoint>();
                            DataPoint leftPoint = new DataPoint();
                            DataPoint rightPoint = new DataPoint();

                            leftPoint = mkn_slope[0];
                            rightPoint = mkn_slope[mkn_slope.Count - 1];

                            dist = Math.Sqrt((mkn_slope[0].XValue - mkn_slope[mkn_slope.Count - 1].XValue) * (mkn_slope[0].XValue - mkn_slope[mkn_slope.Count - 1].XValue) + (mkn_slope[0].YValues[0] - mkn_slope[mkn_slope.Count - 1].YValues[0]) * (mkn_slope[0].YValues[0] - mkn_slope[mkn_slope.Count - 1].YValues[0]));

                            if (mkn_slope.Count > 2)
                            {
                                do
                                {
                                    for (int n = 1; n < mkn_slope.Count; n++)
                                        median_slope.Add(new DataPoint((mkn_slope[n].XValue + mkn_slope[n - 1].XValue) / 2, (mkn_slope[n].YValues[0] + mkn_slope[n - 1].YValues[0]) / 2));

                                    mkn_slope.Clear();

                                    for (int n = 0; n < median_slope.Count; n++)
                                        mkn_slope.Add(median_slope[n]);

                                    median_slope.Clear();
                                }
                                while (mkn_slope.Count > 2);
                            }

                            y = (chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / ((chartGradient.ChartAreas[0].Position.Height / 100) * chartGradient.ChartAreas[0].InnerPlotPosition.Height);
                            x = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / ((chartGradient.ChartAreas[0].Position.Width / 100) * chartGradient.ChartAreas[0].InnerPlotPosition.Width);

                            xx = calc_slope(mkn_slope[0].XValue, mkn_slope[0].YValues[0], mkn_slope[1].XValue, mkn_slope[1].YValues[0]);
                            yy = mkn_slope[0].YValues[0] - xx * mkn_slope[0].XValue;

                            if (yy > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum || yy < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum)
                            {
                                if (rightPoint.YValues[0] - leftPoint.YValues[0] < 0)
                                {
                                    y1 = rightPoint.YValues[0] - (dist / gas_line_width);
                                    y2 = leftPoint.YValues[0] + (dist / gas_line_width);
                                }
                                else
                                {
                                    y1 = leftPoint.YValues[0] - (dist / gas_line_width);
                                    y2 = rightPoint.YValues[0] + (dist / gas_line_width);
                                }

                                if (y1 < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) y1 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                if (y1 > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum) y1 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
                                if (y2 < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) y2 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                if (y2 > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum) y2 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                                x1 = (y1 - yy) / xx;
                                x2 = (y2 - yy) / xx;
                            }
                            else
                            {
                                if (rightPoint.XValue - leftPoint.XValue < 0)
                                {
                                    x1 = rightPoint.XValue - (dist / gas_line_width);
                                    x2 = leftPoint.XValue + (dist / gas_line_width);
                                }
                                else
                                {
                                    x1 = leftPoint.XValue - (dist / gas_line_width);
                                    x2 = rightPoint.XValue + (dist / gas_line_width);
                                }

                                if (x1 < chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) x1 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                                if (x1 > chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum) x1 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum;
                                if (x2 < chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) x2 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                                if (x2 > chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum) x2 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum;

                                y1 = xx * x1 + yy;
                                y2 = xx * x2 + yy;
                            }

                            LineAnnotation line_oil = new LineAnnotation();

                            line_oil.LineColor = Color.Green;

                            line_oil.AllowMoving = true;
                            line_oil.AllowResizing = true;
                            line_oil.AllowSelecting = true;
                            line_oil.LineWidth = 2;

                            line_oil.Y = y1;
                            line_oil.X = x1;
                            line_oil.Height = (y2 - y1) / y;
                            line_oil.Width = (x2 - x1) / x;

                            if (line_oil.Height < 1) line_oil.Height = 1;
                            if (line_oil.Width < 1) line_oil.Width = 1;

                            chartGradient.Annotations.Add(line_oil);

                            chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisX = chartGradient.ChartAreas[0].AxisX2;
                            chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisY = chartGradient.ChartAreas[0].AxisY;

                            RectangleAnnotation ann2 = new RectangleAnnotation();

                            ann2.AllowMoving = true;
                            ann2.AllowResizing = true;
                            ann2.AllowSelecting = true;
                            ann2.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                            ann2.Text = "Oil Grad = " + ((x2 - x1) / (y2 - y1)).ToString("0.000") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                            ann2.Text = ann2.Text.Remove(ann2.Text.Count() - 3, 3);
                            ann2.Text += "/" + dep_str;
                            ann2.Tag = ann2.Text;

                            ann2.AxisX = chartGradient.ChartAreas[0].AxisX2;
                            ann2.AxisY = chartGradient.ChartAreas[0].AxisY;

                            ann2.X = (ann2.AxisX.ScaleView.ViewMaximum - ann2.AxisX.ScaleView.ViewMinimum) * 0.5 + ann2.AxisX.ScaleView.ViewMinimum;
                            ann2.Y = (ann2.AxisY.ScaleView.ViewMaximum - ann2.AxisY.ScaleView.ViewMinimum) * 0.5 + ann2.AxisY.ScaleView.ViewMinimum;

                            chartGradient.Annotations.Add(ann2);

                            gradientResults.Add("2," + ann2.Text);

                            toolStripGradOil.Text = "Remove Oil Line"; 
                        }
                        else
                        {
                            toolStripGradOil.Text = "Add Oil Line";
                        }





                        // The class-2 line is extended half its run length only when both other
                        // runs exist, and ten times otherwise.
                        if (mkn_slope.Count == 0 || min_slope.Count == 0)
                            gas_line_width = 0.1;
                        else
                            gas_line_width = 2;

                        // Same fit as above, drawn in blue with code 3. It runs last, so its xx
                        // and yy are the ones the MPP extrapolation sees when a class-2 line
                        // exists.
                        if (mks_slope.Count > 0)
                        {
                            List<DataPoint> median_slope = new List<DataPoint>();
                            DataPoint leftPoint = new DataPoint();
                            DataPoint rightPoint = new DataPoint();

                            leftPoint = mks_slope[0];
                            rightPoint = mks_slope[mks_slope.Count - 1];

                            dist = Math.Sqrt((mks_slope[0].XValue - mks_slope[mks_slope.Count - 1].XValue) * (mks_slope[0].XValue - mks_slope[mks_slope.Count - 1].XValue) + (mks_slope[0].YValues[0] - mks_slope[mks_slope.Count - 1].YValues[0]) * (mks_slope[0].YValues[0] - mks_slope[mks_slope.Count - 1].YValues[0]));

                            if (mks_slope.Count > 2)
                            {
                                do
                                {
                                    for (int n = 1; n < mks_slope.Count; n++)
                                        median_slope.Add(new DataPoint((mks_slope[n].XValue + mks_slope[n - 1].XValue) / 2, (mks_slope[n].YValues[0] + mks_slope[n - 1].YValues[0]) / 2));

                                    mks_slope.Clear();

                                    for (int n = 0; n < median_slope.Count; n++)
                                        mks_slope.Add(median_slope[n]);

                                    median_slope.Clear();
                                }
                                while (mks_slope.Count > 2);
                            }

                            y = (chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / ((chartGradient.ChartAreas[0].Position.Height / 100) * chartGradient.ChartAreas[0].InnerPlotPosition.Height);
                            x = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / ((chartGradient.ChartAreas[0].Position.Width / 100) * chartGradient.ChartAreas[0].InnerPlotPosition.Width);

                            xx = calc_slope(mks_slope[0].XValue, mks_slope[0].YValues[0], mks_slope[1].XValue, mks_slope[1].YValues[0]);
                            yy = mks_slope[0].YValues[0] - xx * mks_slope[0].XValue;

                            if (yy > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum || yy < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum)
                            {
                                if (rightPoint.YValues[0] - leftPoint.YValues[0] < 0)
                                {
                                    y1 = rightPoint.YValues[0] - (dist / gas_line_width);
                                    y2 = leftPoint.YValues[0] + (dist / gas_line_width);
                                }
                                else
                                {
                                    y1 = leftPoint.YValues[0] - (dist / gas_line_width);
                                    y2 = rightPoint.YValues[0] + (dist / gas_line_width);
                                }

                                if (y1 < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) y1 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                if (y1 > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum) y1 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
                                if (y2 < chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) y2 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                if (y2 > chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum) y2 = chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                                x1 = (y1 - yy) / xx;
                                x2 = (y2 - yy) / xx;
                            }
                            else
                            {
                                if (rightPoint.XValue - leftPoint.XValue < 0)
                                {
                                    x1 = rightPoint.XValue - (dist / gas_line_width);
                                    x2 = leftPoint.XValue + (dist / gas_line_width);
                                }
                                else
                                {
                                    x1 = leftPoint.XValue - (dist / gas_line_width);
                                    x2 = rightPoint.XValue + (dist / gas_line_width);
                                }

                                if (x1 < chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) x1 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                                if (x1 > chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum) x1 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum;
                                if (x2 < chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) x2 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                                if (x2 > chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum) x2 = chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum;

                                y1 = xx * x1 + yy;
                                y2 = xx * x2 + yy;
                            }

                            LineAnnotation line_water = new LineAnnotation();

                            line_water.LineColor = Color.Blue;

                            line_water.AllowMoving = true;
                            line_water.AllowResizing = true;
                            line_water.AllowSelecting = true;
                            line_water.LineWidth = 2;

                            line_water.Y = y1;
                            line_water.X = x1;
                            line_water.Height = (y2 - y1) / y;
                            line_water.Width = (x2 - x1) / x;

                            if (line_water.Height < 1) line_water.Height = 1;
                            if (line_water.Width < 1) line_water.Width = 1;

                            chartGradient.Annotations.Add(line_water);

                            chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisX = chartGradient.ChartAreas[0].AxisX2;
                            chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisY = chartGradient.ChartAreas[0].AxisY;

                            RectangleAnnotation ann3 = new RectangleAnnotation();

                            ann3.AllowMoving = true;
                            ann3.AllowResizing = true;
                            ann3.AllowSelecting = true;
                            ann3.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                            ann3.Text = "Water Grad = " + ((x2 - x1) / (y2 - y1)).ToString("0.000") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                            ann3.Text = ann3.Text.Remove(ann3.Text.Count() - 3, 3);
                            ann3.Text += "/" + dep_str;
                            ann3.Tag = ann3.Text;

                            ann3.AxisX = chartGradient.ChartAreas[0].AxisX2;
                            ann3.AxisY = chartGradient.ChartAreas[0].AxisY;

                            ann3.X = (ann3.AxisX.ScaleView.ViewMaximum - ann3.AxisX.ScaleView.ViewMinimum) * 0.5 + ann3.AxisX.ScaleView.ViewMinimum;
                            ann3.Y = (ann3.AxisY.ScaleView.ViewMaximum - ann3.AxisY.ScaleView.ViewMinimum) * 0.75 + ann3.AxisY.ScaleView.ViewMinimum;

                            chartGradient.Annotations.Add(ann3);

                            gradientResults.Add("3," + ann3.Text);

                            toolStripGradWater.Text = "Remove Water Line";
                        }
                        else
                        {
                            toolStripGradWater.Text = "Add Water Line";
                        }

                        // Without a prodtable the MPP step is skipped and mpp_tvd and mpp_press
                        // are not reset.
                        myCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='prodtable'";

                        if (Convert.ToInt32(myCommand.ExecuteScalar()) != 0)
                        {
                            double hoTVD = 0;
                            double cuTVD = 0;

                            DataTable packerdt = new DataTable();

                            // @repuid is still bound from the first query; the unused @jobuid
                            // parameter stays in the collection.
                            myCommand.CommandText = "select name, top_tvd, bot_tvd from prodtable where repuid = @repuid";

                            SQLiteDataReader myReader2 = myCommand.ExecuteReader();
                            packerdt.Load(myReader2);
                            myReader2.Close();
                            myReader2.Dispose();

                            mpp_tvd = 0;
                            mpp_press = 0;

                            if (packerdt.Rows.Count != 0)
                            {
                                // hoTVD is seeded from row 0 and becomes the smallest top_tvd,
                                // while cuTVD becomes the largest bot_tvd. Intervals 2000–2010 and
                                // 2050–2070 give an MPP of 2035.
                                hoTVD = Convert.ToDouble(packerdt.Rows[0].ItemArray[1]);
                                cuTVD = Convert.ToDouble(packerdt.Rows[0].ItemArray[2]);
                            }

                            for (int a = 0; a < packerdt.Rows.Count; a++)
                            {
                                if (hoTVD > Convert.ToDouble(packerdt.Rows[a].ItemArray[1]))
                                    hoTVD = Convert.ToDouble(packerdt.Rows[a].ItemArray[1]);

                                if (cuTVD < Convert.ToDouble(packerdt.Rows[a].ItemArray[2]))
                                    cuTVD = Convert.ToDouble(packerdt.Rows[a].ItemArray[2]);
                            }

                            if (packerdt.Rows.Count != 0)
                            {
                                mpp_tvd = MainForm.convert_depth_elevation((hoTVD + cuTVD) / 2, Properties.Settings.Default.settingReportDepthUnit);

                                // y_tvd now holds converted chart depths. Below the deepest stop,
                                // pressure is taken from the most recent fit's xx and yy; they
                                // stay 0 if no line was drawn.
                                if (mpp_tvd > y_tvd.Max())
                                {
                                    mpp_press = (mpp_tvd - yy) / xx;
                                }
                                else
                                {
                                    // A stop counts as matching when its depth and MPP agree to
                                    // two decimals. Only a single match is used directly as a
                                    // measured pressure.
                                    if (y_tvd.Where(v => v.ToString("0.00").Equals(mpp_tvd.ToString("0.00"))).Count() == 1)
                                    {
                                        mpp_press = x_press[y_tvd.IndexOf(y_tvd.Where(v => v.ToString("0.00").Equals(mpp_tvd.ToString("0.00"))).Single())];
                                    }
                                    else
                                    {
                                        // Reversing here returns the lists to recording order.
                                        // a1 and a2 are the nearest stops shallower and deeper
                                        // than MPP; when no stop is shallower, the two shallowest
                                        // stops are used. Pressure is solved from
                                        // the straight line through them, with calc_slope called
                                        // pressure first as in the fits.
                                        if (slopeGetter)
                                        {
                                            x_press.Reverse();
                                            y_tvd.Reverse();
                                        }

                                        // The default applies only when no stop is shallower. With
                                        // depths [1000, 1100, 1200], an MPP of 1150 gives 1100 and
                                        // 1200, and an MPP of 900 gives 1000 and 1100. IndexOf
                                        // returns the first of equal depths.
                                        int a1 = y_tvd.IndexOf(y_tvd.Where(t => t < mpp_tvd).DefaultIfEmpty(y_tvd.Min()).Max());
                                        int a2 = y_tvd.IndexOf(y_tvd.Where(t => t > y_tvd[a1]).Min());

                                        double m_slope = calc_slope(x_press[a1], y_tvd[a1], x_press[a2], y_tvd[a2]);
                                        double n_slope = y_tvd[a1] - m_slope * x_press[a1];

                                        // With stops (100, 1100) and (110, 1200) and an m_slope of
                                        // 10, n_slope is 100, so an MPP of 1150 gives 105.
                                        mpp_press = (mpp_tvd - n_slope) / m_slope;
                                    }
                                }
                            }

                            packerdt.Dispose();

                            // An mpp_tvd of 0 means no production rows were found, so no MPP label
                            // is added.
                            if (mpp_tvd != 0)
                            {
                                RectangleAnnotation ann4 = new RectangleAnnotation();

                                ann4.AllowMoving = true;
                                ann4.AllowResizing = true;
                                ann4.AllowSelecting = true;
                                ann4.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
                                ann4.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                                // The "datum" tag sets this label apart from the gradient labels,
                                // whose Tag is their own text.
                                ann4.Tag = "datum";
                                ann4.Text = "MPP = " + mpp_tvd.ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit) + " - TVD\n";

                                ann4.Text += "Press. MPP = " + mpp_press.ToString("0.000") + " " + MainForm.get_pressure_str(MainForm.p_unit) + "\n";

                                // Uses the same tests as the calculation above, so the label
                                // states how mpp_press was obtained.
                                if (mpp_tvd > y_tvd.Max())
                                    ann4.Text += "Press. MPP is extrapolated";
                                else
                                {
                                    if (y_tvd.Where(v => v.ToString("0.00").Equals(mpp_tvd.ToString("0.00"))).Count() == 1)
                                        ann4.Text += "Press. MPP is measured";
                                    else
                                        ann4.Text += "Press. MPP is interpolated";
                                }

                                // No axes are attached, so X and Y are relative chart coordinates:
                                // 80 percent across, at about the top of the plot area.
                                ann4.X = 80;
                                ann4.Y = (double)(chartGradient.ChartAreas[0].Position.Y + chartGradient.ChartAreas[0].InnerPlotPosition.Y);

                                chartGradient.Annotations.Add(ann4);

                                // Code 4 marks the MPP label in gradientResults.
                                gradientResults.Add("4," + ann4.Text);
                            }
                        }

                        // Each line is selected alone while the handler runs, then deselected. The
                        // handler gets a fresh object and empty EventArgs, so it must not rely on
                        // either. The type-name test matches only exact LineAnnotation instances.
                        for (int a = 0; a < chartGradient.Annotations.Count; a++)
                            if (chartGradient.Annotations[a].GetType().Name == "LineAnnotation")
                            {
                                chartGradient.Annotations[a].IsSelected = true;
                                chartPressGrad_AnnotationPositionChanged(new object(), new EventArgs());
                                chartGradient.Annotations[a].IsSelected = false;
                            }

                        // Reached only when stops were found and nothing threw, so the button and
                        // chart are enabled only after a complete run.
                        buttonGRDPas.BackgroundImage = Dashboard_Professional.Properties.Resources.PasGrd_RedOnWhite_512x512;
                        buttonGRDPas.Enabled = true;
                        chartGradient.Enabled = true;
                    }
                    else
                        MessageBox.Show("No gradient stops found.", "Error :(");

                    // Both tables are disposed whether or not stops were found.
                    eventsdt.Dispose();
                    rkB.Dispose();
                }
                else
                    MessageBox.Show("No events found.", "Error :(");

                // Reached only when no exception was thrown.
                myConnection.Close();

                myConnection.Dispose();
                myCommand.Dispose();
            }
            catch (Exception e2)
            {
                // Only the exception message is shown.
                MessageBox.Show(e2.Message, "Error :(");
            }
        }
    }
}
