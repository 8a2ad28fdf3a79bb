/*
 * Handles the difference chart's context-menu commands and keeps the chart cursor in step with
 * dataGridViewDifference. Axis format, grid and axis colour choices are written to
 * Properties.Settings.Default and saved at once, then the chart is repainted so they show. Series
 * toggles, series colours and marker styles act directly on the "Pressure" and "Temperature"
 * series and their matching grid columns. Manual axis setup passes the current view bounds through
 * PlotDialog's static setup fields, shows a modal PlotDialog in AxesConfig mode, and applies the
 * values back only when setupAxesChanged is set. Selecting an edge row reuses
 * chartDifference_MouseUp with a synthetic click, and the row's time travels in
 * newDifferenceCursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        private ColorDialog colorDialog;
        private ToolStripMenuItem toolStripDiffElapsed;
        private ToolStripMenuItem toolStripDiffTimeGrid;
        private ToolStripMenuItem toolStripDiffPressGrid;
        private ToolStripMenuItem toolStripDiffTempGrid;
        private ToolStripMenuItem toolStripDiffPressDGV;
        private ToolStripMenuItem toolStripDiffTempDGV;
        private DataGridViewTextBoxColumn dgvDifferenceColumnFileTime;
        private DataGridViewTextBoxColumn dgvDifferenceColumnPressure;
        private DataGridViewTextBoxColumn dgvDifferenceColumnTemperature;

        /// <summary>
        /// Holds a row's file time only while dataGridViewDifference_SelectionChanged makes its
        /// synthetic chartDifference_MouseUp call; every path through that handler sets it back to
        /// 0 afterwards, so it is 0 at all other times.
        /// </summary>
        public double newDifferenceCursor = 0;

        #region chart Events

        /// <summary>
        /// Acts only when the selected row is the first row, or the last row of a grid holding
        /// exactly 100 rows, and only when there is more than one row. Example: with 100 rows,
        /// index 99 qualifies; with 50 rows, index 49 does not, and neither does index 0 of a
        /// one-row grid. Any exception is swallowed.
        /// </summary>
        private void dataGridViewDifference_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewDifference.SelectedRows.Count > 0)
                {
                    if ((dataGridViewDifference.SelectedRows[0].Index == 0 || (dataGridViewDifference.SelectedRows[0].Index == dataGridViewDifference.RowCount - 1 && dataGridViewDifference.RowCount == 100)) && dataGridViewDifference.RowCount > 1)
                    {
                        // The FileTime cell must hold a number or be empty; a non-numeric value
                        // throws here and the catch block leaves the field unchanged.
                        newDifferenceCursor = Convert.ToDouble(dataGridViewDifference.SelectedRows[0].Cells["dgvDifferenceColumnFileTime"].Value);

                        // Builds a left-button click with one click and zero wheel delta. X is the
                        // pixel of the current CursorX position, found through
                        // ValueToPixelPosition, and Y is half the chart height, so the click falls
                        // at the cursor's place on the chart.
                        chartDifference_MouseUp(new object(),
                                                new MouseEventArgs(MouseButtons.Left, 1,
                                                                   (int)(chartDifference.ChartAreas[0].AxisX.ValueToPixelPosition(chartDifference.ChartAreas[0].CursorX.Position)),
                                                                   chartDifference.Height / 2, 0));
                        // Cleared right after the call so a later real mouse-up never sees a stale
                        // row time.
                        newDifferenceCursor = 0;
                    }
                    else newDifferenceCursor = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the chart cursor to the file time of the row being entered, read through
        /// e.RowIndex. Nothing happens unless some row is selected. An empty cell converts to 0 and
        /// is skipped. An equal position is also skipped, so no cursor change is raised for it.
        /// </summary>
        private void dataGridViewDifference_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridViewDifference.SelectedRows.Count > 0)
                {
                    double tmpCursorPos = Convert.ToDouble(dataGridViewDifference.Rows[e.RowIndex].Cells["dgvDifferenceColumnFileTime"].Value);
                    if (tmpCursorPos != this.chartDifference.ChartAreas[0].CursorX.Position && tmpCursorPos != 0)
                        this.chartDifference.ChartAreas[0].CursorX.Position = tmpCursorPos;
                }
            }
            catch { }
        }

        #endregion

        #region toolStripMenuItem

        private void toolStripDiffZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // The chart area is hidden while zoom2_out(false) runs and shown again afterwards.
                // Both cursors' selections are then collapsed to 0..0 so no highlighted range is
                // left on the chart.
                this.chartDifference.ChartAreas[0].Visible = false;
                this.zoom2_out(false);
                this.chartDifference.ChartAreas[0].Visible = true;

                this.chartDifference.ChartAreas[0].CursorX.SelectionStart = 0;
                this.chartDifference.ChartAreas[0].CursorX.SelectionEnd = 0;
                this.chartDifference.ChartAreas[0].CursorY.SelectionStart = 0;
                this.chartDifference.ChartAreas[0].CursorY.SelectionEnd = 0;
            }
            catch { }
        }

        /// <summary>
        /// Same sequence as the single zoom out, except that zoom2_out is passed true.
        /// </summary>
        private void toolStripDiffZoomOutAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.chartDifference.ChartAreas[0].Visible = false;
                this.zoom2_out(true);
                this.chartDifference.ChartAreas[0].Visible = true;

                this.chartDifference.ChartAreas[0].CursorX.SelectionStart = 0;
                this.chartDifference.ChartAreas[0].CursorX.SelectionEnd = 0;
                this.chartDifference.ChartAreas[0].CursorY.SelectionStart = 0;
                this.chartDifference.ChartAreas[0].CursorY.SelectionEnd = 0;
            }
            catch { }
        }

        private void toolStripDiffTitle_Click(object sender, EventArgs e)
        {
            try
            {
                string tmpStr = "";

                // The prompt starts with the current title. Interaction.InputBox returns an empty
                // string on Cancel, so both Cancel and a blank entry keep the old title; Titles[0]
                // must exist, or the exception is swallowed.
                tmpStr = Microsoft.VisualBasic.Interaction.InputBox("Enter new title : ", "Difference plot", this.chartDifference.Titles[0].Text, -1, -1);

                if (tmpStr != "") this.chartDifference.Titles[0].Text = tmpStr;
            }
            catch { }
        }

        private void toolStripDiffElapsed_Click(object sender, EventArgs e)
        {
            // Stores the item's Checked state as the elapsed-time X-axis format flag and saves it
            // at once, so it persists across sessions.
            Properties.Settings.Default.diffXaxisFormat = toolStripDiffElapsed.Checked;
            Properties.Settings.Default.Save();

            // The handler changes only a setting, so it has no visible effect until the chart
            // repaints. It requests a repaint, processes pending messages, then requests one more.
            this.chartDifference.Invalidate(); Application.DoEvents(); this.chartDifference.Invalidate();
        }

        private void toolStripDiffTimeGrid_Click(object sender, EventArgs e)
        {
            // Same save-then-repaint pattern, for the X-axis grid flag.
            Properties.Settings.Default.diffXaxisGrid = toolStripDiffTimeGrid.Checked;
            Properties.Settings.Default.Save();

            this.chartDifference.Invalidate(); Application.DoEvents(); this.chartDifference.Invalidate();
        }

        private void toolStripDiffTimeColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The setting is changed only when the dialog returns OK; Cancel leaves the saved
                // colour as it was. The chart and the grid are both invalidated so each repaints
                // with the new colour.
                if (this.colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.diffXaxisColor = this.colorDialog.Color;
                    Properties.Settings.Default.Save();

                    this.chartDifference.Invalidate(); this.dataGridViewDifference.Invalidate();
                }
            }
            catch (Exception except)
            {
                // Unlike the cursor handlers above, failures here are reported to the user instead
                // of being swallowed.
                MessageBox.Show(except.Message, "Error :(");
            }

        }

        private void toolStripDiffPressGrid_Click(object sender, EventArgs e)
        {
            // Same save-then-repaint pattern, for the primary Y (pressure) axis grid flag.
            Properties.Settings.Default.diffYaxisGrid = toolStripDiffPressGrid.Checked;
            Properties.Settings.Default.Save();

            this.chartDifference.Invalidate(); Application.DoEvents(); this.chartDifference.Invalidate();
        }

        private void toolStripDiffPressColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Same OK-only pattern, for the primary Y axis colour setting.
                    Properties.Settings.Default.diffYaxisColor = this.colorDialog.Color;
                    Properties.Settings.Default.Save();

                    this.chartDifference.Invalidate(); this.dataGridViewDifference.Invalidate();
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }

        }

        private void toolStripDiffTempGrid_Click(object sender, EventArgs e)
        {
            // Same save-then-repaint pattern, for the secondary Y (temperature) axis grid flag.
            Properties.Settings.Default.diffY2axisGrid = toolStripDiffTempGrid.Checked;
            Properties.Settings.Default.Save();

            this.chartDifference.Invalidate(); Application.DoEvents(); this.chartDifference.Invalidate();
        }

        private void toolStripDiffTempColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Same OK-only pattern, for the secondary Y axis colour setting.
                    Properties.Settings.Default.diffY2axisColor = this.colorDialog.Color;
                    Properties.Settings.Default.Save();

                    this.chartDifference.Invalidate(); this.dataGridViewDifference.Invalidate();
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }
        }

        private void toolStripDiffPressDGV_Click(object sender, EventArgs e)
        {
            try
            {
                // The series and its grid column are shown or hidden together, so the chart and
                // the table always list the same quantities. The choice is not saved to settings.
                if (toolStripDiffPressDGV.Checked)
                {
                    this.chartDifference.Series["Pressure"].Enabled = true;
                    this.dgvDifferenceColumnPressure.Visible = true;
                }
                else
                {
                    this.chartDifference.Series["Pressure"].Enabled = false;
                    this.dgvDifferenceColumnPressure.Visible = false;
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }
        }

        private void toolStripDiffPressColorDGV_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Unlike the axis colours, the series colour is set only on the live series
                    // and is not saved, so it lasts only as long as this series object.
                    this.chartDifference.Series["Pressure"].Color = this.colorDialog.Color;

                    this.chartDifference.Invalidate(); this.dataGridViewDifference.Invalidate();
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }
        }

        private void toolStripDiffTempDGV_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the pressure toggle for the Temperature series and its grid column.
                if (toolStripDiffTempDGV.Checked)
                {
                    this.chartDifference.Series["Temperature"].Enabled = true;
                    this.dgvDifferenceColumnTemperature.Visible = true;
                }
                else
                {
                    this.chartDifference.Series["Temperature"].Enabled = false;
                    this.dgvDifferenceColumnTemperature.Visible = false;
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }
        }

        private void toolStripDiffTempColorDGV_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Mirrors the pressure colour change; this colour is not saved either.
                    this.chartDifference.Series["Temperature"].Color = this.colorDialog.Color;

                    this.chartDifference.Invalidate(); this.dataGridViewDifference.Invalidate();
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }
        }

        /// <summary>
        /// The static setup fields are shared with PlotDialog, so they must be filled before the
        /// dialog is constructed and read only after ShowDialog returns.
        /// </summary>
        private void setupAxesManuallyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the visible minimum, visible maximum and interval of X, Y and Y2 so the
                // dialog opens with the current view.
                PlotDialog.setupXMin = this.chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                PlotDialog.setupXMax = this.chartDifference.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                PlotDialog.setupXInt = this.chartDifference.ChartAreas[0].AxisX.Interval;
                PlotDialog.setupYMin = this.chartDifference.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                PlotDialog.setupYMax = this.chartDifference.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
                PlotDialog.setupYInt = this.chartDifference.ChartAreas[0].AxisY.Interval;
                PlotDialog.setupY2Min = this.chartDifference.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                PlotDialog.setupY2Max = this.chartDifference.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;
                PlotDialog.setupY2Int = this.chartDifference.ChartAreas[0].AxisY2.Interval;

                PlotDialog f = new PlotDialog(PlotDialog.RequestType.AxesConfig);
                f.ShowDialog();

                // Checked after the modal dialog closes; if it is not set, the chart is left
                // untouched.
                if (PlotDialog.setupAxesChanged)
                {
                    // Both cursor selection ends are set to 1 before
                    // chartDifference_SelectionRangeChanged is called, once for X and once for Y,
                    // each with the new range packed in a CursorEventArgs.
                    this.chartDifference.ChartAreas[0].CursorX.SelectionEnd = 1;
                    this.chartDifference.ChartAreas[0].CursorY.SelectionEnd = 1;

                    this.chartDifference_SelectionRangeChanged(new object(), new CursorEventArgs(this.chartDifference.ChartAreas[0],
                                                                                                 this.chartDifference.ChartAreas[0].AxisX,
                                                                                                 PlotDialog.setupXMin, PlotDialog.setupXMax));
                    this.chartDifference_SelectionRangeChanged(new object(), new CursorEventArgs(this.chartDifference.ChartAreas[0],
                                                                                                 this.chartDifference.ChartAreas[0].AxisY,
                                                                                                 PlotDialog.setupYMin, PlotDialog.setupYMax));
                    // Intervals for all three axes are applied after the range changes.
                    this.chartDifference.ChartAreas[0].AxisX.Interval = PlotDialog.setupXInt;
                    this.chartDifference.ChartAreas[0].AxisY.Interval = PlotDialog.setupYInt;
                    this.chartDifference.ChartAreas[0].AxisY2.Interval = PlotDialog.setupY2Int;

                    // Y2 does not go through the selection handler; its view is set directly from
                    // start and width. Example: min 20 and max 120 give Position 20 and Size 100.
                    this.chartDifference.ChartAreas[0].AxisY2.ScaleView.Position = PlotDialog.setupY2Min;
                    this.chartDifference.ChartAreas[0].AxisY2.ScaleView.Size = PlotDialog.setupY2Max - PlotDialog.setupY2Min;
                }
                f.Dispose();
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error - setupAxesManuallyToolStripMenuItem1_Click :(");
            }
        }

        /// <summary>
        /// The switch matches sender.ToString(), which for a ToolStripMenuItem is its Text, so the
        /// menu captions must match these case labels exactly. Star1 to Star4 map to Star4, Star5,
        /// Star6 and Star10; any other caption removes the marker. Nothing happens while the chart
        /// has no series.
        /// </summary>
        private void MarkerDiffPressDGV_Click(object sender, EventArgs e)
        {
            try
            {
                string selected = sender.ToString();

                if (chartDifference.Series.Count != 0)
                {
                    switch (selected)
                    {
                        case "Square":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Square;
                            break;

                        case "Circle":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Circle;
                            break;

                        case "Diamond":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Diamond;
                            break;

                        case "Triangle":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Triangle;
                            break;

                        case "Cross":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Cross;
                            break;

                        case "Star1":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Star4;
                            break;

                        case "Star2":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Star5;
                            break;

                        case "Star3":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Star6;
                            break;

                        case "Star4":
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.Star10;
                            break;

                        default:
                            this.chartDifference.Series["Pressure"].MarkerStyle = MarkerStyle.None;
                            break;
                    }

                    // Saved as the enum's integer value so the marker choice persists. Example:
                    // "Star2" stores (int)MarkerStyle.Star5.
                    Properties.Settings.Default.markerDiffPress = (int)this.chartDifference.Series["Pressure"].MarkerStyle;
                    Properties.Settings.Default.Save();

                    this.chartDifference.Invalidate();
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same caption-to-marker mapping as the pressure handler, applied to the Temperature
        /// series and saved to markerDiffTemp.
        /// </summary>
        private void MarkerDiffTempDGV_Click(object sender, EventArgs e)
        {
            try
            {
                string selected = sender.ToString();

                if (chartDifference.Series.Count != 0)
                {
                    switch (selected)
                    {
                        case "Square":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Square;
                            break;

                        case "Circle":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Circle;
                            break;

                        case "Diamond":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Diamond;
                            break;

                        case "Triangle":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Triangle;
                            break;

                        case "Cross":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Cross;
                            break;

                        case "Star1":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Star4;
                            break;

                        case "Star2":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Star5;
                            break;

                        case "Star3":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Star6;
                            break;

                        case "Star4":
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.Star10;
                            break;

                        default:
                            this.chartDifference.Series["Temperature"].MarkerStyle = MarkerStyle.None;
                            break;
                    }

                    Properties.Settings.Default.markerDiffTemp = (int)this.chartDifference.Series["Temperature"].MarkerStyle;
                    Properties.Settings.Default.Save();

                    this.chartDifference.Invalidate();
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message, "Error :(");
            }
        }

        #endregion
    }
}
