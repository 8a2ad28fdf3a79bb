/*
 * Loads the event rows of the report selected by basicRepuid from the SQLite eventstable into
 * dataGridEvents, and pins each one as a callout on the matching pressure series of chartLinear.
 * From the gradient-stop events it fills the gradient table and the depth chart, and works out
 * step gradients between neighbouring rows. The handlers keep the grid selection, the callout
 * selection, the axis settings and the chart colours in step. plotBasicGrad refuses to run while
 * dataGridEvents is empty, so populateBasicEvents has to run first. loadReportSQL turns a job's
 * events into a chain of filetime conditions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional {
	public partial class PlotForm : Form {

		#region general functions

		/// <summary>
		/// Rebuilds the events grid and its chart callouts from scratch. Any exception, including a
		/// database error, is shown in a message box, and the grid may be left half filled.
		/// </summary>
		public void populateBasicEvents() {
            try {
                dataGridEvents.Rows.Clear();

                // Remove Old Events Data Label
                for (int i = 0; i < chartLinear.Annotations.Count; i++) {
                    // Removes every CalloutAnnotation and keeps other annotation types. Setting i
                    // to -1 restarts the scan at index 0 after each removal, because RemoveAt
                    // shifts the later annotations down.
                    if (chartLinear.Annotations[i].GetType().Name == "CalloutAnnotation") {
                        chartLinear.Annotations.RemoveAt(i);
                        i = -1;
                    }
                }

                // Add Events Data Label
                SQLiteConnection cn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                cn.Open();
                SQLiteCommand cmd = new SQLiteCommand(cn);
                // Checks that eventstable exists first, so a database without it leaves the grid
                // empty instead of failing the query.
                cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";
                if (Convert.ToInt32(cmd.ExecuteScalar()) != 0) {
                    // The inner select sorts by filetime, so rows arrive oldest first, and the
                    // grid and callouts follow that order.
                    cmd.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                    cmd.Parameters.AddWithValue("@repuid", basicRepuid);
                    SQLiteDataReader s = cmd.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(s);
                    s.Close();
                    s.Dispose();
                    DataPoint dp = null;
                    CalloutAnnotation ca = new CalloutAnnotation();

                    for (int i=0;i<dt.Rows.Count;i++) {
                        string num = dt.Rows[i].ItemArray[0].ToString();
                        string ft = dt.Rows[i].ItemArray[2].ToString();
                        // Column 2 holds seconds. Multiplying by 10,000,000 gives 100-nanosecond
                        // ticks for DateTime.FromBinary, so 60 becomes 600,000,000 ticks, one
                        // minute.
                        string dt_str = DateTime.FromBinary(Convert.ToInt64(ft) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                        string et_lbl = dt.Rows[i].ItemArray[3].ToString();
                        bool gs;
                        // Column 13 equal to "1" marks a gradient stop. Those events are labelled
                        // with their depth, and all others with the event text in column 3.
                        if (dt.Rows[i].ItemArray[13].ToString().Equals("1")) gs = true; else gs = false;
                        string et = "";
                        if (gs) {
                            // An empty depth column leaves a gradient-stop label blank instead of
                            // failing the conversion.
                            if (dt.Rows[i].ItemArray[8].ToString() != "") {
                                double d = MainForm.convert_depth(Convert.ToDouble(dt.Rows[i].ItemArray[8]), MainForm.d_unit);                                
                                // A fractional depth is rounded to two places and its trailing
                                // zeros are trimmed, so 1234.5 gives "1234.50", then "1234.5".
                                // Whole depths print as they are.
                                if (d.ToString().Contains('.')) {
                                    et = et + d.ToString("0.00").TrimEnd(new char[] { '0' }) + " " + MainForm.get_depth_str(MainForm.d_unit) + "\n";
                                } else {
                                    et = et + d + " " + MainForm.get_depth_str(MainForm.d_unit) + "\n";
                                }
                            }
                        } else {
                            et = et + et_lbl;
                        }

                        // Column 1 keeps the raw filetime text. dataGridEvents_SelectionChanged
                        // compares it with each callout's Tag.
                        dataGridEvents.Rows.Add(new object[] { num, ft, dt_str, et});

                        // Only the series whose name matches the selected tab's column 2 Name and
                        // that contains "Pressure" can anchor a callout.
                        for (int j = 0; j < chartLinear.Series.Count; j++) if (chartLinear.Series[j].Name == dgv[tabControlDGV.SelectedIndex].Columns[2].Name && chartLinear.Series[j].Name.Contains("Pressure")) {
                            try {
                                // Searches the series points by filetime over the range from 0 to
                                // Count. A failed search or a bad index sets dp to null, and no
                                // callout is added.
                                int currentIndex = this.binarysearch(chartLinear.Series[j].Points, Convert.ToInt64(ft), 0, chartLinear.Series[j].Points.Count);
                                dp = chartLinear.Series[j].Points[currentIndex];
                            } catch {
                                dp = null;
                            }
                        }

                        if (dp != null) {
                            ca = new CalloutAnnotation();
                            ca.AnchorDataPoint = dp;
                            ca.Text = et;
                            ca.AllowResizing = true;
                            ca.AllowSelecting = true;
                            ca.AllowMoving = true;
                            ca.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                            // Callouts follow the Show Events checkbox. The Tag stores the
                            // filetime, which links the callout back to its grid row.
                            ca.Visible = checkShowEvents.Checked;
                            ca.Tag = ft;
                            ca.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
                            chartLinear.Annotations.Add(ca);
                        }
                    }
                    dt.Dispose();
                }
                cn.Close();
                cn.Dispose();
                cmd.Dispose();
                // The callouts were just recreated, so no annotation is selected any more.
                annot_selected = false;
                if (dataGridEvents.Rows.Count > 0) dataGridEvents.Enabled = true; else dataGridEvents.Enabled = false;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Fills the gradient grid and the chart from the gradient-stop events of basicRepuid. It
        /// clears gradientChanged first, and shows a message and returns if there is no report or
        /// no event rows.
        /// </summary>
        public void plotBasicGrad() {
            try {
                gradientChanged = false;
                if (basicRepuid == null || dataGridEvents.RowCount == 0) {
                    MessageBox.Show("Please add gradients inorder to view gradients.", "Error :(");
                    return;
                }
                SQLiteConnection cn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                cn.Open();
                SQLiteCommand cmd = new SQLiteCommand(cn);

                //Load sqlite data into datatable
                DataTable dt = new DataTable();
                // Only rows with grad_stop '1' are read, in ascending filetime order. Each row
                // becomes one gradient level.
                cmd.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid and grad_stop = '1'";
                cmd.Parameters.AddWithValue("@repuid", basicRepuid);
                SQLiteDataReader s = cmd.ExecuteReader();
                dt.Load(s);
                s.Close();
                s.Dispose();

                if (dt.Rows.Count > 0) {

                    List<double> depth_list = new List<double>(), res_list = new List<double>();

                    //clear old plots
                    chartBasicGrad.Series["Pressure"].Points.Clear();
                    chartBasicGrad.Series["Temperature"].Points.Clear();
                    // Marker styles are stored in settings as integers and cast to the chart enum.
                    chartBasicGrad.Series["Pressure"].MarkerStyle = (MarkerStyle)Properties.Settings.Default.markerGradPress;
                    chartBasicGrad.Series["Temperature"].MarkerStyle = (MarkerStyle)Properties.Settings.Default.markerGradTemp;

                    //Setup Data
                    dataGridBasicGrad.Rows.Clear();
                    dataGridBasicGrad.Columns[1].HeaderText = "Depth (" + MainForm.get_depth_str(MainForm.d_unit) + ")";
                    dataGridBasicGrad.Columns[2].HeaderText = "Pressure (" + MainForm.get_pressure_str(MainForm.p_unit) + ")";
                    // The gradient header uses the pressure unit text without its last three
                    // characters. A unit string shorter than three characters throws, and the
                    // outer catch shows the message.
                    dataGridBasicGrad.Columns[3].HeaderText = "Gradient (" + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length-3,3) +"/"+MainForm.get_depth_str(MainForm.d_unit)+")";
                    dataGridBasicGrad.Columns[4].HeaderText = "Temperature (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                    dataGridBasicGrad.Columns[5].HeaderText = "Gradient (" + MainForm.get_temperature_str(MainForm.t_unit) + "/" +MainForm.get_depth_str(MainForm.d_unit) + ")"; 

                    for (int i=0;i< dt.Rows.Count;i++){
                        dataGridBasicGrad.Rows.Add();
                        dataGridBasicGrad.Rows[dataGridBasicGrad.Rows.Count - 1].Selected = true;
                        // Column 0 is a 1-based row number, taken from the row count just after
                        // the row is added.
                        dataGridBasicGrad[0, dataGridBasicGrad.Rows.Count - 1].Value = dataGridBasicGrad.Rows.Count;
                        // Depth is stored as text with two decimals. Pressure and temperature get
                        // settingDecimal decimals, so a setting of 3 builds the format "0.000".
                        dataGridBasicGrad[1, dataGridBasicGrad.Rows.Count - 1].Value = MainForm.convert_depth(Convert.ToDouble(dt.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00");
                        dataGridBasicGrad[2, dataGridBasicGrad.Rows.Count - 1].Value = MainForm.convert_pressure(Convert.ToDouble(dt.Rows[i].ItemArray[4]), Convert.ToDouble(dt.Rows[i].ItemArray[20]), MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                        dataGridBasicGrad[4, dataGridBasicGrad.Rows.Count - 1].Value = MainForm.convert_temperature(Convert.ToDouble(dt.Rows[i].ItemArray[5]), MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));

                        // Values go on X and depth on Y, so depth runs along the vertical axis.
                        // Pressure is converted with column 20 as convert_pressure's second
                        // argument.
                        chartBasicGrad.Series["Pressure"].Points.AddXY(MainForm.convert_pressure(Convert.ToDouble(dt.Rows[i].ItemArray[4]), Convert.ToDouble(dt.Rows[i].ItemArray[20]), MainForm.p_unit), MainForm.convert_depth(Convert.ToDouble(dt.Rows[i].ItemArray[8]), MainForm.d_unit));
                        chartBasicGrad.Series["Temperature"].Points.AddXY(MainForm.convert_temperature(Convert.ToDouble(dt.Rows[i].ItemArray[5]), MainForm.t_unit), MainForm.convert_depth(Convert.ToDouble(dt.Rows[i].ItemArray[8]), MainForm.d_unit));
                        // After the loop this holds the column 20 value of the last, latest event.
                        grad_min_press = Convert.ToDouble(dt.Rows[i].ItemArray[20]);
                    }

                    chartBasicGrad.Titles[0].Text = "Gradient ( " + tabControlDGV.TabPages[tabControlDGV.SelectedIndex].Text + " )";
                    chartBasicGrad.ChartAreas[0].AxisY.Title = "Depth in " + MainForm.get_depth_str(MainForm.d_unit);
                    chartBasicGrad.ChartAreas[0].AxisX2.Title = "Pressure in " + MainForm.get_pressure_str(MainForm.p_unit);
                    chartBasicGrad.ChartAreas[0].AxisX.Title = "Temperature in " + MainForm.get_temperature_str(MainForm.t_unit);
                    chartBasicGrad.Enabled = true;

                    // Recalculates the axis ranges for the new points before the tab is shown.
                    chartBasicGrad.ChartAreas[0].RecalculateAxesScale();

                    // Switches to the gradient tab and lets queued messages run before the
                    // gradient columns are filled.
                    if (tabPlotControl.SelectedTab != tabPageGradient) tabPlotControl.SelectedTab = tabPageGradient;
                    Application.DoEvents();
                    for (int i=0;i< dataGridBasicGrad.RowCount;i++) {
                        if (i > 0) {
                            // The gradient is the change in value over the change in depth, read
                            // back from the rounded cell text. For depths 1000.00 and 1100.00 with
                            // pressures 2000.0 and 2045.0 it is 45 / 100 = 0.45. Equal depths
                            // divide a double by zero and give Infinity or NaN, not an exception.
                            dataGridBasicGrad[3, i].Value = (Convert.ToDouble(dataGridBasicGrad[2, i].Value) - Convert.ToDouble(dataGridBasicGrad[2, i - 1].Value)) / (Convert.ToDouble(dataGridBasicGrad[1, i].Value) - Convert.ToDouble(dataGridBasicGrad[1, i - 1].Value));

                            dataGridBasicGrad[5, i].Value = (Convert.ToDouble(dataGridBasicGrad[4, i].Value) - Convert.ToDouble(dataGridBasicGrad[4, i - 1].Value)) / (Convert.ToDouble(dataGridBasicGrad[1, i].Value) - Convert.ToDouble(dataGridBasicGrad[1, i - 1].Value));
                        } else {
                            // The first level has no level above it, so both gradients start at 0.
                            dataGridBasicGrad[3, i].Value = 0.0;
                            dataGridBasicGrad[5, i].Value = 0.0;
                        }                        
                    }
                    dataGridBasicGrad.Enabled = true;                                    
                } else {
                    MessageBox.Show("Please add gradients inorder to view gradients.", "Error :(");
                }
                cn.Close();
                cn.Dispose();
                cmd.Dispose();
                dt.Dispose();
            } catch (Exception err) {
                MessageBox.Show(err.Message, "Error - plotBasicGrad :(");
            }
        }
        #endregion

        #region events

        /// <summary>
        /// Saves the checkbox state and rebuilds the callouts so their visibility follows it.
        /// Errors are ignored.
        /// </summary>
        private void checkShowEvents_CheckedChanged(object sender, EventArgs e) {
            try {
                Properties.Settings.Default.settingShowEvents = checkShowEvents.Checked;
                Properties.Settings.Default.Save();
                if (basicRepuid != null) populateBasicEvents();
            } catch {}
        }

        private void dataGridEvents_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A double-click acts like the edit menu item, with a placeholder sender and empty
            // event args.
            toolStripEditBasicEvent_Click(new object(), new EventArgs());
        }

        private void dataGridEvents_SelectionChanged(object sender, EventArgs e) {
            try {
                if (dataGridEvents.SelectedRows.Count > 0) {
                    // Selects the callout whose Tag equals the selected row's filetime and
                    // deselects all others. It then runs the chart hit test with a left click at
                    // 0,0 so the chart reacts to the new selection.
                    for (int i = 0; i < chartLinear.Annotations.Count; i++)
                        if (chartLinear.Annotations[i].Tag.ToString() == dataGridEvents[1, dataGridEvents.SelectedRows[0].Index].Value.ToString()) {
                            chartLinear.Annotations[i].IsSelected = true;
                            annot_selected = true;
                            chartLinearHittest(new MouseEventArgs(MouseButtons.Left, 1, 0,0,0));
                        } else chartLinear.Annotations[i].IsSelected = false;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Returns every event filetime of job juid's first linked report as a chain like " or
        /// filetime=100 or filetime=200". When start equals end there is no time limit; otherwise
        /// both bounds are inclusive. A missing table, no rows or any exception gives "".
        /// </summary>
        private string loadReportSQL(string juid,double start, double end) {
            try {
                string str_filetime = "";
                SQLiteConnection cn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                cn.Open();
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='repjobtable'";
                if (Convert.ToInt32(cmd.ExecuteScalar()) != 0) {
                    cmd.CommandText = "select repuid from repjobtable where jobuid = @jobuid";
                    cmd.Parameters.AddWithValue("@jobuid", juid);
                    SQLiteDataReader s1 = cmd.ExecuteReader();
                    // Cleared right after the read, so @jobuid is no longer bound when @repuid is
                    // added for the events query.
                    cmd.Parameters.Clear();

                    DataTable dt1 = new DataTable();
                    dt1.Load(s1);
                    s1.Close();
                    s1.Dispose();

                    if (dt1.Rows.Count > 0) {
                        // Only the first repjobtable row for the job is used.
                        string repUID = dt1.Rows[0].ItemArray[0].ToString();
                        cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";
                        if (Convert.ToInt32(cmd.ExecuteScalar()) != 0) {
                            DataTable dt2 = new DataTable();
                            cmd.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                            cmd.Parameters.AddWithValue("@repuid", repUID);
                            // The bounds are written into the SQL text with InvariantCulture, so
                            // the decimal separator is always '.', whatever the user's culture.
                            if (start != end) cmd.CommandText += " and filetime>=" + start.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and filetime<=" + end.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            SQLiteDataReader s2 = cmd.ExecuteReader();

                            dt2.Load(s2);
                            s2.Close();
                            s2.Dispose();

                            for (int i = 0; i < dt2.Rows.Count; i++) {
                                str_filetime = str_filetime + " or filetime=" + dt2.Rows[i].ItemArray[2].ToString();
                            }

                            dt2.Dispose();
                        }
                    }
                    dt1.Dispose();
                }
                cn.Close();
                cn.Dispose();
                cmd.Dispose();
                return str_filetime;
            }catch {
                return "";
            }
        }

        #endregion        

        #region Basic Gradient
        /// <summary>
        /// Runs before each paint of the chart area while pressure points exist. It reapplies the
        /// grid and label colours from settings, so a changed setting shows after Invalidate. Any
        /// error is ignored.
        /// </summary>
        private void chartBasicGrad_PrePaint(object sender, ChartPaintEventArgs e) {
            if (chartBasicGrad.Series["Pressure"].Points.Count > 0)
            if (e.ChartElement == chartBasicGrad.ChartAreas[0]) {
                try {
                    chartBasicGrad.ChartAreas[0].AxisY.MajorGrid.LineColor = Properties.Settings.Default.gradYaxisColor;
                    chartBasicGrad.ChartAreas[0].AxisX.MajorGrid.LineColor = Properties.Settings.Default.gradXaxisColor;
                    chartBasicGrad.ChartAreas[0].AxisX2.MajorGrid.LineColor = Properties.Settings.Default.gradX2axisColor;
                    chartBasicGrad.ChartAreas[0].AxisY.LabelStyle.ForeColor = Properties.Settings.Default.gradYaxisColor;
                    chartBasicGrad.ChartAreas[0].AxisX.LabelStyle.ForeColor = Properties.Settings.Default.gradXaxisColor;
                    chartBasicGrad.ChartAreas[0].AxisX2.LabelStyle.ForeColor = Properties.Settings.Default.gradX2axisColor;
                    chartBasicGrad.ChartAreas[0].AxisY.MajorGrid.Enabled = Properties.Settings.Default.gradYaxisGrid;

                    // With custom labels on X2, the X grid is turned off and the X labels are
                    // rebuilt by mapping each X2 label onto the X view range. For an X2 view of 0
                    // to 100, an X view of 20 to 40 and an X2 label at 50, this gives 50 / 100 *
                    // 20 + 20 = 30, shown as "30.00". A label text that is not a number throws and
                    // ends the block.
                    if (chartBasicGrad.ChartAreas[0].AxisX2.CustomLabels.Count > 0) {
                        chartBasicGrad.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                        chartBasicGrad.ChartAreas[0].AxisX2.MajorGrid.Enabled = Properties.Settings.Default.gradX2axisGrid;

                        chartBasicGrad.ChartAreas[0].AxisX.CustomLabels.Clear();
                        double range_x2 = chartBasicGrad.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartBasicGrad.ChartAreas[0].AxisX2.ScaleView.ViewMinimum;
                        double range_x = chartBasicGrad.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartBasicGrad.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                        for (int i = 0; i < chartBasicGrad.ChartAreas[0].AxisX2.CustomLabels.Count; i++) chartBasicGrad.ChartAreas[0].AxisX.CustomLabels.Add((chartBasicGrad.ChartAreas[0].AxisX2.CustomLabels[i].FromPosition - chartBasicGrad.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / range_x2 * range_x + chartBasicGrad.ChartAreas[0].AxisX.ScaleView.ViewMinimum, (chartBasicGrad.ChartAreas[0].AxisX2.CustomLabels[i].ToPosition - chartBasicGrad.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / range_x2 * range_x + chartBasicGrad.ChartAreas[0].AxisX.ScaleView.ViewMinimum, ((Convert.ToDouble(chartBasicGrad.ChartAreas[0].AxisX2.CustomLabels[i].Text) - chartBasicGrad.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / range_x2 * range_x + chartBasicGrad.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString("0.00"));
                    } else {
                        chartBasicGrad.ChartAreas[0].AxisX.MajorGrid.Enabled = Properties.Settings.Default.gradXaxisGrid;
                    }

                    chartBasicGrad.ChartAreas[0].AxisY.TitleForeColor = Properties.Settings.Default.gradYaxisColor;
                    // In print mode the X and X2 title colours are left to the report code that
                    // set them.
                    if (!printMode) {
                        chartBasicGrad.ChartAreas[0].AxisX2.TitleForeColor = Properties.Settings.Default.gradX2axisColor;
                        chartBasicGrad.ChartAreas[0].AxisX.TitleForeColor = Properties.Settings.Default.gradXaxisColor;
                    }

                    // Marker fill and border take each series' line colour.
                    chartBasicGrad.Series["Pressure"].MarkerBorderColor = chartBasicGrad.Series["Pressure"].Color;
                    chartBasicGrad.Series["Pressure"].MarkerColor = chartBasicGrad.Series["Pressure"].Color;
                    chartBasicGrad.Series["Temperature"].MarkerBorderColor = chartBasicGrad.Series["Temperature"].Color;
                    chartBasicGrad.Series["Temperature"].MarkerColor = chartBasicGrad.Series["Temperature"].Color;
                } catch { }
            }
        }

        /// <summary>
        /// After each paint, the table cell colours are matched to the axis title and series
        /// colours.
        /// </summary>
        private void chartBasicGrad_PostPaint(object sender, ChartPaintEventArgs e) {
            if (chartBasicGrad.Series.Count > 0)
            if (e.ChartElement == chartBasicGrad.ChartAreas[0]) {
                try {
                    List<string> pcu_label_list = new List<string>();
                    dataGridGradDepth.DefaultCellStyle.ForeColor = chartBasicGrad.ChartAreas[0].AxisY.TitleForeColor;
                    dataGridGradPress.DefaultCellStyle.ForeColor = chartBasicGrad.Series["Pressure"].Color;
                    dataGridGradPressGrad.DefaultCellStyle.ForeColor = chartBasicGrad.Series["Pressure"].Color;
                    dataGridGradTemp.DefaultCellStyle.ForeColor = chartBasicGrad.Series["Temperature"].Color;
                    dataGridGradTempGrad.DefaultCellStyle.ForeColor = chartBasicGrad.Series["Temperature"].Color;
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void toolStripBasicGradTitle_Click(object sender, EventArgs e) {
            try {
                string text = "";
                text = Microsoft.VisualBasic.Interaction.InputBox("Enter new title : ", "Gradient plot", chartBasicGrad.Titles[0].Text, -1, -1);
                // An empty result, which the InputBox also returns on Cancel, keeps the old title.
                if (text != "") chartBasicGrad.Titles[0].Text = text;
            } catch {}
        }

        private void toolStripBasicGradYaxisGrid_Click(object sender, EventArgs e) {
            Properties.Settings.Default.gradYaxisGrid = toolStripBasicGradYaxisGrid.Checked;
            Properties.Settings.Default.Save();
            // Repaints so that PrePaint applies the new grid setting.
            chartBasicGrad.Invalidate();
            Application.DoEvents();
            chartBasicGrad.Invalidate();
        }

        private void toolStripBasicGradYaxisColor_Click(object sender, EventArgs e) {
            try {
                if (colorDialog.ShowDialog() == DialogResult.OK) {
                    // The new colour is applied by PrePaint when the chart repaints.
                    Properties.Settings.Default.gradYaxisColor = colorDialog.Color;
                    Properties.Settings.Default.Save();
                    chartBasicGrad.Invalidate();
                    dataGridBasicGrad.Invalidate();
                }
            }catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void toolStripBasicGradYaxisMin_Click(object sender, EventArgs e) {
            try {
                double min_val = chartBasicGrad.ChartAreas[0].AxisY.Minimum;
                // Text that is not a number makes Convert throw, the message is shown and the axis
                // stays unchanged. The number is parsed with the current culture.
                min_val = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Min. Depth Value : ", "Plot", min_val.ToString(), -1, -1));
                chartBasicGrad.ChartAreas[0].AxisY.Minimum = min_val;
                chartBasicGrad.Invalidate();
                dataGridBasicGrad.Invalidate();
                // Replots from the database with the new axis minimum in place.
                plotBasicGrad();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void toolStripBasicGradYaxisMax_Click(object sender, EventArgs e) {
            try {
                double max_val = chartBasicGrad.ChartAreas[0].AxisY.Maximum;
                // As with the minimum, input that cannot be parsed leaves the maximum unchanged.
                max_val = Convert.ToDouble(Microsoft.VisualBasic.Interaction.InputBox("Enter Max. Depth Value : ", "Plot", max_val.ToString(), -1, -1));
                chartBasicGrad.ChartAreas[0].AxisY.Maximum = max_val;
                chartBasicGrad.Invalidate();
                dataGridBasicGrad.Invalidate();
                plotBasicGrad();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }
        #endregion


    }
}
