/*
 * Toggles a draggable blue "water" marker line on the gradient chart, along with a movable text
 * label. The toolstrip button's own caption records which mode is active. Adding places both
 * annotations in the visible view and appends a matching entry to gradientResults. Removing
 * deletes matching annotations and result entries, then resets the caption. Any exception is shown
 * in a message box.
 */
using System;
using System.Windows.Forms;

namespace Dashboard_Professional {
    public partial class PlotForm : Form {

        private void toolStripGradWater_Click(object sender, EventArgs e) { try {

                // add water line
                if (toolStripGradWater.Text.Contains("Add")) {
                    // blue water line
                    System.Windows.Forms.DataVisualization.Charting.LineAnnotation analyzeLine = new System.Windows.Forms.DataVisualization.Charting.LineAnnotation();

                    analyzeLine.LineColor = System.Drawing.Color.Blue; // set color
                    analyzeLine.AllowMoving = true;  // set info to allow moving
                    analyzeLine.AllowResizing = true;  // set info to allow resizing
                    analyzeLine.AllowSelecting = true;
                    analyzeLine.LineWidth = 2;
                    // put line in middle of chart
                    analyzeLine.Y = (chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) * 0.5 + chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                    analyzeLine.X = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) * 0.5 + chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                    analyzeLine.Height = 10;
                    analyzeLine.Width = 10;
                    // Keeps the line's extent at least one axis unit.
                    if (analyzeLine.Height < 1) analyzeLine.Height = 1;
                    if (analyzeLine.Width < 1) analyzeLine.Width = 1;
                    chartGradient.Annotations.Add(analyzeLine);

                    // The annotation just added is last in the collection, so this binds the blue
                    // line to AxisX2 and AxisY, making X and Y axis values.
                    chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisX = chartGradient.ChartAreas[0].AxisX2;
                    chartGradient.Annotations[chartGradient.Annotations.Count - 1].AxisY = chartGradient.ChartAreas[0].AxisY;

                    // my reposition text
                    System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation richText = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
                    richText.AllowMoving = true;  // set info to allow moving
                    richText.AllowResizing = true;  // set info to allow resizing
                    richText.AllowSelecting = true;
                    richText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    richText.Text = "Water Grad = Please reposition blue line.";
                    // The Tag copy lets the remove branch find this label by its "Water Grad = "
                    // text.
                    richText.Tag = richText.Text;

                    richText.AxisX = chartGradient.ChartAreas[0].AxisX2;
                    richText.AxisY = chartGradient.ChartAreas[0].AxisY;
                    richText.X = (richText.AxisX.ScaleView.ViewMaximum - richText.AxisX.ScaleView.ViewMinimum) * 0.5 + richText.AxisX.ScaleView.ViewMinimum;
                    // The label sits three quarters of the way up the view, e.g. Y = 150 for a 0
                    // to 200 range, above the line.
                    richText.Y = (richText.AxisY.ScaleView.ViewMaximum - richText.AxisY.ScaleView.ViewMinimum) * 0.75 + richText.AxisY.ScaleView.ViewMinimum;
                    chartGradient.Annotations.Add(richText);

                    // The stored text contains "Water", which is what the remove branch searches
                    // gradientResults for.
                    gradientResults.Add("3," + richText.Text);

                    toolStripGradWater.Text = "Remove Water Line";
                } else {

                    // remove water line
                    int i = 0;
                    // After any removal, i becomes -1 and then 0, so the scan restarts and shifted
                    // indices are not skipped.
                    while (i < chartGradient.Annotations.Count) {
                        // test for water lines
                        try { if (chartGradient.Annotations[i].LineColor == System.Drawing.Color.Blue) { chartGradient.Annotations.RemoveAt(i); i = -1; } } catch { }
                        try { if (chartGradient.Annotations[i].Tag.ToString().Contains("Water Grad = ")) { chartGradient.Annotations.RemoveAt(i); i = -1; } } catch { }
                        try { if (chartGradient.Annotations[i].Tag.ToString().Contains("Blue")) { chartGradient.Annotations.RemoveAt(i); i = -1; } } catch { }
                        i += 1;
                    }
                    i = 0;
                    // Setting i to -1 lets the loop's increment restart the scan at 0 after each
                    // removal.
                    for (;i < gradientResults.Count; i++) {
                        if (gradientResults[i].Contains("Water")) {
                            gradientResults.RemoveAt(i);
                            i = -1;
                        }
                    }
                    toolStripGradWater.Text = "Add Water line";
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message, "Error :("); }
            }

    }
}
