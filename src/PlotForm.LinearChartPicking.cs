/*
 * Links the linear chart's cursor to the data grids and event tables of the plot form. A mouse
 * position, a pending cursor value or a selected event row picks an X value, which is a filetime.
 * chartLinearHittest then reads the job, config and calibration rows from database.db, opens the
 * job's own data file and loads a window of about 100 rows around that filetime into the active
 * grid, converted to the chosen units. Clicking an annotation selects its event row and sets
 * annot_selected, so the next hit test moves the cursor to that event and then clears the flag.
 * Resizing rebuilds the event icons, and binarysearch finds the nearest chart point.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Dashboard_Professional.Properties;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ListView = System.Windows.Forms.ListView;

#endregion

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {

        /// <summary>
        /// true, if event table row is selected and ready to jump to the cursor
        /// after clicking on "jump to cursor"
        /// </summary>
        public bool annot_selected;

        /// <summary>
        /// 0, if no value to set the cursor to. Otherwise the position the cursor is set to
        /// when the cursor is updated.
        /// </summary>
        public double new_cursorpos;


        /// <summary>
        /// Method to highlight the cells in data grid when the cursor is moved on the chart 
        /// </summary>
        /// <param name="e">
        /// Mouse event - for position of the mouse in the form
        /// </param>
        private void chartLinearHittest(MouseEventArgs e)
        {
            // Any failure in the whole hit test is swallowed, so a mouse move never shows an
            // error.
            try
            {
                // Pixel bounds of the visible X range (the scaled view), used to ignore mouse
                // positions outside the plotted span.
                var xMin =
                    chartLinear.ChartAreas[0].AxisX.ValueToPixelPosition(chartLinear.ChartAreas[0].AxisX.ScaleView.Position);
                double xMax =
                    chartLinear.ChartAreas[0].AxisX.ValueToPixelPosition(chartLinear.ChartAreas[0].AxisX.ScaleView.Position +
                                                                          chartLinear.ChartAreas[0].AxisX.ScaleView.Size);
                // && binds tighter than ||, so the block runs when the mouse lies strictly inside
                // the visible X range, or whenever an annotation has been selected, wherever the
                // mouse is.
                if (e.X > xMin && e.X < xMax || annot_selected == true)
                {
                    // Row to select in the grid; it may first take the nearest chart point's index
                    // and is replaced by the grid row whose filetime equals x, if one is found.
                    int cur_index = 0;
                    int j;
                    // Index of the active grid tab; dgv[i] is the grid that is rebound below.
                    int i = tabControlDGV.SelectedIndex;
                    // Only the series named like the third column of the active grid is used.
                    // Grids that show no rows are skipped (Mono keeps FirstDisplayedCell null
                    // until it is set, so the displayed rows are counted).
                    for (j = 0; j < chartLinear.Series.Count; j++)
                        if (chartLinear.Series[j].Name == dgv[tabControlDGV.SelectedIndex].Columns[2].Name &&
                            dgv[tabControlDGV.SelectedIndex].DisplayedRowCount(true) > 0)
                        {
                            // Any failure while querying or binding ends in clearing the grid's
                            // selection.
                            try
                            {
                                double x;
                                // Order of cursor sources: an explicit new_cursorpos first, then
                                // the selected row of whichever events table is active (column 1
                                // holds the event's X value), and only otherwise the mouse
                                // position.
                                if (new_cursorpos != 0.0)
                                {
                                    x = new_cursorpos;
                                    chartLinear.ChartAreas[0].CursorX.Position = x;
                                }
                                else if (repuid != null && annot_selected == true)
                                {
                                    x = Convert.ToDouble(dataGridViewEvents[1, dataGridViewEvents.SelectedRows[0].Index].Value);
                                    chartLinear.ChartAreas[0].CursorX.Position =
                                        Convert.ToDouble(dataGridViewEvents[1, dataGridViewEvents.SelectedRows[0].Index].Value);
                                }
                                else if (basicRepuid != null && annot_selected == true)
                                {
                                    x = Convert.ToDouble(dataGridEvents[1, dataGridEvents.SelectedRows[0].Index].Value);
                                    chartLinear.ChartAreas[0].CursorX.Position =
                                        Convert.ToDouble(dataGridEvents[1, dataGridEvents.SelectedRows[0].Index].Value);

                                }
                                else
                                {
                                    // xMin is reused here to hold the mouse X converted from
                                    // pixels to an axis value.
                                    xMin = chartLinear.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                                    // Snaps to the nearest existing point so the cursor and x sit
                                    // on a real sample; e.g. points at 10, 20, 30 and a mouse
                                    // value of 24 give index 1 and x = 20.
                                    cur_index = binarysearch(chartLinear.Series[j].Points, xMin, 0,
                                                              chartLinear.Series[j].Points.Count - 1);
                                    x = chartLinear.Series[j].Points[cur_index].XValue;
                                    chartLinear.ChartAreas[0].CursorX.Position = chartLinear.Series[j].Points[cur_index].XValue;
                                }
                                // channel first holds the hardware string, then the job's channel
                                // name; the two flags decide which optional columns the query
                                // selects.
                                string channel = "";
                                bool RTD_chan_exists = false;
                                bool depth_chan_exists = false;

                                double minpress;
                                // The main database lives in the program's current directory; this
                                // connection and command stay open until after the grid is bound.
                                var con = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                                con.Open();
                                var cmd = new SQLiteCommand(con);
                                cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                                // The job uid is taken as the part of the series name after its
                                // first underscore; a name with no underscore throws and lands in
                                // the catch.
                                cmd.Parameters.AddWithValue("@jobuid", chartLinear.Series[j].Name.Split('_')[1]);
                                cmd.ExecuteNonQuery();
                                SQLiteDataReader reader = cmd.ExecuteReader();
                                var jobtbl = new DataTable();
                                jobtbl.Load(reader);
                                reader.Close();
                                reader.Dispose();

                                cmd.CommandText = "select selectedhw from configtable where configuid = @configuid";
                                cmd.Parameters.Clear();
                                // Column 1 of the job row is the config uid; column 2 is the
                                // calibration uid, column 0 the channel name and column 4 the data
                                // file name.
                                cmd.Parameters.AddWithValue("@configuid", jobtbl.Rows[0].ItemArray[1].ToString());
                                reader = cmd.ExecuteReader();
                                var configtbl = new DataTable();
                                configtbl.Load(reader);
                                reader.Close();
                                reader.Dispose();

                                // The second character of the selected hardware string decides
                                // whether an RTD temperature column is read; a string shorter than
                                // two characters throws into the catch.
                                channel = configtbl.Rows[0].ItemArray[0].ToString();

                                if (channel.Substring(1, 1) == "R")
                                    RTD_chan_exists = true;

                                // channel now becomes the job's channel name, which suffixes every
                                // column alias below.
                                channel = jobtbl.Rows[0].ItemArray[0].ToString();

                                cmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@calibuid", jobtbl.Rows[0].ItemArray[2].ToString());
                                reader = cmd.ExecuteReader();
                                var caltbl = new DataTable();
                                caltbl.Load(reader);
                                reader.Close();
                                reader.Dispose();

                                // Minimum pressure from calibration, subtracted only for pressure
                                // units above 7.
                                minpress = Convert.ToDouble(caltbl.Rows[0].ItemArray[0].ToString());

                                // Each job has its own SQLite file in the data folder.
                                var con2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + @"data\" + jobtbl.Rows[0].ItemArray[4]);
                                con2.Open();

                                var cmd2 = new SQLiteCommand(con2);

                                // The depth column is only selected if the job's file has a table
                                // named depth.
                                cmd2.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";

                                if (Convert.ToInt32(cmd2.ExecuteScalar()) != 0)
                                    depth_chan_exists = true;
                                else
                                    depth_chan_exists = false;

                                // Conversion factors for one unit of stored pressure and depth
                                // into the chosen units; pressure is scaled inside the SQL, depth
                                // per row after loading.
                                double p_ratio = MainForm.convert_pressure(1, 0, MainForm.p_unit);
                                double d_ratio = MainForm.convert_depth(1, MainForm.d_unit);

                                // For p_unit above 7 the calibrated minimum is removed before
                                // scaling, e.g. pressure 115, minpress 15 and ratio 1 give 100.
                                if (MainForm.p_unit > 7)
                                {
                                    cmd2.CommandText = "select filetime, datetime as Date_Time, (pressure-@minpress)*@pratio" +
                                                       " as Pressure_" + channel;
                                    cmd2.Parameters.AddWithValue("@minpress", minpress);
                                }
                                else
                                    cmd2.CommandText = "select filetime, datetime as Date_Time, pressure*@pratio as Pressure_" + channel;
                                cmd2.Parameters.AddWithValue("@pratio", p_ratio);

                                // Temperatures are converted in SQL: unit 1 applies the
                                // Celsius-to-Fahrenheit formula (25 becomes 77), unit 2 adds
                                // 273.15 (25 becomes 298.15), any other unit is left as stored;
                                // the RTD column follows the same rule.
                                if (MainForm.t_unit == 1)
                                {
                                    cmd2.CommandText += ", temperature*9.0/5+32 as Temperature_" + channel;
                                    if (RTD_chan_exists)
                                        cmd2.CommandText += ", rtd*9.0/5+32 as RTDTemp_" + channel;
                                }
                                else if (MainForm.t_unit == 2)
                                {
                                    cmd2.CommandText += ", temperature+273.15 as Temperature_" + channel;
                                    if (RTD_chan_exists)
                                        cmd2.CommandText += ", rtd+273.15 as RTDTemp_" + channel;
                                }
                                else
                                {
                                    cmd2.CommandText += ", temperature as Temperature_" + channel;
                                    if (RTD_chan_exists)
                                        cmd2.CommandText += ", rtd as RTDTemp_" + channel;
                                }

                                if (depth_chan_exists)
                                    cmd2.CommandText += ", depth as Depth_" + channel;

                                // The window starts 50 rows before the offset given by the suid of
                                // the row matching the cursor's filetime, so suid 200 gives offset
                                // 150 and the 151st to 250th rows; it is centred on the cursor
                                // only when suid equals the row's position in calctable.
                                cmd2.CommandText += " from calctable limit 100 offset (select suid from calctable where filetime = @filetime" +
                                                    ") - 50";
                                cmd2.Parameters.AddWithValue("@filetime", x);
                                reader = cmd2.ExecuteReader();
                                var caltbl_new = new DataTable();
                                caltbl_new.Load(reader);
                                reader.Close();
                                reader.Dispose();

                                con2.Close();
                                cmd2.Dispose();
                                con2.Dispose();

                                // Mono raises SelectionChanged while it binds and at every selection below (also of
                                // a row already selected), which would re-enter this method through dgv_SelectionChanged.
                                dgv[i].SelectionChanged -= dgv_SelectionChanged;
                                // Rebinding replaces the grid's previous rows with the new window.
                                dgv[i].DataSource = caltbl_new;
                                // filetime stays in the table so the cursor row can be found, but
                                // is hidden from view.
                                dgv[i].Columns["filetime"].Visible = false;
                                dgv[i].Columns["Date_Time"].SortMode = DataGridViewColumnSortMode.NotSortable;
                                foreach (DataGridViewRow row in dgv[i].Rows)
                                {
                                    if (row.Cells[0].Value != null)
                                    {
                                        // filetime is in seconds; multiplying by 10,000,000 turns
                                        // it into 100-nanosecond DateTime ticks, and the text is
                                        // written into Date_Time using the user's date and time
                                        // formats.
                                        row.Cells[1].Value =
                                            DateTime.FromBinary(Convert.ToInt64(row.Cells[0].Value)*10000000).ToString(MainForm.date_frmt + " " +
                                                                                                                        MainForm.time_frmt);
                                        // The row with exactly the cursor's filetime becomes the
                                        // row to select; if none matches, cur_index keeps its
                                        // earlier value.
                                        if ((long) row.Cells[0].Value == (long) x)
                                            cur_index = row.Index;
                                        // Depth is scaled per row and formatted with
                                        // settingDecimal digits after the point, e.g. a setting of
                                        // 3 builds "0.000"; empty depth cells are left as they
                                        // are.
                                        if (depth_chan_exists)
                                            if (row.Cells["Depth_" + channel].Value.ToString() != "")
                                                row.Cells["Depth_" + channel].Value =
                                                    (Convert.ToDouble(row.Cells["Depth_" + channel].Value)*d_ratio).ToString(
                                                        "0.".PadRight(Settings.Default.settingDecimal + 2, '0'));
                                    }
                                }

                                // Column headers show unit names in place of the channel-suffixed
                                // aliases.
                                dgv[i].Columns["Pressure_" + channel].HeaderText = "Pressure (" + MainForm.get_pressure_str(MainForm.p_unit) + ")";
                                dgv[i].Columns["Temperature_" + channel].HeaderText =
                                    "Temperature (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                                if (RTD_chan_exists)
                                    dgv[i].Columns["RTDTemp_" + channel].HeaderText =
                                        "RTDTemp (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                                if (depth_chan_exists)
                                    dgv[i].Columns["Depth_" + channel].HeaderText = "Depth (" + MainForm.get_depth_str(MainForm.d_unit) + ")";

                                caltbl_new.Dispose();
                                jobtbl.Dispose();
                                configtbl.Dispose();

                                con.Close();
                                cmd.Dispose();
                                con.Dispose();

                                // Scrolls first so the row is visible, then sets the current cell
                                // and selects it, all while the handler is detached; it is
                                // re-attached only once the selection is final.
                                dgv[i].FirstDisplayedScrollingRowIndex = cur_index;
                                dgv[i].CurrentCell = dgv[i].Rows[cur_index].Cells[1];
                                dgv[i].Rows[cur_index].Selected = true;
                                dgv[i].SelectionChanged += dgv_SelectionChanged;

                                // After an annotation jump, focus returns to the events table that
                                // started it; otherwise the data grid gets focus and any selected
                                // basic event row is cleared.
                                if (annot_selected == true)
                                {
                                    if (repuid != null)
                                        dataGridViewEvents.Focus();
                                    else if (basicRepuid != null)
                                        dataGridEvents.Focus();
                                }
                                else
                                {
                                    dgv[i].Focus();
                                    if (basicRepuid != null)
                                        dataGridEvents.ClearSelection();
                                }
                            }
                            catch
                            {
                                dgv[i].ClearSelection();
                            }
                        }
                    // Clears any range selection the click made on both cursors, and resets
                    // annot_selected so only the first hit test after an annotation click jumps to
                    // the event.
                    chartLinear.ChartAreas[0].CursorX.SelectionStart = 0.0;
                    chartLinear.ChartAreas[0].CursorX.SelectionEnd = 0.0;
                    chartLinear.ChartAreas[0].CursorY.SelectionStart = 0.0;
                    chartLinear.ChartAreas[0].CursorY.SelectionEnd = 0.0;
                    annot_selected = false;
                }
                else if (chartLinear.Series.Count == 0)
                {
                    // With no series at all and the mouse outside the visible range, the cursor is
                    // moved to -20 on the X axis.
                    chartLinear.ChartAreas[0].CursorX.Position = -20;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to select row in the data grid view if the 
        /// annotation (icon) in chart view is selected
        /// </summary>
        private void chartLinear_AnnotationSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Each selected annotation is matched to the events table rows whose column 1
                // value has the same text as the annotation's Tag; each match is scrolled to, made
                // current at column 2 and selected.
                for (int k = 0; k < chartLinear.Annotations.Count; k++)
                    if (chartLinear.Annotations[k].IsSelected)
                    {
                        if (repuid != null)
                        {
                            for (int i = 0; i < dataGridViewEvents.Rows.Count; i++)
                            {
                                if (chartLinear.Annotations[k].Tag.ToString() == dataGridViewEvents[1, i].Value.ToString())
                                {
                                    dataGridViewEvents.FirstDisplayedScrollingRowIndex = i;
                                    dataGridViewEvents.CurrentCell = dataGridViewEvents.Rows[i].Cells[2];
                                    dataGridViewEvents.Rows[i].Selected = true;
                                    dataGridViewEvents.Focus();
                                }
                            }
                        }
                        else if (basicRepuid != null)
                        {
                            for (int i = 0; i < dataGridEvents.Rows.Count; i++)
                            {
                                if (chartLinear.Annotations[k].Tag.ToString() == dataGridEvents[1, i].Value.ToString())
                                {
                                    dataGridEvents.FirstDisplayedScrollingRowIndex = i;
                                    dataGridEvents.CurrentCell = dataGridEvents.Rows[i].Cells[2];
                                    dataGridEvents.Rows[i].Selected = true;
                                    dataGridEvents.Focus();
                                }
                            }
                        }

                        // Keeps the annotation selected and arms annot_selected for the next
                        // chartLinearHittest call.
                        chartLinear.Annotations[k].IsSelected = true;
                        annot_selected = true;
                    }
            }
            catch (Exception ex)
            {
                // Errors here, such as an annotation with a null Tag, are reported in a message
                // box.
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Automatically align the events icons on the chart with respect to axes after chart is resized.
        /// </summary>
        private void chartLinear_Resize(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the event icons for whichever report uid is set, the full report first;
                // failures are ignored.
                if (repuid != null)
                    populate_events();
                else if (basicRepuid != null)
                    populateBasicEvents();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recursive search over points sorted by ascending XValue, narrowing [low, high] until an
        /// exact match is found or the range is empty; callers pass 0 and Count - 1.
        /// </summary>
        public int binarysearch(DataPointCollection a, double x, int low, int high)
        { // Returns index of the point whose x value is nearest to x
            // Once the range is empty, high is the last point below x and low the first above it;
            // a side that falls outside the collection yields the other one, so an empty
            // collection (low 0, high -1) returns -1.
            if (high < low)
            {
                if (low >= a.Count) return high;
                if (high < 0) return low;
                // Ties go to low; e.g. points 10, 20, 30 and x = 24 end with low 2 and high 1, and
                // since |30-24| = 6 exceeds |20-24| = 4, index 1 is returned.
                if (Math.Abs(a[low].XValue - x) > Math.Abs(a[high].XValue - x)) return high;
                else return low;
            }
            int mid = (low + high) / 2;
            double num = a[mid].XValue;
            if (num > x) return binarysearch(a, x, low, mid - 1);
            else if (num < x) return binarysearch(a, x, mid + 1, high);
            else return mid;
        }
    }
}
