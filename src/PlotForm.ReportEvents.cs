/*
 * Event handlers on the plot form that keep "basic" report events in SQLite and reflect them in
 * dataGridEvents. Adding an event takes the timestamp of the datapoint selected in the active
 * gauge tab and looks up that job's calibration in database.db and the job's run database. The
 * first add also creates a report with one gauge row per tab and stores its uid in basicRepuid.
 * Edit, delete and delete-all change eventstable rows by the eventsuid in column 0 of the event
 * grid and then reload the grid through populateBasicEvents. The gradientChanged flag is set when
 * gradient-stop events change, and loadReport restores basicRepuid for a job from repjobtable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AxAcroPDFLib;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic;
using System.Linq;
using System.Media;

namespace Dashboard_Professional {
    public partial class PlotForm : Form {
        #region Miscellaneous Events
        /// <summary>
        /// Adds a gradient-stop event (grad_stop '1') at the selected datapoint, asking the user
        /// for a depth. The first successful add creates the report row and the gauge rows, and
        /// later adds only insert into eventstable under the stored basicRepuid. Any exception,
        /// including a missing caltable or calctable row, ends in a message box, and the finally
        /// block disposes the main connection.
        /// </summary>
        private void buttonAddNewGradient_Click(object sender, EventArgs e) {
            SQLiteConnection connection = null;
            try {
                int j;
                string depth = "";

                // The selected row of the active tab supplies the timestamp (cell 0) and the
                // displayed time (cell 1) used below, so nothing can go ahead without one.
                if (dgv[tabControlDGV.SelectedIndex].SelectedRows.Count <= 0) {
                    MessageBox.Show("Invalid datapoint selected.", "Error :(");
                    return;
                }

                // Column 1 of dataGridEvents holds each event's filetime, so this check allows at
                // most one event per timestamp among the events currently shown.
                for (j = 0; j < dataGridEvents.RowCount; j++) {
                    if (dataGridEvents[1, j].Value.ToString() == dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString()) {
                        MessageBox.Show("Cannot create two events on the same timestamp.", "Error :(");
                        return;
                    }
                }

                // InputBox returns an empty string both on cancel and on blank input, and the
                // check below treats both as "do nothing".
                depth = Interaction.InputBox("Enter depth (" + MainForm.get_depth_str(MainForm.d_unit) + "): ", "Time of event: " + dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[1].Value.ToString(), "");

                if (depth != "") {
                    string timestamp = "";
                    string minpress = "";
                    string deviation = "";
                    string comment = "";

                    double depth_val;
                    // Non-numeric text is rejected before any connection is opened, so a bad entry
                    // leaves no database work behind.
                    if (!Double.TryParse(depth, out depth_val)) {
                        MessageBox.Show("Invalid depth value!", "Error :(");
                        return;
                    }

                    connection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    connection.Open();
                    SQLiteCommand m_dbCommand = new SQLiteCommand(connection);

                    // This timestamp is both the key for the calctable lookup and the filetime
                    // stored with the event.
                    timestamp = dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString(); // Get the timestamp

                    m_dbCommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    // The job uid is parsed as Int64 from the active grid's third column name,
                    // using the segment after the first underscore. A name without an underscore
                    // throws here and ends in the catch.
                    m_dbCommand.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]));
                    SQLiteDataReader m_dbData = m_dbCommand.ExecuteReader();
                    DataTable m_dbDataTable = new DataTable();
                    m_dbDataTable.Load(m_dbData);
                    m_dbData.Close();
                    m_dbData.Dispose();
                    m_dbCommand.Parameters.Clear();

                    m_dbCommand.CommandText = "select minpress from caltable where calibuid = @calibuid";
                    // Column 2 of the job row is the calibration uid, and the minpress read with
                    // it is copied onto the event.
                    m_dbCommand.Parameters.AddWithValue("@calibuid", Convert.ToInt64(m_dbDataTable.Rows[0].ItemArray[2]));
                    SQLiteDataReader m2_dbData = m_dbCommand.ExecuteReader();
                    DataTable m2_dbDataTable = new DataTable();
                    m2_dbDataTable.Load(m2_dbData);
                    m2_dbData.Close();
                    m2_dbData.Dispose();
                    m_dbCommand.Parameters.Clear();
                    minpress = m2_dbDataTable.Rows[0].ItemArray[0].ToString(); // Get the minpress
                    m2_dbDataTable.Dispose();

                    // Each job has its own run database in the data folder, named by column 4 of
                    // the job row. It is opened only for this one lookup and closed right after.
                    SQLiteConnection run_connection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + m_dbDataTable.Rows[0].ItemArray[4].ToString());
                    run_connection.Open();
                    SQLiteCommand run_dbCommand = new SQLiteCommand(run_connection);
                    run_dbCommand.CommandText = "select * from calctable where filetime = @filetime";
                    run_dbCommand.Parameters.AddWithValue("@filetime", timestamp);
                    SQLiteDataReader run_dbData = run_dbCommand.ExecuteReader();
                    DataTable run_dbDataTable = new DataTable();
                    run_dbDataTable.Load(run_dbData);
                    run_dbData.Close();
                    run_dbData.Dispose();
                    run_connection.Close();
                    run_connection.Dispose();
                    run_dbCommand.Dispose();

                    // If calctable has no row for the timestamp, Rows[0] throws here and no report
                    // or event is written. Columns 2 and 3 of that row are later stored in the
                    // event's pressure and temperature columns.
                    comment = run_dbDataTable.Rows[0].ItemArray[2].ToString();
                    deviation = run_dbDataTable.Rows[0].ItemArray[3].ToString();

                    run_dbDataTable.Dispose();

                    // basicRepuid is form state shared with loadReport and the insert below; null
                    // means this form has no report yet.
                    if (basicRepuid == null) { // If no basic report exists yet, add a new report to the report table
                        m_dbCommand.CommandText = "begin transaction";
                        m_dbCommand.ExecuteNonQuery();
                        // Tables are created on demand, so the first add on a fresh database
                        // builds reptable before inserting into it.
                        m_dbCommand.CommandText = "create table if not exists reptable(repuid integer primary key autoincrement, repname text, company_name text, company_add text, wellname text, uwi text, field text, formation text, license text, kb_elev text, cf_elev text, gl_elev text, status text, well_type text, flow_path text, drill_leg text, tubing_present text, packer_present text, inner_tubing text, inner_casing text,outer_tubing text, test_type text, test_purpose text, h2s_present text, gas_rate text, oil_rate text, water_rate text, surface_temp text, init_tubing_press text, init_casing_press text, final_tubing_press text, final_casing_press text, tubing_depth text, tubing_depth_unit text, comments text)";
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.CommandText = "insert into reptable(repname, company_name, wellname, uwi, field, formation) values (@repname, @company_name, @wellname, @uwi, @field, @formation)";
                        // The report name is "Basic_" followed by column 8 of the job row, which
                        // also supplies wellname; columns 9 to 12 fill uwi, field, formation and
                        // company name.
                        m_dbCommand.Parameters.AddWithValue("@repname", "Basic_" + m_dbDataTable.Rows[0].ItemArray[8].ToString());
                        m_dbCommand.Parameters.AddWithValue("@company_name", m_dbDataTable.Rows[0].ItemArray[12].ToString());
                        m_dbCommand.Parameters.AddWithValue("@wellname", m_dbDataTable.Rows[0].ItemArray[8].ToString());
                        m_dbCommand.Parameters.AddWithValue("@uwi", m_dbDataTable.Rows[0].ItemArray[9].ToString());
                        m_dbCommand.Parameters.AddWithValue("@field", m_dbDataTable.Rows[0].ItemArray[10].ToString());
                        m_dbCommand.Parameters.AddWithValue("@formation", m_dbDataTable.Rows[0].ItemArray[11].ToString());
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.Parameters.Clear();
                        m_dbCommand.CommandText = "commit";
                        m_dbCommand.ExecuteNonQuery();
                        // Reading the highest repuid after the commit picks up the report just
                        // inserted, because repuid is an autoincrement key.
                        m_dbCommand.CommandText = "select * from reptable order by repuid desc limit 1";
                        SQLiteDataReader m3_dbData = m_dbCommand.ExecuteReader();
                        DataTable m3_dbDataTable = new DataTable();
                        m3_dbDataTable.Load(m3_dbData);
                        m3_dbData.Close();
                        m3_dbData.Dispose();
                        // basicRepuid is set only once the gauge rows and the event are committed.
                        // From then on later adds skip report creation and go to the else branch.
                        string newRepuid = m3_dbDataTable.Rows[0].ItemArray[0].ToString();
                        m3_dbDataTable.Dispose();

                        m_dbCommand.CommandText = "begin transaction";
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.CommandText = "create table if not exists repjobtable(repjobuid integer primary key autoincrement, repuid integer, jobuid integer, gauge_sn text, gauge_pos text, gauge_type text, gauge_man text, max_press text, resolution text, accuracy text, caldate text, run_depth text, run_depth_unit text, min_press text)";
                        m_dbCommand.ExecuteNonQuery();
                        // One repjobtable row is written for each gauge tab in dgv, linked to the
                        // new report and to that tab's job. All of them are in one transaction,
                        // committed after the loop.
                        for (j = 0; j < dgv.Count; j++) {
                            m_dbCommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                            m_dbCommand.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[j].Columns[2].Name.Split('_')[1]));
                            SQLiteDataReader m4_dbData = m_dbCommand.ExecuteReader();
                            DataTable m4_dbDataTable = new DataTable();
                            m4_dbDataTable.Load(m4_dbData);
                            m4_dbData.Close();
                            m4_dbData.Dispose();
                            m_dbCommand.Parameters.Clear();

                            m_dbCommand.CommandText = "select * from configtable where configuid = @configuid";
                            // Column 1 of the job row is the config uid. Column 2 of the config
                            // row is a code string whose characters choose the gauge type and
                            // manufacturer below.
                            m_dbCommand.Parameters.AddWithValue("@configuid", Convert.ToInt64(m4_dbDataTable.Rows[0].ItemArray[1]));
                            SQLiteDataReader m5_dbData = m_dbCommand.ExecuteReader();
                            DataTable m5_dbDataTable = new DataTable();
                            m5_dbDataTable.Load(m5_dbData);
                            m5_dbData.Close();
                            m5_dbData.Dispose();
                            m_dbCommand.Parameters.Clear();

                            m_dbCommand.CommandText = "select * from caltable where calibuid = @calibuid";
                            m_dbCommand.Parameters.AddWithValue("@calibuid", Convert.ToInt64(m4_dbDataTable.Rows[0].ItemArray[2]));
                            SQLiteDataReader m7_dbData = m_dbCommand.ExecuteReader();
                            DataTable m7_dbDataTable = new DataTable();
                            m7_dbDataTable.Load(m7_dbData);
                            m7_dbData.Close();
                            m7_dbData.Dispose();
                            m_dbCommand.Parameters.Clear();

                            string gauge_type;
                            string gauge_man;
                            // A leading 'Q' records a quartz gauge, and any other first character
                            // records piezo. An empty code throws here and aborts the add.
                            if (m5_dbDataTable.Rows[0].ItemArray[2].ToString()[0] == 'Q')
                                gauge_type = "Quartz";
                            else
                                gauge_type = "Piezo";
                            // A leading 'T' gives "Unknown". Otherwise the third character adds a
                            // suffix to the fixed manufacturer text: 'B' gives "/KC3B", and any
                            // unlisted letter gives "/KC3". A non-'T' code shorter than three
                            // characters throws at the switch.
                            if (m5_dbDataTable.Rows[0].ItemArray[2].ToString()[0] == 'T')
                                gauge_man = "Unknown";
                            else {
                                gauge_man = "Sample Instruments Co.";
                                switch (m5_dbDataTable.Rows[0].ItemArray[2].ToString()[2]) {
                                    case 'D':
                                        gauge_man += "/KC3C";
                                        break;
                                    case 'B':
                                        gauge_man += "/KC3B";
                                        break;
                                    case 'A':
                                        gauge_man += "/KOS";
                                        break;
                                    case 'C':
                                        gauge_man += "/PSG";
                                        break;
                                    case 'T':
                                        gauge_man += "/T2G";
                                        break;
                                    default:
                                        gauge_man += "/KC3";
                                        break;
                                }
                            }

                            // DateTime.Now is kept as the calibration date whenever the stored
                            // value can't be parsed, because the enclosing catch swallows every
                            // parse error.
                            DateTime calibDate = DateTime.Now;
                            try {
                                // A value with two or more slashes is read as day/month/year. If
                                // the third field is a year followed by a space and a time, the
                                // plain parse fails and the inner catch parses only the part
                                // before the space.
                                if (m7_dbDataTable.Rows[0].ItemArray[2].ToString().Count(f => f == '/') > 1) {
                                    int d = Convert.ToInt32(m7_dbDataTable.Rows[0].ItemArray[2].ToString().Split('/')[0]);
                                    int m = Convert.ToInt32(m7_dbDataTable.Rows[0].ItemArray[2].ToString().Split('/')[1]);
                                    int y;
                                    try {
                                        y = Convert.ToInt32(m7_dbDataTable.Rows[0].ItemArray[2].ToString().Split('/')[2]);
                                    }
                                    catch {
                                        y = Convert.ToInt32(m7_dbDataTable.Rows[0].ItemArray[2].ToString().Split('/')[2].Split(' ')[0]);
                                    }

                                    // A month above 12 means the first two fields were month then
                                    // day, so they are swapped. With fields 3 and 25, d=3 and
                                    // m=25, which becomes d=25 and m=3. When both fields are 12 or
                                    // less, the value is always read day first.
                                    if (m > 12) {
                                        d = Convert.ToInt32(m7_dbDataTable.Rows[0].ItemArray[2].ToString().Split('/')[1]);
                                        m = Convert.ToInt32(m7_dbDataTable.Rows[0].ItemArray[2].ToString().Split('/')[0]);
                                    }
                                    calibDate = new DateTime(y, m, d);
                                }
                                else {
                                    // Without slashes the value is read as a count of seconds
                                    // added to this base time, so 86400 gives exactly one day
                                    // after it.
                                    DateTime unixCalDate = new DateTime(1969, 12, 31, 18, 0, 0);
                                    calibDate = unixCalDate.AddSeconds(Convert.ToDouble(m7_dbDataTable.Rows[0].ItemArray[2].ToString()));
                                }
                            }
                            catch { } // Try to determine the calibration date

                            m_dbCommand.CommandText = "insert into repjobtable(repuid, jobuid, gauge_sn, gauge_pos, gauge_type, gauge_man, max_press, resolution, accuracy, caldate, min_press) values (@repuid, @jobuid, @gauge_sn, @gauge_pos, @gauge_type, @gauge_man, @max_press, @resolution, @accuracy, @caldate, @min_press)";
                            m_dbCommand.Parameters.AddWithValue("@repuid", newRepuid);
                            m_dbCommand.Parameters.AddWithValue("@jobuid", dgv[j].Columns[2].Name.Split('_')[1]);
                            m_dbCommand.Parameters.AddWithValue("@gauge_sn", m4_dbDataTable.Rows[0].ItemArray[17].ToString());
                            m_dbCommand.Parameters.AddWithValue("@gauge_pos", m4_dbDataTable.Rows[0].ItemArray[14].ToString());
                            m_dbCommand.Parameters.AddWithValue("@gauge_type", gauge_type);
                            m_dbCommand.Parameters.AddWithValue("@gauge_man", gauge_man);
                            m_dbCommand.Parameters.AddWithValue("@max_press", m7_dbDataTable.Rows[0].ItemArray[3].ToString());
                            // Resolution and accuracy are fixed strings and are not read from the
                            // calibration row.
                            m_dbCommand.Parameters.AddWithValue("@resolution", "0.0003");
                            m_dbCommand.Parameters.AddWithValue("@accuracy", "0.021");
                            // The date is stored as the text of DateTime.ToBinary, so anything
                            // reading it must convert it with DateTime.FromBinary and not parse it
                            // as a date string.
                            m_dbCommand.Parameters.AddWithValue("@caldate", calibDate.ToBinary().ToString());
                            m_dbCommand.Parameters.AddWithValue("@min_press", m7_dbDataTable.Rows[0].ItemArray[4].ToString());
                            m_dbCommand.ExecuteNonQuery();
                            m_dbCommand.Parameters.Clear();

                            m4_dbDataTable.Dispose();
                            m5_dbDataTable.Dispose();
                            m7_dbDataTable.Dispose();
                        }
                        // This commit closes the gauge-row transaction, and the event goes in a
                        // separate one. A failure between the two leaves the report and gauge rows
                        // committed while basicRepuid is still null.
                        m_dbCommand.CommandText = "commit";
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.CommandText = "begin transaction";
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.CommandText = "create table if not exists eventstable(eventsuid integer primary key autoincrement, repuid integer, filetime text, name text, pressure text, temperature text, rtd text, depth_md text, depth_tvd text, depth_md1 text, depth_md2 text, depth_tvd1 text, depth_tvd2 text, grad_stop text, on_bottom text, off_bottom text, shut_in text, build_rate text, comments text, annot text, min_press text, build_rate_hrs text, md_unit text, calc_unit text)";
                        m_dbCommand.ExecuteNonQuery();
                        // The event is inserted as a gradient stop (grad_stop '1'), with the
                        // on-bottom, off-bottom, shut-in and unit flags all '0'. The edit and
                        // delete handlers branch on this grad_stop value.
                        m_dbCommand.CommandText = "insert into eventstable(repuid, filetime, depth_tvd, pressure, temperature, annot, min_press, grad_stop, on_bottom, off_bottom, shut_in, md_unit, calc_unit) values (@repuid, @filetime, @depth_tvd, @pressure, @temperature, @annot, @min_press, '1','0','0','0','0','0')";
                        m_dbCommand.Parameters.AddWithValue("@repuid", newRepuid);
                        m_dbCommand.Parameters.AddWithValue("@filetime", timestamp);
                        // The depth is stored after passing through MainForm.convert_m with the
                        // current d_unit, and the edit handler shows it back through
                        // MainForm.convert_depth.
                        m_dbCommand.Parameters.AddWithValue("@depth_tvd", MainForm.convert_m(depth_val, MainForm.d_unit).ToString());
                        m_dbCommand.Parameters.AddWithValue("@pressure", comment);
                        m_dbCommand.Parameters.AddWithValue("@temperature", deviation);
                        m_dbCommand.Parameters.AddWithValue("@annot", "514");
                        m_dbCommand.Parameters.AddWithValue("@min_press", minpress);
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.Parameters.Clear();
                        m_dbCommand.CommandText = "commit";
                        m_dbCommand.ExecuteNonQuery();
                        basicRepuid = newRepuid;
                    }
                    else {
                        // With a report already known, only the event row is added, using the same
                        // values as the first-add path but under basicRepuid.
                        m_dbCommand.CommandText = "begin transaction";
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.CommandText = "create table if not exists eventstable(eventsuid integer primary key autoincrement, repuid integer, filetime text, name text, pressure text, temperature text, rtd text, depth_md text, depth_tvd text, depth_md1 text, depth_md2 text, depth_tvd1 text, depth_tvd2 text, grad_stop text, on_bottom text, off_bottom text, shut_in text, build_rate text, comments text, annot text, min_press text, build_rate_hrs text, md_unit text, calc_unit text)";
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.CommandText = "insert into eventstable(repuid, filetime, depth_tvd, pressure, temperature, annot, min_press, grad_stop, on_bottom, off_bottom, shut_in, md_unit, calc_unit) values (@repuid, @filetime, @depth_tvd, @pressure, @temperature, @annot, @min_press, '1','0','0','0','0','0')";
                        m_dbCommand.Parameters.AddWithValue("@repuid", basicRepuid);
                        m_dbCommand.Parameters.AddWithValue("@filetime", timestamp);
                        m_dbCommand.Parameters.AddWithValue("@depth_tvd", MainForm.convert_m(depth_val, MainForm.d_unit).ToString());
                        m_dbCommand.Parameters.AddWithValue("@pressure", comment);
                        m_dbCommand.Parameters.AddWithValue("@temperature", deviation);
                        m_dbCommand.Parameters.AddWithValue("@annot", "514");
                        m_dbCommand.Parameters.AddWithValue("@min_press", minpress);
                        m_dbCommand.ExecuteNonQuery();
                        m_dbCommand.Parameters.Clear();
                        m_dbCommand.CommandText = "commit";
                        m_dbCommand.ExecuteNonQuery();
                    }

                    connection.Close();
                    connection.Dispose();
                    m_dbCommand.Dispose();

                    m_dbDataTable.Dispose();
                    // The grid is reloaded so later duplicate checks see this timestamp, and
                    // gradientChanged is raised because a gradient stop was added.
                    populateBasicEvents();
                    gradientChanged = true;
                }
            }
            catch (Exception error) { MessageBox.Show(error.Message, "Error - buttonAddNewGradient_Click :("); }
            finally { if (connection != null) connection.Dispose(); }
        }
        /// <summary>
        /// Edits the selected event: a gradient stop (grad_stop "1") gets a new depth, and any
        /// other event gets a new name. Nothing is written unless the user enters text, and the
        /// grid is reloaded only when an update ran.
        /// </summary>
        private void toolStripEditBasicEvent_Click(object sender, EventArgs e) {
            try {
                if (dataGridEvents.SelectedRows.Count > 0) {
                    Boolean pass = false;
                    SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    m_dbConnection.Open();
                    SQLiteCommand m_dbCommand = new SQLiteCommand(m_dbConnection);

                    m_dbCommand.CommandText = "select name, depth_tvd, grad_stop from eventstable where eventsuid = @eventsuid";
                    // Column 0 of dataGridEvents holds the eventsuid of each row, and the edit and
                    // delete handlers use it as the key.
                    m_dbCommand.Parameters.AddWithValue("@eventsuid", Convert.ToInt64(dataGridEvents[0, dataGridEvents.SelectedRows[0].Index].Value));
                    SQLiteDataReader dbData = m_dbCommand.ExecuteReader();
                    DataTable dataTable = new DataTable();
                    dataTable.Load(dbData);
                    dbData.Close();
                    dbData.Dispose();
                    m_dbCommand.Parameters.Clear();

                    if (dataTable.Rows[0].ItemArray[2].ToString().Equals("1")) {
                        string d = "";
                        double d1 = -1;
                        // The prompt is prefilled with the stored depth, converted back to the
                        // display unit and formatted to two decimals.
                        d = Interaction.InputBox("Enter depth (" + MainForm.get_depth_str(MainForm.d_unit) + "): ", "Time of event: " + dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[1].Value.ToString(), MainForm.convert_depth(System.Convert.ToDouble(dataTable.Rows[0].ItemArray[1]), MainForm.d_unit).ToString("0.00"));
                        if (d != "") {
                            // Double.Parse throws on text that isn't a number; the outer catch
                            // reports it and the update is skipped.
                            d1 = Double.Parse(d);
                            // A negative depth is ignored without a message, while zero is
                            // accepted.
                            if (d1 >= 0) {
                                m_dbCommand.CommandText = "update eventstable set depth_tvd = @depth_tvd where eventsuid = @eventsuid";
                                m_dbCommand.Parameters.AddWithValue("@depth_tvd", MainForm.convert_m(d1, MainForm.d_unit).ToString());
                                m_dbCommand.Parameters.AddWithValue("@eventsuid", Convert.ToInt64(dataGridEvents[0, dataGridEvents.SelectedRows[0].Index].Value));
                                m_dbCommand.ExecuteNonQuery();
                                pass = true;
                                gradientChanged = true;
                            }
                        }
                    }
                    else {
                        string d = "";
                        // The prompt is prefilled from column 3 of the event grid, the name shown
                        // for the event.
                        d = Interaction.InputBox("Enter event : ", "Time of event: " + dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[1].Value.ToString(), dataGridEvents[3, dataGridEvents.SelectedRows[0].Index].Value.ToString());
                        if (d != "") {
                            m_dbCommand.CommandText = "update eventstable set name = @name where eventsuid = @eventsuid";
                            m_dbCommand.Parameters.AddWithValue("@name", d);
                            m_dbCommand.Parameters.AddWithValue("@eventsuid", Convert.ToInt64(dataGridEvents[0, dataGridEvents.SelectedRows[0].Index].Value));
                            m_dbCommand.ExecuteNonQuery();
                            pass = true;
                        }
                    }

                    m_dbConnection.Close();
                    m_dbConnection.Dispose();
                    m_dbCommand.Dispose();
                    dataTable.Dispose();

                    // EndEdit commits any pending in-cell edit before the grid may be reloaded.
                    dataGridEvents.EndEdit();
                    if (pass) populateBasicEvents();
                }
            }
            catch (Exception error) { MessageBox.Show(error.Message, "Error :("); }
        }
        /// <summary>
        /// Deletes the selected event after confirmation. Its grad_stop is read before the delete
        /// so that gradientChanged can still be set afterward, and only when a gradient stop was
        /// removed.
        /// </summary>
        private void toolStripDeleteBasicEvent_Click(object sender, EventArgs e) {
            try {
                if (dataGridEvents.SelectedRows.Count > 0) {
                    if (MessageBox.Show("Are you sure you want to delete event?", "Delete - " + dataGridEvents.SelectedRows[0].Cells[3].Value.ToString(), MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        SQLiteConnection connection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        connection.Open();
                        SQLiteCommand m_dbCommand = new SQLiteCommand(connection);

                        m_dbCommand.CommandText = "select name, depth_tvd, grad_stop from eventstable where eventsuid = @eventsuid";
                        m_dbCommand.Parameters.AddWithValue("@eventsuid", Convert.ToInt64(dataGridEvents[0, dataGridEvents.SelectedRows[0].Index].Value));
                        SQLiteDataReader dbData = m_dbCommand.ExecuteReader();
                        DataTable dataTable = new DataTable();
                        dataTable.Load(dbData);
                        dbData.Close();
                        dbData.Dispose();
                        m_dbCommand.Parameters.Clear();

                        m_dbCommand.CommandText = "delete from eventstable where eventsuid = @eventsuid";
                        m_dbCommand.Parameters.AddWithValue("@eventsuid", Convert.ToInt64(dataGridEvents.SelectedRows[0].Cells[0].Value));
                        m_dbCommand.ExecuteNonQuery();

                        connection.Close();
                        connection.Dispose();
                        m_dbCommand.Dispose();

                        // The grid is reloaded before grad_stop is checked, and the check uses the
                        // row read before the delete, not the grid.
                        populateBasicEvents();

                        if (dataTable.Rows[0].ItemArray[2].ToString().Equals("1"))
                            gradientChanged = true;

                        dataTable.Dispose();
                    }
                }
            }
            catch (Exception error) { MessageBox.Show(error.Message, "Error - toolStripDeleteBasicEvent_Click :("); }
        }
        /// <summary>
        /// Deletes every event listed in dataGridEvents, one statement per row by eventsuid, but
        /// runs only when a row is selected. The deletes run with no surrounding transaction, so a
        /// failure partway leaves earlier rows deleted. basicRepuid is left unchanged, so the next
        /// add reuses the existing report.
        /// </summary>
        private void toolStripDeleteAllBasicEvent_Click(object sender, EventArgs e) {
            try {
                if (dataGridEvents.SelectedRows.Count > 0) {
                    if (MessageBox.Show("Are you sure you want to delete all event(s)?", "Delete All", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        int i;

                        SQLiteConnection connection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        connection.Open();
                        SQLiteCommand m_dbCommand = new SQLiteCommand(connection);

                        for (i = 0; i < dataGridEvents.Rows.Count; i++) {
                            m_dbCommand.CommandText = "delete from eventstable where eventsuid = @eventsuid";
                            // The same command is reused on every pass, so clearing its parameters
                            // keeps @eventsuid from being added more than once.
                            m_dbCommand.Parameters.Clear();
                            m_dbCommand.Parameters.AddWithValue("@eventsuid", Convert.ToInt64(dataGridEvents.Rows[i].Cells[0].Value));
                            m_dbCommand.ExecuteNonQuery();
                        }
                        connection.Close();
                        connection.Dispose();
                        m_dbCommand.Dispose();

                        populateBasicEvents();
                        // gradientChanged is set every time, whether or not any deleted event was
                        // a gradient stop.
                        gradientChanged = true;
                    }
                }
            }
            catch (Exception error) { MessageBox.Show(error.Message, "Error - toolStripDeleteBasicEvent_Click :("); }
        }
        /// <summary>
        /// Draws the gradient from the current events through plotBasicGrad.
        /// </summary>
        private void buttonViewGradient_Click(object sender, EventArgs e) {
            plotBasicGrad();
        }
        /// <summary>
        /// Looks up the report linked to job juid and, if one exists, makes it the form's
        /// basicRepuid and loads its events. If none is found, basicRepuid keeps its previous
        /// value. Any exception, such as a non-numeric juid, is swallowed without a message.
        /// </summary>
        private void loadReport(string juid) {
            try {
                SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                m_dbConnection.Open();
                SQLiteCommand m_dbCommand = new SQLiteCommand(m_dbConnection);

                // sqlite_master is checked first, so a database with no reports yet never queries
                // a missing table.
                m_dbCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='repjobtable'";  // See if a report table exists
                if (Convert.ToInt32(m_dbCommand.ExecuteScalar()) != 0) {
                    m_dbCommand.CommandText = "select repuid from repjobtable where jobuid = @jobuid";
                    m_dbCommand.Parameters.AddWithValue("@jobuid", Convert.ToInt64(juid));
                    SQLiteDataReader dbData = m_dbCommand.ExecuteReader();
                    DataTable dataTable = new DataTable();
                    dataTable.Load(dbData);
                    dbData.Close();
                    dbData.Dispose();
                    if (dataTable.Rows.Count > 0) {
                        // Only the first matching row is used when more than one report lists the
                        // same job.
                        basicRepuid = dataTable.Rows[0].ItemArray[0].ToString();
                        populateBasicEvents();
                    }
                    dataTable.Dispose();
                }

                m_dbConnection.Close();
                m_dbConnection.Dispose();
                m_dbCommand.Dispose();
            }
            catch { }
        }
        #endregion
    }
}
