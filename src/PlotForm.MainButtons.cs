/*
 * Handles the plot form's options menu and main buttons, where each tab of tabControlDGV matches
 * by index a grid in dgv whose third column name carries a job key after an underscore. A tab
 * switch updates the pressure/temperature menu checks and re-runs the chart cursor hit test. It
 * also loads the job's GPS fields and minimum pressure from database.db, then rewrites the stored
 * pressure, temperature and related values of every event in the open report from the job's data
 * file before the events grid is repopulated. The menu handlers show, hide or recolour the current
 * tab's series, and the buttons open PlotDialog to publish or add a job, run the two PAS exports,
 * or show GPS data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using AxAcroPDFLib;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        //Sets menu items (pressure/temperature) to enabeled or diabled based on selected tab in dgv tabcontroller.
        #region optionsmenu
        private void tabControlDGV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception that reaches this outer try is swallowed, so the form is left in
            // whatever state it had reached.
            try
            {
                // SelectedIndex is -1 when no tab is selected, and that case only hides the GPS
                // controls.
                if (tabControlDGV.SelectedIndex != -1)
                {
                    // Every column is checked, so if several names contain "Pressure" the last one
                    // decides the check mark; if none match, the menu item keeps its previous
                    // state.
                    for (int i = 0; i < dgv[tabControlDGV.SelectedIndex].Columns.Count; i++)
                    {
                        if (dgv[tabControlDGV.SelectedIndex].Columns[i].Name.Contains("Pressure"))
                        {
                            if (dgv[tabControlDGV.SelectedIndex].Columns[i].Visible)
                                pressureToolStripMenuItem.Checked = true;
                            else
                                pressureToolStripMenuItem.Checked = false;
                        }
                        else if (dgv[tabControlDGV.SelectedIndex].Columns[i].Name.Contains("Temperature"))
                        {
                            if (dgv[tabControlDGV.SelectedIndex].Columns[i].Visible)
                                temperatureToolStripMenuItem.Checked = true;
                            else
                                temperatureToolStripMenuItem.Checked = false;
                        }
                    }


                    // new_cursorpos holds the cursor's current X value only while the hit-test
                    // call below runs, and is reset to 0 straight after it.
                    new_cursorpos = chartLinear.ChartAreas[0].CursorX.Position;

                    // A synthetic single left click is built at the pixel of the cursor's X value
                    // and half the chart height, so the hit-test handler runs again at the
                    // existing cursor position.
                    chartLinearHittest(new MouseEventArgs(MouseButtons.Left, 1, (int)chartLinear.ChartAreas[0].AxisX.ValueToPixelPosition(chartLinear.ChartAreas[0].CursorX.Position), chartLinear.Height / 2, 0));

                    new_cursorpos = 0;

                    // Any failure in this block (no job row, no calibration row, a value that will
                    // not convert) is swallowed. Fields set before the failure keep their new
                    // values, later ones keep their old values, and the events refresh below still
                    // runs.
                    try
                    {
                        SQLiteConnection dbConn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        dbConn.Open();
                        SQLiteCommand dbCmd = new SQLiteCommand(dbConn);

                        dbCmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                        // The job key is the second underscore-separated part of the grid's third
                        // column name; for a name like "A_17_B" the key is "17".
                        dbCmd.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);

                        SQLiteDataReader dbReader = dbCmd.ExecuteReader();
                        DataTable job = new DataTable();
                        job.Load(dbReader);

                        dbReader.Close();
                        dbReader.Dispose();

                        dbCmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                        dbCmd.Parameters.Clear();
                        // Column 2 of the job row is the calibration key, and that calibration's
                        // minpress becomes curMinPress further down.
                        dbCmd.Parameters.AddWithValue("@calibuid", job.Rows[0].ItemArray[2].ToString());
                        dbReader = dbCmd.ExecuteReader();
                        DataTable cal = new DataTable();
                        cal.Load(dbReader);

                        dbReader.Close();
                        dbReader.Dispose();

                        dbConn.Close();
                        dbConn.Dispose();
                        dbCmd.Dispose();

                        // DBNull also renders as an empty string, so a null or empty column 39
                        // hides the GPS button and label; otherwise columns 39 to 45 fill the gps
                        // fields that buttonGPSData_Click later displays.
                        if (job.Rows[0].ItemArray[39].ToString() != "")
                        {
                            gpsLatitude = Convert.ToDouble(job.Rows[0].ItemArray[39]);
                            gpsLongitude = Convert.ToDouble(job.Rows[0].ItemArray[40]);
                            gpsAltitude = Convert.ToDouble(job.Rows[0].ItemArray[41]);
                            // Both timestamps are stored as 64-bit integers and decoded with
                            // DateTime.FromBinary, which restores the DateTimeKind along with the
                            // ticks.
                            gpsTime = DateTime.FromBinary(Convert.ToInt64(job.Rows[0].ItemArray[42]));
                            gpsSatCount = Convert.ToInt32(job.Rows[0].ItemArray[43]);
                            gpsSatMaxLvl = Convert.ToInt32(job.Rows[0].ItemArray[44]);
                            gpsUTC = DateTime.FromBinary(Convert.ToInt64(job.Rows[0].ItemArray[45]));
                            buttonGPSData.Visible = true;
                            labelGPSData.Visible = true;
                        }
                        else
                        {
                            buttonGPSData.Visible = false;
                            labelGPSData.Visible = false;
                        }

                        // curMinPress is set after the GPS controls, so a missing calibration row
                        // still leaves the GPS state updated.
                        curMinPress = Convert.ToDouble(cal.Rows[0].ItemArray[0]);
                        job.Dispose();
                        cal.Dispose();
                    }
                    catch
                    {
                    }


                    // Only one report kind is refreshed: repuid takes precedence, basicRepuid is
                    // used only when repuid is null, and with both null no events are rewritten.
                    if (repuid != null)
                    {
                        SQLiteConnection dbConn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        dbConn.Open();
                        SQLiteCommand dbCmd = new SQLiteCommand(dbConn);
                        try
                        {

                        // If eventstable does not exist, no rows are updated, but populate_events
                        // still runs after the finally block.
                        dbCmd.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";
                        if (Convert.ToInt32(dbCmd.ExecuteScalar()) != 0)
                        {
                            DataTable events = new DataTable();
                            dbCmd.CommandText = "select * from eventstable where repuid = @repuid";
                            dbCmd.Parameters.AddWithValue("@repuid", repuid);
                            SQLiteDataReader dbReader = dbCmd.ExecuteReader();
                            events.Load(dbReader);
                            dbReader.Close();
                            dbReader.Dispose();

                            //get minimum pressure
                            dbCmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                            dbCmd.Parameters.Clear();
                            // The job and calibration rows are read again on this connection
                            // instead of reusing the earlier ones, so this block does not depend
                            // on the swallowed try above having succeeded.
                            dbCmd.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);

                            dbReader = dbCmd.ExecuteReader();
                            DataTable job = new DataTable();
                            job.Load(dbReader);

                            dbReader.Close();
                            dbReader.Dispose();

                            dbCmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                            dbCmd.Parameters.Clear();
                            dbCmd.Parameters.AddWithValue("@calibuid", job.Rows[0].ItemArray[2].ToString());
                            dbReader = dbCmd.ExecuteReader();
                            DataTable cal = new DataTable();
                            cal.Load(dbReader);

                            dbReader.Close();
                            dbReader.Dispose();

                            dbCmd.Parameters.Clear();
                            // All per-event updates run inside one transaction on dbConn that is
                            // committed after the loop. If an exception escapes before the commit,
                            // closing the connection in the finally block discards the uncommitted
                            // updates.
                            dbCmd.CommandText = "begin transaction";
                            dbCmd.ExecuteNonQuery();

                            for (int i = 0; i < events.Rows.Count; i++)
                            {
                                // Event column 0 is the row key used in every update, and column 2
                                // is the filetime that finds the event's calctable row.
                                string eventsuid = events.Rows[i].ItemArray[0].ToString();
                                string filetime = events.Rows[i].ItemArray[2].ToString();

                                // The parameters are rebuilt for every event: @value is added once
                                // as an empty placeholder, and each update below swaps only its
                                // Value while @eventsuid stays fixed to the current event.
                                dbCmd.Parameters.Clear();
                                dbCmd.Parameters.AddWithValue("@eventsuid", eventsuid);
                                dbCmd.Parameters.AddWithValue("@value", "");

                                //load file and grab p/t values
                                try
                                {
                                    // The job's data file is named by column 4 of the job row and
                                    // sits in the data folder under MainForm.cur_dir; it is opened
                                    // and closed once per event.
                                    SQLiteConnection sub_dbConn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + job.Rows[0].ItemArray[4].ToString());
                                    sub_dbConn.Open();
                                    SQLiteCommand sub_dbCmd = new SQLiteCommand(sub_dbConn);

                                    // Filetime must match exactly. When no calctable row matches,
                                    // calc.Rows[0] throws and the catch below writes '0' values
                                    // for this event.
                                    sub_dbCmd.CommandText = "select * from calctable where filetime = @filetime";
                                    sub_dbCmd.Parameters.AddWithValue("@filetime", filetime);
                                    SQLiteDataReader sub_reader = sub_dbCmd.ExecuteReader();
                                    DataTable calc = new DataTable();
                                    calc.Load(sub_reader);

                                    sub_reader.Close();
                                    sub_reader.Dispose();

                                    sub_dbConn.Close();
                                    sub_dbConn.Dispose();
                                    sub_dbCmd.Dispose();

                                    // Calctable column 2 goes to pressure and column 3 to
                                    // temperature, while min_press always takes the calibration
                                    // value, whatever the event.
                                    dbCmd.CommandText = "update eventstable set pressure = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = calc.Rows[0].ItemArray[2].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set min_press = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = cal.Rows[0].ItemArray[0].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set temperature = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = calc.Rows[0].ItemArray[3].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    // The rtd update runs once for each column whose name contains
                                    // "RTDTemp" and writes the same calctable column 4 value each
                                    // time; grids without such a column leave rtd untouched.
                                    for (int k = 0; k < dgv[tabControlDGV.SelectedIndex].Columns.Count; k++)
                                    {
                                        if (dgv[tabControlDGV.SelectedIndex].Columns[k].Name.Contains("RTDTemp"))
                                        {
                                            dbCmd.CommandText = "update eventstable set rtd = @value where eventsuid = @eventsuid";
                                            dbCmd.Parameters["@value"].Value = calc.Rows[0].ItemArray[4].ToString();
                                            dbCmd.ExecuteNonQuery();
                                        }
                                    }

                                    // A build rate is computed only for events whose column 17 is
                                    // not empty. Its own catch stores an empty build_rate, so that
                                    // failure does not fall through to the '0' writes.
                                    if (events.Rows[i].ItemArray[17].ToString() != "")
                                    {
                                        try
                                        {
                                            double time = 0;
                                            time = Convert.ToDouble(events.Rows[i].ItemArray[21]);
                                            long listtime = Convert.ToInt64(filetime);
                                            // Column 21 is multiplied by 3600 and subtracted from
                                            // the event's filetime to give an earlier time; for
                                            // time 2 and filetime 100000, listtime is 100000 -
                                            // 7200 = 92800. Convert.ToInt64 rounds the product to
                                            // a whole number.
                                            listtime -= Convert.ToInt64(time * 3600.0);

                                            SQLiteConnection sub_dbConn2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + job.Rows[0].ItemArray[4].ToString());
                                            sub_dbConn2.Open();
                                            SQLiteCommand sub_dbCmd2 = new SQLiteCommand(sub_dbConn2);

                                            DataTable calc1 = new DataTable();
                                            // The subquery's largest suid before listtime is used
                                            // as a row offset, so the row returned lies that many
                                            // rows into calctable's scan order; an empty result
                                            // makes calc1.Rows[0] throw into the catch below.
                                            sub_dbCmd2.CommandText = "select filetime, pressure, temperature, rtd from calctable limit 1 offset (select max(suid) from calctable where filetime < @listtime)";
                                            sub_dbCmd2.Parameters.AddWithValue("@listtime", (listtime).ToString());
                                            SQLiteDataReader sub_reader1 = sub_dbCmd2.ExecuteReader();
                                            calc1.Load(sub_reader1);

                                            sub_reader1.Close();
                                            sub_reader1.Dispose();

                                            sub_dbConn2.Close();
                                            sub_dbConn2.Dispose();
                                            sub_dbCmd2.Dispose();

                                            // The build rate is the absolute pressure difference
                                            // between that earlier row and the event row, divided
                                            // by time; pressures 1500 and 1520 with time 2 give
                                            // 10. A time of 0 does not throw: double division
                                            // gives Infinity, or NaN when the difference is also
                                            // 0, and that text is stored.
                                            double build_rate = Math.Abs(Convert.ToDouble(calc1.Rows[0].ItemArray[1]) - Convert.ToDouble(calc.Rows[0].ItemArray[2])) / time;

                                            dbCmd.CommandText = "update eventstable set build_rate = @value where eventsuid = @eventsuid";
                                            dbCmd.Parameters["@value"].Value = build_rate.ToString();
                                            dbCmd.ExecuteNonQuery();
                                            calc1.Dispose();
                                        }
                                        catch
                                        {
                                            // This statement uses only @eventsuid, so the @value
                                            // parameter still on the command is ignored.
                                            dbCmd.CommandText = "update eventstable set build_rate = '' where eventsuid = @eventsuid";
                                            dbCmd.ExecuteNonQuery();
                                        }
                                    }

                                    calc.Dispose();
                                }

                                catch
                                {
                                    // Reached when the data file, the calctable lookup or any
                                    // update above fails. Pressure and temperature are reset to
                                    // '0' while min_press still gets the calibration value; if the
                                    // calibration query returned no row, the access here throws
                                    // out of the loop and the commit is never reached.
                                    dbCmd.CommandText = "update eventstable set pressure = '0' where eventsuid = @eventsuid";
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set min_press = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = cal.Rows[0].ItemArray[0].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set temperature = '0' where eventsuid = @eventsuid";
                                    dbCmd.ExecuteNonQuery();

                                    for (int k = 0; k < dgv[tabControlDGV.SelectedIndex].Columns.Count; k++)
                                    {
                                        if (dgv[tabControlDGV.SelectedIndex].Columns[k].Name.Contains("RTDTemp"))
                                        {
                                            dbCmd.CommandText = "update eventstable set rtd = '0' where eventsuid = @eventsuid";
                                            dbCmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }

                            dbCmd.Parameters.Clear();
                            dbCmd.CommandText = "commit";
                            dbCmd.ExecuteNonQuery();

                            cal.Dispose();

                            events.Dispose();
                        }

                        }
                        finally
                        {
                        // The finally block closes dbConn whether or not the updates succeeded; an
                        // exception then continues to the outer catch, which skips
                        // populate_events.
                        dbConn.Close();
                        dbConn.Dispose();
                        dbCmd.Dispose();
                        }

                        // Runs after the connection is closed and the transaction committed, and
                        // also when eventstable is missing.
                        populate_events();
                    }
                    else if (basicRepuid != null)
                    {
                        // Follows the same steps as the repuid branch for basicRepuid events, but
                        // without the rtd and build-rate updates, and it can set gradientChanged.
                        SQLiteConnection dbConn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        dbConn.Open();
                        SQLiteCommand dbCmd = new SQLiteCommand(dbConn);
                        try
                        {

                        dbCmd.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";
                        if (Convert.ToInt32(dbCmd.ExecuteScalar()) != 0)
                        {
                            DataTable events = new DataTable();
                            dbCmd.CommandText = "select * from eventstable where repuid = @repuid";
                            dbCmd.Parameters.AddWithValue("@repuid", basicRepuid);
                            SQLiteDataReader dbReader = dbCmd.ExecuteReader();
                            events.Load(dbReader);
                            dbReader.Close();
                            dbReader.Dispose();

                            //get minimum pressure
                            dbCmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                            dbCmd.Parameters.Clear();
                            dbCmd.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);

                            dbReader = dbCmd.ExecuteReader();
                            DataTable job = new DataTable();
                            job.Load(dbReader);

                            dbReader.Close();
                            dbReader.Dispose();

                            dbCmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                            dbCmd.Parameters.Clear();
                            dbCmd.Parameters.AddWithValue("@calibuid", job.Rows[0].ItemArray[2].ToString());
                            dbReader = dbCmd.ExecuteReader();
                            DataTable cal = new DataTable();
                            cal.Load(dbReader);

                            dbReader.Close();
                            dbReader.Dispose();

                            dbCmd.Parameters.Clear();
                            dbCmd.CommandText = "begin transaction";
                            dbCmd.ExecuteNonQuery();

                            // This loop only ever sets gradientChanged to true and never resets
                            // it, so one flagged event keeps it true.
                            for (int i = 0; i < events.Rows.Count; i++)
                            {
                                string eventsuid = events.Rows[i].ItemArray[0].ToString();
                                string filetime = events.Rows[i].ItemArray[2].ToString();

                                dbCmd.Parameters.Clear();
                                dbCmd.Parameters.AddWithValue("@eventsuid", eventsuid);
                                dbCmd.Parameters.AddWithValue("@value", "");

                                //load file and grab p/t values
                                try
                                {
                                    SQLiteConnection sub_dbConn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + job.Rows[0].ItemArray[4].ToString());
                                    sub_dbConn.Open();
                                    SQLiteCommand sub_dbCmd = new SQLiteCommand(sub_dbConn);

                                    sub_dbCmd.CommandText = "select * from calctable where filetime = @filetime";
                                    sub_dbCmd.Parameters.AddWithValue("@filetime", filetime);
                                    SQLiteDataReader sub_reader = sub_dbCmd.ExecuteReader();
                                    DataTable calc = new DataTable();
                                    calc.Load(sub_reader);

                                    sub_reader.Close();
                                    sub_reader.Dispose();

                                    sub_dbConn.Close();
                                    sub_dbConn.Dispose();
                                    sub_dbCmd.Dispose();

                                    dbCmd.CommandText = "update eventstable set pressure = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = calc.Rows[0].ItemArray[2].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set min_press = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = cal.Rows[0].ItemArray[0].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set temperature = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = calc.Rows[0].ItemArray[3].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    // The flag check below comes after all three updates, so it
                                    // runs only when none of them threw; a failure jumps to the
                                    // catch without touching gradientChanged.
                                    calc.Dispose();

                                    //This part must stay last!!!
                                    if (events.Rows[i].ItemArray[13].ToString().Equals("1")) //if event pressure has changed from the gradient
                                        gradientChanged = true;
                                }

                                catch
                                {
                                    // Without a calctable row, a basic event gets '0' pressure and
                                    // temperature plus the calibration minimum, with no rtd or
                                    // build-rate fallback.
                                    dbCmd.CommandText = "update eventstable set pressure = '0' where eventsuid = @eventsuid";
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set min_press = @value where eventsuid = @eventsuid";
                                    dbCmd.Parameters["@value"].Value = cal.Rows[0].ItemArray[0].ToString();
                                    dbCmd.ExecuteNonQuery();

                                    dbCmd.CommandText = "update eventstable set temperature = '0' where eventsuid = @eventsuid";
                                    dbCmd.ExecuteNonQuery();
                                }
                            }

                            dbCmd.Parameters.Clear();
                            dbCmd.CommandText = "commit";
                            dbCmd.ExecuteNonQuery();

                            cal.Dispose();

                            events.Dispose();
                        }

                        }
                        finally
                        {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbCmd.Dispose();
                        }

                        // populateBasicEvents runs under the same conditions as populate_events in
                        // the branch above.
                        populateBasicEvents();
                    }

                }
                else
                {
                    // With no tab selected there is no job, so the GPS button and label are
                    // hidden.
                    buttonGPSData.Visible = false;
                    labelGPSData.Visible = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes the current tab's dataset by clearing every plot and re-adding the other jobs by
        /// key in their old order, so later tabs move down one index.
        /// </summary>
        private void removeDatasetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With only one tab, removing it is the same as clearing all plots.
                if (tabControlDGV.TabPages.Count == 1)
                    clearAllPlots();
                else
                {
                    // The keys are collected before clearAllPlots is called; with three tabs and
                    // tab 1 selected, the keys of tabs 0 and 2 are re-added and become tabs 0 and
                    // 1.
                    List<string> stringList = new List<string>();

                    for (int i = 0; i < dgv.Count; i++)
                        if (i != tabControlDGV.SelectedIndex)
                            stringList.Add(dgv[i].Columns[2].Name.Split('_')[1]);

                    clearAllPlots();

                    for (int i = 0; i < stringList.Count; i++)
                        addtoplot(stringList[i]);

                }
            }
            catch { }

        }

        /// <summary>
        /// The pressure series in chartLinear is keyed by the grid's third column name, so series
        /// and column are shown or hidden together, following the menu item's Checked state at
        /// click time.
        /// </summary>
        private void pressureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (pressureToolStripMenuItem.Checked)
                {
                    // A series name not found in chartLinear makes the indexer throw, and the
                    // message box reports it.
                    chartLinear.Series[dgv[tabControlDGV.SelectedIndex].Columns[2].Name].Enabled = true;
                    dgv[tabControlDGV.SelectedIndex].Columns[2].Visible = true;
                }
                else
                {
                    chartLinear.Series[dgv[tabControlDGV.SelectedIndex].Columns[2].Name].Enabled = false;
                    dgv[tabControlDGV.SelectedIndex].Columns[2].Visible = false;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Works like the pressure handler but on the fourth column, whose name keys the
        /// temperature series.
        /// </summary>
        private void temperatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (temperatureToolStripMenuItem.Checked)
                {
                    chartLinear.Series[dgv[tabControlDGV.SelectedIndex].Columns[3].Name].Enabled = true;
                    dgv[tabControlDGV.SelectedIndex].Columns[3].Visible = true;

                }
                else
                {
                    chartLinear.Series[dgv[tabControlDGV.SelectedIndex].Columns[3].Name].Enabled = false;
                    dgv[tabControlDGV.SelectedIndex].Columns[3].Visible = false;

                }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Recolours every pressure series of the current tab. The colour is saved to the settings
        /// slot for tab 0, 1 or 2; later tabs keep it for this session only.
        /// </summary>
        private void colorPressureDGVStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < dgv[tabControlDGV.SelectedIndex].Columns.Count; i++)
                    {
                        if (dgv[tabControlDGV.SelectedIndex].Columns[i].Name.Contains("Pressure"))
                        {
                            chartLinear.Series[dgv[tabControlDGV.SelectedIndex].Columns[i].Name].Color = colorDialog.Color;

                            // Settings are saved once per matching column, so several pressure
                            // columns cause repeated saves of the same value.
                            if (tabControlDGV.SelectedIndex == 0)
                            {
                                Dashboard_Professional.Properties.Settings.Default.seriesColorP1 = colorDialog.Color;
                                Dashboard_Professional.Properties.Settings.Default.Save();
                            }
                            else if (tabControlDGV.SelectedIndex == 1)
                            {
                                Dashboard_Professional.Properties.Settings.Default.seriesColorP2 = colorDialog.Color;
                                Dashboard_Professional.Properties.Settings.Default.Save();
                            }
                            else if (tabControlDGV.SelectedIndex == 2)
                            {
                                Dashboard_Professional.Properties.Settings.Default.seriesColorP3 = colorDialog.Color;
                                Dashboard_Professional.Properties.Settings.Default.Save();
                            }
                        }
                    }

                    // Invalidate makes the chart and tab control repaint with the new series
                    // colour.
                    chartLinear.Invalidate();
                    tabControlDGV.Invalidate();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Works like the pressure colour handler, but for columns whose name contains
        /// "Temperature", using the seriesColorT slots.
        /// </summary>
        private void colorTempDGVStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {

                    for (int i = 0; i < dgv[tabControlDGV.SelectedIndex].Columns.Count; i++)
                    {
                        if (dgv[tabControlDGV.SelectedIndex].Columns[i].Name.Contains("Temperature"))
                        {
                            chartLinear.Series[dgv[tabControlDGV.SelectedIndex].Columns[i].Name].Color = colorDialog.Color;

                            if (tabControlDGV.SelectedIndex == 0)
                            {
                                Dashboard_Professional.Properties.Settings.Default.seriesColorT1 = colorDialog.Color;
                                Dashboard_Professional.Properties.Settings.Default.Save();
                            }
                            else if (tabControlDGV.SelectedIndex == 1)
                            {
                                Dashboard_Professional.Properties.Settings.Default.seriesColorT2 = colorDialog.Color;
                                Dashboard_Professional.Properties.Settings.Default.Save();
                            }
                            else if (tabControlDGV.SelectedIndex == 2)
                            {
                                Dashboard_Professional.Properties.Settings.Default.seriesColorT3 = colorDialog.Color;
                                Dashboard_Professional.Properties.Settings.Default.Save();
                            }
                        }
                    }

                    chartLinear.Invalidate();
                    tabControlDGV.Invalidate();


                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens PlotDialog with argument 7 after disabling each report page whose source is empty,
        /// then builds the basic report only if the dialog set createBasicPdf.
        /// </summary>
        private void buttonPublish_Click(object sender, EventArgs e)
        {
            try
            {
                PlotDialog ps1 = new PlotDialog(7);
                if (dataGridEvents.Rows.Count == 0)
                    ps1.disableEventsPage();
                if (chartLinear.Series.Count == 0)
                {
                    ps1.disableTitlePage();
                    ps1.disableDataPage();
                    ps1.disableLinearPlot();
                }
                if (chartDifference.Series.Count == 0)
                    ps1.disableDifferentialPlot();
                if (dataGridBasicGrad.Rows.Count == 0)
                    ps1.disableGradientsPage();
                // The indexer throws if chartBasicGrad has no series named "Pressure", which ends
                // in the message box before the dialog opens.
                if (chartBasicGrad.Series["Pressure"].Points.Count == 0)
                    ps1.disableGradientPlot();

                ps1.ShowDialog();
                if (ps1.createBasicPdf)
                {
                    // printBasicPdf from the dialog is passed straight to createBasicReport.
                    createBasicReport(ps1.printBasicPdf);
                }

                // ShowDialog leaves the form undisposed, so it is disposed here after its flags
                // have been read.
                ps1.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonPublish_Click :(");
            }
        }

        private void buttonAddToPlot_Click(object sender, EventArgs e)
        {
            try
            {
                PlotDialog ps1 = new PlotDialog(0);
                // PlotDialog.juid is static and is cleared before the dialog opens, so an empty
                // value afterwards means no job was chosen and nothing is plotted.
                PlotDialog.juid = "";
                ps1.ShowDialog();

                if (PlotDialog.juid != "")
                    addtoplot(PlotDialog.juid);

                ps1.Dispose();
                // search_str is also static and is cleared so the next dialog starts with no
                // search text.
                PlotDialog.search_str = "";
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// createPAS_GRD runs only when checkPAS_WellTest(true) returns true; the TRG button below
        /// passes false instead.
        /// </summary>
        private void buttonGRDPas_Click(object sender, EventArgs e)
        {
            if (checkPAS_WellTest(true)) {
                createPAS_GRD();
            }
        }

        private void buttonTRGPas_Click(object sender, EventArgs e)
        {
            if (checkPAS_WellTest(false)) {
                createPAS_TRG();
            }
        }

        /// <summary>
        /// Shows the GPS fields loaded on the last tab switch: opens a map at the coordinates, then
        /// lists the time, coordinates labelled by hemisphere, converted altitude and satellite
        /// count.
        /// </summary>
        private void buttonGPSData_Click(object sender, EventArgs e)
        {
            try
            {
                // The timestamp is formatted with MainForm's date and time formats joined by a
                // space.
                String data = "Date recorded: " + gpsTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                // Negative values are negated and labelled S or W; for -33.5 the text is
                // "33.500000° S", because the degree sign and the letter are literal characters in
                // the custom format.
                if (gpsLatitude < 0)
                    data += "\nLatitude: " + (gpsLatitude * -1).ToString("0.000000° S");
                else
                    data += "\nLatitude: " + (gpsLatitude).ToString("0.000000° N");

                if (gpsLongitude < 0)
                    data += "\nLongitude: " + (gpsLongitude * -1).ToString("0.000000° W");
                else
                    data += "\nLongitude: " + (gpsLongitude).ToString("0.000000° E");

                // Altitude is converted to the unit in MainForm.d_unit and printed with one
                // decimal, followed by that unit's label.
                data += "\nAltitude: " + MainForm.convert_depth(gpsAltitude, MainForm.d_unit).ToString("0.0") + " " + MainForm.get_depth_str(MainForm.d_unit);
                data += "\nSatellites used: " + gpsSatCount;

                // The map opens in the default browser first (xdg-open on Linux, where Mono's shell
                // execute opens no URL). The message box then blocks until it is dismissed.
                string map = "http://maps.google.com/maps?q=" + gpsLatitude + "," + gpsLongitude;
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", map); else Process.Start(map);
                MessageBox.Show(data, "GPS Information!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }


        #endregion




    }
}
