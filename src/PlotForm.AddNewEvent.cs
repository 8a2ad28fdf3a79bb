/*
 * Attaches a named event to the data point selected in the active grid tab and stores it against a
 * shared "basic" report in the main SQLite database. The handler finds the job behind the tab and
 * reads the calibration's minimum pressure from the main database. It then reads the matching
 * calctable row from the job's own data file and inserts an eventstable row. On the first event,
 * while the form's basicRepuid is null, it first creates the report tables as needed, adds one
 * reptable row built from the job's well details and adds one repjobtable row for each grid in
 * dgv. Later clicks reuse basicRepuid and only add the event.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;
using System.Linq.Expressions;


namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Flow: duplicate check, event name prompt, lookups, then either the full report setup or
        /// a single event insert. Any exception in any of these steps is shown in a message box and
        /// ends the handler.
        /// </summary>
        private void buttonAddNewEvent_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can dispose the main connection
            // whether the handler returns, succeeds or throws.
            SQLiteConnection conn = null;
            try
            {
                int i;
                string txt = "";
                
                
                // The active tab's grid must have a selected row, because every later lookup reads
                // cells of SelectedRows[0]. With no selection the else branch shows an error and
                // nothing is written.
                if (dgv[tabControlDGV.SelectedIndex].SelectedRows.Count > 0) 
                {
                    // Column 1 of dataGridEvents holds each existing event's timestamp. It is
                    // compared as text with cell 0 of the selected row, so only one event is
                    // allowed per timestamp.
                    for (i = 0; i < dataGridEvents.RowCount; i++)
                    {
                        if (dataGridEvents[1, i].Value.ToString() == dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString())
                        {
                            MessageBox.Show("Cannot create two events on the same timestamp.", "Error :(");
                            return;
                        }
                    }
                    // The prompt's title shows cell 1 of the selected row, while cell 0 is the
                    // value used as the timestamp key. The InputBox returns an empty string when
                    // the user cancels, so the check below also treats Cancel as "do nothing".
                    txt = Microsoft.VisualBasic.Interaction.InputBox("Enter event : ", "Time of event: " + dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[1].Value.ToString());
                    // Everything below runs only when a non-empty name was entered. A name of
                    // spaces still passes this check.
                    if (txt != "")
                    {                        
                        string ftime = "";
                        string flevel = "";
                        string ftemp = "";
                        string fdepth = "";
                        // The main database lives at MainForm.cur_dir plus "database.db", so
                        // cur_dir must already end with a path separator.
                        conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        conn.Open();
                        SQLiteCommand cmd = new SQLiteCommand(conn);
                        // ftime is the key for the calctable lookup and is also stored as the
                        // event's filetime.
                        ftime = dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value.ToString();


                        cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                        // The job id is the part after the first underscore in the name of the
                        // grid's third column, so a name such as X_17 gives "17". A name without
                        // an underscore throws here.
                        cmd.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);
                        SQLiteDataReader sqlite_datareader;
                        DataTable dtab_jobtable;
                        sqlite_datareader = cmd.ExecuteReader();
                        dtab_jobtable = new DataTable();
                        dtab_jobtable.Load(sqlite_datareader);
                        sqlite_datareader.Close();
                        sqlite_datareader.Dispose();

                        cmd.Parameters.Clear();
                        cmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                        // Column 2 of the job row is the calibration id. Rows[0] assumes the job
                        // exists; an empty result throws and ends in the error message.
                        cmd.Parameters.AddWithValue("@calibuid", dtab_jobtable.Rows[0].ItemArray[2].ToString());

                        SQLiteDataReader sqlite_datareader_mindepth;
                        DataTable dtab_mindepth;
                        sqlite_datareader_mindepth = cmd.ExecuteReader();
                        dtab_mindepth = new DataTable();
                        dtab_mindepth.Load(sqlite_datareader_mindepth);
                        sqlite_datareader_mindepth.Close();
                        sqlite_datareader_mindepth.Dispose();
                        
                        // flevel keeps the calibration's minpress value and is written to the
                        // event's min_press column.
                        flevel = dtab_mindepth.Rows[0].ItemArray[0].ToString();
                        dtab_mindepth.Dispose();

                        // Each job has its own SQLite file under cur_dir's data folder, named by
                        // column 4 of the job row. This second connection is opened only for the
                        // single calctable read and closed right after.
                        SQLiteConnection conn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dtab_jobtable.Rows[0].ItemArray[4].ToString());
                        conn1.Open();
                        SQLiteCommand cmd1 = new SQLiteCommand(conn1);
                        cmd1.CommandText = "select * from calctable where filetime = @filetime";
                        cmd1.Parameters.AddWithValue("@filetime", ftime);
                        SQLiteDataReader sqlite_datareader_calc;
                        DataTable dtab_calc;
                        sqlite_datareader_calc = cmd1.ExecuteReader();
                        dtab_calc = new DataTable();
                        dtab_calc.Load(sqlite_datareader_calc);
                        sqlite_datareader_calc.Close();
                        sqlite_datareader_calc.Dispose();
                        conn1.Close();
                        conn1.Dispose();
                        cmd1.Dispose();

                        // Columns 2 and 3 of the calctable row for this timestamp are kept as text
                        // and written to the event row's pressure and temperature columns in that
                        // order. If no row matches ftime, Rows[0] throws.
                        ftemp = dtab_calc.Rows[0].ItemArray[2].ToString();
                        fdepth = dtab_calc.Rows[0].ItemArray[3].ToString();
                        dtab_calc.Dispose();
                    
                        // A null basicRepuid means no report has been created for this form yet,
                        // so the report, its gauge rows and the first event are all built here.
                        if (basicRepuid == null) 
                        {
                            cmd.Parameters.Clear();
                            // The explicit begin/commit statements group the table creation and
                            // the insert into one SQLite transaction on this connection.
                            cmd.CommandText = "begin transaction";
                            cmd.ExecuteNonQuery();
                            // The schema is created on demand, so the same click works on a
                            // database that has never held a report. Only six of these columns are
                            // filled below; the rest stay null.
                            cmd.CommandText = "create table if not exists reptable" +
                                              "(repuid integer primary key autoincrement, repname text, " +
                                              "company_name text, company_add text, " +
                                              "wellname text, uwi text, field text, formation text, " +
                                              "license text, kb_elev text, cf_elev text, gl_elev text, " +
                                              "status text, well_type text, flow_path text, drill_leg text, " +
                                              "tubing_present text, packer_present text, inner_tubing text, " +
                                              "inner_casing text,outer_tubing text, test_type text, " +
                                              "test_purpose text, h2s_present text, " +
                                              "gas_rate text, oil_rate text, water_rate text, " +
                                              "surface_temp text, init_tubing_press text, init_casing_press text, " +
                                              "final_tubing_press text, final_casing_press text, tubing_depth text, " +
                                              "tubing_depth_unit text, comments text)";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "insert into reptable" +
                                              "(repname, company_name, wellname, uwi, field, formation) " +
                                              "values (@repname, @company_name, @wellname, @uwi, @field, @formation)";
                            // Columns 8 to 12 of the active tab's job row supply the well details.
                            // The report name is "Basic_" followed by the well name, so a well
                            // named W1 gives "Basic_W1".
                            cmd.Parameters.AddWithValue("@repname", "Basic_" + dtab_jobtable.Rows[0].ItemArray[8].ToString());
                            cmd.Parameters.AddWithValue("@company_name", dtab_jobtable.Rows[0].ItemArray[12].ToString());
                            cmd.Parameters.AddWithValue("@wellname", dtab_jobtable.Rows[0].ItemArray[8].ToString());
                            cmd.Parameters.AddWithValue("@uwi", dtab_jobtable.Rows[0].ItemArray[9].ToString());
                            cmd.Parameters.AddWithValue("@field", dtab_jobtable.Rows[0].ItemArray[10].ToString());
                            cmd.Parameters.AddWithValue("@formation", dtab_jobtable.Rows[0].ItemArray[11].ToString());
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                            cmd.CommandText = "commit";
                            cmd.ExecuteNonQuery();

                            // The newest reptable row by repuid is taken as the one just inserted,
                            // since the read runs on the same connection right after the commit.
                            cmd.CommandText = "select * from reptable order by repuid desc limit 1";
                            SQLiteDataReader sqlite_datareader_temp;
                            DataTable dtab_rep;
                            sqlite_datareader_temp = cmd.ExecuteReader();
                            dtab_rep = new DataTable();
                            dtab_rep.Load(sqlite_datareader_temp);
                            sqlite_datareader_temp.Close();
                            sqlite_datareader_temp.Dispose();

                            // basicRepuid is set only after the gauge rows and the event are
                            // committed. From then on every later click takes the else branch.
                            string newRepuid = dtab_rep.Rows[0].ItemArray[0].ToString();
                            dtab_rep.Dispose();

//repjobtable
                            cmd.CommandText = "begin transaction";
                            // The gauge rows for all tabs are written in one transaction, which is
                            // committed only after the loop ends.
                            cmd.ExecuteNonQuery();
                            // Only min_press and the gauge fields inserted below are filled;
                            // run_depth and its unit stay null.
                            cmd.CommandText = "create table if not exists repjobtable" +
                                              "(repjobuid integer primary key autoincrement, repuid integer, " +
                                              "jobuid integer, gauge_sn text, gauge_pos text, gauge_type " + 
                                              "text, gauge_man text, max_press text, " +
                                              "resolution text, accuracy text, caldate text, run_depth text, " +
                                              "run_depth_unit text, min_press text)";
                            cmd.ExecuteNonQuery();

                            // Each grid in dgv is one job, so the report gets one repjobtable row
                            // per open tab and not only for the tab that holds the selected point.
                            for (i = 0; i < dgv.Count; i++)
                            {
                                cmd.Parameters.Clear();
                                cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                                // The same column-name rule as above yields this grid's job id,
                                // which keys both the job lookup here and the jobuid stored below.
                                cmd.Parameters.AddWithValue("@jobuid", dgv[i].Columns[2].Name.Split('_')[1]);
                                SQLiteDataReader sqlite_datareader1;
                                DataTable dtab_jobtable1;
                                sqlite_datareader1 = cmd.ExecuteReader();
                                dtab_jobtable1 = new DataTable();
                                dtab_jobtable1.Load(sqlite_datareader1);
                                sqlite_datareader1.Close();
                                sqlite_datareader1.Dispose();

                                cmd.Parameters.Clear();
                                // Column 1 of the job row is the configuration id. Column 2 of the
                                // config row is a code string whose characters decide the gauge
                                // type and maker below.
                                cmd.CommandText = "select * from configtable where configuid = @configuid";
                                cmd.Parameters.AddWithValue("@configuid", dtab_jobtable1.Rows[0].ItemArray[1].ToString());
                                SQLiteDataReader sqlite_datareader2;
                                DataTable dtab_configtable2;
                                sqlite_datareader2 = cmd.ExecuteReader();
                                dtab_configtable2 = new DataTable();
                                dtab_configtable2.Load(sqlite_datareader2);
                                sqlite_datareader2.Close();
                                sqlite_datareader2.Dispose();


                                cmd.Parameters.Clear();
                                // Column 2 of the calibration row holds the calibration date, and
                                // columns 3 and 4 hold the maximum and minimum pressure copied
                                // into the gauge row.
                                cmd.CommandText = "select * from caltable where calibuid = @calibuid";
                                cmd.Parameters.AddWithValue("@calibuid", dtab_jobtable1.Rows[0].ItemArray[2].ToString());
                                SQLiteDataReader sqlite_datareader3;
                                DataTable dtab_caltable3;
                                sqlite_datareader3 = cmd.ExecuteReader();
                                dtab_caltable3 = new DataTable();
                                dtab_caltable3.Load(sqlite_datareader3);
                                sqlite_datareader3.Close();
                                sqlite_datareader3.Dispose();


                                string gaugeType;
                                string gaugeMan;
                                // Only the first character of the code is checked: 'Q' gives
                                // "Quartz" and any other character gives "Piezo". An empty code
                                // throws here and ends the handler through the outer catch.
                                if (dtab_configtable2.Rows[0].ItemArray[2].ToString()[0] == 'Q')
                                    gaugeType = "Quartz";
                                else
                                    gaugeType = "Piezo";
                                // A code starting with 'T' gets "Unknown". Any other code gets a
                                // fixed maker name plus a suffix picked by the code's third
                                // character, so that code must be at least three characters long.
                                if (dtab_configtable2.Rows[0].ItemArray[2].ToString()[0] == 'T')
                                    gaugeMan = "Unknown";
                                else
                                {
                                    gaugeMan = "Contoso Instruments Ltd.";
                                    // For example, a code whose third character is 'B' gives the
                                    // maker name followed by "/KC3B".
                                    switch (dtab_configtable2.Rows[0].ItemArray[2].ToString()[2])
                                    {
                                        case ('D'):
                                            {
                                                gaugeMan += "/KC3C";
                                                break;
                                            }
                                        case ('B'):
                                            {

                                                gaugeMan += "/KC3B";
                                                break;
                                            }
                                        case ('A'):
                                            {

                                                gaugeMan += "/KOS";
                                                break;
                                            }
                                        case ('C'):
                                            {
                                                gaugeMan += "/PSG";
                                                break;
                                            }
                                        case ('T'):
                                            {
                                                gaugeMan += "/T2G";
                                                break;
                                            }
                                        // Any third character not listed, including lowercase
                                        // letters, falls back to the "/KC3" suffix.
                                        default:  
                                            {
                                                gaugeMan += "/KC3";
                                                break;
                                            }
                                    }
                                }
                                // The current time is the fallback calibration date, because the
                                // try below swallows every parse failure and leaves temp
                                // unchanged.
                                DateTime temp = DateTime.Now;
                                try
                                {
                                    // Two or more slashes mean a written date. Anything else is
                                    // treated as a number of seconds and handled in the else
                                    // branch.
                                    if (dtab_caltable3.Rows[0].ItemArray[2].ToString().Count(f => f == '/') > 1)
                                    {
                                        int day, month, year;
                                        day = Convert.ToInt32(dtab_caltable3.Rows[0].ItemArray[2].ToString().Split('/')[0]);
                                        month = Convert.ToInt32(dtab_caltable3.Rows[0].ItemArray[2].ToString().Split('/')[1]);
                                        try
                                        {
                                            // Text such as "25/12/2020" gives day 25, month 12 and
                                            // year 2020. If the year part carries a time, as in
                                            // "25/12/2020 10:00", the conversion throws and the
                                            // catch keeps only the text before the first space.
                                            year = Convert.ToInt32(dtab_caltable3.Rows[0].ItemArray[2].ToString().Split('/')[2]);
                                        }
                                        catch
                                        {
                                            year = Convert.ToInt32(dtab_caltable3.Rows[0].ItemArray[2].ToString().Split('/')[2].Split(' ')[0]);

                                        }
                                        // A month part above 12 means the text was month first.
                                        // For example, "12/25/2020" first reads month 25, so the
                                        // two parts are swapped to give day 25 and month 12.
                                        if (month > 12)
                                        {
                                            day = Convert.ToInt32(dtab_caltable3.Rows[0].ItemArray[2].ToString().Split('/')[1]);
                                            month = Convert.ToInt32(dtab_caltable3.Rows[0].ItemArray[2].ToString().Split('/')[0]);
                                        }
                                        // An impossible date, such as day 31 in a month of 30
                                        // days, throws here and is swallowed, so temp keeps the
                                        // current time.
                                        temp = new DateTime(year, month, day);
                                    }
                                    else
                                    {
                                        // A date without slashes is read as a count of seconds
                                        // added to this fixed base time. Non-numeric text throws
                                        // and is swallowed as well.
                                        DateTime dt = new DateTime(1969, 12, 31, 18, 0, 0);
                                        temp = dt.AddSeconds(Convert.ToDouble(dtab_caltable3.Rows[0].ItemArray[2].ToString()));
                                    }
                                }
                                catch
                                {

                                }

                                cmd.Parameters.Clear();
                                // Resolution and accuracy are fixed literals in the SQL, the same
                                // for every gauge, unlike the other values, which are bound as
                                // parameters.
                                cmd.CommandText = "insert into repjobtable" +
                                                  "(repuid, jobuid, gauge_sn, gauge_pos, gauge_type, gauge_man, max_press, resolution, accuracy, caldate, min_press) " +
                                                  "values (@repuid, @jobuid, @gauge_sn, @gauge_pos, @gauge_type, @gauge_man, @max_press, '0.0003', '0.021', @caldate, @min_press)";
                                cmd.Parameters.AddWithValue("@repuid", newRepuid);
                                cmd.Parameters.AddWithValue("@jobuid", dgv[i].Columns[2].Name.Split('_')[1]);
                                // Columns 17 and 14 of this grid's job row give the serial number
                                // and the position.
                                cmd.Parameters.AddWithValue("@gauge_sn", dtab_jobtable1.Rows[0].ItemArray[17].ToString());
                                cmd.Parameters.AddWithValue("@gauge_pos", dtab_jobtable1.Rows[0].ItemArray[14].ToString());
                                cmd.Parameters.AddWithValue("@gauge_type", gaugeType);
                                cmd.Parameters.AddWithValue("@gauge_man", gaugeMan);
                                cmd.Parameters.AddWithValue("@max_press", dtab_caltable3.Rows[0].ItemArray[3].ToString());
                                // The date is stored as the text of DateTime.ToBinary, so readers
                                // must turn it back with long parsing and DateTime.FromBinary
                                // rather than date parsing.
                                cmd.Parameters.AddWithValue("@caldate", temp.ToBinary().ToString());
                                cmd.Parameters.AddWithValue("@min_press", dtab_caltable3.Rows[0].ItemArray[4].ToString());
                                cmd.ExecuteNonQuery();

                                dtab_jobtable1.Dispose();
                                dtab_configtable2.Dispose();
                                dtab_caltable3.Dispose();
                            }
                            // Committing here makes the gauge rows permanent before the event is
                            // written in its own transaction.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "commit";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "begin transaction";
                            cmd.ExecuteNonQuery();
                            // The same eventstable schema is also created in the else branch, so
                            // either path works on a fresh database.
                            cmd.CommandText = "create table if not exists eventstable" +
                                              "(eventsuid integer primary key autoincrement, repuid integer, " +
                                              "filetime text, name text, pressure text, temperature text, " +
                                              "rtd text, depth_md text, depth_tvd text, depth_md1 text, " +
                                              "depth_md2 text, depth_tvd1 text, depth_tvd2 text, grad_stop text, " +
                                              "on_bottom text, off_bottom text, shut_in text, build_rate text, " +
                                              "comments text, annot text, min_press text, build_rate_hrs text, md_unit text, calc_unit text)";
                            cmd.ExecuteNonQuery();

                            // The flag columns and the unit columns are stored as the literal '0'.
                            // The annot value is the fixed string bound below.
                            cmd.CommandText = "insert into eventstable" +
                                              "(repuid, filetime, name, pressure, temperature, annot, min_press, grad_stop, on_bottom, off_bottom, shut_in, md_unit, calc_unit) " +
                                              "values (@repuid, @filetime, @name, @pressure, @temperature, @annot, @min_press, '0','0','0','0','0','0')";
                            cmd.Parameters.AddWithValue("@repuid", newRepuid);
                            cmd.Parameters.AddWithValue("@filetime", ftime);
                            cmd.Parameters.AddWithValue("@name", txt);
                            cmd.Parameters.AddWithValue("@pressure", ftemp);
                            cmd.Parameters.AddWithValue("@temperature", fdepth);
                            cmd.Parameters.AddWithValue("@annot", "514");
                            cmd.Parameters.AddWithValue("@min_press", flevel);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                            cmd.CommandText = "commit";
                            cmd.ExecuteNonQuery();
                            // The report id is stored only after the event commit succeeds, so an
                            // exception before this point leaves basicRepuid null.
                            basicRepuid = newRepuid;
                        }
                        else
                        {
                            // Later events reuse the saved report id. No gauge rows are added
                            // here, even if the tabs have changed since the report was created.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "begin transaction";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "create table if not exists eventstable" +
                                              "(eventsuid integer primary key autoincrement, repuid integer, " +
                                              "filetime text, name text, pressure text, temperature text, " +
                                              "rtd text, depth_md text, depth_tvd text, depth_md1 text, " +
                                              "depth_md2 text, depth_tvd1 text, depth_tvd2 text, grad_stop text, " +
                                              "on_bottom text, off_bottom text, shut_in text, build_rate text, " +
                                              "comments text, annot text, min_press text, build_rate_hrs text, md_unit text, calc_unit text)";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "insert into eventstable" +
                                              "(repuid, filetime, name, pressure, temperature, annot, min_press, grad_stop, on_bottom, off_bottom, shut_in, md_unit, calc_unit) " +
                                              "values (@repuid, @filetime, @name, @pressure, @temperature, @annot, @min_press, '0','0','0','0','0','0')";
                            // basicRepuid links this event to the report created by the first
                            // successful click.
                            cmd.Parameters.AddWithValue("@repuid", basicRepuid);
                            cmd.Parameters.AddWithValue("@filetime", ftime);
                            cmd.Parameters.AddWithValue("@name", txt);
                            cmd.Parameters.AddWithValue("@pressure", ftemp);
                            cmd.Parameters.AddWithValue("@temperature", fdepth);
                            cmd.Parameters.AddWithValue("@annot", "514");
                            cmd.Parameters.AddWithValue("@min_press", flevel);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                            cmd.CommandText = "commit";
                            cmd.ExecuteNonQuery();
                        }

                        // The main connection is closed here on success. The finally block
                        // disposes it again on every path, including early returns and exceptions.
                        conn.Close();
                        conn.Dispose();
                        cmd.Dispose();

                        dtab_jobtable.Dispose();
                        // Runs only after every commit on this path, so populateBasicEvents is
                        // reached only after the new event row is stored.
                        populateBasicEvents();

                    }
                }
                else
                {
                    // Reached when the active tab's grid has no selected row. No prompt is shown
                    // and no database is opened.
                    MessageBox.Show("Invalid datapoint selected.", "Error :(");
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here, including missing rows, malformed column names, short
                // config codes and SQLite errors. The exception message is shown with the
                // handler's name in the title.
                MessageBox.Show(ex.Message, "Error - buttonAddNewEvent_Click :(");
            }
            finally
            {
                // Also covers paths that leave before the normal close, such as an exception
                // thrown between opening the connection and the end of the inserts.
                if (conn != null)
                    conn.Dispose();
            }
        }
    }
}
