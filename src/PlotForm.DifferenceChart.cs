/*
 * Drives the difference chart and its linked grid: paint hooks mirror Y labels onto the Y2 axis
 * and colour grid columns like their series, a left click loads up to 100 diff_tbl rows around the
 * nearest plotted time, and rubber-band selections zoom X, Y and Y2 together. Each zoom pushes
 * onto zoom2_x, zoom2_y and zoom2_y2, whose first entry zoom2_out never removes. zoom2_out trims
 * or pops those stacks and replays the tops through the selection handler with zoom2_out_flag set,
 * so nothing is pushed twice. Each Y zoom ends with a hit test at the chart centre so the grid
 * follows the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /* Difference */
        private void chartDifference_PrePaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
        {

            // Acts only while the chart area itself is painted and only once series exist, since
            // every step below reads the ChartAreas[0] axes.
            if (chartDifference.Series.Count > 0 && e.ChartElement == chartDifference.ChartAreas[0])
            {
                try
                {
                    // With custom labels on the left Y axis, the right Y2 axis mirrors them;
                    // without them, the Y2 grid follows the saved diffY2axisGrid setting.
                    if (chartDifference.ChartAreas[0].AxisY.CustomLabels.Count > 0)
                    {
                        // Labels are rebuilt only while the Y2 interval is automatic (0); the Y
                        // selection handler resets it to 0, so the next paint re-derives the
                        // mirrored labels.
                        if (chartDifference.ChartAreas[0].AxisY2.Interval == 0)
                        {
                            // Both branches hide the Y2 grid whenever Y has custom labels.
                            chartDifference.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                            // Old mirrored labels are cleared first, otherwise each repaint would
                            // add another copy.
                            chartDifference.ChartAreas[0].AxisY2.CustomLabels.Clear();
                            for (int i = 0; i < chartDifference.ChartAreas[0].AxisY.CustomLabels.Count; i++)
                                chartDifference.ChartAreas[0].AxisY2.CustomLabels.Add(
                                    ((chartDifference.ChartAreas[0].AxisY.CustomLabels[i].FromPosition
                                    - chartDifference.ChartAreas[0].AxisY.ScaleView.ViewMinimum)
                                    / chartDifference.ChartAreas[0].AxisY.ScaleView.Size)
                                    * chartDifference.ChartAreas[0].AxisY2.ScaleView.Size
                                    + chartDifference.ChartAreas[0].AxisY2.ScaleView.ViewMinimum,

                                    ((chartDifference.ChartAreas[0].AxisY.CustomLabels[i].ToPosition
                                    - chartDifference.ChartAreas[0].AxisY.ScaleView.ViewMinimum)
                                    / chartDifference.ChartAreas[0].AxisY.ScaleView.Size)
                                    * chartDifference.ChartAreas[0].AxisY2.ScaleView.Size
                                    + chartDifference.ChartAreas[0].AxisY2.ScaleView.ViewMinimum,

                                    (((Convert.ToDouble(chartDifference.ChartAreas[0].AxisY.CustomLabels[i].Text)
                                    - chartDifference.ChartAreas[0].AxisY.ScaleView.ViewMinimum)
                                    / chartDifference.ChartAreas[0].AxisY.ScaleView.Size)
                                    * chartDifference.ChartAreas[0].AxisY2.ScaleView.Size
                                    + chartDifference.ChartAreas[0].AxisY2.ScaleView.ViewMinimum).ToString("0.00"));
                        }
                        else
                            chartDifference.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;

                    }
                    else
                    {
                        // Read on every paint, so a change to the setting shows at the next
                        // redraw.
                        chartDifference.ChartAreas[0].AxisY2.MajorGrid.Enabled = Dashboard_Professional.Properties.Settings.Default.diffY2axisGrid;
                    }
                }
                catch { } //if error, ignore;
            }
        }

        /// <summary>
        /// After each paint of the chart area, gives each matching grid column the colour of its
        /// plotted series; any exception is shown in a message box and can recur on every repaint.
        /// </summary>
        private void chartDifference_PostPaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
        {

            if (chartDifference.Series.Count > 0 && e.ChartElement == chartDifference.ChartAreas[0])
            {
                try
                {
                    int i, j;

                    List<string> all_colors = new List<string>();
                    //plot1 column data color
                    dgvDifferenceColumnDateTime.DefaultCellStyle.ForeColor = Dashboard_Professional.Properties.Settings.Default.diffXaxisColor;

                    // A column matches when its header text contains the series name, so one
                    // series can colour several columns; matched columns are also made not
                    // sortable.
                    for (i = 0; i < chartDifference.Series.Count; i++)
                    {
                        for (j = 0; j < dataGridViewDifference.Columns.Count; j++)
                        {
                            if (dataGridViewDifference.Columns[j].HeaderText.Contains(chartDifference.Series[i].Name))
                            {
                                dataGridViewDifference.Columns[j].DefaultCellStyle.ForeColor = chartDifference.Series[i].Color;
                                dataGridViewDifference.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

            }
        }

        /// <summary>
        /// On a right-button press, enables the zoom-out items only when a level beyond the base
        /// entry is stored; zoom2_out never removes index 0, so a count above 1 means there is a
        /// level to return to.
        /// </summary>
        private void chartDifference_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (zoom2_x.Count > 1 || zoom2_y.Count > 1)
                {
                    toolStripDiffZoomOut.Enabled = true;
                    toolStripDiffZoomOutAll.Enabled = true;
                }
                else
                {
                    toolStripDiffZoomOut.Enabled = false;
                    toolStripDiffZoomOutAll.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A left-button release with data present moves the cursor and refreshes the grid through
        /// the hit test, then clears both rubber-band selections so the next drag starts fresh.
        /// </summary>
        private void chartDifference_MouseUp(object sender, MouseEventArgs e)
        {
            if (chartDifference.Series.Count != 0)
            {
                switch (e.Button)
                {
                    case (MouseButtons.Left):
                        chartDifferenceHittest(e);
                        chartDifference.ChartAreas[0].CursorX.SelectionStart = 0;
                        chartDifference.ChartAreas[0].CursorX.SelectionEnd = 0;
                        chartDifference.ChartAreas[0].CursorY.SelectionStart = 0;
                        chartDifference.ChartAreas[0].CursorY.SelectionEnd = 0;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Snaps the X cursor to a plotted time and loads up to 100 rows of diff_tbl around it into
        /// the grid, scrolled to and selected at that time. The Y selection handler also calls it
        /// with a synthetic left click at the chart centre.
        /// </summary>
        private void chartDifferenceHittest(MouseEventArgs e)
        {
            try
            {
                double l_min, l_max;
                int cursor1_pos;
                int index = 0, index1 = 0, index_max;
                // Pixel bounds of the visible X range; a click outside them does not move the
                // cursor or reload the grid.
                l_min = chartDifference.ChartAreas[0].AxisX.ValueToPixelPosition(chartDifference.ChartAreas[0].AxisX.ScaleView.Position);
                l_max = chartDifference.ChartAreas[0].AxisX.ValueToPixelPosition(chartDifference.ChartAreas[0].AxisX.ScaleView.Position + chartDifference.ChartAreas[0].AxisX.ScaleView.Size);

                if (e.X > l_min && e.X < l_max)
                {
                    // A non-zero newDifferenceCursor is used directly as the X value instead of
                    // the click position.
                    if (newDifferenceCursor != 0)
                    {
                        l_min = newDifferenceCursor;
                        chartDifference.ChartAreas[0].CursorX.Position = l_min;
                    }
                    else
                    {
                        // The click pixel becomes an axis value, binarysearch over series 0
                        // returns a point index, and the cursor snaps to that point's X so it
                        // lands exactly on a plotted time.
                        l_min = chartDifference.ChartAreas[0].AxisX.PixelPositionToValue(((double)e.X));
                        cursor1_pos = binarysearch(chartDifference.Series[0].Points, l_min, 0, chartDifference.Series[0].Points.Count);

                        l_min = chartDifference.Series[0].Points[cursor1_pos].XValue;
                        chartDifference.ChartAreas[0].CursorX.Position = chartDifference.Series[0].Points[cursor1_pos].XValue;
                    }
                    // Finds the diff_tbl row whose time equals the snapped value exactly; with
                    // several matches the last wins, and with none index1 stays 0 so the window
                    // starts at the first row.
                    for (index = 0; index < diff_tbl.Count; index++)
                        if (diff_tbl[index].time == l_min) index1 = index;

                    // The window starts 50 rows before the match, clamped at 0; cursor1_pos is
                    // where the match falls inside the window.
                    if (index1 - 50 < 0)
                    {
                        index = 0;
                        cursor1_pos = index1;
                    }
                    else
                    {
                        index = index1 - 50;
                        cursor1_pos = 50;
                    }

                    // Exclusive window end. With 1000 rows: match 200 gives rows 150..249 with the
                    // cursor on grid row 50; match 10 gives rows 0..99 with the cursor on row 10;
                    // match 980 gives rows 930..999 with the cursor on row 50.
                    if ((index1 + 50) > (diff_tbl.Count - 1))
                        index_max = diff_tbl.Count;
                    else if (index1 < 50)
                        index_max = Math.Min(100, diff_tbl.Count);
                    else
                        index_max = index1 + 50;

                    // index1 is reused as the grid row counter, since grid rows start at 0 while
                    // table rows start at index.
                    index1 = 0;
                    dataGridViewDifference.Rows.Clear();
                    for (int x = index; x < index_max; x++)
                    {
                        dataGridViewDifference.Rows.Add();
                        dataGridViewDifference.Rows[index1].Cells["dgvDifferenceColumnFileTime"].Value = diff_tbl[x].time;
                        // The stored time is multiplied by 10,000,000 into the 100-nanosecond
                        // ticks DateTime.FromBinary reads, so it counts seconds, then formatted
                        // with the main form's date and time patterns.
                        dataGridViewDifference.Rows[index1].Cells["dgvDifferenceColumnDateTime"].Value = DateTime.FromBinary(diff_tbl[x].time * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                        // The format pads "0." with zeros to settingDecimal + 2 characters, giving
                        // settingDecimal decimal places; a setting of 3 yields "0.000".
                        dataGridViewDifference.Rows[index1].Cells["dgvDifferenceColumnPressure"].Value =
                            (diff_tbl[x].press).ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0'));
                        dataGridViewDifference.Rows[index1].Cells["dgvDifferenceColumnTemperature"].Value =
                            (diff_tbl[x].temp).ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0'));
                        index1++;
                    }
                    // Scrolls so the cursor row is at the top, makes it the current and selected
                    // row, and moves focus to the grid.
                    dataGridViewDifference.FirstDisplayedScrollingRowIndex = cursor1_pos;
                    dataGridViewDifference.CurrentCell = dataGridViewDifference.Rows[cursor1_pos].Cells["dgvDifferenceColumnDateTime"];
                    dataGridViewDifference.Rows[cursor1_pos].Selected = true;
                    dataGridViewDifference.Focus();
                    
                }
                else if (chartDifference.Series.Count == 0)
                {
                    // Reached only for a click outside the visible X range when the chart has no
                    // series.
                    chartDifference.ChartAreas[0].CursorX.Position = -20;
                }
            }
            catch (Exception)
            {
                // Any failure, such as an empty series or an unknown column name, leaves the grid
                // without a selection; the chart selections below are still cleared.
                dataGridViewDifference.ClearSelection();
            }
            //CHART SELECTION
            chartDifference.ChartAreas[0].CursorX.SelectionStart = 0;
            chartDifference.ChartAreas[0].CursorX.SelectionEnd = 0;
            chartDifference.ChartAreas[0].CursorY.SelectionStart = 0;
            chartDifference.ChartAreas[0].CursorY.SelectionEnd = 0;
        }

        /// <summary>
        /// Zooms to a rubber-band selection, acting on X and Y events separately: the X pass
        /// narrows the time range and resamples the data, the Y pass sets the Y and Y2 views and
        /// pairs with the X entry just pushed. zoom2_out calls it directly to replay a stored
        /// level.
        /// </summary>
        private void chartDifference_SelectionRangeChanged(object sender, System.Windows.Forms.DataVisualization.Charting.CursorEventArgs e)
        {
            try
            {
                //ZoomOut x and y
                if (chartDifference.Series.Count > 0 && e.Axis.AxisName == System.Windows.Forms.DataVisualization.Charting.AxisName.X)
                {
                    // Both the X and Y selections must be non-empty, so a drag that spans only one
                    // direction changes nothing.
                    if (chartDifference.ChartAreas[0].CursorX.SelectionEnd - chartDifference.ChartAreas[0].CursorX.SelectionStart != 0)
                    {
                        if (chartDifference.ChartAreas[0].CursorY.SelectionEnd - chartDifference.ChartAreas[0].CursorY.SelectionStart != 0)
                        {
                            double w_old, k_old;

                            // Orders the ends so w_old is the lower time and k_old the higher,
                            // whichever way the drag went.
                            if (e.NewSelectionStart > e.NewSelectionEnd)
                            {
                                w_old = e.NewSelectionEnd;
                                k_old = e.NewSelectionStart;
                            }
                            else
                            {
                                w_old = e.NewSelectionStart;
                                k_old = e.NewSelectionEnd;
                            }
                            zoom_var temp;
                            int temp_index = 0, temp_index2 = 0;

                            // X spans of 1 or less are ignored.
                            if (k_old - w_old > 1)
                            {
                                // During a zoom2_out replay the stored level is only applied, not
                                // pushed again.
                                if (!zoom2_out_flag)
                                {
                                    chartDifference.ChartAreas[0].AxisX.ScaleView.Position = w_old;
                                    chartDifference.ChartAreas[0].AxisX.ScaleView.Size = k_old - w_old;
                                    temp.max = chartDifference.ChartAreas[0].AxisX.ScaleView.Position + chartDifference.ChartAreas[0].AxisX.ScaleView.Size;
                                    temp.min = chartDifference.ChartAreas[0].AxisX.ScaleView.Position;
                                    zoom2_x.Add(temp);
                                }
                                else
                                {
                                    chartDifference.ChartAreas[0].AxisX.ScaleView.Position = w_old;
                                    chartDifference.ChartAreas[0].AxisX.ScaleView.Size = k_old - w_old;
                                }

                                // Fixes the axis limits to the selection as well as the view.
                                chartDifference.ChartAreas[0].AxisX.Minimum = w_old;
                                chartDifference.ChartAreas[0].AxisX.Maximum = k_old;
                                // The label interval is recomputed from the new view size.
                                chartDifference.ChartAreas[0].AxisX.Interval = getTimeInterval(chartDifference.ChartAreas[0].AxisX.ScaleView.Size, 12);

                                // The offset comes from the view start's remainder against the
                                // interval. Example: interval 500 and start 1200 leave 200, not
                                // above 250, so the offset is -200; start 1400 leaves 400, above
                                // 250, so the offset is 500 - 400 = 100.
                                if (chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval
                                    > (chartDifference.ChartAreas[0].AxisX.Interval / 2))
                                    chartDifference.ChartAreas[0].AxisX.IntervalOffset = chartDifference.ChartAreas[0].AxisX.Interval - (chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval);
                                else
                                    chartDifference.ChartAreas[0].AxisX.IntervalOffset = -1 * (chartDifference.ChartAreas[0].AxisX.ScaleView.Position % chartDifference.ChartAreas[0].AxisX.Interval);

                                //zoom with pressure and temperature

                                for (int i = 0; i < chartDifference.Series.Count; i++)
                                    chartDifference.Series[i].Points.Clear();

                                // Every series is emptied and refilled from diff_tbl for the new
                                // range only. temp_index is the first row at or after w_old;
                                // setting i to Count ends the loop at the first hit.
                                for (int i = 0; i < diff_tbl.Count; i++)
                                    if (diff_tbl[i].time >= w_old)
                                    {
                                        temp_index = i;
                                        i = diff_tbl.Count;
                                    }

                                // temp_index2 is the first row at or after k_old; if none exists
                                // it stays 0 and is turned into the last row below.
                                for (int i = 0; i < diff_tbl.Count; i++)
                                    if (diff_tbl[i].time >= k_old)
                                    {
                                        temp_index2 = i;
                                        i = diff_tbl.Count;
                                    }

                                if (temp_index == 0) temp_index = 0;
                                if (temp_index2 == 0) temp_index2 = diff_tbl.Count - 1;

                                //This is a constant change (value /data per pixle)
                                //ex. 15000/100 pixel = 150 data/pixel
                                //sample 1 pixel each 150 data

                                int div_index = (temp_index2 - temp_index) / chartDifference.Width;
                                // Integer division gives 0 when there are fewer rows than chart
                                // pixels, so the step is raised to 1 to keep every row.
                                if (div_index == 0)
                                    div_index = 1;

                                // Rows run from temp_index up to but not including temp_index2,
                                // and the time check keeps any row outside w_old..k_old off the
                                // plot. The series are addressed by the names Pressure and
                                // Temperature; if either is absent the lookup throws and the
                                // message box shows the error.
                                for (int i = temp_index; i < temp_index2; i = i + div_index)
                                {
                                    if (diff_tbl[i].time >= w_old && diff_tbl[i].time <= k_old)
                                    {
                                        chartDifference.Series["Pressure"].Points.AddXY((double)diff_tbl[i].time, diff_tbl[i].press);
                                        chartDifference.Series["Temperature"].Points.AddXY((double)diff_tbl[i].time, diff_tbl[i].temp);
                                    }
                                }
                            }
                        }
                    }
                }

                // The pairing check below expects the X pass of the same drag to have run first.
                if (chartDifference.Series.Count > 0 && e.Axis.AxisName == System.Windows.Forms.DataVisualization.Charting.AxisName.Y)
                {
                    if (chartDifference.ChartAreas[0].CursorX.SelectionEnd - chartDifference.ChartAreas[0].CursorX.SelectionStart != 0)
                    {
                        if (chartDifference.ChartAreas[0].CursorY.SelectionEnd - chartDifference.ChartAreas[0].CursorY.SelectionStart != 0)
                        {
                            double w_old = 0, k_old = 0;

                            // Maps both ends of the Y selection into Y2 values with the same
                            // linear map as the paint handler, using the Y view position; Y view
                            // 0..100 and a Y2 view from 20 with size 10 turn 30..60 into 23..26.
                            // An empty selection leaves both at 0.
                            if (e.NewSelectionEnd - e.NewSelectionStart != 0)
                            {
                                if (e.NewSelectionStart > e.NewSelectionEnd)
                                {
                                    w_old = (e.NewSelectionEnd - chartDifference.ChartAreas[0].AxisY.ScaleView.Position) / chartDifference.ChartAreas[0].AxisY.ScaleView.Size * chartDifference.ChartAreas[0].AxisY2.ScaleView.Size + chartDifference.ChartAreas[0].AxisY2.ScaleView.Position;
                                    k_old = (e.NewSelectionStart - chartDifference.ChartAreas[0].AxisY.ScaleView.Position) / chartDifference.ChartAreas[0].AxisY.ScaleView.Size * chartDifference.ChartAreas[0].AxisY2.ScaleView.Size + chartDifference.ChartAreas[0].AxisY2.ScaleView.Position;
                                }
                                else
                                {
                                    k_old = (e.NewSelectionEnd - chartDifference.ChartAreas[0].AxisY.ScaleView.Position) / chartDifference.ChartAreas[0].AxisY.ScaleView.Size * chartDifference.ChartAreas[0].AxisY2.ScaleView.Size + chartDifference.ChartAreas[0].AxisY2.ScaleView.Position;
                                    w_old = (e.NewSelectionStart - chartDifference.ChartAreas[0].AxisY.ScaleView.Position) / chartDifference.ChartAreas[0].AxisY.ScaleView.Size * chartDifference.ChartAreas[0].AxisY2.ScaleView.Size + chartDifference.ChartAreas[0].AxisY2.ScaleView.Position;
                                }
                            }


                            // A new Y level is stored only outside a replay and when zoom2_x holds
                            // exactly one more entry than zoom2_y, so each X push gets exactly one
                            // Y and one Y2 entry.
                            if (!zoom2_out_flag && zoom2_x.Count - zoom2_y.Count == 1)
                            {
                                // Each axis changes only when its span exceeds 0.01, but both
                                // stacks are pushed either way.
                                if (k_old - w_old > .01)
                                {
                                    chartDifference.ChartAreas[0].AxisY2.ScaleView.Position = w_old;
                                    chartDifference.ChartAreas[0].AxisY2.ScaleView.Size = k_old - w_old;
                                }

                                if (Math.Abs(e.NewSelectionStart - e.NewSelectionEnd) > .01)
                                {
                                    if (e.NewSelectionStart > e.NewSelectionEnd)
                                        chartDifference.ChartAreas[0].AxisY.ScaleView.Position = e.NewSelectionEnd;
                                    else
                                        chartDifference.ChartAreas[0].AxisY.ScaleView.Position = e.NewSelectionStart;

                                    chartDifference.ChartAreas[0].AxisY.ScaleView.Size = Math.Abs(e.NewSelectionStart - e.NewSelectionEnd);
                                }

                                // zoom2_y keeps the raw Y range ordered low to high, zoom2_y2 the
                                // mapped Y2 range.
                                zoom_var temp;

                                if (e.NewSelectionStart > e.NewSelectionEnd)
                                {
                                    temp.max = e.NewSelectionStart;
                                    temp.min = e.NewSelectionEnd;
                                }
                                else
                                {
                                    temp.min = e.NewSelectionStart;
                                    temp.max = e.NewSelectionEnd;
                                }

                                zoom2_y.Add(temp);

                                temp.max = k_old;
                                temp.min = w_old;
                                zoom2_y2.Add(temp);
                            }
                            else
                            {
                                // During a replay, or when no X entry is waiting, the event's
                                // range is ignored and the top entries of zoom2_y and zoom2_y2 are
                                // restored.
                                if (zoom2_y.Count >= 1)
                                {
                                    chartDifference.ChartAreas[0].AxisY2.ScaleView.Position = zoom2_y2[zoom2_y2.Count - 1].min;
                                    chartDifference.ChartAreas[0].AxisY2.ScaleView.Size = zoom2_y2[zoom2_y2.Count - 1].max - zoom2_y2[zoom2_y2.Count - 1].min;
                                    chartDifference.ChartAreas[0].AxisY.ScaleView.Position = zoom2_y[zoom2_y.Count - 1].min;
                                    chartDifference.ChartAreas[0].AxisY.ScaleView.Size = zoom2_y[zoom2_y.Count - 1].max - zoom2_y[zoom2_y.Count - 1].min;
                                }

                            }
                            // Resetting both intervals to automatic lets the paint handler rebuild
                            // the Y2 labels, then the hit test at the chart centre refreshes the
                            // grid for the new view.
                            chartDifference.ChartAreas[0].AxisY.Interval = 0;
                            chartDifference.ChartAreas[0].AxisY2.Interval = 0;
                            chartDifferenceHittest(new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, chartDifference.Width / 2, chartDifference.Height / 2, 0));
                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in either pass is shown to the user and the remaining steps are
                // skipped.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns to an earlier zoom level: comp_reset true trims every stack to its first entry,
        /// false pops one level from each stack holding more than one.
        /// </summary>
        private void zoom2_out(bool comp_reset)
        {
            try
            {
                if (chartDifference.Series.Count > 0)
                {
                    if (comp_reset == true)
                    {
                        while (zoom2_x.Count > 1)
                            zoom2_x.RemoveAt(1);
                        while (zoom2_y.Count > 1)
                            zoom2_y.RemoveAt(1);
                        while (zoom2_y2.Count > 1)
                            zoom2_y2.RemoveAt(1);
                    }
                    else
                    {
                        if (zoom2_x.Count > 1) zoom2_x.RemoveAt(zoom2_x.Count - 1);
                        if (zoom2_y.Count > 1) zoom2_y.RemoveAt(zoom2_y.Count - 1);
                        if (zoom2_y2.Count > 1) zoom2_y2.RemoveAt(zoom2_y2.Count - 1);
                    }

                    // The flag makes the selection handler apply the replayed ranges without
                    // pushing them again; it is cleared once both passes have run.
                    zoom2_out_flag = true;

                    double w_old = zoom2_x[zoom2_x.Count - 1].min;
                    double k_old = zoom2_x[zoom2_x.Count - 1].max;
                    // A SelectionEnd of 1.0, against the SelectionStart of 0 the hit test leaves,
                    // makes both selections non-empty so the handler's checks pass; the hit test
                    // in the Y pass resets them afterwards.
                    chartDifference.ChartAreas[0].CursorX.SelectionEnd = 1.0;
                    chartDifference.ChartAreas[0].CursorY.SelectionEnd = 1.0;

                    // X is replayed first so the time range and resampled points are in place
                    // before the Y pass, which restores Y and Y2 from the stack tops rather than
                    // from these arguments.
                    chartDifference_SelectionRangeChanged(new object(), new System.Windows.Forms.DataVisualization.Charting.CursorEventArgs(chartDifference.ChartAreas[0], chartDifference.ChartAreas[0].AxisX, w_old, k_old));
                    w_old = zoom2_y[zoom2_y.Count - 1].min;
                    k_old = zoom2_y[zoom2_y.Count - 1].max;
                    chartDifference_SelectionRangeChanged(new object(), new System.Windows.Forms.DataVisualization.Charting.CursorEventArgs(chartDifference.ChartAreas[0], chartDifference.ChartAreas[0].AxisY, w_old, k_old));
                    // A fixed Y interval of a tenth of the view, e.g. 5 for a size of 50; the
                    // handler has left Y2 at 0, so the paint handler still rebuilds its labels.
                    chartDifference.ChartAreas[0].AxisY.Interval = chartDifference.ChartAreas[0].AxisY.ScaleView.Size / 10;

                    zoom2_out_flag = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
