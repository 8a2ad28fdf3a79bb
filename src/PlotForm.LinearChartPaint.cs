/*
 * Styles the linear chart's axes and labels from the saved settings, and keeps the data grids'
 * column colours in step with the chart series. Customize rewrites each X custom label, which
 * holds a count of seconds, as elapsed hours or as a date/time text whose detail depends on the
 * axis interval. PrePaint maps the primary Y custom labels onto the secondary Y axis. PostPaint
 * recolours the matching grid columns and then redraws the line annotations. The mouse handlers
 * update the zoom-out menu items and run a hit test when the left button is released.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Handles the chart's customize step, where custom label texts can still be rewritten
        /// before drawing. It does nothing when the chart has no series. Any exception, such as
        /// label text that is not a whole number, is ignored, and the remaining formatting steps
        /// are skipped.
        /// </summary>
        void chartLinear_Customize(object sender, EventArgs e)
        {
            try
            {
                if (this.chartLinear.Series.Count > 0)
                {
                    //X_Axis
                    this.chartLinear.ChartAreas[0].AxisX.MajorGrid.Enabled = Properties.Settings.Default.settingXaxisGrid;
                    // The X axis line, grid, labels and title all share one colour setting.
                    this.chartLinear.ChartAreas[0].AxisX.MajorGrid.LineColor = Properties.Settings.Default.settingXaxisColor;
                    this.chartLinear.ChartAreas[0].AxisX.LineColor = Properties.Settings.Default.settingXaxisColor;
                    this.chartLinear.ChartAreas[0].AxisX.LabelStyle.ForeColor = Properties.Settings.Default.settingXaxisColor;
                    this.chartLinear.ChartAreas[0].AxisX.TitleForeColor = Properties.Settings.Default.settingXaxisColor;
                    this.chartLinear.ChartAreas[0].AxisX.LabelStyle.Angle = 0;

                    // The elapsed-hours setting takes priority over every interval-based date
                    // format below.
                    if (Properties.Settings.Default.settingXaxisFormat)
                    {
                        // Each label's seconds value is offset from chartLinearMinX and divided by
                        // 3600 to give hours. For example, a label 7200 above the minimum becomes
                        // "2.000".
                        for (int c = 0; c < this.chartLinear.ChartAreas[0].AxisX.CustomLabels.Count; c++)
                        {
                            this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = ((Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) - chartLinearMinX) / 3600).ToString("0.000");
                        }

                        // Label values are seconds. Multiplying by 10,000,000 gives 100-nanosecond
                        // ticks for DateTime.FromBinary. The title shows the real time at the
                        // current scroll view position, using MainForm's date and time formats.
                        this.chartLinear.ChartAreas[0].AxisX.Title = "Elapsed Time in Hours\nReal Time -> " + DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                    }
                    else if (this.chartLinear.ChartAreas[0].AxisX.Interval >= 31536000)
                    {
                        for (int c = 0; c < this.chartLinear.ChartAreas[0].AxisX.CustomLabels.Count; c++)
                        {
                            // The interval thresholds in seconds are checked from largest to
                            // smallest: 365 days, 30 days, one day, one hour and one minute. The
                            // first one the interval reaches picks the label format. At 365 days
                            // or more only the year is shown.
                            this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) * 10000000).ToString("yyyy");
                        }

                        this.chartLinear.ChartAreas[0].AxisX.Title = "Real Time";
                    }
                    else if (this.chartLinear.ChartAreas[0].AxisX.Interval >= 2592000)
                    {
                        for (int c = 0; c < this.chartLinear.ChartAreas[0].AxisX.CustomLabels.Count; c++)
                        {
                            // At 30 days or more, labels show day, month and two-digit year, so
                            // the title needs no date.
                            this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) * 10000000).ToString("d-MMM-yy");
                        }

                        this.chartLinear.ChartAreas[0].AxisX.Title = "Real Time";
                    }
                    else if (this.chartLinear.ChartAreas[0].AxisX.Interval >= 86400)
                    {
                        for (int c = 0; c < this.chartLinear.ChartAreas[0].AxisX.CustomLabels.Count; c++)
                        {
                            this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) * 10000000).ToString("d-MMM");
                        }

                        // Day-level labels omit the year, so the title adds the year taken from
                        // the view position.
                        this.chartLinear.ChartAreas[0].AxisX.Title = "Real Time\nYear -> " + DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position) * 10000000).ToString("yyyy");
                    }
                    else if (this.chartLinear.ChartAreas[0].AxisX.Interval >= 3600)
                    {
                        for (int c = 0; c < this.chartLinear.ChartAreas[0].AxisX.CustomLabels.Count; c++)
                        {
                            // At hourly intervals, a label whose seconds value is a whole multiple
                            // of 86400 falls on a day boundary and shows the day and month. Every
                            // other label shows the hour with AM/PM. For example, 90000 seconds is
                            // not a multiple of 86400, so it is shown as an hour.
                            if (Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) % 86400 == 0)
                                this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) * 10000000).ToString("d-MMM");
                            else
                                this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) * 10000000).ToString("h tt");
                        }
                        // Hour and minute labels carry no date, so the title supplies the date at
                        // the view position.
                        this.chartLinear.ChartAreas[0].AxisX.Title = "Real Time\nDate -> " + DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position) * 10000000).ToString(MainForm.date_frmt);
                    }
                    else if (this.chartLinear.ChartAreas[0].AxisX.Interval >= 60)
                    {
                        for (int c = 0; c < this.chartLinear.ChartAreas[0].AxisX.CustomLabels.Count; c++)
                        {
                            // Intervals from one minute up to just under an hour show 24-hour
                            // hours and minutes.
                            this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) * 10000000).ToString("H:mm");
                        }

                        this.chartLinear.ChartAreas[0].AxisX.Title = "Real Time\nDate -> " + DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position) * 10000000).ToString(MainForm.date_frmt);
                    }
                    else
                    {
                        for (int c = 0; c < this.chartLinear.ChartAreas[0].AxisX.CustomLabels.Count; c++)
                        {
                            // Intervals under one minute also show seconds.
                            this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text = DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.CustomLabels[c].Text) * 10000000).ToString("H:mm:ss");
                        }

                        this.chartLinear.ChartAreas[0].AxisX.Title = "Real Time\nDate -> " + DateTime.FromBinary(Convert.ToInt64(this.chartLinear.ChartAreas[0].AxisX.ScaleView.Position) * 10000000).ToString(MainForm.date_frmt);
                    }

                    //Y_Axis
                    this.chartLinear.ChartAreas[0].AxisY.MajorGrid.Enabled = Properties.Settings.Default.settingYaxisGrid;
                    this.chartLinear.ChartAreas[0].AxisY.MajorGrid.LineColor = Properties.Settings.Default.settingYaxisColor;
                    this.chartLinear.ChartAreas[0].AxisY.LineColor = Properties.Settings.Default.settingYaxisColor;
                    this.chartLinear.ChartAreas[0].AxisY.LabelStyle.ForeColor = Properties.Settings.Default.settingYaxisColor;
                    // In print mode the Y title colour is left as it is, while the grid, line and
                    // label colours still follow the settings.
                    if (!printMode) this.chartLinear.ChartAreas[0].AxisY.TitleForeColor = Properties.Settings.Default.settingYaxisColor;

                    //Y2_Axis
                    this.chartLinear.ChartAreas[0].AxisY2.LineColor = Properties.Settings.Default.settingY2axisColor;
                    this.chartLinear.ChartAreas[0].AxisY2.MajorGrid.LineColor = Properties.Settings.Default.settingY2axisColor;
                    this.chartLinear.ChartAreas[0].AxisY2.LabelStyle.ForeColor = Properties.Settings.Default.settingY2axisColor;
                    // The Y2 title colour is skipped in print mode for the same reason as the Y
                    // title.
                    if (!printMode) this.chartLinear.ChartAreas[0].AxisY2.TitleForeColor = Properties.Settings.Default.settingY2axisColor;

                    // An interval of 0 marks Y2 as showing labels copied from Y in PrePaint. Its
                    // tick marks are hidden then, because they would not line up with those
                    // labels.
                    if (this.chartLinear.ChartAreas[0].AxisY2.Interval == 0)
                        this.chartLinear.ChartAreas[0].AxisY2.MajorTickMark.Enabled = false;
                    else
                        this.chartLinear.ChartAreas[0].AxisY2.MajorTickMark.Enabled = true;

                }
            }
            catch { }
        }

        /// <summary>
        /// Runs before each chart element is painted. It acts only for the first chart area and
        /// only when series exist. Exceptions are swallowed, leaving the Y2 labels as they were.
        /// </summary>
        void chartLinear_PrePaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
        {
#region Paint Y2_axis custom Labels for 2nd Y axis
            if (this.chartLinear.Series.Count > 0 && e.ChartElement == this.chartLinear.ChartAreas[0])
            {
                try
                {
                    if (this.chartLinear.ChartAreas[0].AxisY.CustomLabels.Count > 0)
                    {
                        if (this.chartLinear.ChartAreas[0].AxisY2.Interval == 0)
                        {
                            // Copied labels sit at the Y grid positions, so a separate Y2 grid
                            // would duplicate lines. It is turned off.
                            this.chartLinear.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;

                            // Labels are rebuilt from scratch on every paint, so zooming or
                            // scrolling Y always regenerates them. Nothing stale is left behind.
                            this.chartLinear.ChartAreas[0].AxisY2.CustomLabels.Clear();
                            for (int i = 0; i < this.chartLinear.ChartAreas[0].AxisY.CustomLabels.Count; i++)
                            {
                                // Each Y label's start, end and numeric text are mapped linearly
                                // from the Y view onto the Y2 view by the fraction of the Y view
                                // they cover. For example, with a Y view of 0 to 100 and a Y2 view
                                // of 10 to 60, a label at 40 becomes 0.4*50+10 = 30. Its text
                                // becomes "30.00".
                                this.chartLinear.ChartAreas[0].AxisY2.CustomLabels.Add(
                                    (this.chartLinear.ChartAreas[0].AxisY.CustomLabels[i].FromPosition -
                                    this.chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum) /
                                    this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size *
                                    this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size +
                                    this.chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMinimum,
                                    (this.chartLinear.ChartAreas[0].AxisY.CustomLabels[i].ToPosition -
                                    this.chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum) /
                                    this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size *
                                    this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size +
                                    this.chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMinimum,
                                    ((Convert.ToDouble(this.chartLinear.ChartAreas[0].AxisY.CustomLabels[i].Text) -
                                    this.chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum) /
                                    this.chartLinear.ChartAreas[0].AxisY.ScaleView.Size *
                                    this.chartLinear.ChartAreas[0].AxisY2.ScaleView.Size +
                                    this.chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMinimum).ToString("0.00"));
                            }
                        }
                        else
                            this.chartLinear.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                    }
                    else { this.chartLinear.ChartAreas[0].AxisY2.MajorGrid.Enabled = Properties.Settings.Default.settingY2axisGrid; }
                }
                catch { }
            }
#endregion
        }

        /// <summary>
        /// Runs after each element is painted. It acts only for the first chart area when series
        /// exist. Grid styling errors are shown to the user, and the annotations are redrawn either
        /// way.
        /// </summary>
        void chartLinear_PostPaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
        {
#region Recolor data column header forecolor
            if (this.chartLinear.Series.Count > 0 && e.ChartElement == this.chartLinear.ChartAreas[0])
            {
                try
                {
                    // Every series is checked against every column of every grid in dgv. A column
                    // whose name equals a series name takes that series' colour.
                    for (int i = 0; i < chartLinear.Series.Count; i++)
                    {
                        for (int d = 0; d < dgv.Count; d++)
                        {
                            // The Date_Time column is looked up by name. A grid without it throws,
                            // and the message box reports this, ending the recolouring loop.
                            dgv[d].Columns["Date_Time"].DefaultCellStyle.ForeColor = Dashboard_Professional.Properties.Settings.Default.settingXaxisColor;

                            for (int c = 0; c < dgv[d].Columns.Count; c++)
                            {
                            if (dgv[d].Columns[c].Name == chartLinear.Series[i].Name)
                            {
                                // Depth columns keep their existing number format and receive only
                                // the colour and the sort lock.
                                if (dgv[d].Columns[c].Name.Contains("Depth_"))
                                {
                                    dgv[d].Columns[c].DefaultCellStyle.ForeColor = chartLinear.Series[i].Color;
                                    dgv[d].Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                                else
                                {
                                    dgv[d].Columns[c].DefaultCellStyle.ForeColor = chartLinear.Series[i].Color;
                                    // The format has settingDecimal zeros after the point. For
                                    // example, a setting of 3 gives "0." padded to length 5, which
                                    // is "0.000". A setting of 0 leaves "0." unchanged.
                                    dgv[d].Columns[c].DefaultCellStyle.Format = "0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0');
                                    // Matched data columns are made not sortable, so rows stay in
                                    // their original order.
                                    dgv[d].Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                        }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // Annotations are redrawn after every paint of the area, including after a
                // reported error.
                redrawChartLineAnnot();
            }

#endregion
        }

        /// <summary>
        /// A right-button press updates the zoom-out menu items from the zoom history in zoom_x and
        /// zoom_y.
        /// </summary>
        void chartLinear_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // More than one entry on either axis means there is a zoom level to step back
                // from. A single entry disables both items.
                if (zoom_x.Count > 1 || zoom_y.Count > 1)
                {
                    zoomOutToolStripMenuItem.Enabled = true;
                    zoomOutAllToolStripMenuItem.Enabled = true;
                }
                else
                {
                    zoomOutToolStripMenuItem.Enabled = false;
                    zoomOutAllToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Releasing the left button over a chart that has series runs the hit test.
        /// </summary>
        void chartLinear_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.chartLinear.Series.Count != 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    chartLinearHittest(e);

                    // Setting the X and Y cursor selection start and end to zero clears any drawn
                    // selection after the hit test has run.
                    this.chartLinear.ChartAreas[0].CursorX.SelectionStart = 0;
                    this.chartLinear.ChartAreas[0].CursorX.SelectionEnd = 0;
                    this.chartLinear.ChartAreas[0].CursorY.SelectionStart = 0;
                    this.chartLinear.ChartAreas[0].CursorY.SelectionEnd = 0;
                }
            }
        }
    }
}
