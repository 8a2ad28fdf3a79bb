/*
 * Loads the current report's events from the SQLite eventstable into the events grid and turns
 * each one into a callout on the linear chart. It also keeps the grid, the chart and the database
 * in step when the user toggles an event's visibility or selects a row. populate_events clears the
 * grid rows and any existing callouts, then reads events for repuid in filetime order. For each
 * event it adds a grid row and anchors a callout to a point of the pressure series shown in the
 * selected grid tab. The callout's lines are chosen by bits of column 19 of the event row. Grid
 * rows and callouts are paired only through the filetime string: grid column 1 holds the same text
 * as each callout's Tag. The two buttons forward to the difference handler or close the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Rebuilds both views from scratch on each call, so repeated calls replace rather than
        /// duplicate rows and callouts.
        /// </summary>
        public void populate_events()
        {
            try
            {
                dataGridViewEvents.Rows.Clear();

                int ia;

                // Only CalloutAnnotation objects are removed; other annotation types on the chart
                // stay.
                for (ia = 0; ia < chartLinear.Annotations.Count; ia++)
                {
                    if (chartLinear.Annotations[ia].GetType().Name == "CalloutAnnotation")
                    {
                        chartLinear.Annotations.RemoveAt(ia);
                        // RemoveAt shifts later items down, so the scan restarts; the loop's
                        // increment brings ia back to 0.
                        ia = -1;
                    }
                }

                //Datagrid stuff
                // Get the events of this report, ordered by file time
                SQLiteConnection sql_con_event = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                sql_con_event.Open();
                SQLiteCommand sql_cmd_event = new SQLiteCommand(sql_con_event);
                // If the table does not exist, the grid stays empty and the chart keeps no
                // callouts, with no error shown.
                sql_cmd_event.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";

                if (Convert.ToInt32(sql_cmd_event.ExecuteScalar()) != 0)
                {
                    // The outer filter keeps the inner filetime order, so grid rows appear oldest
                    // first.
                    sql_cmd_event.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                    sql_cmd_event.Parameters.AddWithValue("@repuid", repuid);

                    SQLiteDataReader sql_read_event = sql_cmd_event.ExecuteReader();

                    DataTable dt_event = new DataTable();
                    dt_event.Load(sql_read_event);
                    sql_read_event.Close();
                    sql_read_event.Dispose();

                    int ib;

                    CalloutAnnotation callout = new CalloutAnnotation();
                    System.Windows.Forms.DataVisualization.Charting.DataPoint dp = null;

                    for (ib = 0; ib < dt_event.Rows.Count; ib++)
                    {
                        string uid_event = dt_event.Rows[ib].ItemArray[0].ToString();
                        string filetime_event = dt_event.Rows[ib].ItemArray[2].ToString();

                        bool eventrep_visible;

                        // Bit 512 is the visibility flag; for example 514 has 512 set, so the
                        // event is visible, and also bit 2, so its comment text is shown.
                        if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 512) == 512) eventrep_visible = true; else eventrep_visible = false;

                        // The stored filetime is scaled by 10,000,000 into 100-ns ticks before
                        // DateTime.FromBinary, then formatted with the app's date and time
                        // formats.
                        string dt_str_event = DateTime.FromBinary(Convert.ToInt64(filetime_event) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                        string text_com_event = dt_event.Rows[ib].ItemArray[3].ToString();

                        // Column order is uid, filetime, visible flag, formatted date, comment
                        // text; the handlers below rely on columns 0, 1 and 2.
                        dataGridViewEvents.Rows.Add(uid_event, filetime_event, eventrep_visible, dt_str_event, text_com_event);

                        int p;

                        // Only a series whose name equals the third column name of the selected
                        // tab's grid and contains "Pressure" can anchor a callout.
                        for (p = 0; p < chartLinear.Series.Count; p++)
                            if (chartLinear.Series[p].Name == dgv[tabControlDGV.SelectedIndex].Columns[2].Name && chartLinear.Series[p].Name.Contains("Pressure"))
                            {
                                try
                                {
                                    // Any exception from the search or the Points indexer sets dp
                                    // to null, so that event gets a grid row but no callout.
                                    int point_index = binarysearch(chartLinear.Series[p].Points, Convert.ToInt64(filetime_event), 0, chartLinear.Series[p].Points.Count);
                                    dp = chartLinear.Series[p].Points[point_index];
                                }
                                catch
                                {
                                    dp = null;
                                }
                            }

                        // A callout is built only when an anchor point was found.
                        if (dp != null)
                        {
                            callout = new CalloutAnnotation();
                            callout.AnchorDataPoint = dp;
                            callout.Text = "";
                            // Each set bit in column 19 appends one line, in this fixed order: 2
                            // comment, 32 MD, 64 TVD, 1 date, 4 pressure, 8 temperature, 16 RTD,
                            // 128 build-up rate, 256 comments. For example, annot 6 gives the
                            // comment line and then the "Press:" line.
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 2) == 2)
                                callout.Text += text_com_event + "\n";
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 32) == 32)
                            {
                                callout.Text += "MD: ";
                                // MD is converted with the unit stored per event in column 22,
                                // while TVD below uses the report depth unit setting.
                                if (dt_event.Rows[ib].ItemArray[7].ToString() != "") callout.Text += MainForm.convert_depth_elevation(Convert.ToDouble(dt_event.Rows[ib].ItemArray[7]), Convert.ToInt32(dt_event.Rows[ib].ItemArray[22])).ToString("0.00") + " " + 
                                    MainForm.get_depthElevation_str(Convert.ToInt32(dt_event.Rows[ib].ItemArray[22]));
                                callout.Text += "\n";
                            }
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 64) == 64)
                            {
                                callout.Text += "TVD: ";
                                if (dt_event.Rows[ib].ItemArray[8].ToString() != "") callout.Text += MainForm.convert_depth_elevation(Convert.ToDouble(dt_event.Rows[ib].ItemArray[8]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + 
                                    MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit);
                                callout.Text += "\n";
                            }
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 1) == 1)
                                callout.Text += dt_str_event + "\n";
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 4) == 4)
                            {
                                callout.Text += "Press: ";
                                // Pressure is shown only when both column 4 and column 20 are
                                // non-empty. The format "0." is padded to settingDecimal + 2
                                // characters, so settingDecimal 3 gives "0.000".
                                if (dt_event.Rows[ib].ItemArray[4].ToString() != "" && dt_event.Rows[ib].ItemArray[20].ToString() != "")
                                    callout.Text += MainForm.convert_pressure(Convert.ToDouble(dt_event.Rows[ib].ItemArray[4]), Convert.ToDouble(dt_event.Rows[ib].ItemArray[20]), MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + MainForm.get_pressure_str(MainForm.p_unit);
                                callout.Text += "\n";
                            }
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 8) == 8)
                            {
                                callout.Text += "Temp: ";
                                if (dt_event.Rows[ib].ItemArray[5].ToString() != "") callout.Text += MainForm.convert_temperature(Convert.ToDouble(dt_event.Rows[ib].ItemArray[5]), MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + MainForm.get_temperature_str(MainForm.t_unit);
                                callout.Text += "\n";
                            }
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 16) == 16)
                            {
                                callout.Text += "RTD: ";
                                if (dt_event.Rows[ib].ItemArray[6].ToString() != "") callout.Text += MainForm.convert_temperature(Convert.ToDouble(dt_event.Rows[ib].ItemArray[6]), MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + MainForm.get_temperature_str(MainForm.t_unit);
                                callout.Text += "\n";
                            }
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 128) == 128)
                            {
                                // The hour span in column 21 is printed as stored. The rate is
                                // converted with 0 as the second argument and suffixed "/hr".
                                callout.Text += "Build-up Rate (" + dt_event.Rows[ib].ItemArray[21].ToString() + " Hrs): ";
                                if (dt_event.Rows[ib].ItemArray[17].ToString() != "") callout.Text += MainForm.convert_pressure(Convert.ToDouble(dt_event.Rows[ib].ItemArray[17]), 0, MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + MainForm.get_pressure_str(MainForm.p_unit) + "/hr";
                                callout.Text += "\n";
                            }
                            if ((Convert.ToInt32(dt_event.Rows[ib].ItemArray[19]) & 256) == 256)
                                callout.Text += "Comments: \n" + dt_event.Rows[ib].ItemArray[18].ToString() + "\n";
                            callout.AllowResizing = true;
                            callout.AllowSelecting = true;
                            callout.AllowMoving = true;
                            callout.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            // Hidden events still get a callout, so that ticking the grid checkbox
                            // can show it later without a reload.
                            callout.Visible = eventrep_visible;
                            // The filetime string in Tag is the key the grid handlers match
                            // against grid column 1.
                            callout.Tag = filetime_event;
                            callout.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
                            chartLinear.Annotations.Add(callout);
                        }
                    }

                    dt_event.Dispose();
                }

                sql_con_event.Close();
                sql_con_event.Dispose();
                sql_cmd_event.Dispose();

                // Callouts were just replaced, so no annotation can still be selected.
                annot_selected = false;
            }
            catch (Exception ex)
            {
                // Any failure, including the database calls, is reported in a message box rather
                // than propagated.
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Toggles an event's callout visibility and writes the matching bit 512 back to the
        /// database.
        /// </summary>
        private void dataGridViewEvents_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks in the checkbox column are handled.
                if (e.ColumnIndex == 2)
                {
                    // Every callout whose Tag equals the clicked row's filetime is toggled.
                    for (int ia = 0; ia < chartLinear.Annotations.Count; ia++)
                        if (chartLinear.Annotations[ia].Tag.ToString() == dataGridViewEvents[1, e.RowIndex].Value.ToString())
                        {
                            DataGridViewCheckBoxCell cb = new DataGridViewCheckBoxCell();
                            cb = (DataGridViewCheckBoxCell)dataGridViewEvents.Rows[dataGridViewEvents.CurrentRow.Index].Cells[2];

                            // An unset cell counts as unchecked, so the first click checks it.
                            if (cb.Value == null)
                                cb.Value = false;

                            // The value is flipped here, and EndEdit below ends the grid's edit.
                            switch (cb.Value.ToString())
                            {
                                case "True":
                                    cb.Value = false;
                                    break;
                                case "False":
                                    cb.Value = true;
                                    break;
                            }

                            chartLinear.Annotations[ia].Visible = (bool)cb.Value;

                            SQLiteConnection sql_con_temp = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                            sql_con_temp.Open();
                            SQLiteCommand sql_cmd_temp = new SQLiteCommand(sql_con_temp);
                            sql_cmd_temp.CommandText = "select annot from eventstable where eventsuid = @eventsuid";
                            // The event uid is taken from column 0 of the first selected row.
                            sql_cmd_temp.Parameters.AddWithValue("@eventsuid", dataGridViewEvents[0, dataGridViewEvents.SelectedRows[0].Index].Value.ToString());
                            SQLiteDataReader sql_read_temp = sql_cmd_temp.ExecuteReader();

                            DataTable dt_temp = new DataTable();
                            dt_temp.Load(sql_read_temp);
                            sql_read_temp.Close();
                            sql_read_temp.Dispose();

                            // Checking ORs in 512. Unchecking ANDs with 3583, which is 4095 minus
                            // 512 and clears bit 512; for example 514 & 3583 = 2. Bits above 4095
                            // are cleared as well.
                            if ((bool)cb.Value == true)
                                sql_cmd_temp.CommandText = "update eventstable set annot = '" + (Convert.ToInt32(dt_temp.Rows[0].ItemArray[0]) | 512) + "' where eventsuid = @eventsuid";
                            else
                                sql_cmd_temp.CommandText = "update eventstable set annot = '" + (Convert.ToInt32(dt_temp.Rows[0].ItemArray[0]) & 3583) + "' where eventsuid = @eventsuid";

                            // The update reuses the @eventsuid parameter already added for the
                            // select above.
                            sql_cmd_temp.ExecuteNonQuery();

                            sql_con_temp.Close();
                            sql_con_temp.Dispose();
                            sql_cmd_temp.Dispose();
                            dt_temp.Dispose();

                            dataGridViewEvents.EndEdit();
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Selects the callout whose Tag matches the selected row's filetime and deselects all
        /// others.
        /// </summary>
        private void dataGridViewEvents_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewEvents.SelectedRows.Count > 0)
                {
                    for (int ia = 0; ia < chartLinear.Annotations.Count; ia++)
                        if (chartLinear.Annotations[ia].Tag.ToString() == dataGridViewEvents[1, dataGridViewEvents.SelectedRows[0].Index].Value.ToString())
                        {
                            chartLinear.Annotations[ia].IsSelected = true;
                            annot_selected = true;
                            // Passes a synthetic left-button mouse event at (0, 0) to
                            // chartLinearHittest after marking an annotation as selected.
                            chartLinearHittest(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        }
                        else
                            chartLinear.Annotations[ia].IsSelected = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDiffRepPlot_Click(object sender, EventArgs e)
        {
            // Passes this button's sender and arguments to buttonDifference_Click unchanged.
            buttonDifference_Click(sender, e);
        }

        private void buttonRepPlotBack_Click(object sender, EventArgs e)
        {
            // Closes this plot form.
            this.Close();
        }
    }
}
