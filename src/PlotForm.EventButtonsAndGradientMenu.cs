/*
 * Handles the gradient chart's context-menu items and the event buttons on the plot form. The menu
 * handlers either store a choice in the application settings and save it, or change chartBasicGrad
 * and dataGridBasicGrad directly, and then invalidate both so they repaint. Axis limits come from
 * a value typed into an InputBox. The event handlers take the timestamp selected in the grid of
 * the active tab (dgv indexed by tabControlDGV.SelectedIndex), look up the job and calibration
 * rows in database.db and the matching calctable row in the job's own data file, then add, move,
 * edit or delete rows of eventstable and call populate_events. Handlers with a try block report
 * any exception in a message box, except the two data-label handlers, which swallow it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using System.Data;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Stores the menu item's checked state as the gradX2axisGrid setting and saves it at once.
        /// The chart itself is not changed here; the handler only saves the setting and asks for
        /// repaints.
        /// </summary>
        private void toolStripBasicGradX2axisGrid_Click(object sender, EventArgs e)
        {
            Dashboard_Professional.Properties.Settings.Default.gradX2axisGrid = toolStripBasicGradX2axisGrid.Checked;
            Dashboard_Professional.Properties.Settings.Default.Save();

            // The first Invalidate queues a repaint, DoEvents lets pending window messages (that
            // paint included) run now, and the second Invalidate queues one more repaint after
            // them.
            chartBasicGrad.Invalidate();
            Application.DoEvents();
            chartBasicGrad.Invalidate();
        }

        /// <summary>
        /// Stores the picked color as the gradX2axisColor setting and saves it; cancelling the
        /// dialog leaves the setting and both controls untouched.
        /// </summary>
        private void toolStripBasicGradX2axisColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Dashboard_Professional.Properties.Settings.Default.gradX2axisColor = colorDialog.Color;
                    Dashboard_Professional.Properties.Settings.Default.Save();

                    chartBasicGrad.Invalidate();
                    dataGridBasicGrad.Invalidate();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Sets the minimum of the secondary X axis, which the prompt calls pressure, offering the
        /// current minimum as the default text.
        /// </summary>
        private void toolStripBasicGradX2axisMin_Click(object sender, EventArgs e)
        {
            try
            {
                double num = chartBasicGrad.ChartAreas[0].AxisX2.Minimum;                
                num = Convert.ToDouble(Interaction.InputBox("Enter Min. Pressure Value : ", "Plot", num.ToString(), -1, -1));
                chartBasicGrad.ChartAreas[0].AxisX2.Minimum = num;                
                chartBasicGrad.Invalidate();
                dataGridBasicGrad.Invalidate();
                // Unlike the temperature-axis handlers, the two pressure-axis handlers also call
                // plotBasicGrad after setting the limit.
                plotBasicGrad();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same flow as the minimum handler, for the secondary X axis maximum. A maximum below the
        /// current minimum is handed straight to the chart, with no check here.
        /// </summary>
        private void toolStripBasicGradX2axisMax_Click(object sender, EventArgs e)
        {
            try
            {
                double num = chartBasicGrad.ChartAreas[0].AxisX2.Maximum;                
                num = Convert.ToDouble(Interaction.InputBox("Enter Max. Pressure Value : ", "Plot", num.ToString(), -1, -1));
                chartBasicGrad.ChartAreas[0].AxisX2.Maximum = num;                
                chartBasicGrad.Invalidate();
                dataGridBasicGrad.Invalidate();
                plotBasicGrad();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Adds or removes value labels on every point of series 0 to match the menu item's checked
        /// state. Point i takes its label from row i of column 3 in dataGridBasicGrad, so the grid
        /// rows have to be in the same order as the points.
        /// </summary>
        private void toolStripBasicShowPData_Click(object sender, EventArgs e)
        {
            // Any exception, such as a point index past the last grid row or a cell that does not
            // parse, leaves the loop at that point with no message. Earlier points keep their new
            // labels.
            try
            {
                for (int i = 0; i < chartBasicGrad.Series[0].Points.Count; i++)
                {
                    if (toolStripBasicShowPData.Checked)
                    {
                        // The cell is parsed as a double and written with three decimals, so a
                        // cell holding 1234.5 gives the label "1234.500".
                        chartBasicGrad.Series[0].Points[i].Label = Convert.ToDouble(dataGridBasicGrad[3, i].Value).ToString("0.000");
                        chartBasicGrad.Series[0].Points[i].IsValueShownAsLabel = true;
                    }
                    else
                    {
                        // Clearing the label text and the flag together removes the label
                        // completely.
                        chartBasicGrad.Series[0].Points[i].Label = "";
                        chartBasicGrad.Series[0].Points[i].IsValueShownAsLabel = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the secondary-axis grid handler, but stores the gradXaxisGrid setting.
        /// </summary>
        private void toolStripBasicGradXaxisGrid_Click(object sender, EventArgs e)
        {
            Dashboard_Professional.Properties.Settings.Default.gradXaxisGrid = toolStripBasicGradXaxisGrid.Checked;
            Dashboard_Professional.Properties.Settings.Default.Save();

            chartBasicGrad.Invalidate();
            Application.DoEvents();
            chartBasicGrad.Invalidate();
        }

        /// <summary>
        /// Same as the secondary-axis color handler, but stores the gradXaxisColor setting.
        /// </summary>
        private void toolStripBasicGradXaxisColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Dashboard_Professional.Properties.Settings.Default.gradXaxisColor = colorDialog.Color;
                    Dashboard_Professional.Properties.Settings.Default.Save();

                    chartBasicGrad.Invalidate();
                    dataGridBasicGrad.Invalidate();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        private void toolStripBasicGradXaxisMin_Click(object sender, EventArgs e)
        {
            try
            {
                double num = chartBasicGrad.ChartAreas[0].AxisX.Minimum;                
                num = Convert.ToDouble(Interaction.InputBox("Enter Min. Temperature Value : ", "Plot", num.ToString(), -1, -1));
                chartBasicGrad.ChartAreas[0].AxisX.Minimum = num;                
                chartBasicGrad.Invalidate();
                dataGridBasicGrad.Invalidate();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same flow for the primary X axis maximum; no check against the current minimum is made
        /// here.
        /// </summary>
        private void toolStripBasicGradXaxisMax_Click(object sender, EventArgs e)
        {
            try
            {
                double num = chartBasicGrad.ChartAreas[0].AxisX.Maximum;                
                num = Convert.ToDouble(Interaction.InputBox("Enter Max. Temperature Value : ", "Plot", num.ToString(), -1, -1));
                chartBasicGrad.ChartAreas[0].AxisX.Maximum = num;                
                chartBasicGrad.Invalidate();
                dataGridBasicGrad.Invalidate();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same labelling as the pressure-data handler, but for series 1, taking point i's label
        /// from row i of grid column 5 with three decimals.
        /// </summary>
        private void toolStripBasicShowTData_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chartBasicGrad.Series[1].Points.Count; i++)
                {
                    if (toolStripBasicShowTData.Checked)
                    {
                        chartBasicGrad.Series[1].Points[i].Label = Convert.ToDouble(dataGridBasicGrad[5, i].Value).ToString("0.000");
                        chartBasicGrad.Series[1].Points[i].IsValueShownAsLabel = true;
                    }
                    else
                    {
                        chartBasicGrad.Series[1].Points[i].Label = "";
                        chartBasicGrad.Series[1].Points[i].IsValueShownAsLabel = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides the series named Pressure together with grid columns 2 and 3, so the
        /// chart and the table stay in step with the checked state. If the chart has no series of
        /// that name, the lookup fails and the catch reports it.
        /// </summary>
        private void toolStripBasicGradPress_Click(object sender, EventArgs e)
        {
            try
            {
                chartBasicGrad.Series["Pressure"].Enabled = toolStripBasicGradPress.Checked;
                dataGridBasicGrad.Columns[2].Visible = toolStripBasicGradPress.Checked;
                dataGridBasicGrad.Columns[3].Visible = toolStripBasicGradPress.Checked;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// The series color is set on the chart only and is not written to the settings, unlike the
        /// axis colors above.
        /// </summary>
        private void toolStripBasicGradPressColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    chartBasicGrad.Series["Pressure"].Color = colorDialog.Color;
                    chartBasicGrad.Invalidate();
                    dataGridBasicGrad.Invalidate();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same toggle for the Temperature series, paired with grid columns 4 and 5.
        /// </summary>
        private void toolStripBasicGradTemp_Click(object sender, EventArgs e)
        {
            try
            {
                chartBasicGrad.Series["Temperature"].Enabled = toolStripBasicGradTemp.Checked;
                dataGridBasicGrad.Columns[4].Visible = toolStripBasicGradTemp.Checked;
                dataGridBasicGrad.Columns[5].Visible = toolStripBasicGradTemp.Checked;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same as the pressure color handler; the Temperature color is also not saved.
        /// </summary>
        private void toolStripBasicGradTempColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    chartBasicGrad.Series["Temperature"].Color = colorDialog.Color;
                    chartBasicGrad.Invalidate();
                    dataGridBasicGrad.Invalidate();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Turns the clicked menu item's text, taken from sender.ToString(), into a marker style
        /// for the Pressure series. Star1 to Star4 map to Star4, Star5, Star6 and Star10, and any
        /// text not listed gives MarkerStyle.None. When the chart has no series at all, nothing is
        /// changed or saved.
        /// </summary>
        private void MarkerBasicGradPress_Click(object sender, EventArgs e)
        {
            try
            {
                string button_clicked = sender.ToString();

                if (chartBasicGrad.Series.Count != 0)
                {
                    switch (button_clicked)
                    {
                        case "Square":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Square;
                            break;
                        case "Circle":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Circle;
                            break;
                        case "Diamond":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Diamond;
                            break;
                        case "Triangle":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Triangle;
                            break;
                        case "Cross":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Cross;
                            break;
                        case "Star1":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Star4;
                            break;
                        case "Star2":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Star5;
                            break;
                        case "Star3":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Star6;
                            break;
                        case "Star4":
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.Star10;
                            break;
                        default:
                            chartBasicGrad.Series["Pressure"].MarkerStyle = MarkerStyle.None;
                            break;
                    }

                    // The setting stores the enum's integer value, so reading it back needs a cast
                    // to MarkerStyle.
                    Dashboard_Professional.Properties.Settings.Default.markerGradPress = (int)chartBasicGrad.Series["Pressure"].MarkerStyle;
                    Dashboard_Professional.Properties.Settings.Default.Save();

                    chartBasicGrad.Invalidate();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Same text-to-marker mapping as the pressure handler, applied to the Temperature series
        /// and saved as markerGradTemp.
        /// </summary>
        private void MarkerBasicGradTemp_Click(object sender, EventArgs e)
        {
            try
            {
                string button_clicked = sender.ToString();

                if (chartBasicGrad.Series.Count != 0)
                {
                    switch (button_clicked)
                    {
                        case "Square":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Square;
                            break;
                        case "Circle":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Circle;
                            break;
                        case "Diamond":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Diamond;
                            break;
                        case "Triangle":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Triangle;
                            break;
                        case "Cross":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Cross;
                            break;
                        case "Star1":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Star4;
                            break;
                        case "Star2":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Star5;
                            break;
                        case "Star3":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Star6;
                            break;
                        case "Star4":
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.Star10;
                            break;
                        default:
                            chartBasicGrad.Series["Temperature"].MarkerStyle = MarkerStyle.None;
                            break;
                    }

                    Dashboard_Professional.Properties.Settings.Default.markerGradTemp = (int)chartBasicGrad.Series["Temperature"].MarkerStyle;
                    Dashboard_Professional.Properties.Settings.Default.Save();

                    chartBasicGrad.Invalidate();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }
        /// <summary>
        /// Creates an event at the timestamp selected in the active tab's grid. It reads, in order,
        /// the jobtable row for the grid's job uid, that job's minpress from caltable, and the
        /// calctable row for the timestamp from the job's data file. It then inserts the collected
        /// values into eventstable inside one transaction.
        /// </summary>
        private void buttonAddEvent_Click(object sender, EventArgs e)
        {
            try
            {
                int i;
                // Every new event starts with this fixed name. The other strings stay empty unless
                // the lookups below fill them, so rtd and depth_md are stored as empty text when
                // the active grid lacks the matching column.
                string filetime = "", name = "Edit event details", pressure = "", temperature = "", rtd = "", depth_md = "", min_press = "";

                if (!(dgv[tabControlDGV.SelectedIndex].SelectedRows.Count > 0))
                {
                    MessageBox.Show("Invalid datapoint selected.", "Error :(");
                }
                else
                {
                    // Column 1 of the events grid is compared as text with cell 0 of the selected
                    // data row, so only an exact text match counts as an existing event at that
                    // time.
                    for (i = 0; i < dataGridViewEvents.RowCount; i++)
                    {
                        if (dataGridViewEvents[1, i].Value.ToString() == dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString())
                        {
                            MessageBox.Show("Cannot create two events on the same timestamp.", "Error :(");
                            return;
                        }
                    }                    

                    filetime = dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString();
                    SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    sqlite_conn.Open();

                    SQLiteCommand cmd = new SQLiteCommand(sqlite_conn);
                    cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                    // The job uid is the second underscore-separated part of the name of the
                    // grid's column 2. A name such as "P_17" gives "17". A name with no underscore
                    // throws IndexOutOfRangeException, which the catch reports.
                    cmd.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);
                    SQLiteDataReader jobTableContent1 = cmd.ExecuteReader();
                    DataTable CDjobTable = new DataTable();
                    CDjobTable.Load(jobTableContent1);
                    jobTableContent1.Close();
                    jobTableContent1.Dispose();

                    cmd.Parameters.Clear();
                    cmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                    // Column 2 of the job row is used as the calibration uid, and column 4 below
                    // as the data file name. Rows[0] throws when a query returned no row, which
                    // ends the handler in the catch before anything is written.
                    cmd.Parameters.AddWithValue("@calibuid", CDjobTable.Rows[0].ItemArray[2].ToString());
                    SQLiteDataReader jobTableContent = cmd.ExecuteReader();
                    DataTable CD_caltable = new DataTable();
                    CD_caltable.Load(jobTableContent);
                    jobTableContent.Close();
                    jobTableContent.Dispose();
                    min_press = CD_caltable.Rows[0].ItemArray[0].ToString();
                    CD_caltable.Dispose();
                    cmd.Parameters.Clear();

                    // The path is cur_dir plus data\ plus the file name, with no separator added
                    // after cur_dir, so cur_dir has to end with one; database.db is built the same
                    // way. This connection is closed before the insert, so only sqlite_conn is
                    // used for the write.
                    SQLiteConnection c_sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + @"data\" + CDjobTable.Rows[0].ItemArray[4].ToString());
                    c_sqlite_conn.Open();
                    SQLiteCommand c_cmd = new SQLiteCommand(c_sqlite_conn);
                    c_cmd.CommandText = "select * from calctable where filetime = @filetime";
                    c_cmd.Parameters.AddWithValue("@filetime", filetime);
                    SQLiteDataReader bottomholedataContent = c_cmd.ExecuteReader();
                    DataTable CD_bottomholedata = new DataTable();
                    CD_bottomholedata.Load(bottomholedataContent);
                    bottomholedataContent.Close();
                    bottomholedataContent.Dispose();
                    c_sqlite_conn.Close();
                    c_sqlite_conn.Dispose();
                    c_cmd.Dispose();

                    // Columns 2 and 3 of the calctable row give pressure and temperature. If no
                    // row has this filetime, Rows[0] throws and no event is written.
                    pressure = CD_bottomholedata.Rows[0].ItemArray[2].ToString();
                    temperature = CD_bottomholedata.Rows[0].ItemArray[3].ToString();

                    // RTD is read only when some column of the active grid has RTDTemp in its
                    // name. The loop goes on after a match, but each match assigns the same value.
                    for (i = 0; i < dgv[tabControlDGV.SelectedIndex].Columns.Count; i++)
                    {
                        if (dgv[tabControlDGV.SelectedIndex].Columns[i].Name.Contains("RTDTemp"))
                        {
                            rtd = CD_bottomholedata.Rows[0].ItemArray[4].ToString();
                        }
                    }

                    // Depth is taken from calctable column 6 only when the active grid has a
                    // column whose name contains Depth.
                    for (i = 0; i < dgv[tabControlDGV.SelectedIndex].Columns.Count; i++)
                    {
                        if (dgv[tabControlDGV.SelectedIndex].Columns[i].Name.Contains("Depth"))
                        {
                            depth_md = CD_bottomholedata.Rows[0].ItemArray[6].ToString();
                        }
                    }

                    CD_bottomholedata.Dispose();                    

                    // Begin and commit are sent as plain SQL on the same command, so the create
                    // and the insert below run in one transaction on sqlite_conn.
                    cmd.CommandText = "begin transaction";
                    cmd.ExecuteNonQuery();

                    // The table is created on first use, so a database without eventstable still
                    // accepts its first event. Only nine of its columns are filled by the insert
                    // below; the rest stay null.
                    cmd.CommandText = "create table if not exists eventstable(" +
                        "eventsuid integer primary key autoincrement, " +
                        "repuid integer, " +
                        "filetime text, " +
                        "name text, " +
                        "pressure text, " +
                        "temperature text, " +
                        "rtd text, " +
                        "depth_md text, " +
                        "depth_tvd text, " +
                        "depth_md1 text, " +
                        "depth_md2 text, " +
                        "depth_tvd1 text, " +
                        "depth_tvd2 text, " +
                        "grad_stop text, " +
                        "on_bottom text, " +
                        "off_bottom text, " +
                        "shut_in text, " +
                        "build_rate text, " +
                        "comments text, " +
                        "annot text, " +
                        "min_press text, " +
                        "build_rate_hrs text, " +
                        "md_unit text, " +
                        "calc_unit text" +
                        ")";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into eventstable(repuid, filetime, name, pressure, temperature, rtd, depth_md, annot, min_press) values (@repuid, @filetime, @name, @pressure, @temperature, @rtd, @depth_md, @annot, @min_press)";
                    cmd.Parameters.AddWithValue("@repuid", repuid);
                    cmd.Parameters.AddWithValue("@filetime", filetime);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@pressure", pressure);
                    cmd.Parameters.AddWithValue("@temperature", temperature);
                    cmd.Parameters.AddWithValue("@rtd", rtd);
                    cmd.Parameters.AddWithValue("@depth_md", depth_md);
                    // New events store annot as the text "514". The move handler later reads it
                    // back as an integer and tests bit 512, which 514 already has.
                    cmd.Parameters.AddWithValue("@annot", "514");
                    cmd.Parameters.AddWithValue("@min_press", min_press);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    cmd.CommandText = "commit";
                    cmd.ExecuteNonQuery();

                    sqlite_conn.Close();
                    sqlite_conn.Dispose();
                    cmd.Dispose();
                    CDjobTable.Dispose();

                    // The events grid is left to populate_events once the commit has run.
                    populate_events();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Deletes the selected event from eventstable after a Yes/No prompt whose title is column
        /// 4 of that row. Answering No leaves the database and grid as they are.
        /// </summary>
        private void buttonDeleteEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dataGridViewEvents.SelectedRows.Count > 0))
                {
                    MessageBox.Show("Please select an event to delete.", "Error :(");
                }
                else
                {
                    if (MessageBox.Show("Are you sure you want to delete event?", dataGridViewEvents[4, dataGridViewEvents.SelectedRows[0].Index].Value.ToString(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        sqlite_conn.Open();

                        SQLiteCommand cmd = new SQLiteCommand(sqlite_conn);
                        cmd.CommandText = "delete from eventstable where eventsuid = @eventsuid";
                        // The key is bound as text from column 0. Because eventsuid is an integer
                        // primary key, SQLite applies numeric affinity to the comparison, so "12"
                        // still matches row 12.
                        cmd.Parameters.AddWithValue("@eventsuid", dataGridViewEvents[0, dataGridViewEvents.SelectedRows[0].Index].Value.ToString());
                        cmd.ExecuteNonQuery();

                        sqlite_conn.Close();
                        sqlite_conn.Dispose();
                        cmd.Dispose();

                        populate_events();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Opens PlotDialog, constructed with 3, to edit events. It passes context through
        /// PlotDialog's static fields: juid from the grid's column 2 name, emptied search_str and
        /// depthuid, repuid, min_press and editEUID. All of them are set before ShowDialog, and
        /// editEUID is set after the constructor has run.
        /// </summary>
        private void buttonEditEvent_Click(object sender, EventArgs e)
        {
            try
            {                
                PlotDialog.juid = dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1];
                PlotDialog.search_str = "";
                PlotDialog.depthuid = "";
                PlotDialog.repuid = repuid;

                SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                sqlite_conn.Open();

                SQLiteCommand cmd = new SQLiteCommand(sqlite_conn);
                cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                cmd.Parameters.AddWithValue("@jobuid", PlotDialog.juid);
                SQLiteDataReader EditFormJobTable = cmd.ExecuteReader();
                DataTable EDjobTable = new DataTable();
                EDjobTable.Load(EditFormJobTable);
                EditFormJobTable.Close();
                EditFormJobTable.Dispose();

                cmd.Parameters.Clear();
                cmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                cmd.Parameters.AddWithValue("@calibuid", EDjobTable.Rows[0].ItemArray[2].ToString());
                SQLiteDataReader jobTableContent = cmd.ExecuteReader();
                DataTable ED_caltable = new DataTable();
                ED_caltable.Load(jobTableContent);
                jobTableContent.Close();
                jobTableContent.Dispose();
                // Here min_press is converted to a double, while the add and move handlers store
                // it as text. A minpress value that does not convert throws, and the dialog is
                // never shown.
                PlotDialog.min_press = Convert.ToDouble(ED_caltable.Rows[0].ItemArray[0]);

                sqlite_conn.Close();
                sqlite_conn.Dispose();
                cmd.Dispose();

                ED_caltable.Dispose();
                EDjobTable.Dispose();
 
                PlotDialog plotDlg = new PlotDialog(3);
                // With no event selected, editEUID is null, the dialog still opens, and the
                // reselect step after it is skipped.
                if (dataGridViewEvents.SelectedRows.Count > 0)
                    PlotDialog.editEUID = dataGridViewEvents[0, dataGridViewEvents.SelectedRows[0].Index].Value.ToString();
                else
                    PlotDialog.editEUID = null;
                // ShowDialog blocks until the dialog is closed, so populate_events and the
                // reselect below run only afterwards.
                plotDlg.ShowDialog();
                plotDlg.Dispose();

                populate_events();

                // Finds the row whose column 0 equals editEUID, scrolls it into view, makes cell 2
                // current and selects it. Because ClearSelection runs first, no row stays selected
                // when the event is no longer listed.
                if (PlotDialog.editEUID != null)
                {
                    dataGridViewEvents.ClearSelection();

                    for (int j = 0; j < dataGridViewEvents.RowCount; j++)
                    {
                        if (dataGridViewEvents[0, j].Value.ToString() == PlotDialog.editEUID)
                        {
                            dataGridViewEvents.FirstDisplayedScrollingRowIndex = j;
                            dataGridViewEvents.CurrentCell = dataGridViewEvents.Rows[j].Cells[2];
                            dataGridViewEvents.Rows[j].Selected = true;
                            dataGridViewEvents.Focus();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }

        /// <summary>
        /// Moves the selected event to the timestamp selected in the active tab's grid and
        /// refreshes its pressure, temperature, rtd and min_press from the calctable row at the new
        /// time. Both an event and a data row must be selected, and the new time must not already
        /// hold an event.
        /// </summary>
        private void buttonMoveEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dataGridViewEvents.SelectedRows.Count > 0))
                {
                    MessageBox.Show("Please select an event to Move.", "Error :(");
                }
                else
                {
                    int i, annot;
                    string evuid = "", filetime = "", pressure = "", temperature = "", rtd = "", min_press = "";

                    if (!(dgv[tabControlDGV.SelectedIndex].SelectedRows.Count > 0))
                    {
                        MessageBox.Show("Invalid datapoint selected.", "Error :(");
                        return;
                    }

                    // Uses the same text comparison as the add handler, so the event cannot be
                    // moved onto its own current timestamp either.
                    for (i = 0; i < dataGridViewEvents.RowCount; i++)
                    {
                        if (dataGridViewEvents[1, i].Value.ToString() == dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString())
                        {
                            MessageBox.Show("Cannot move event to a timestamp already containing an event.", "Error :(");
                            return;
                        }
                    }

                    // evuid identifies the event in every update below and in the reselect loop at
                    // the end.
                    evuid = dataGridViewEvents[0, dataGridViewEvents.SelectedRows[0].Index].Value.ToString();
                    filetime = dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString();
                    SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    sqlite_conn.Open();

                    SQLiteCommand cmd = new SQLiteCommand(sqlite_conn);
                    cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                    cmd.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);
                    SQLiteDataReader jobTableContent1 = cmd.ExecuteReader();
                    DataTable CDjobTable = new DataTable();
                    CDjobTable.Load(jobTableContent1);
                    jobTableContent1.Close();
                    jobTableContent1.Dispose();

                    cmd.Parameters.Clear();
                    cmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                    cmd.Parameters.AddWithValue("@calibuid", CDjobTable.Rows[0].ItemArray[2].ToString());
                    SQLiteDataReader jobTableContent = cmd.ExecuteReader();
                    DataTable CD_caltable = new DataTable();
                    CD_caltable.Load(jobTableContent);
                    jobTableContent.Close();
                    jobTableContent.Dispose();
                    min_press = CD_caltable.Rows[0].ItemArray[0].ToString();
                    CD_caltable.Dispose();

                    cmd.Parameters.Clear();
                    // The @eventsuid parameter added here is never cleared, so it stays on cmd and
                    // supplies the key for all six updates below.
                    cmd.CommandText = "select annot from eventstable where eventsuid = @eventsuid";
                    cmd.Parameters.AddWithValue("@eventsuid", evuid);
                    SQLiteDataReader CD_obtainAnnot = cmd.ExecuteReader();
                    DataTable CD_annot = new DataTable();
                    CD_annot.Load(CD_obtainAnnot);
                    CD_obtainAnnot.Close();
                    CD_obtainAnnot.Dispose();
                    annot = Convert.ToInt32(CD_annot.Rows[0].ItemArray[0]);
                    CD_annot.Dispose();

                    // Sets bit 512 of annot when it is missing and leaves it when present, keeping
                    // other bits: 2 becomes 514, and 514 stays 514.
                    if ((annot & 512) != 512)
                    {
                        annot = annot + 512;
                    }

                    SQLiteConnection c_sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + @"data\" + CDjobTable.Rows[0].ItemArray[4].ToString());
                    c_sqlite_conn.Open();
                    SQLiteCommand c_cmd = new SQLiteCommand(c_sqlite_conn);
                    c_cmd.CommandText = "select * from calctable where filetime = @filetime";
                    c_cmd.Parameters.AddWithValue("@filetime", filetime);
                    SQLiteDataReader bottomholedataContent = c_cmd.ExecuteReader();
                    DataTable CD_bottomholedata = new DataTable();
                    CD_bottomholedata.Load(bottomholedataContent);
                    bottomholedataContent.Close();
                    bottomholedataContent.Dispose();
                    c_sqlite_conn.Close();
                    c_sqlite_conn.Dispose();
                    c_cmd.Dispose();

                    // depth_md is not read on a move, so a moved event keeps its stored depth. rtd
                    // is overwritten with empty text when the active grid has no RTDTemp column.
                    pressure = CD_bottomholedata.Rows[0].ItemArray[2].ToString();
                    temperature = CD_bottomholedata.Rows[0].ItemArray[3].ToString();

                    for (i = 0; i < dgv[tabControlDGV.SelectedIndex].Columns.Count; i++)
                    {
                        if (dgv[tabControlDGV.SelectedIndex].Columns[i].Name.Contains("RTDTemp"))
                        {
                            rtd = CD_bottomholedata.Rows[0].ItemArray[4].ToString();
                        }
                    }

                    CD_bottomholedata.Dispose();
                    CDjobTable.Dispose();

                    // One parameter, @value, is added once, and its Value is swapped before each
                    // update, so each statement writes a single column. The six updates run as
                    // separate statements with no transaction around them.
                    SQLiteParameter value = cmd.Parameters.AddWithValue("@value", filetime);

                    cmd.CommandText = "update eventstable set filetime = @value where eventsuid = @eventsuid";
                    cmd.ExecuteNonQuery();

                    value.Value = pressure;
                    cmd.CommandText = "update eventstable set pressure = @value where eventsuid = @eventsuid";
                    cmd.ExecuteNonQuery();

                    value.Value = temperature;
                    cmd.CommandText = "update eventstable set temperature = @value where eventsuid = @eventsuid";
                    cmd.ExecuteNonQuery();

                    value.Value = rtd;
                    cmd.CommandText = "update eventstable set rtd = @value where eventsuid = @eventsuid";
                    cmd.ExecuteNonQuery();

                    value.Value = min_press;
                    cmd.CommandText = "update eventstable set min_press = @value where eventsuid = @eventsuid";
                    cmd.ExecuteNonQuery();

                    // annot is written back as text, matching how the insert stored "514".
                    value.Value = annot.ToString();
                    cmd.CommandText = "update eventstable set annot = @value where eventsuid = @eventsuid";
                    cmd.ExecuteNonQuery();

                    sqlite_conn.Close();
                    sqlite_conn.Dispose();
                    cmd.Dispose();

                    populate_events();
                    dataGridViewEvents.ClearSelection();

                    // eventsuid is the table's primary key, so at most one row matches. That row
                    // is scrolled into view, made current at cell 2 and selected, as after an
                    // edit.
                    for (i = 0; i < dataGridViewEvents.RowCount; i++)
                    {
                        if (dataGridViewEvents[0, i].Value.ToString() == evuid)
                        {
                            dataGridViewEvents.FirstDisplayedScrollingRowIndex = i;
                            dataGridViewEvents.CurrentCell = dataGridViewEvents.Rows[i].Cells[2];
                            dataGridViewEvents.Rows[i].Selected = true;
                            dataGridViewEvents.Focus();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error :(");
            }
        }
    }
}
