/*
 * Menu and grid handlers for the linear chart `chartLinear`. Zoom out is driven by the stacks
 * `zoom_x`, `zoom_y` and `zoom_y2`: `zoom_out` trims them, then replays the top X and Y ranges
 * through `chartLinear_SelectionRangeChanged` as synthetic cursor events, with `zoom_out_flag`
 * raised in between. Format items write the menu check state or a chosen color into
 * `Properties.Settings`, save, and repaint. Manual axis setup passes values both ways through
 * static fields of `PlotDialog`. The rest sets marker styles on series named after grid columns,
 * picks a time-axis step, rebuilds all plots, and keeps the grid selection and the chart cursor in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional {
  public partial class PlotForm : Form {
    #region Zoom Out

    /// <summary>
    /// Entry 0 of each stack is never removed, so at least the base view always remains. Only the X
    /// and Y ranges are replayed here; `zoom_y2` is trimmed but not applied. If a series-less chart
    /// is shown, nothing happens.
    /// </summary>
    private void zoom_out(bool comp_reset) {//Takes count of zoom stack before decreasing it by 1
      try {
        if (chartLinear.Series.Count > 0) {
          // A full reset trims every stack down to index 0, e.g. counts 4, 4, 3 become 1, 1, 1. A
          // single step pops only the top entry of each stack that has more than one.
          if (comp_reset) { while (zoom_x.Count > 1) { zoom_x.RemoveAt(1); } while (zoom_y.Count > 1) { zoom_y.RemoveAt(1); } while (zoom_y2.Count > 1) { zoom_y2.RemoveAt(1); } }
          else { if (zoom_x.Count > 1) { zoom_x.RemoveAt(zoom_x.Count - 1); } if (zoom_y.Count > 1) { zoom_y.RemoveAt(zoom_y.Count - 1); } if (zoom_y2.Count > 1) { zoom_y2.RemoveAt(zoom_y2.Count - 1); } }
          
          // The flag stays true across both replayed calls and is cleared only after the second
          // one.
          zoom_out_flag = true; double zstart, zend;
          zstart = zoom_x[zoom_x.Count - 1].min;//Xaxis
          zend = zoom_x[zoom_x.Count - 1].max;
          // Both cursor `SelectionEnd` values are set to 1 before any replay, the same setup the
          // manual axis path uses.
          chartLinear.ChartAreas[0].CursorX.SelectionEnd = 1;
          chartLinear.ChartAreas[0].CursorY.SelectionEnd = 1;
          // The sender is a fresh object rather than the chart, and the event carries the range of
          // the new top stack entry.
          chartLinear_SelectionRangeChanged(new object(), new CursorEventArgs(chartLinear.ChartAreas[0], chartLinear.ChartAreas[0].AxisX, zstart, zend));
          
          zstart = zoom_y[zoom_y.Count - 1].min;//Yaxis
          zend = zoom_y[zoom_y.Count - 1].max;
          chartLinear_SelectionRangeChanged(new object(), new CursorEventArgs(chartLinear.ChartAreas[0], chartLinear.ChartAreas[0].AxisY, zstart, zend));
          zoom_out_flag = false;

        }
      } catch (Exception exc) { MessageBox.Show(exc.Message); }

    }
    /// <summary>
    /// The chart area is hidden while both axes change and shown again afterward. Cursor selections
    /// are then zeroed so no highlighted band remains. Any exception is swallowed silently.
    /// </summary>
    private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e) {//Zoom out axes
      try {
        chartLinear.ChartAreas[0].Visible = false;
        zoom_out(false);
        chartLinear.ChartAreas[0].Visible = true;
        chartLinear.ChartAreas[0].CursorX.SelectionStart = 0; chartLinear.ChartAreas[0].CursorX.SelectionEnd = 0;
        chartLinear.ChartAreas[0].CursorY.SelectionStart = 0; chartLinear.ChartAreas[0].CursorY.SelectionEnd = 0;
      } catch { }
    }
    /// <summary>
    /// Same sequence as a single zoom out, but `zoom_out(true)` drops back to the first stack
    /// entry.
    /// </summary>
    private void zoomOutAllToolStripMenuItem_Click(object sender, EventArgs e) {//Zoom out AXES to default settings
      try {
        chartLinear.ChartAreas[0].Visible = false;
        zoom_out(true);
        chartLinear.ChartAreas[0].Visible = true;
        chartLinear.ChartAreas[0].CursorX.SelectionStart = 0; chartLinear.ChartAreas[0].CursorX.SelectionEnd = 0;
        chartLinear.ChartAreas[0].CursorY.SelectionStart = 0; chartLinear.ChartAreas[0].CursorY.SelectionEnd = 0;
      } catch { }
    }
    #endregion
    #region Title Format

    /// <summary>
    /// The input box opens prefilled with the current title. Cancel or an empty entry returns "",
    /// which leaves the title unchanged. `Titles[0]` must exist; otherwise the exception is
    /// swallowed.
    /// </summary>
    private void titleToolStripMenuItem_Click(object sender, EventArgs e) {//Plot Title Format
      try {
        string newvalue = "";
        newvalue = Microsoft.VisualBasic.Interaction.InputBox("Enter new title : ", "Linear plot", chartLinear.Titles[0].Text, -1, -1);
        if (newvalue != "") { chartLinear.Titles[0].Text = newvalue; }
      } catch { }
    }
    #endregion
    #region Time Format

    /// <summary>
    /// The setting mirrors the item's Checked state and is saved at once. `DoEvents` between the
    /// two `Invalidate` calls lets a pending paint run before a second repaint is requested.
    /// </summary>
    private void elapsedTimeToolStripMenuItem_Click(object sender, EventArgs e) {//Set show elapsed instead of actual time
      Dashboard_Professional.Properties.Settings.Default.settingXaxisFormat = this.elapsedTimeToolStripMenuItem.Checked;
      Dashboard_Professional.Properties.Settings.Default.Save();
      chartLinear.Invalidate(); Application.DoEvents(); chartLinear.Invalidate();
    }
    private void gridTimeToolStripMenuItem_Click(object sender, EventArgs e) {//change grid visibility
      Dashboard_Professional.Properties.Settings.Default.settingXaxisGrid = this.gridTimeToolStripMenuItem.Checked;
      Dashboard_Professional.Properties.Settings.Default.Save();
      chartLinear.Invalidate(); Application.DoEvents(); chartLinear.Invalidate();
    }
    /// <summary>
    /// The color is applied only when the dialog returns OK. The grid tab control is repainted too,
    /// not just the chart.
    /// </summary>
    private void colorTimeToolStripMenuItem_Click(object sender, EventArgs e) {//Set color for X axis
      try {
        if (this.colorDialog.ShowDialog() == DialogResult.OK) {
          Dashboard_Professional.Properties.Settings.Default.settingXaxisColor = colorDialog.Color;
          Dashboard_Professional.Properties.Settings.Default.Save();
          chartLinear.Invalidate(); this.tabControlDGV.Invalidate();
        }
      } catch (Exception exc) { MessageBox.Show(exc.Message, "Error :("); }
    }
    #endregion
    #region Pressure Format

    /// <summary>
    /// Same pattern as the time grid item, but for the primary Y axis setting.
    /// </summary>
    private void gridPressureToolStripMenuItem_Click(object sender, EventArgs e) {//Set visibility for Pressure axis
      Dashboard_Professional.Properties.Settings.Default.settingYaxisGrid = gridPressureToolStripMenuItem.Checked;
      Dashboard_Professional.Properties.Settings.Default.Save();
      chartLinear.Invalidate(); Application.DoEvents(); chartLinear.Invalidate();
    }
    private void colorPressureToolStripMenuItem_Click(object sender, EventArgs e) {//Set Pressure axis color
      try {
        if (this.colorDialog.ShowDialog() == DialogResult.OK) {
          Dashboard_Professional.Properties.Settings.Default.settingYaxisColor = colorDialog.Color;
          Dashboard_Professional.Properties.Settings.Default.Save();
          chartLinear.Invalidate(); this.tabControlDGV.Invalidate();
        }
      } catch (Exception exc) { MessageBox.Show(exc.Message, "Error :("); }
    }
    #endregion
    #region Temp Format

    /// <summary>
    /// Same pattern again, stored in the secondary Y axis setting.
    /// </summary>
    private void gridTempToolStripMenuItem_Click(object sender, EventArgs e) {//Set visibility for Temperature axis
      Dashboard_Professional.Properties.Settings.Default.settingY2axisGrid = this.gridTempToolStripMenuItem.Checked;
      Dashboard_Professional.Properties.Settings.Default.Save();
      chartLinear.Invalidate(); Application.DoEvents(); chartLinear.Invalidate();
    }
    private void colorTempToolStripMenuItem_Click(object sender, EventArgs e) {//Set Temperature axis color
      try {
        if (this.colorDialog.ShowDialog() == DialogResult.OK) {
          Dashboard_Professional.Properties.Settings.Default.settingY2axisColor = colorDialog.Color;
          Dashboard_Professional.Properties.Settings.Default.Save();
          chartLinear.Invalidate(); this.tabControlDGV.Invalidate();
        }
      } catch (Exception exc) { MessageBox.Show(exc.Message, "Error :("); }
    }
    #endregion
    #region Axes Value Change Manually

    /// <summary>
    /// Current view bounds and intervals of all three axes are copied into static `PlotDialog`
    /// fields. The modal dialog edits them in place, and `setupAxesChanged` reports whether
    /// anything should be applied.
    /// </summary>
    private void setupAxesManuallyToolStripMenuItem_Click(object sender, EventArgs e) {
      try {
        PlotDialog.setupXMin = chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
        PlotDialog.setupXMax = chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
        PlotDialog.setupXInt = chartLinear.ChartAreas[0].AxisX.Interval;
        PlotDialog.setupYMin = chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
        PlotDialog.setupYMax = chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
        PlotDialog.setupYInt = chartLinear.ChartAreas[0].AxisY.Interval;
        PlotDialog.setupY2Min = chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
        PlotDialog.setupY2Max = chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;
        PlotDialog.setupY2Int = chartLinear.ChartAreas[0].AxisY2.Interval;
        PlotDialog PlotDialogInstance = new PlotDialog(PlotDialog.RequestType.AxesConfig);
        PlotDialogInstance.ShowDialog();
        if (PlotDialog.setupAxesChanged) {//If X axis min/max or Y axis min/max changed
          // X and Y go through the selection handler, like zoom out does, while Y2 is set directly
          // on its scale view.
          chartLinear.ChartAreas[0].CursorX.SelectionEnd = 1; chartLinear.ChartAreas[0].CursorY.SelectionEnd = 1;
          chartLinear_SelectionRangeChanged(new object(), new CursorEventArgs(chartLinear.ChartAreas[0], chartLinear.ChartAreas[0].AxisX, PlotDialog.setupXMin, PlotDialog.setupXMax));
          chartLinear_SelectionRangeChanged(new object(), new CursorEventArgs(chartLinear.ChartAreas[0], chartLinear.ChartAreas[0].AxisY, PlotDialog.setupYMin, PlotDialog.setupYMax));
          // Intervals are assigned after the ranges are replayed.
          chartLinear.ChartAreas[0].AxisX.Interval = PlotDialog.setupXInt; chartLinear.ChartAreas[0].AxisY.Interval = PlotDialog.setupYInt;
          // Y2 view size is max minus min, e.g. min 20 and max 80 give Position 20 and Size 60.
          chartLinear.ChartAreas[0].AxisY2.Interval = PlotDialog.setupY2Int; chartLinear.ChartAreas[0].AxisY2.ScaleView.Position = PlotDialog.setupY2Min; chartLinear.ChartAreas[0].AxisY2.ScaleView.Size = PlotDialog.setupY2Max - PlotDialog.setupY2Min;
        }
        // A form shown with `ShowDialog` is not disposed when it closes, so it is disposed here
        // explicitly.
        PlotDialogInstance.Dispose();
      } catch (Exception exc) { MessageBox.Show(exc.Message, "Error - setupAxesManuallyToolStripMenuItem_Click :("); }
    }
    #endregion
    #region Marker Style
    /// <summary>
    /// `sender.ToString()` on a menu item yields its text, which picks the style. Every column in
    /// the current tab whose name contains "Pressure" has its same-named series restyled. If a
    /// matching column has no series, `Series[name]` throws and a message box is shown.
    /// </summary>
    private void MarkerPressureDGVStripMenuItem_Click(object sender, EventArgs e) {
      try {
        int i;
        string selectedStyle = sender.ToString();
        for (i = 0; i < this.dgv[this.tabControlDGV.SelectedIndex].Columns.Count; i++) {
          if (this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name.Contains("Pressure")) {
            
            // Text that matches no case sets None. Star1 through Star4 map to Star4, Star5, Star6
            // and Star10.
            switch (selectedStyle) {
              case "Square": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Square; break;
              case "Circle": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Circle; break;
              case "Diamond": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Diamond; break;
              case "Triangle": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Triangle; break;
              case "Cross": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Cross; break;
              case "Star1": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star4; break;
              case "Star2": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star5; break;
              case "Star3": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star6; break;
              case "Star4": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star10; break;
              default: this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.None; break;
            }
            // The enum is stored as an int and saved once per matching column. The last match's
            // style is the one persisted.
            Dashboard_Professional.Properties.Settings.Default.markerLinearPress = (int)this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle;
            Dashboard_Professional.Properties.Settings.Default.Save();
          }
        }
        chartLinear.Invalidate();
      } catch (Exception exc) { MessageBox.Show(exc.Message, "Error :("); }
    }

    /// <summary>
    /// Same as the pressure handler, but it matches "Temperature" columns and saves
    /// `markerLinearTemp`.
    /// </summary>
    private void MarkerTempDGVStripMenuItem_Click(object sender, EventArgs e) {
      try {
        int i;
        string selectedStyle = sender.ToString();
        for (i = 0; i < this.dgv[this.tabControlDGV.SelectedIndex].Columns.Count; i++) {
          if (this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name.Contains("Temperature")) {
            switch (selectedStyle) {
              case "Square": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Square; break;
              case "Circle": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Circle; break;
              case "Diamond": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Diamond; break;
              case "Triangle": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Triangle; break;
              case "Cross": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Cross; break;
              case "Star1": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star4; break;
              case "Star2": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star5; break;
              case "Star3": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star6; break;
              case "Star4": this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.Star10; break;
              default: this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle = MarkerStyle.None; break;
            }
            Dashboard_Professional.Properties.Settings.Default.markerLinearTemp = (int)this.chartLinear.Series[this.dgv[this.tabControlDGV.SelectedIndex].Columns[i].Name].MarkerStyle;
            Dashboard_Professional.Properties.Settings.Default.Save();
          }
        }
        chartLinear.Invalidate();
      } catch (Exception exc) { MessageBox.Show(exc.Message, "Error :("); }
    }

    #endregion

    /// <summary>
    /// Returns a step, in seconds, from a fixed ascending table. It is the first step that splits
    /// `totalSeconds` into fewer than `minIntervals` parts. For example, 3600 s with 10 intervals
    /// gives quotients 3600, 720, 360, 240, 120, 60, 12 and then 6 at 600, so the result is 600.
    /// </summary>
    public static int getTimeInterval(double totalSeconds, int minIntervals) {
      bool gt_2_flag = false;
      int[] secs = { 1, 5, 10, 15, 30, 60, 5 * 60, 10 * 60, 30 * 60, 3600, 3 * 3600, 6 * 3600, 12 * 3600, 86400, 5 * 86400, 10 * 86400, 2628000 };
      int i;
      int out_interval = 1;
      for (i = 0; i < 17; i++) {
        if (totalSeconds / secs[i] < ((double)minIntervals)) {
          // If the chosen step leaves fewer than 2 intervals, it backs off one step, unless this
          // is the first entry. For example, 7 s with 5 intervals fails at 1 (7) but hits at 5
          // (1.4 < 2), so the result is 1.
          if (totalSeconds / secs[i] < 2D && i > 0) { out_interval = secs[i-1]; } else { out_interval = secs[i]; } ;
          // Setting `i` to 17 ends the loop after the first hit, and the flag records that a match
          // was found.
          i = 17; gt_2_flag = true;
        }
      }
      // With no hit, the loop ends with `i` at 17, so the last table entry (2628000) is used.
      if (!gt_2_flag) { out_interval = secs[i - 1]; }

      return out_interval;
    }
    /// <summary>
    /// Headers are collected from every grid before `clearAllPlots` runs, then re-added with
    /// `addtoplot` in grid order. Each header is the part after the first '_' in column 2's name; a
    /// name without '_' throws and a message box is shown.
    /// </summary>
    private void repopulateAll() {
      try {
        int i; List<string> dgvheaders = new List<string>();
        for (i = 0; i < dgv.Count; i++) { dgvheaders.Add(dgv[i].Columns[2].Name.Split('_')[1]); }
        clearAllPlots();
        for (i = 0; i < dgvheaders.Count; i++) { addtoplot(dgvheaders[i]); }

      } catch (Exception exc) { MessageBox.Show(exc.Message, "Error :("); }
    }

    private void dgv_SelectionChanged(object sender, EventArgs e) {
      try {
        // The "filetime" column is hidden again on every selection change.
        dgv[tabControlDGV.SelectedIndex].Columns["filetime"].Visible = false;
        // Only a selection made in the grid by the user pages it: Mono also raises SelectionChanged
        // (row 0) when it shows a grid, which would rebind that grid from chartLinearHittest.
        if (dgv[tabControlDGV.SelectedIndex].SelectedRows.Count > 0 && dgv[tabControlDGV.SelectedIndex].ContainsFocus) {
          // `&&` binds tighter than `||`. The test is therefore: row 0 is selected, or the last
          // row is selected while the grid holds exactly 100 rows. In both cases the grid must
          // have more than one row.
          if ((dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Index == 0 || dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Index == dgv[tabControlDGV.SelectedIndex].RowCount - 1 && dgv[tabControlDGV.SelectedIndex].RowCount == 100) && dgv[tabControlDGV.SelectedIndex].RowCount > 1) {//If first or last row selected
            // The time in cell 0 is staged in `new_cursorpos` for the synthetic mouse-up. It is
            // reset to 0 right after, and also on the branch that does nothing.
            new_cursorpos = Convert.ToDouble(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);
            // The simulated left click lands at the current X cursor's pixel position and at half
            // the chart height.
            chartLinear_MouseUp(new object(), new MouseEventArgs(MouseButtons.Left, 1, (int)this.chartLinear.ChartAreas[0].AxisX.ValueToPixelPosition(this.chartLinear.ChartAreas[0].CursorX.Position), this.chartLinear.Height/2, 0));
            new_cursorpos = 0;
          }
          else {new_cursorpos = 0;}
        }
      }catch{}
    }
    /// <summary>
    /// Uses the row from the event index, not the first selected row. The cursor moves only when
    /// that row's time differs from the current position and is nonzero. Errors, such as a
    /// non-numeric cell, are ignored.
    /// </summary>
    private void dgv_RowSelectionChanged(object sender, DataGridViewCellEventArgs e) {
      try {
        if (dgv[tabControlDGV.SelectedIndex].SelectedRows.Count > 0) {
          double new_time = Convert.ToDouble(dgv[tabControlDGV.SelectedIndex].Rows[e.RowIndex].Cells[0].Value);
          if (new_time != this.chartLinear.ChartAreas[0].CursorX.Position && new_time != 0) { this.chartLinear.ChartAreas[0].CursorX.Position = new_time;  }
        }
      } catch { }
    }
  }
}
