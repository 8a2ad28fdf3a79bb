/*
 * Exports one job's logged readings to a text file in fixed-width, tab or comma layout, and
 * handles the settings page's report grid, colour, depth-unit and logo controls. export_ascii
 * reads job and calibration details from database.db, then opens the job's own data file and reads
 * its calctable. It loads any events linked to the job through its report, optionally writes a
 * header block of job details, column names and units, and then streams calctable in chunks of at
 * most 500,000 rows. It writes every throttle-th row. The report-grid handlers share the
 * rep_search filter string: the search box rebuilds it and update_reportgrid applies it.
 */
#define TRACE
using System;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Data.SQLite;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using ICSharpCode.SharpZipLib.Zip;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Printing;
using Dashboard_Professional.Properties;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Overwrites file_name, because the StreamWriter is opened with append set to false.
        /// jobuid must parse as a 64-bit integer. Any exception thrown outside the inner event
        /// block ends the export and is shown in a message box instead of being rethrown.
        /// </summary>
        public static void export_ascii(string jobuid, string file_name)
        {

            try
            {

                

                                // export file to csv
                                StreamWriter sw = new StreamWriter(file_name, false);
                                // row_count2 is the inclusive upper suid of the current chunk, and
                                // k is its exclusive lower suid, so each chunk selects suid values
                                // in (k, row_count2].
                                int row_count2 = 0;
                                int p;
                                int i;
                                int j;
                                // rep stays 0 unless a report is linked to the job, and a 0 here
                                // skips loading events entirely.
                                int rep = 0;
                                // Each of the five slots holds a column code from the settings,
                                // where code n selects export_row[n - 1]. A code outside 1..9
                                // matches nothing, so that slot produces no column, and a repeated
                                // code produces the same column twice.
                                int[] export_columns = new int[5];
                                // export_row is reused three times: first for column names, then
                                // for unit labels, then for each data row's cell values, always
                                // indexed by column code minus one.
                                string[] export_row = new string[9];
                                string line = "";

                                export_row[0] = "Date";
                                export_row[1] = "Time";
                                export_row[2] = "Date Time";
                                export_row[3] = "Elapsed";
                                export_row[4] = "Pressure";
                                export_row[5] = "Temperature";
                                export_row[6] = "Events";
                                export_row[7] = "Line Depth";
                                export_row[8] = "Line Speed";

                                // get export columns
                                export_columns[0] = Properties.Settings.Default.settingExportColumn1;
                                export_columns[1] = Properties.Settings.Default.settingExportColumn2;
                                export_columns[2] = Properties.Settings.Default.settingExportColumn3;
                                export_columns[3] = Properties.Settings.Default.settingExportColumn4;
                                export_columns[4] = Properties.Settings.Default.settingExportColumn5;

                                // Called before either database is opened, so the calctable rows
                                // read below are those present after it returns.
                                apply_smoothing(jobuid);

                                // sql calibration reference
                                double calibpress;
                                // The main database in cur_dir holds jobtable, caltable,
                                // repjobtable and eventstable. This connection is closed once the
                                // job metadata and start time have been read.
                                SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                m_dbConnection.Open();
                                SQLiteCommand m_sqlCmd = new SQLiteCommand(m_dbConnection);

                                m_sqlCmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                                // A jobuid that is not numeric makes Convert.ToInt64 throw here,
                                // which ends the export through the outer catch.
                                m_sqlCmd.Parameters.AddWithValue("@jobuid", System.Convert.ToInt64(jobuid));
                                m_sqlCmd.ExecuteNonQuery();
                                // Columns of the job row are read by position below: 2 is the
                                // calibration id, 4 is the data file name, 8 to 14 are the well
                                // fields, and 17 is the tool serial number. If no job matches,
                                // Rows[0] throws and the export stops.
                                SQLiteDataReader reader2 = m_sqlCmd.ExecuteReader();
                                DataTable job2 = new DataTable();
                                job2.Load(reader2);
                                reader2.Close();
                                reader2.Dispose();
                                m_sqlCmd.Parameters.Clear();

                                // The calibration row gives column 0, the calibration date text
                                // used in the header, and column 1, minpress, which is passed to
                                // every pressure conversion.
                                m_sqlCmd.CommandText = "select calibdate, minpress from caltable where calibuid = " + job2.Rows[0].ItemArray[2].ToString();
                                m_sqlCmd.ExecuteNonQuery();
                                SQLiteDataReader reader10 = m_sqlCmd.ExecuteReader();
                                DataTable calib = new DataTable();
                                calib.Load(reader10);
                                reader10.Close();
                                reader10.Dispose();
                                calibpress = System.Convert.ToDouble(calib.Rows[0].ItemArray[1].ToString());
                                

                                // get calctable from dl file
                                bool exists = false;
                                // Each job's readings live in a separate SQLite file under
                                // cur_dir\data, named by column 4 of the job row. This connection
                                // stays open until all chunks are written.
                                SQLiteConnection dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + job2.Rows[0].ItemArray[4].ToString());
                                dbConnection.Open();
                                SQLiteCommand sqlCmd = new SQLiteCommand(dbConnection);

                                // exists controls two things: whether the depth column is added to
                                // the calctable select, and whether the Line Depth and Line Speed
                                // cells are filled.
                                sqlCmd.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";
                                if (System.Convert.ToInt32(sqlCmd.ExecuteScalar()) != 0) exists = true;
                                else exists = false;

                                int num_rows, k = 0;

                                // num_rows bounds the chunk loop by suid, so rows are exported for
                                // suid 1 through num_rows.
                                sqlCmd.CommandText = "select count(*) from calctable";
                                num_rows = System.Convert.ToInt32(sqlCmd.ExecuteScalar());

                                // get job start time
                                sqlCmd.CommandText = "select filetime from calctable where suid = 1";
                                // The filetime of suid 1 is the reference that every Elapsed value
                                // is measured from.
                                SQLiteDataReader reader3 = sqlCmd.ExecuteReader();
                                DataTable job = new DataTable();
                                job.Load(reader3);
                                reader3.Close();
                                reader3.Dispose();
                                // filetime is a count of seconds. Multiplying it by TicksPerSecond
                                // and passing the result to DateTime.FromBinary turns it into a
                                // DateTime, which is how the start time and every row's date and
                                // time are formatted.
                                long starttime = System.Convert.ToInt64(job.Rows[0].ItemArray[0]);
                                job.Dispose();

                                m_dbConnection.Close();
                                m_dbConnection.Dispose();
                                m_sqlCmd.Dispose();



                                // get events
                                DataTable evt_tbl = new DataTable();
                                SQLiteConnection evt_DBConnection;
                                SQLiteCommand evt_m_sqlCmd;
                                SQLiteDataReader evt_reader3;
                                SQLiteDataReader reader6;

                                // Event loading has its own try block with an empty catch, so a
                                // missing table or a failed query leaves evt_tbl empty or partly
                                // filled, and the export still continues without those events.
                                try
                                {
                                    evt_DBConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                    evt_DBConnection.Open();
                                    evt_m_sqlCmd = new SQLiteCommand(evt_DBConnection);

                                    evt_m_sqlCmd.CommandText = "select count(*) from sqlite_master where type='table' and name='repjobtable'";

                                    // Reports are found through repjobtable. If that table does
                                    // not exist, rep stays 0 and no events are read.
                                    if (System.Convert.ToInt32(evt_m_sqlCmd.ExecuteScalar()) != 0)
                                    {
                                        evt_m_sqlCmd.CommandText = "select repuid from repjobtable where jobuid = @jobuid";
                                        evt_m_sqlCmd.Parameters.AddWithValue("@jobuid", System.Convert.ToInt64(jobuid));
                                        evt_reader3 = evt_m_sqlCmd.ExecuteReader();
                                        DataTable reptable = new DataTable();
                                        reptable.Load(evt_reader3);
                                        evt_reader3.Close();
                                        evt_reader3.Dispose();
                                        evt_m_sqlCmd.Parameters.Clear();

                                        if (reptable.Rows.Count > 0)
                                        {
                                            // Only the first report row returned for the job is
                                            // used, even when several reports list it.
                                            rep = System.Convert.ToInt32(reptable.Rows[0].ItemArray[0]);
                                        }
                                        reptable.Dispose();
                                    }

                                    if (rep != 0)
                                    {
                                        evt_m_sqlCmd.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";
                                        if (System.Convert.ToInt32(evt_m_sqlCmd.ExecuteScalar()) != 0)
                                        {
                                            // Events for the report are sorted by filetime. Their
                                            // columns are read by position below: 2 is the
                                            // filetime, 3 is the text, 8 is the depth, and 13 is
                                            // the depth-event flag.
                                            evt_m_sqlCmd.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = " + rep;
                                            reader6 = evt_m_sqlCmd.ExecuteReader();
                                            evt_tbl.Load(reader6);
                                            reader6.Close();
                                            reader6.Dispose();
                                        }
                                    }

                                    evt_DBConnection.Close();
                                    evt_DBConnection.Dispose();
                                    evt_m_sqlCmd.Dispose();
                                }
                                catch
                                {
                                }

                                // The header is written only when settingIncludeHeader is on. It
                                // writes the job details, then one row of column names and one row
                                // of units, both laid out exactly like the data rows.
                                if (Properties.Settings.Default.settingIncludeHeader == true)
                                {
                                    string temp;
                                    string pstr;
                                    int q, w, e;

                                     try
                                    {
                                        // The calibration date is split on '/' into three numbers.
                                        // If the second number is over 12, it is taken as the day
                                        // in month/day/year order, so "03/25/2020" becomes 25
                                        // March 2020. Otherwise the order is read as
                                        // day/month/year, so "05/06/2020" becomes 5 June 2020.
                                        q = System.Convert.ToInt32(calib.Rows[0].ItemArray[0].ToString().Split('/')[0]);
                                        w = System.Convert.ToInt32(calib.Rows[0].ItemArray[0].ToString().Split('/')[1]);
                                        e = System.Convert.ToInt32(calib.Rows[0].ItemArray[0].ToString().Split('/')[2]);

                                        if (w > 12) pstr = new DateTime(e, q, w).ToString(date_frmt);
                                        else pstr = new DateTime(e, w, q).ToString(date_frmt);

                                    }
                                    catch
                                    {
                                        // When the split, the parse or the DateTime constructor
                                        // fails, the stored calibration date text is written
                                        // exactly as it is.
                                        pstr = calib.Rows[0].ItemArray[0].ToString();
                                    }

                                    // The first header line puts start time, tool serial number
                                    // and calibration date on one line, separated by tabs.
                                    sw.WriteLine("Time Started: " + DateTime.FromBinary(starttime * (long)TimeSpan.TicksPerSecond).ToString(date_frmt + " " + time_frmt)+"\tTool SN: "+job2.Rows[0].ItemArray[17].ToString() + "\tCalibration Date : " + pstr);
                                    // The well fields are wrapped in double quotes so that values
                                    // containing commas or tabs stay in one piece.
                                    sw.WriteLine("Well Name: \"" + job2.Rows[0].ItemArray[8].ToString()+"\"");
                                    sw.WriteLine("Location/UWI: \"" + job2.Rows[0].ItemArray[9].ToString()+"\"");
                                    sw.WriteLine("Field: \"" + job2.Rows[0].ItemArray[10].ToString() + "\"");
                                    sw.WriteLine("Formation: \"" + job2.Rows[0].ItemArray[11].ToString() + "\"");
                                    sw.WriteLine("Company: \"" + job2.Rows[0].ItemArray[12].ToString() + "\"");
                                    sw.WriteLine("Survey Type: \"" + job2.Rows[0].ItemArray[13].ToString() + "\"");
                                    sw.WriteLine("Gauge Position: \"" + job2.Rows[0].ItemArray[14].ToString() + "\"");
                                    
                                    

                                    line = "";

                                    // write columns headers
                                    for (p = 0; p < 5; p++)
                                    {
                                        // The outer loop walks the five slots in the user's order,
                                        // and the inner loop finds the code that matches each
                                        // slot. Columns therefore appear in slot order, not code
                                        // order.
                                        for (i = 1; i < 10; i++)
                                        {
                                            if (export_columns[p] == i)
                                            {
                                                // settingDelimiter 1 right-aligns each cell to a
                                                // fixed width: 14 for date, 10 for time, 25 for
                                                // date-time and 16 for every other column. A value
                                                // of 2 separates cells with tabs, and any other
                                                // value uses commas.
                                                if(Properties.Settings.Default.settingDelimiter == 1)
                                                {
                                                    switch (i)
                                                    {
                                                        case 1:
                                                            line = line + export_row[i - 1].PadLeft(14);
                                                            break;
                                                        case 2:
                                                            line = line + export_row[i - 1].PadLeft(10);
                                                            break;
                                                        case 3:
                                                            line = line + export_row[i - 1].PadLeft(25);
                                                            break;
                                                        default:
                                                            line = line + export_row[i - 1].PadLeft(16);
                                                            break;
                                                    }
                                                }
                                                else if (Properties.Settings.Default.settingDelimiter == 2)
                                                {
                                                    line = line + export_row[i - 1];
                                                    // In tab mode, a cell longer than 8 characters is
                                                    // followed by one tab and a shorter one by two. For
                                                    // example, "Temperature" (11 characters) gets one
                                                    // tab, while "Pressure" (8 characters) gets two.
                                                    if (export_row[i - 1].Length > 8) line = line + "\t";
                                                    else line = line + "\t\t";
                                                }
                                                else
                                                    line = line + export_row[i - 1] + ",";
                                            }
                                        }
                                    }
                                    // Fixed-width lines have no trailing separator. The other
                                    // modes drop only the final character, so a comma line loses
                                    // its last comma and a two-tab ending keeps one tab. If no
                                    // slot matched, line is empty and Remove(-1) throws, which the
                                    // outer catch reports.
                                    if (Properties.Settings.Default.settingDelimiter == 1) sw.WriteLine(line);
                                    else sw.WriteLine(line.Remove(line.Length - 1));
                                    

                                    // The unit row puts the date and time format strings
                                    // themselves under the date and time columns.
                                    export_row[0] = date_frmt;
                                    export_row[1] = time_frmt;
                                    export_row[2] = date_frmt + " "+time_frmt;
                                    // The same settingElapsedUnit mapping is used later for the
                                    // values: 1 is hours, 2 is days, and anything else is seconds.
                                    switch(Properties.Settings.Default.settingElapsedUnit)
                                    {
                                        case 1: 
                                            export_row[3] = "Hours";
                                            break;
                                        case 2: 
                                            export_row[3] = "Days";
                                            break;
                                        default: 
                                            export_row[3] = "Seconds";
                                            break;
                                    }
                                    export_row[4] = get_pressure_str(p_unit);
                                    temp = get_temperature_str(t_unit);
                                    // The temperature label is shortened to degC or degF when it
                                    // contains C or F. Any other label is written as returned.
                                    if (temp.Contains('C')) temp = "degC";
                                    else if (temp.Contains('F')) temp = "degF";
                                    export_row[5] = temp;
                                    export_row[6] = "";
                                    // A d_unit of 1 selects feet for both the depth and speed
                                    // labels. Any other value selects metres.
                                    if (d_unit == 1) export_row[7] = "ft";
                                    else export_row[7] = "m";
                                    if (d_unit == 1) export_row[8] = "ft/min";
                                    else export_row[8] = "m/min";

                                    // The unit row uses the same slot loop, widths and separators
                                    // as the name row, so each unit lines up under its name.
                                    line = "";

                                    // write columns
                                    for (p = 0; p < 5; p++)
                                    {
                                        for (i = 1; i < 10; i++)
                                        {
                                            if (export_columns[p] == i)
                                            {
                                                if (Properties.Settings.Default.settingDelimiter == 1)
                                                {
                                                    switch (i)
                                                    {
                                                        case 1:
                                                            line = line + export_row[i - 1].PadLeft(14);
                                                            break;
                                                        case 2:
                                                            line = line + export_row[i - 1].PadLeft(10);
                                                            break;
                                                        case 3:
                                                            line = line + export_row[i - 1].PadLeft(25);
                                                            break;
                                                        default:
                                                            line = line + export_row[i - 1].PadLeft(16);
                                                            break;
                                                    }
                                                }
                                                else if (Properties.Settings.Default.settingDelimiter == 2)
                                                {
                                                    line = line + export_row[i - 1];
                                                    if (export_row[i - 1].Length > 8) line = line + "\t";
                                                    else line = line + "\t\t";
                                                }
                                                else
                                                    line = line + export_row[i - 1] + ",";
                                            }
                                        }
                                    }
                                    if (Properties.Settings.Default.settingDelimiter == 1) sw.WriteLine(line);
                                    else sw.WriteLine(line.Remove(line.Length - 1));
                                }
                                
                                
                                int throttle;
                                // throttle keeps every throttle-th row of each chunk, and a filter
                                // setting of 0 is treated as 1, which keeps every row. Counting
                                // restarts at index 0 in each chunk, so with throttle 3 the
                                // spacing across a chunk boundary can be shorter than 3 rows.
                                if (Properties.Settings.Default.settingExportFilter == 0) throttle = 1;
                                else throttle = Properties.Settings.Default.settingExportFilter;

                                // Each pass reads and writes one chunk. The loop ends once the
                                // chunk's upper suid reaches num_rows.
                                do
                                {
                                    row_count2 = num_rows;

                                    // Caps each chunk at 500,000 rows. For example, 1,200,000 rows
                                    // are read as suid ranges (0,500000], (500000,1000000] and
                                    // (1000000,1200000].
                                    if ((row_count2 - k) > 500000)
                                    {
                                        row_count2 = k + 500000;
                                    }

                                    DataTable tbl = new DataTable();
                                    // Result columns by position: 0 is filetime, 1 is pressure, 2
                                    // is temperature, 3 is rtd, 4 is datetime, and 5 is depth,
                                    // present only when exists is true. Only 0, 1, 2 and 5 are
                                    // read below.
                                    sqlCmd.CommandText = "select filetime, pressure, temperature, rtd, datetime";
                                    if (exists) sqlCmd.CommandText = sqlCmd.CommandText + ", depth";
                                    sqlCmd.CommandText = sqlCmd.CommandText + " from calctable where suid > " + k + " and suid <= " + row_count2;
                                    SQLiteDataReader reader = sqlCmd.ExecuteReader();
                                    tbl.Load(reader);                                    
                                    reader.Close();
                                    reader.Dispose();



                                    for (p = 0; p < tbl.Rows.Count; p=p+throttle)
                                    {
                                        line = "";

                                        // The date, time and date-time cells are all built from
                                        // the row's filetime in seconds, using the same conversion
                                        // as the start time.
                                        export_row[0] = DateTime.FromBinary(System.Convert.ToInt64(tbl.Rows[p].ItemArray[0].ToString()) * (long)TimeSpan.TicksPerSecond).ToString(date_frmt);
                                        export_row[1] = DateTime.FromBinary(System.Convert.ToInt64(tbl.Rows[p].ItemArray[0].ToString()) * (long)TimeSpan.TicksPerSecond).ToString(time_frmt);
                                        export_row[2] = DateTime.FromBinary(System.Convert.ToInt64(tbl.Rows[p].ItemArray[0].ToString()) * (long)TimeSpan.TicksPerSecond).ToString(date_frmt + " " + time_frmt);
                                        switch (Properties.Settings.Default.settingElapsedUnit)
                                        {
                                            case 1:
                                                // Elapsed is the row's filetime minus the start
                                                // time. For example, 5400 seconds after the start
                                                // gives 1.500000 in hours, 0.062500 in days, or 5400
                                                // in seconds.
                                                export_row[3] = ((System.Convert.ToInt64(tbl.Rows[p].ItemArray[0].ToString()) - starttime) / (60d * 60d)).ToString("0.000000");
                                                break;
                                            case 2:
                                                export_row[3] = ((System.Convert.ToInt64(tbl.Rows[p].ItemArray[0].ToString()) - starttime) / (60d * 60d * 24d)).ToString("0.000000");
                                                break;
                                            default:
                                                export_row[3] = (System.Convert.ToInt64(tbl.Rows[p].ItemArray[0].ToString()) - starttime).ToString("0");
                                                break;
                                        }
                                        // The format string is "0." padded with zeros to
                                        // settingDecimal plus 2 characters, so settingDecimal 3
                                        // gives "0.000". Pressure is converted using the
                                        // calibration minpress and p_unit.
                                        export_row[4] = convert_pressure(System.Convert.ToDouble(tbl.Rows[p].ItemArray[1].ToString()), calibpress, p_unit).ToString( "0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                                        export_row[5] = convert_temperature(System.Convert.ToDouble(tbl.Rows[p].ItemArray[2].ToString()), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                                        

                                        // All events whose filetime exactly equals this row's
                                        // filetime are joined into one cell with no separator.
                                        // Events that fall on rows skipped by the throttle never
                                        // appear in the file.
                                        export_row[6] = "";
                                        for (i = 0; i < evt_tbl.Rows.Count; i++)
                                        {

                                            if (System.Convert.ToInt64(evt_tbl.Rows[i].ItemArray[2]) == System.Convert.ToInt64(tbl.Rows[p].ItemArray[0].ToString()))
                                            {
                                                // A flag of "1" in column 13 marks a depth event:
                                                // its depth from column 8 is converted to d_unit and
                                                // written with the depth unit label instead of the
                                                // event text.
                                                if (evt_tbl.Rows[i].ItemArray[13].ToString().Equals("1"))
                                                {
                                                    double depth_i = convert_depth(System.Convert.ToDouble(evt_tbl.Rows[i].ItemArray[8]), d_unit);

                                                    // A depth whose default text has a decimal point is
                                                    // rounded to two places and trailing zeros are
                                                    // trimmed, so 1234.50 becomes "1234.5". A whole
                                                    // number such as 1200 has no point and is written as
                                                    // is.
                                                    if (depth_i.ToString().Contains('.'))
                                                    {
                                                        export_row[6] = export_row[6] + depth_i.ToString("0.00").TrimEnd('0') + " " + get_depth_str(d_unit);
                                                    }
                                                    else
                                                    {
                                                        export_row[6] = export_row[6] + depth_i + " " + get_depth_str(d_unit);

                                                    }



                                                }
                                                else
                                                {
                                                    // Any other event writes its text from column 3.
                                                    export_row[6] = export_row[6] + evt_tbl.Rows[i].ItemArray[3].ToString();
                                                }
                                            }
                                        }

                                        // Depth and speed stay blank when the data file has no
                                        // depth column or this row's depth is empty.
                                        if (exists && (tbl.Rows[p].ItemArray[5].ToString() != ""))
                                        {
                                            export_row[7] = convert_depth(System.Convert.ToDouble(tbl.Rows[p].ItemArray[5].ToString()), d_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                                        
                                            try
                                            {
                                                // Speed is the depth change from the previous row in
                                                // this chunk divided by the minutes between their
                                                // filetimes. For example, 100 to 130 over 120
                                                // seconds gives 30 / 2 = 15 per minute. The first
                                                // row of each chunk, or a row after an empty depth,
                                                // gets 0. The previous row is the one before in the
                                                // table, even when throttling skipped it.
                                                if (p == 0 || tbl.Rows[p - 1].ItemArray[5].ToString() == "") export_row[8] = (0).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                                                else export_row[8] = (convert_depth((System.Convert.ToDouble(tbl.Rows[p].ItemArray[5]) - System.Convert.ToDouble(tbl.Rows[p - 1].ItemArray[5])), d_unit) / (((System.Convert.ToInt64(tbl.Rows[p].ItemArray[0]) -
                                                                        System.Convert.ToInt64(tbl.Rows[p - 1].ItemArray[0])) / 60d))).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                                            }
                                            catch 
                                            {
                                            
                                            }
                                        }
                                        else
                                        {
                                            export_row[7] = "";
                                            export_row[8] = "";
                                        }

                                        // The data row is assembled with the same slot loop,
                                        // widths and separators as the two header rows, so the
                                        // cells stay aligned with their headings.
                                        for (i = 0; i < 5; i++)
                                        {
                                            for (j = 1; j < 10; j++)
                                            {
                                                if (export_columns[i] == j)
                                                {
                                                    if (Properties.Settings.Default.settingDelimiter == 1)
                                                    {
                                                        switch (j)
                                                        {
                                                            case 1:
                                                                line = line + export_row[j - 1].PadLeft(14);
                                                                break;
                                                            case 2:
                                                                line = line + export_row[j - 1].PadLeft(10);
                                                                break;
                                                            case 3:
                                                                line = line + export_row[j - 1].PadLeft(25);
                                                                break;
                                                            default:
                                                                line = line + export_row[j - 1].PadLeft(16);
                                                                break;
                                                        }
                                                    }
                                                    else if (Properties.Settings.Default.settingDelimiter == 2)
                                                    {
                                                        line = line + export_row[j - 1];
                                                        if (export_row[j - 1].Length > 8) line = line + "\t";
                                                        else line = line + "\t\t";
                                                    }
                                                    else
                                                        line = line + export_row[j - 1] + ",";
                                                }
                                            }
                                        }

                                        if (Properties.Settings.Default.settingDelimiter == 1) sw.WriteLine(line);
                                        else sw.WriteLine(line.Remove(line.Length - 1));
                                    }

                                    tbl.Dispose();
                                    // The next chunk starts just above the last suid read.
                                    k = row_count2;

                                    

                            
                                } while (row_count2 < num_rows);

                                // The data-file connection is kept open across every chunk and
                                // released only after the last one is written.
                                dbConnection.Close();
                                dbConnection.Dispose();
                                sqlCmd.Dispose();

                                evt_tbl.Dispose();

                                // Closing the writer flushes the buffered lines to file_name.
                                sw.Close();

                                // Opens a new Explorer window with the exported file selected (Windows only).
                                if (Environment.OSVersion.Platform == PlatformID.Win32NT) Process.Start("explorer.exe", "/n, /select, \"" + file_name + "\"");
                                



                            }
                            catch (Exception es)
                            {
                                // Errors are reported to the user only, so the caller cannot tell
                                // whether the export succeeded.
                                MessageBox.Show(es.Message, "Error :(");
                            }
        
            
        }




        

        #region "settings"
        /// <summary>
        /// Saves the settings and then runs the database menu button's handler with the same sender
        /// and arguments, which moves the user to that view.
        /// </summary>
        private void buttonSaveSettings_Click(object sender, EventArgs e)
        {
            saveSettings();
            btnMenuDatabase_Click(sender, e);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the logo resets both the picture and the stored logo path. Any failure
                // while saving is ignored.
                pictureServiceLogo.Image = null;
                Settings.Default.serviceLogo = "";
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the report list from reptable using the current rep_search filter and refreshes
        /// the TVD labels. clear_info runs first, and any failure is shown in a message box.
        /// </summary>
        private void update_reportgrid()
        {
            try
            {
                clear_info();
                // Connection GUI Info
                SQLiteConnection m_dbConnection;
                m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                m_dbConnection.Open();
                SQLiteCommand m_sqlCmd;
                m_sqlCmd = new SQLiteCommand(m_dbConnection);

                // When reptable does not exist, the grid is left as it was, but the TVD labels are
                // still refreshed.
                m_sqlCmd.CommandText = "select count(*) from sqlite_master where type='table' and name='reptable'";

                if (System.Convert.ToInt32(m_sqlCmd.ExecuteScalar()) != 0)
                {


                    DataTable tbl = new DataTable();
                    // rep_search is either empty or a where clause built by the search box. It is
                    // appended after a subquery sorted by repuid descending, so the highest ids
                    // are listed first.
                    m_sqlCmd.CommandText = "select repuid as 'ID', repname as 'Name' from (select * from reptable order by repuid desc) " + rep_search;
                    SQLiteDataReader reader = m_sqlCmd.ExecuteReader();
                    tbl.Load(reader);
                    reader.Close();
                    reader.Dispose();

                    dataGridViewReport.DataSource = tbl;

                    // The ID column is kept in the data source for lookups but hidden, and the
                    // Name column cannot be re-sorted by clicking its header.
                    dataGridViewReport.Columns["ID"].Visible = false;
                    dataGridViewReport.Columns["Name"].SortMode = DataGridViewColumnSortMode.NotSortable;

                    tbl.Dispose();

                }

                m_dbConnection.Close();
                m_dbConnection.Dispose();
                m_sqlCmd.Dispose();



                // Both TVD labels take their unit text from the selected index of
                // comboFinalDepthUnit.
                labelTopTVD.Text = "TVD (" + get_depthElevation_str(comboFinalDepthUnit.SelectedIndex) + ") :";
                labelBaseTVD.Text = "TVD (" + get_depthElevation_str(comboFinalDepthUnit.SelectedIndex) + ") :";


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }

        }

        private void textSearchReportDB_TextChanged(object sender, EventArgs e)
        {
            // Single quotes are doubled so the typed text stays inside the SQL string literal,
            // turning O'Neil into O''Neil. Any % or _ typed keeps its LIKE wildcard meaning.
            string search = textSearchReportDB.Text.Replace("'", "''");
            // A report matches when any of the ten columns contains the search text. Empty text
            // matches every row whose checked columns are not all null.
            rep_search = " where (repname like '%" + search + "%' " +
                "or wellname like '%" + search + "%' " +
                "or uwi like '%" + search + "%' " +
                "or field like '%" + search + "%' " +
                "or formation like '%" + search + "%' " +
                "or company_name like '%" + search + "%' " +
                "or company_add like '%" + search + "%' " +
                "or well_type like '%" + search + "%' " +
                "or status like '%" + search + "%' " +
                "or license like '%" + search + "%')";
            // Refilling the grid can move focus away, so focus is returned to the search box and
            // typing can continue.
            update_reportgrid();
            textSearchReportDB.Focus();
        }

        /// <summary>
        /// Stores the chosen depth unit index and refreshes the grid, which also redraws the TVD
        /// labels in the new unit. Failures are ignored.
        /// </summary>
        private void comboFinalDepthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.settingReportDepthUnit = comboFinalDepthUnit.SelectedIndex;
                Settings.Default.Save();
                update_reportgrid();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The dialog opens on the stored report colour. The new colour is saved and shown on the
        /// button only when the user confirms with OK.
        /// </summary>
        private void buttonSetColor_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog MyDialog = new ColorDialog();
                MyDialog.Color = Settings.Default.settingReportColor;
                if (MyDialog.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.settingReportColor = MyDialog.Color;
                    Settings.Default.Save();
                    buttonSetColor.BackColor = Settings.Default.settingReportColor;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the chosen file as a Bitmap to show it and stores only the file's path in the
        /// settings. If loading fails, the error is shown, the picture is cleared and the stored
        /// path is left unchanged.
        /// </summary>
        private void buttonServiceLogo_Click(object sender, EventArgs e)
        {
            if (openFileDialogLogo.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Bitmap bitmap = new Bitmap(openFileDialogLogo.FileName);

                    pictureServiceLogo.Image = bitmap;

                    Settings.Default.serviceLogo = openFileDialogLogo.FileName;
                    Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error :(");
                    pictureServiceLogo.Image = null;

                }
            }
        }
        #endregion
    }
}
