/*
 * Gradient-tab handlers for PlotForm: a chart (chartGradient) with a depth Y axis, a pressure
 * AxisX2 and a temperature AxisX, plus a grid (dataGridViewGrad) beside it. Colours and grid flags
 * are stored in Properties.Settings; the menu handlers change and save them, then invalidate, and
 * the chart's PrePaint and the grid's Paint copy them back onto the controls on the next paint.
 * Axis limit prompts write straight to the axes, and resize, temperature and limit changes call
 * plotGradient. Gas and oil items each add or remove a movable line with a text box and keep
 * matching entries in gradientResults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Runs before each chart element is painted, but acts only for chart area 0 and only once
        /// series 0 has points. Because settings are copied onto the axes here, any change saved by
        /// the menu handlers shows up on a later paint. Any exception in the block is swallowed, so
        /// a failure leaves the axes partly updated without a message.
        /// </summary>
        void chartGradient_PrePaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
        {
            if (chartGradient.Series[0].Points.Count > 0)
            {
                if (e.ChartElement == chartGradient.ChartAreas[0])
                {
                    try
                    {
                        chartGradient.ChartAreas[0].AxisY.MajorGrid.LineColor = Properties.Settings.Default.gradYaxisColor;
                        chartGradient.ChartAreas[0].AxisX.MajorGrid.LineColor = Properties.Settings.Default.gradXaxisColor;
                        chartGradient.ChartAreas[0].AxisX2.MajorGrid.LineColor = Properties.Settings.Default.gradX2axisColor;
                        chartGradient.ChartAreas[0].AxisY.LabelStyle.ForeColor = Properties.Settings.Default.gradYaxisColor;
                        chartGradient.ChartAreas[0].AxisX.LabelStyle.ForeColor = Properties.Settings.Default.gradXaxisColor;
                        chartGradient.ChartAreas[0].AxisX2.LabelStyle.ForeColor = Properties.Settings.Default.gradX2axisColor;

                        // The AxisY grid follows its setting in both branches; the X grids depend
                        // on whether AxisX2 carries custom labels.
                        chartGradient.ChartAreas[0].AxisY.MajorGrid.Enabled = Properties.Settings.Default.gradYaxisGrid;

                        // When AxisX2 has custom labels, AxisX's own grid is switched off and only
                        // the AxisX2 grid flag is honoured. AxisX labels are rebuilt to sit at the
                        // same screen positions as the AxisX2 labels.
                        if (chartGradient.ChartAreas[0].AxisX2.CustomLabels.Count > 0)
                        {
                            chartGradient.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                            chartGradient.ChartAreas[0].AxisX2.MajorGrid.Enabled = Properties.Settings.Default.gradX2axisGrid;

                            // Cleared first because this runs on every paint; without it AxisX
                            // would gain another copy of every label each time.
                            chartGradient.ChartAreas[0].AxisX.CustomLabels.Clear();
                            // Each AxisX2 label is mapped linearly from the AxisX2 view onto the
                            // AxisX view: (pos - x2Min) / tempRange * stRange + xMin. With an
                            // AxisX2 view of 0..100 and an AxisX view of 20..120, a label at 50
                            // gives (50 - 0) / 100 * 100 + 20 = 70. Its text "50" becomes "70.00".
                            double tempRange = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum);
                            double stRange = (chartGradient.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX.ScaleView.ViewMinimum);
                            for (int mn = 0; mn < chartGradient.ChartAreas[0].AxisX2.CustomLabels.Count; mn++)
                                chartGradient.ChartAreas[0].AxisX.CustomLabels.Add(
                                    (chartGradient.ChartAreas[0].AxisX2.CustomLabels[mn].FromPosition - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / tempRange * stRange + chartGradient.ChartAreas[0].AxisX.ScaleView.ViewMinimum,
                                    (chartGradient.ChartAreas[0].AxisX2.CustomLabels[mn].ToPosition - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / tempRange * stRange + chartGradient.ChartAreas[0].AxisX.ScaleView.ViewMinimum,
                                    ((Convert.ToDouble(chartGradient.ChartAreas[0].AxisX2.CustomLabels[mn].Text) - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / tempRange * stRange + chartGradient.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString("0.00"));
                        }
                        else
                        {
                            chartGradient.ChartAreas[0].AxisX.MajorGrid.Enabled = Properties.Settings.Default.gradXaxisGrid;
                        }
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Refits the gradient plot when the tab control changes size, but only once series 0 has
        /// points. The gradient tab is brought to the front first. DoEvents then lets queued
        /// messages run, such as the tab switch and its layout, before plotGradient is called.
        /// </summary>
        private void tabPlotControl_Resize(object sender, EventArgs e)
        {
            if (chartGradient.Series[0].Points.Count > 0)
            {
                if (tabPlotControl.SelectedTab != tabPageGradient) tabPlotControl.SelectedTab = tabPageGradient;
                Application.DoEvents();
                plotGradient();
            }
        }

        /// <summary>
        /// Same steps as the tab control resize handler, triggered by the chart's own resize. A
        /// change that resizes both controls calls plotGradient twice.
        /// </summary>
        private void chartGradient_Resize(object sender, EventArgs e)
        {
            if (chartGradient.Series[0].Points.Count > 0)
            {
                if (tabPlotControl.SelectedTab != tabPageGradient) tabPlotControl.SelectedTab = tabPageGradient;
                Application.DoEvents();
                plotGradient();
            }
        }

        /// <summary>
        /// Colours the grid columns to match the chart axes: columns 1 and 2 take the Y colour, 3
        /// and 4 the X2 colour, and 5 and 6 the X colour. The same column pairs are shown or hidden
        /// by the pressure and temperature toggles. The handler assumes at least seven columns;
        /// with fewer, the indexer throws and a message box appears on every paint.
        /// </summary>
        private void dataGridViewGrad_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                dataGridViewGrad.Columns[1].DefaultCellStyle.ForeColor = Properties.Settings.Default.gradYaxisColor;
                dataGridViewGrad.Columns[2].DefaultCellStyle.ForeColor = Properties.Settings.Default.gradYaxisColor;
                dataGridViewGrad.Columns[3].DefaultCellStyle.ForeColor = Properties.Settings.Default.gradX2axisColor;
                dataGridViewGrad.Columns[4].DefaultCellStyle.ForeColor = Properties.Settings.Default.gradX2axisColor;
                dataGridViewGrad.Columns[5].DefaultCellStyle.ForeColor = Properties.Settings.Default.gradXaxisColor;
                dataGridViewGrad.Columns[6].DefaultCellStyle.ForeColor = Properties.Settings.Default.gradXaxisColor;
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// Asks for a new chart title, offering the current one as the default. A blank reply
        /// leaves the title unchanged, and any exception, for example when the chart has no title,
        /// is ignored.
        /// </summary>
        private void toolStripGradTitle_Click(object sender, EventArgs e)
        {
            try
            {
                string tmp = "";
                tmp = Microsoft.VisualBasic.Interaction.InputBox("Enter new title : ", "Gradient plot", chartGradient.Titles[0].Text);
                if (tmp != "") chartGradient.Titles[0].Text = tmp;
            }
            catch
            { }
        }

        /// <summary>
        /// Saves the checked state of the Y grid item as a user setting so it persists, then
        /// repaints. PrePaint copies the flag onto the axis while a paint is already under way. The
        /// Invalidate, DoEvents, Invalidate sequence therefore lets one paint run and queues
        /// another after it.
        /// </summary>
        private void toolStripGradYGrid_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.gradYaxisGrid = toolStripGradYGrid.Checked;
            Properties.Settings.Default.Save();
            chartGradient.Invalidate();
            Application.DoEvents();
            chartGradient.Invalidate();
        }

        /// <summary>
        /// Lets the user pick the depth axis colour and saves it. The chart and the grid are both
        /// invalidated because PrePaint and the grid's Paint handler each read this setting. If the
        /// dialog is cancelled, nothing changes.
        /// </summary>
        private void toolStripGradYColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.gradYaxisColor = colorDialog.Color;
                    Properties.Settings.Default.Save();
                    chartGradient.Invalidate();
                    dataGridViewGrad.Invalidate();
                }
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// Shows or hides series 0 together with every chart annotation, including any gas and oil
        /// lines and their text boxes. The grid's X2-coloured columns 3 and 4 are shown or hidden
        /// too. Hiding only disables the series and leaves its points in place, so PrePaint and the
        /// resize handlers, which test Points.Count, keep acting.
        /// </summary>
        private void toolStripGradPressure_Click(object sender, EventArgs e)
        {
            try
            {
                if (toolStripGradPressure.Checked)
                {
                    chartGradient.Series[0].Enabled = true;
                    for (int n = 0; n < chartGradient.Annotations.Count; n++)
                        chartGradient.Annotations[n].Visible = true;
                }
                else
                {
                    chartGradient.Series[0].Enabled = false;
                    for (int n = 0; n < chartGradient.Annotations.Count; n++)
                        chartGradient.Annotations[n].Visible = false;
                }
                dataGridViewGrad.Columns[3].Visible = toolStripGradPressure.Checked;
                dataGridViewGrad.Columns[4].Visible = toolStripGradPressure.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same save-and-double-repaint pattern as the Y grid item, for the AxisX2 grid flag.
        /// PrePaint uses this flag only while AxisX2 has custom labels.
        /// </summary>
        private void toolStripGradX2Grid_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.gradX2axisGrid = toolStripGradX2Grid.Checked;
            Properties.Settings.Default.Save();
            chartGradient.Invalidate();
            Application.DoEvents();
            chartGradient.Invalidate();
        }

        /// <summary>
        /// Picks and saves the AxisX2 colour. PrePaint applies it to that axis's grid lines and
        /// labels, and the grid's Paint handler applies it to columns 3 and 4.
        /// </summary>
        private void toolStripGradX2Color_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.gradX2axisColor = colorDialog.Color;
                    Properties.Settings.Default.Save();
                    chartGradient.Invalidate();
                    dataGridViewGrad.Invalidate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Enables or disables series 1 and 2 as a pair and shows or hides grid columns 5 and 6.
        /// plotGradient is called only when series 0 already has points, so toggling before any
        /// data is loaded just flips the flags.
        /// </summary>
        private void toolStripGradTemp_Click(object sender, EventArgs e)
        {
            try
            {
                if (toolStripGradTemp.Checked)
                {
                    chartGradient.Series[1].Enabled = true;
                    chartGradient.Series[2].Enabled = true;
                }
                else
                {
                    chartGradient.Series[1].Enabled = false;
                    chartGradient.Series[2].Enabled = false;
                }
                if (chartGradient.Series[0].Points.Count > 0) plotGradient();
                dataGridViewGrad.Columns[5].Visible = toolStripGradTemp.Checked;
                dataGridViewGrad.Columns[6].Visible = toolStripGradTemp.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same save-and-double-repaint pattern for the AxisX grid flag. PrePaint uses this flag
        /// only when AxisX2 has no custom labels; otherwise the AxisX grid is forced off.
        /// </summary>
        private void toolStripGradXGrid_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.gradXaxisGrid = toolStripGradXGrid.Checked;
            Properties.Settings.Default.Save();
            chartGradient.Invalidate();
            Application.DoEvents();
            chartGradient.Invalidate();
        }

        /// <summary>
        /// Picks and saves the AxisX colour used for AxisX labels and grid and for grid columns 5
        /// and 6.
        /// </summary>
        private void toolStripGradXColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.gradXaxisColor = colorDialog.Color;
                    Properties.Settings.Default.Save();
                    chartGradient.Invalidate();
                    dataGridViewGrad.Invalidate();
                }
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        private void toolStripGradYSetMin_Click(object sender, EventArgs e)
        {
            try
            {
                double tmp = chartGradient.ChartAreas[0].AxisY.Minimum;
                tmp = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Min. Depth Value : ", "Plot", tmp.ToString()));
                chartGradient.ChartAreas[0].AxisY.Minimum = tmp;
                chartGradient.Invalidate();
                dataGridViewGrad.Invalidate();
                plotGradient();
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same prompt-parse-apply steps for the depth axis maximum. The new value is set without
        /// comparing it to the minimum.
        /// </summary>
        private void toolStripGradYSetMax_Click(object sender, EventArgs e)
        {
            try
            {
                double tmp = chartGradient.ChartAreas[0].AxisY.Maximum;
                tmp = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Max. Depth Value : ", "Plot", tmp.ToString()));
                chartGradient.ChartAreas[0].AxisY.Maximum = tmp;
                chartGradient.Invalidate();
                dataGridViewGrad.Invalidate();
                plotGradient();
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same prompt-parse-apply steps for the pressure axis (AxisX2) minimum, followed by
        /// plotGradient. PrePaint's label mapping reads the AxisX2 view, so the AxisX labels shift
        /// on the next paint.
        /// </summary>
        private void toolStripGradX2Min_Click(object sender, EventArgs e)
        {
            try
            {
                double tmp = chartGradient.ChartAreas[0].AxisX2.Minimum;
                tmp = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Min. Pressure Value : ", "Plot", tmp.ToString()));
                chartGradient.ChartAreas[0].AxisX2.Minimum = tmp;
                chartGradient.Invalidate();
                dataGridViewGrad.Invalidate();
                plotGradient();
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same prompt-parse-apply steps for the pressure axis (AxisX2) maximum, followed by
        /// plotGradient.
        /// </summary>
        private void toolStripGradX2Max_Click(object sender, EventArgs e)
        {
            try
            {
                double tmp = chartGradient.ChartAreas[0].AxisX2.Maximum;
                tmp = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Max. Pressure Value : ", "Plot", tmp.ToString()));
                chartGradient.ChartAreas[0].AxisX2.Maximum = tmp;
                chartGradient.Invalidate();
                dataGridViewGrad.Invalidate();
                plotGradient();
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// Sets the temperature axis (AxisX) minimum from the prompt. Unlike the depth and pressure
        /// handlers, it only invalidates and does not call plotGradient.
        /// </summary>
        private void toolStripGradXMin_Click(object sender, EventArgs e)
        {
            try
            {
                double tmp = chartGradient.ChartAreas[0].AxisX.Minimum;
                tmp = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Min. Temperature Value : ", "Plot", tmp.ToString()));
                chartGradient.ChartAreas[0].AxisX.Minimum = tmp;
                chartGradient.Invalidate();
                dataGridViewGrad.Invalidate();
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }

        }

        /// <summary>
        /// Sets the temperature axis (AxisX) maximum from the prompt. As with the minimum, it only
        /// invalidates and does not call plotGradient.
        /// </summary>
        private void toolStripGradXMax_Click(object sender, EventArgs e)
        {
            try
            {
                double tmp = chartGradient.ChartAreas[0].AxisX.Maximum;
                tmp = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Max. Temperature Value : ", "Plot", tmp.ToString()));
                chartGradient.ChartAreas[0].AxisX.Maximum = tmp;
                chartGradient.Invalidate();
                dataGridViewGrad.Invalidate();
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// The item's text doubles as its state: text containing "Add" adds a gas line, and any
        /// other text removes it. The text is switched at the end of each branch, so the next click
        /// does the opposite.
        /// </summary>
        private void toolStripGradGas_Click(object sender, EventArgs e)
        {
            try
            {
                if (toolStripGradGas.Text.Contains("Add"))
                {
                    System.Windows.Forms.DataVisualization.Charting.LineAnnotation lineAnnotation1 = new System.Windows.Forms.DataVisualization.Charting.LineAnnotation();
                    lineAnnotation1.LineColor = System.Drawing.Color.Red;
                    lineAnnotation1.AllowMoving = true;
                    lineAnnotation1.AllowResizing = true;
                    lineAnnotation1.AllowSelecting = true;
                    lineAnnotation1.LineWidth = 2;
                    // Both the line and its text box are placed against AxisY and AxisX2 using the
                    // current views, not the full axis ranges. With a Y view of 0..3000, the line
                    // starts at Y = 1500, in the middle of the visible depth range.
                    lineAnnotation1.Y = (chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) * 0.5 + chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                    lineAnnotation1.X = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) * 0.5 + chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                    lineAnnotation1.Height = 10;
                    lineAnnotation1.Width = 10;
                    if (lineAnnotation1.Height < 1) lineAnnotation1.Height = 1;
                    if (lineAnnotation1.Width < 1) lineAnnotation1.Width = 1;
                    chartGradient.Annotations.Add(lineAnnotation1);
                    // The line is added first and then bound to AxisX2 and AxisY through the last
                    // index of the collection, which is the annotation just added.
                    chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisX = chartGradient.ChartAreas[0].AxisX2;
                    chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisY = chartGradient.ChartAreas[0].AxisY;

                    System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation rectangleAnnotation2 = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                    rectangleAnnotation2.AllowMoving = true;
                    rectangleAnnotation2.AllowResizing = true;
                    rectangleAnnotation2.AllowSelecting = true;
                    rectangleAnnotation2.Font = new Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    rectangleAnnotation2.Text = "Gas Grad = Please reposition red line.";
                    // Tag keeps the initial text. The removal branch matches on the Tag, so it
                    // finds the box even if its Text is replaced.
                    rectangleAnnotation2.Tag = rectangleAnnotation2.Text;
                    rectangleAnnotation2.AxisX = chartGradient.ChartAreas[0].AxisX2;
                    rectangleAnnotation2.AxisY = chartGradient.ChartAreas[0].AxisY;
                    rectangleAnnotation2.X = (rectangleAnnotation2.AxisX.ScaleView.ViewMaximum - rectangleAnnotation2.AxisX.ScaleView.ViewMinimum) * 0.5 + rectangleAnnotation2.AxisX.ScaleView.ViewMinimum;
                    // The gas box is placed a quarter of the way down the visible depth range,
                    // while the oil box sits at the midpoint. The two boxes therefore start at
                    // different heights.
                    rectangleAnnotation2.Y = (rectangleAnnotation2.AxisY.ScaleView.ViewMaximum - rectangleAnnotation2.AxisY.ScaleView.ViewMinimum) * 0.25 + rectangleAnnotation2.AxisY.ScaleView.ViewMinimum;
                    chartGradient.Annotations.Add(rectangleAnnotation2);

                    // The "1," prefix marks a gas entry in gradientResults, and removal later
                    // finds it by the word "Gas" in the text.
                    gradientResults.Add("1," + rectangleAnnotation2.Text);
                    toolStripGradGas.Text = "Remove Gas Line";
                }
                else
                {
                    // Removes the red line and any annotation whose Tag contains "Gas Grad = " or
                    // "Red". After each removal, n is set to -1 so the scan restarts from 0 once
                    // the indices have shifted. The later checks in that same pass then index -1
                    // and throw, and their empty catches skip them. Annotations with no Tag, such
                    // as the lines, also throw in the Tag checks and are skipped.
                    for (int n = 0; n < chartGradient.Annotations.Count; n++)
                    {
                        try { if (chartGradient.Annotations[n].LineColor == Color.Red) { chartGradient.Annotations.RemoveAt(n); n = -1; } } catch { }
                        try { if (chartGradient.Annotations[n].Tag.ToString().Contains("Gas Grad = ")) { chartGradient.Annotations.RemoveAt(n); n = -1; } } catch { }
                        try { if (chartGradient.Annotations[n].Tag.ToString().Contains("Red")) { chartGradient.Annotations.RemoveAt(n); n = -1; } } catch { }
                    }
                    // Drops every gradientResults entry containing "Gas", restarting the scan
                    // after each removal so that shifted entries are not skipped.
                    for (int n = 0; n < gradientResults.Count; n++)
                    {
                        if (gradientResults[n].Contains("Gas"))
                        {
                            gradientResults.RemoveAt(n);
                            n = -1;
                        }
                    }
                    toolStripGradGas.Text = "Add Gas line";
                }
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }

        /// <summary>
        /// Mirror of the gas handler for the oil line: green instead of red, text box at the
        /// midpoint of the visible depth range, and a "2," prefix in gradientResults. As with gas,
        /// the item's text decides whether the click adds or removes.
        /// </summary>
        private void toolStripGradOil_Click(object sender, EventArgs e)
        {
            try
            {
                if (toolStripGradOil.Text.Contains("Add"))
                {
                    System.Windows.Forms.DataVisualization.Charting.LineAnnotation lineAnnotation1 = new System.Windows.Forms.DataVisualization.Charting.LineAnnotation();
                    lineAnnotation1.LineColor = System.Drawing.Color.Green;
                    lineAnnotation1.AllowMoving = true;
                    lineAnnotation1.AllowResizing = true;
                    lineAnnotation1.AllowSelecting = true;
                    lineAnnotation1.LineWidth = 2;
                    lineAnnotation1.Y = (chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) * 0.5 + chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                    lineAnnotation1.X = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) * 0.5 + chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                    lineAnnotation1.Height = 10;
                    lineAnnotation1.Width = 10;
                    if (lineAnnotation1.Height < 1) lineAnnotation1.Height = 1;
                    if (lineAnnotation1.Width < 1) lineAnnotation1.Width = 1;
                    chartGradient.Annotations.Add(lineAnnotation1);
                    chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisX = chartGradient.ChartAreas[0].AxisX2;
                    chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisY = chartGradient.ChartAreas[0].AxisY;

                    System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation rectangleAnnotation2 = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                    rectangleAnnotation2.AllowMoving = true;
                    rectangleAnnotation2.AllowResizing = true;
                    rectangleAnnotation2.AllowSelecting = true;
                    rectangleAnnotation2.Font = new Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    rectangleAnnotation2.Text = "Oil Grad = Please reposition green line.";
                    rectangleAnnotation2.Tag = rectangleAnnotation2.Text;
                    rectangleAnnotation2.AxisX = chartGradient.ChartAreas[0].AxisX2;
                    rectangleAnnotation2.AxisY = chartGradient.ChartAreas[0].AxisY;
                    rectangleAnnotation2.X = (rectangleAnnotation2.AxisX.ScaleView.ViewMaximum - rectangleAnnotation2.AxisX.ScaleView.ViewMinimum) * 0.5 + rectangleAnnotation2.AxisX.ScaleView.ViewMinimum;
                    // The oil box starts at the same depth as the line's start point, half way
                    // through the visible Y range.
                    rectangleAnnotation2.Y = (rectangleAnnotation2.AxisY.ScaleView.ViewMaximum - rectangleAnnotation2.AxisY.ScaleView.ViewMinimum) * 0.5 + rectangleAnnotation2.AxisY.ScaleView.ViewMinimum;
                    chartGradient.Annotations.Add(rectangleAnnotation2);

                    // Removal finds this entry by the word "Oil", so any other gradientResults
                    // entry containing "Oil" is removed with it.
                    gradientResults.Add("2," + rectangleAnnotation2.Text);
                    toolStripGradOil.Text = "Remove Oil Line";
                }
                else
                {
                    // Same restart-on-removal scan as the gas branch, matching green lines and
                    // Tags containing "Oil Grad = " or "Green". After a removal, the later checks
                    // in that pass are skipped through their catches.
                    for (int n = 0; n < chartGradient.Annotations.Count; n++)
                    {
                        try { if (chartGradient.Annotations[n].LineColor == Color.Green) { chartGradient.Annotations.RemoveAt(n); n = -1; } } catch { }
                        try { if (chartGradient.Annotations[n].Tag.ToString().Contains("Oil Grad = ")) { chartGradient.Annotations.RemoveAt(n); n = -1; } } catch { }
                        try { if (chartGradient.Annotations[n].Tag.ToString().Contains("Green")) { chartGradient.Annotations.RemoveAt(n); n = -1; } } catch { }
                    }
                    // Removes every gradientResults entry containing "Oil", restarting from index
                    // 0 after each removal.
                    for (int n = 0; n < gradientResults.Count; n++)
                    {
                        if (gradientResults[n].Contains("Oil"))
                        {
                            gradientResults.RemoveAt(n);
                            n = -1;
                        }
                    }
                    toolStripGradOil.Text = "Add Oil line";
                }
            }
            catch (Exception exn)
            {
                MessageBox.Show(exn.Message, "Error :(");
            }
        }
    }
}
