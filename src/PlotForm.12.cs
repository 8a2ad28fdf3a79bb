using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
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
                    // Dataset 0 is always the minuend. If its own tab is selected, the second
                    // dataset is used as the subtrahend.
                    k = tabControlDGV.SelectedIndex;
                    if (k == 0)
                        k = 1;
                    // Column 2's name must contain an underscore. Otherwise indexing [1] throws,
                    // and the catch below shows the message.
                    juid_s = dgv[k].Columns[2].Name.Split('_')[1];
                    juid_m = dgv[0].Columns[2].Name.Split('_')[1];
                    WaitForm wt = new WaitForm("Calculating difference values...", 0);
                    Thread tmpThread = new Thread(() =>
                    {
                    });
                    tmpThread.CurrentCulture = MainForm.enCI;
                    tmpThread.CurrentUICulture = MainForm.enCI;
                    tmpThread.IsBackground = true;
                    tmpThread.Start();
                    wt.ShowDialog();
                    if (tmpThread.IsAlive)
                        tmpThread.Abort();
                    #endregion

                    // With an empty difference table, the chart and grid keep their previous
                    // contents.
                    if (diff_tbl.Count > 0)
                    {
                        // The old zoom and view are dropped before new points are added, so the
                        // auto scale is computed from the new data only. A NaN position and size
                        // mean no zoom.
                        chartDifference.Series.Clear();
                        zoom2_out(true);

                        chartDifference.ChartAreas[0].AxisX.ScaleView.Position = double.NaN;
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Position = double.NaN;
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Position = double.NaN;

                        chartDifference.ChartAreas[0].AxisX.ScaleView.Size = double.NaN;
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Size = double.NaN;
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Size = double.NaN;

                        chartDifference.ChartAreas[0].RecalculateAxesScale();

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
                        // Temperature uses the secondary axis so its scale is independent of
                        // pressure.
                        chartDifference.Series["Temperature"].YAxisType = AxisType.Secondary;
                        chartDifference.Series["Temperature"].BorderWidth = 2;
                        chartDifference.Series["Temperature"].MarkerSize = 8;
                        chartDifference.Series["Temperature"].MarkerStyle = (MarkerStyle)Properties.Settings.Default.markerDiffTemp;
                        chartDifference.Series["Temperature"].Color = Properties.Settings.Default.seriesColorT1;

                        chartDifference.Enabled = true;
                        k = tabControlDGV.SelectedIndex;
                        if (k == 0)
                            k = 1;
                        juid_s = tabControlDGV.TabPages[k].Text;
                        juid_m = tabControlDGV.TabPages[0].Text;
                        chartDifference.Titles[0].Text = "Difference ( " + juid_m + " - " + juid_s + " )";
                        // The last three characters of the pressure unit string are dropped. A
                        // string shorter than three characters throws, and the catch below reports
                        // it.
                        chartDifference.ChartAreas[0].AxisY.Title = "Pressure Difference in " + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length - 3, 3);
                        chartDifference.ChartAreas[0].AxisY2.Title = "Temperature Difference in " + MainForm.get_temperature_str(MainForm.t_unit);

                        // Decimates the series to about one point per pixel of chart width. For
                        // example, 12000 rows on an 800 px chart gives a step of 15, so 800 points
                        // are drawn. A table shorter than the width gives 0, which is raised to 1.
                        // A zero width throws DivideByZeroException, which the catch below
                        // reports.
                        int step_ = diff_tbl.Count / chartDifference.Width;
                        if (step_ == 0)
                            step_ = 1;
                        for (i = 0; i < diff_tbl.Count; i += step_)
                        {
                            chartDifference.Series["Pressure"].Points.AddXY(Convert.ToDouble(diff_tbl[i].time), diff_tbl[i].press);
                            chartDifference.Series["Temperature"].Points.AddXY(Convert.ToDouble(diff_tbl[i].time), diff_tbl[i].temp);
                        }

                        chartDifference.ChartAreas[0].RecalculateAxesScale();

                        // Builds a table window of up to 50 rows on either side of first_row, or
                        // the first 100 rows when first_row is 0, clamped to the table length. k
                        // is the position of first_row inside that window, and that row is
                        // scrolled to and selected below.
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
                            k_end = diff_tbl.Count - 1;
                        else if (first_row == 0)
                            k_end = 100;
                        else
                            k_end = first_row + 50;
                        if (k_end > diff_tbl.Count)
                            k_end = diff_tbl.Count;

                        // first_row is reused from here on as the index of the next grid row being
                        // filled.
                        first_row = 0;
                        dataGridViewDifference.Rows.Clear();
                        dataGridViewDifference.Columns["dgvDifferenceColumnPressure"].HeaderText = "Pressure Difference (" + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Count() - 3, 3) + ")";
                        dataGridViewDifference.Columns["dgvDifferenceColumnTemperature"].HeaderText = "Temperature Difference (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                        for (; i < k_end; i++)
                        {
                            dataGridViewDifference.Rows.Add();
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnFileTime.Name].Value = diff_tbl[i].time;
                            // time is in seconds, so it is scaled to ticks. Fractional seconds are
                            // dropped by the Int64 cast.
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnDateTime.Name].Value = DateTime.FromBinary((Int64)diff_tbl[i].time * TimeSpan.TicksPerSecond).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                            // The format gets settingDecimal digits after the point. For example,
                            // 3 gives "0.000".
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnPressure.Name].Value = diff_tbl[i].press.ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                            dataGridViewDifference.Rows[first_row].Cells[this.dgvDifferenceColumnTemperature.Name].Value = diff_tbl[i].temp.ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                            first_row++;
                        }
                        dataGridViewDifference.Enabled = true;
                        dataGridViewDifference.FirstDisplayedScrollingRowIndex = k;
                        dataGridViewDifference.CurrentCell = dataGridViewDifference.Rows[k].Cells[this.dgvDifferenceColumnDateTime.Name];
                        dataGridViewDifference.Rows[k].Selected = true;
                        dataGridViewDifference.Focus();


                        /* true zoom */
                        chartDifference.ChartAreas[0].AxisX.ScaleView.Position = chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                        // The Y views are centred on zero difference. A position of -S/2 with size
                        // S spans -S/2 to S/2 in the current unit.
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Position = MainForm.convert_pressure(30, 0, MainForm.p_unit) / -2;
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Position = MainForm.convert_temperature(10, MainForm.t_unit) / -2;

                        chartDifference.ChartAreas[0].AxisX.ScaleView.Size = chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                        chartDifference.ChartAreas[0].AxisY.ScaleView.Size = MainForm.convert_pressure(30, 0, MainForm.p_unit);
                        chartDifference.ChartAreas[0].AxisY2.ScaleView.Size = MainForm.convert_temperature(10, MainForm.t_unit);
                        /* zoom end */

                        chartDifference.ChartAreas[0].RecalculateAxesScale();

                        chartDifference.ChartAreas[0].AxisX.Interval = getTimeInterval(chartDifference.ChartAreas[0].AxisX.ScaleView.Size, 12);
                        // The offset is picked so that its size is at most half an interval and it
                        // is congruent to minus the view start modulo the interval. The two
                        // branches differ by exactly one interval. With an interval of 3600 and a
                        // view start of 7300, the remainder is 100 and the offset is -100. With a
                        // view start of 10000, the remainder is 2800, which is more than 1800, so
                        // the offset is 800.
                        if ((chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval) > chartDifference.ChartAreas[0].AxisX.Interval / 2.0)
                            chartDifference.ChartAreas[0].AxisX.IntervalOffset = chartDifference.ChartAreas[0].AxisX.Interval - (chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval);
                        else
                            chartDifference.ChartAreas[0].AxisX.IntervalOffset = (-1) * (chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval);
                        chartDifference.ChartAreas[0].AxisY.Interval = chartDifference.ChartAreas[0].AxisY.ScaleView.Size / 10;

                        /* true unzoom */
                        newDifferenceCursor = 0;
                        zoom2_x.Clear();
                        zoom2_y.Clear();
                        zoom2_y2.Clear();
                        // tmp_zoom is used without new, so zoom_var is a value type. Each Add
                        // stores a copy, which lets the same local be refilled for each axis. The
                        // history restarts with the current view as its only entry, stored as min
                        // = position and max = position + size.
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

        private void chartDifference_Customize(object sender, EventArgs e)
        {
            try
            {
                // Styling is applied only once the difference chart has been populated.
                if (chartDifference.Series.Count > 0)
                {
                    int i;

                    chartDifference.ChartAreas[0].AxisX.MajorGrid.Enabled = Properties.Settings.Default.diffXaxisGrid;
                    chartDifference.ChartAreas[0].AxisX.MajorGrid.LineColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.LineColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.LabelStyle.ForeColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.TitleForeColor = Properties.Settings.Default.diffXaxisColor;
                    chartDifference.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                    if (Properties.Settings.Default.diffXaxisFormat)
                    {
                        for (i = 0; i < chartDifference.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                            chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text = ((Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.CustomLabels[i].Text) - chartLinearMinX) / 3600).ToString("0.000");
                        chartDifference.ChartAreas[0].AxisX.Title = "Elapsed Time in Hours\nReal Time -> " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position) * TimeSpan.TicksPerSecond).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                    }
                    else
                    {
                        // The label format follows the tick interval: a year or more gives the
                        // year only, 30 days or more gives day-month-year, a day or more gives
                        // day-month with the year in the title, an hour or more gives hours, a
                        // minute or more gives H:mm, and anything less gives H:mm:ss.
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
                                // Time is counted in seconds from DateTime's zero point, which is
                                // a midnight. A label on a whole multiple of 86400 therefore falls
                                // on midnight and shows the date instead of the hour.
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

                    chartDifference.ChartAreas[0].AxisY.MajorGrid.Enabled = Properties.Settings.Default.diffYaxisGrid;
                    chartDifference.ChartAreas[0].AxisY.MajorGrid.LineColor = Properties.Settings.Default.diffYaxisColor;
                    chartDifference.ChartAreas[0].AxisY.LineColor = Properties.Settings.Default.diffYaxisColor;
                    chartDifference.ChartAreas[0].AxisY.LabelStyle.ForeColor = Properties.Settings.Default.diffYaxisColor;
                    // In print mode the Y and Y2 title colours are left as they are.
                    if (!printMode)
                        chartDifference.ChartAreas[0].AxisY.TitleForeColor = Properties.Settings.Default.diffYaxisColor;

                    chartDifference.ChartAreas[0].AxisY2.LineColor = Properties.Settings.Default.diffY2axisColor;
                    chartDifference.ChartAreas[0].AxisY2.MajorGrid.LineColor = Properties.Settings.Default.diffY2axisColor;
                    chartDifference.ChartAreas[0].AxisY2.LabelStyle.ForeColor = Properties.Settings.Default.diffY2axisColor;
                    if (!printMode)
                        chartDifference.ChartAreas[0].AxisY2.TitleForeColor = Properties.Settings.Default.diffY2axisColor;

                    // An interval of 0 means none was set for Y2, so tick marks are shown only
                    // when one is set.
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
