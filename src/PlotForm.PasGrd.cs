/*
 * Exports the selected report as a gradient-test PAS file, a text file of
 * "~SECTION,MNEMONIC.UNIT,VALUE,DESCRIPTION" lines followed by comma-separated data rows.
 * createPAS_GRD reads the report row, its production intervals, its events and its gauges from the
 * main SQLite database, then asks the user for a file name. It writes well information, test data,
 * a pressure summary, one gradient row per flagged stop event, and one header block plus raw
 * samples per gauge. Each gauge's samples come from a separate SQLite file under the data
 * directory. Several summary values come from form fields set elsewhere: repuid, mpp_press, plind,
 * slind, grGas, grLiq, plgr, slgr and llvt.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Writes the whole file in one pass, in a fixed line order. Stored pressures are
        /// multiplied by 6.894757 to turn psi into kPa, so 1000 psi becomes 6894.76. Event times in
        /// column 2 are whole seconds: they are multiplied by TimeSpan.TicksPerSecond and passed to
        /// DateTime.FromBinary, which reads the product as a tick count.
        /// </summary>
        private void createPAS_GRD()
        {
            // One try covers the database reads, the dialog and every write. A missing row, a
            // blank or non-numeric value where a number is required, or an I/O error stops the
            // export at that point and goes to the catch at the end.
            try
            {
                // Set when at least one TISI line has been written, so a blank TISI line is
                // written only when no event carries the shut-in flag.
                bool got_shut_in_time = false;
                // got_sbhp and got_stop record which event flag supplied the summary pressure
                // rep_p; if neither is set, PRGA is written blank.
                bool got_stop = false;
                bool got_sbhp = false;
                // Recomputed for each gauge file, because one data file may have depth values and
                // the next may not.
                bool has_depth = false;
                int k, j;
                // An index into the first_gauge rows, not an event id. It stays 0 when no gauge
                // row matches the selected job, so the first gauge's offset and settings are used.
                int event_uid = 0;
                // Row index of the previous gradient stop written to DTSUM. While it is -1 there
                // is no earlier stop, so the first row gets blank gradient columns.
                int prev_press_event = -1;
                // first_bhp_time, sbhp_time and last_bhp_time are filetime values in seconds. They
                // bound and zero the raw sample query for each gauge.
                long first_bhp_time = 0;
                long sbhp_time = 0;
                long last_bhp_time = 0;
                // Representative stop depths, pressure and temperature. Each later loop overwrites
                // them for every flagged event, so the last flagged event in row order wins.
                double rep_depth_log = 0;
                double rep_depth_tvd = 0;
                double rep_p = 0;
                double rep_temp = 0;
                string temp_msg;

                DataTable dt_event = null;
                DataTable dt_dataset = null;

                // cur_dir is joined to the file name with no separator added, so it must already
                // end with one.
                SQLiteConnection database_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                database_conn.Open();
                SQLiteCommand database_cmd = new SQLiteCommand(database_conn);
                DataTable dt_rep_info = new DataTable();
                database_cmd.CommandText = "select * from reptable where repuid = @repuid";
                // @repuid stays on database_cmd and is reused by the prodtable, eventstable and
                // repjobtable queries. It is removed only by Parameters.Clear before the jobtable
                // query.
                database_cmd.Parameters.AddWithValue("@repuid", repuid);
                // Each reader is closed before the command runs its next query, because the
                // command and connection are shared by every query below.
                SQLiteDataReader database_rdr = database_cmd.ExecuteReader();
                dt_rep_info.Load(database_rdr);
                database_rdr.Close();
                database_rdr.Dispose();

                SaveFileDialog pas_study_grd = new SaveFileDialog();
                // If reptable has no row for repuid, Rows[0] throws and the dialog never opens.
                // Column 5, also written as UWI, has '/' replaced because Windows file names
                // cannot contain it, so "A/B" gives the default name "A_B_SG".
                pas_study_grd.FileName = dt_rep_info.Rows[0].ItemArray[5].ToString().Replace('/', '_') + "_SG";
                pas_study_grd.Filter = "PAS file|*.PAS";

                // Cancelling skips all file writing. The database connection is still closed after
                // this block.
                if (pas_study_grd.ShowDialog() == DialogResult.OK)
                {
                    // StreamWriter with a path creates the file or overwrites an existing one.
                    StreamWriter swfile = new StreamWriter(pas_study_grd.FileName);
                    swfile.WriteLine("~VERSION,PASTYPE.,PAS-GRD,DIGITAL DATA - GRADIENT TEST DATA");
                    swfile.WriteLine("~VERSION,UNIT.,M,UNITS FLAG");
                    swfile.WriteLine("~VERSION,VERS.,4.00,AER DIGITAL WELL TEST DATA");
                    swfile.WriteLine("~WELL INFORMATION,UWI.," + dt_rep_info.Rows[0].ItemArray[5] + ",UNIQUE WELL ID");
                    // The drilling leg is padded to two digits, so 2 becomes "02". A null value
                    // makes Convert.ToInt32 throw and ends the export.
                    swfile.WriteLine("~WELL INFORMATION,DRILLEG.," + Convert.ToInt32(dt_rep_info.Rows[0].ItemArray[15]).ToString("00") + ",DRILLING LEG");
                    swfile.WriteLine("~WELL INFORMATION,WLIC.," + dt_rep_info.Rows[0].ItemArray[8] + ",AER WELL LICENSE NUMBER");
                    swfile.WriteLine("~WELL INFORMATION,FORM.," + dt_rep_info.Rows[0].ItemArray[7] + ",FORMATION NAME");
                    // Each switch maps a stored text to its code. A value that matches no case
                    // writes no line at all for that mnemonic, rather than a blank one.
                    switch (dt_rep_info.Rows[0].ItemArray[12].ToString()) //WSFL
                    {
                        case "Oil":
                            swfile.WriteLine("~WELL INFORMATION,WSFL.,01,WELL FLUID TYPE AT TEST DATE");
                            break;
                        case "Gas":
                            swfile.WriteLine("~WELL INFORMATION,WSFL.,02,WELL FLUID TYPE AT TEST DATE");
                            break;
                        case "Water":
                            swfile.WriteLine("~WELL INFORMATION,WSFL.,06,WELL FLUID TYPE AT TEST DATE");
                            break;
                        case "Crude Bitumen":
                            swfile.WriteLine("~WELL INFORMATION,WSFL.,17,WELL FLUID TYPE AT TEST DATE");
                            break;
                    }
                    switch (dt_rep_info.Rows[0].ItemArray[13].ToString()) //WTYP
                    {
                        case "Vertical":
                            swfile.WriteLine("~WELL INFORMATION,WTYP.,V,WELL TYPE INDICATOR");
                            break;
                        case "Deviated":
                            swfile.WriteLine("~WELL INFORMATION,WTYP.,D,WELL TYPE INDICATOR");
                            break;
                        case "Horizontal":
                            swfile.WriteLine("~WELL INFORMATION,WTYP.,H,WELL TYPE INDICATOR");
                            break;
                    }
                    switch (dt_rep_info.Rows[0].ItemArray[17].ToString()) //PACKER
                    {
                        case "Yes":
                            swfile.WriteLine("~WELL INFORMATION,PACKER.,Y,PACKER INDICATOR FLAG");
                            break;
                        case "No":
                            swfile.WriteLine("~WELL INFORMATION,PACKER.,N,PACKER INDICATOR FLAG");
                            break;
                    }
                    switch (dt_rep_info.Rows[0].ItemArray[16].ToString()) //TULD
                    {
                        case "Yes":
                            swfile.WriteLine("~WELL INFORMATION,TULD.,Y,TUBING IN WELL");
                            break;
                        case "No":
                            swfile.WriteLine("~WELL INFORMATION,TULD.,N,TUBING IN WELL");
                            break;
                    }
                    switch (dt_rep_info.Rows[0].ItemArray[14].ToString()) //AFLO
                    {
                        case "Annular":
                            swfile.WriteLine("~WELL INFORMATION,AFLO.,A,FLOW PATH");
                            break;
                        case "Casing":
                            swfile.WriteLine("~WELL INFORMATION,AFLO.,C,FLOW PATH");
                            break;
                        case "Tubing":
                            swfile.WriteLine("~WELL INFORMATION,AFLO.,T,FLOW PATH");
                            break;
                        case "Both (Casing and Tubing)":
                            swfile.WriteLine("~WELL INFORMATION,AFLO.,B,FLOW PATH");
                            break;
                    }
                    // A database null gives an empty string from ToString, so null or empty
                    // diameters produce a blank field. Other values get one decimal, so 100.53
                    // becomes "100.5".
                    if (dt_rep_info.Rows[0].ItemArray[18].ToString() != "")
                        swfile.WriteLine("~WELL INFORMATION,TUBS.MM," + Convert.ToDouble(dt_rep_info.Rows[0].ItemArray[18]).ToString("0.0") + ",INSIDE DIAMETER OF PRODUCTION TUBING");
                    else
                        swfile.WriteLine("~WELL INFORMATION,TUBS.MM,,INSIDE DIAMETER OF PRODUCTION TUBING");
                    if (dt_rep_info.Rows[0].ItemArray[19].ToString() != "")
                        swfile.WriteLine("~WELL INFORMATION,PCID.MM," + Convert.ToDouble(dt_rep_info.Rows[0].ItemArray[19]).ToString("0.0") + ",INSIDE DIAMETER OF PRODUCTION CASING");
                    else
                        swfile.WriteLine("~WELL INFORMATION,PCID.MM,,INSIDE DIAMETER OF PRODUCTION CASING");
                    if (dt_rep_info.Rows[0].ItemArray[20].ToString() != "")
                        swfile.WriteLine("~WELL INFORMATION,PTOD.MM," + Convert.ToDouble(dt_rep_info.Rows[0].ItemArray[20]).ToString("0.0") + ",OUTSIDE DIAMETER OF PRODUCTION TUBING");
                    else
                        swfile.WriteLine("~WELL INFORMATION,PTOD.MM,,OUTSIDE DIAMETER OF PRODUCTION TUBING");
                    switch (dt_rep_info.Rows[0].ItemArray[22].ToString()) //PRPS
                    {
                        case "Initial Test":
                            swfile.WriteLine("~TEST DATA,PRPS.,I,TEST PURPOSE");
                            break;
                        case "Annual Pressure":
                            swfile.WriteLine("~TEST DATA,PRPS.,A,TEST PURPOSE");
                            break;
                        case "Other":
                            swfile.WriteLine("~TEST DATA,PRPS.,O,TEST PURPOSE");
                            break;
                    }
                    swfile.WriteLine("~TEST DATA,SERCO.," + dt_rep_info.Rows[0].ItemArray[24] + ",SERVICE COMPANY CODE");
                    // TTYP is written as 03 on every export from this method.
                    swfile.WriteLine("~TEST DATA,TTYP.,03,TEST TYPE CODE");
                    switch (dt_rep_info.Rows[0].ItemArray[23].ToString()) //H2SIND
                    {
                        case "Yes":
                            swfile.WriteLine("~TEST DATA,H2SIND.,Y,H2S INDICATOR");
                            break;
                        case "No":
                            swfile.WriteLine("~TEST DATA,H2SIND.,N,H2S INDICATOR");
                            break;
                    }
                    // AWSVAL is always written with an empty value.
                    swfile.WriteLine("~TEST DATA,AWSVAL.,,AWS VALIDATION");
                    DataTable dt_proditem_info = new DataTable();
                    // Still filtered by the @repuid parameter added for the reptable query.
                    database_cmd.CommandText = "select name, top_md, top_tvd, bot_md, bot_tvd from prodtable where repuid = @repuid";
                    database_rdr = database_cmd.ExecuteReader();
                    dt_proditem_info.Load(database_rdr);
                    database_rdr.Close();
                    database_rdr.Dispose();
                    //1 top + bot
                    double rep_top_md = 0, rep_bot_md = 0, rep_top_tvd = 0, rep_bot_tvd = 0;
                    // Builds one combined interval from the smallest top MD and the largest bottom
                    // MD. Each TVD is taken from the same row as its MD extreme, not minimised
                    // separately. For rows 1000–1010 and 990–1005, the top is 990 and the base is
                    // 1010. The loop also compares row 0 against itself, which changes nothing.
                    if (dt_proditem_info.Rows.Count != 0)
                    {
                        rep_top_md = Convert.ToDouble(dt_proditem_info.Rows[0].ItemArray[1]);
                        rep_top_tvd = Convert.ToDouble(dt_proditem_info.Rows[0].ItemArray[2]);
                        rep_bot_md = Convert.ToDouble(dt_proditem_info.Rows[0].ItemArray[3]);
                        rep_bot_tvd = Convert.ToDouble(dt_proditem_info.Rows[0].ItemArray[4]);
                        for (j = 0; j < dt_proditem_info.Rows.Count; j++)
                        {
                            if (rep_top_md > Convert.ToDouble(dt_proditem_info.Rows[j].ItemArray[1]))
                            {
                                rep_top_md = Convert.ToDouble(dt_proditem_info.Rows[j].ItemArray[1]);
                                rep_top_tvd = Convert.ToDouble(dt_proditem_info.Rows[j].ItemArray[2]);
                            }
                            if (rep_bot_md < Convert.ToDouble(dt_proditem_info.Rows[j].ItemArray[3]))
                            {
                                rep_bot_md = Convert.ToDouble(dt_proditem_info.Rows[j].ItemArray[3]);
                                rep_bot_tvd = Convert.ToDouble(dt_proditem_info.Rows[j].ItemArray[4]);
                            }
                        }
                        swfile.WriteLine("~TEST DATA,TTOPL.M," + rep_top_md.ToString("0.00") + ",TEST/PROD.INTERVAL TOP M KB (LOG)");
                        swfile.WriteLine("~TEST DATA,TBASL.M," + rep_bot_md.ToString("0.00") + ",TEST/PROD.INTERVAL BASE M KB (LOG)");
                        swfile.WriteLine("~TEST DATA,TTOPT.M," + rep_top_tvd.ToString("0.00") + ",TEST/PROD.INTERVAL TOP M KB (TVD)");
                        swfile.WriteLine("~TEST DATA,TBAST.M," + rep_bot_tvd.ToString("0.00") + ",TEST/PROD.INTERVAL BASE M KB (TVD)");
                    }
                    else
                    {
                        // With no production intervals, all four interval fields are written
                        // blank.
                        swfile.WriteLine("~TEST DATA,TTOPL.M,,TEST/PROD.INTERVAL TOP M KB (LOG)");
                        swfile.WriteLine("~TEST DATA,TBASL.M,,TEST/PROD.INTERVAL BASE M KB (LOG)");
                        swfile.WriteLine("~TEST DATA,TTOPT.M,,TEST/PROD.INTERVAL TOP M KB (TVD)");
                        swfile.WriteLine("~TEST DATA,TBAST.M,,TEST/PROD.INTERVAL BASE M KB (TVD)");
                    }

                    DataTable rep_events_info = new DataTable();
                    // The inner query sorts by filetime and the outer one filters by report. Loops
                    // below keep the last matching row, so which event wins follows the order in
                    // which rows come back.
                    database_cmd.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                    database_rdr = database_cmd.ExecuteReader();
                    rep_events_info.Load(database_rdr);
                    database_rdr.Close();
                    database_rdr.Dispose();
                    for (j = 0; j < rep_events_info.Rows.Count; j++)
                    {
                        // Column 16 equal to "1" marks the shut-in event. Every flagged row writes
                        // its own TISI line, so two flagged events give two TISI lines.
                        if (rep_events_info.Rows[j].ItemArray[16].ToString() == "1")
                        {
                            // Seconds times TicksPerSecond gives ticks from year 1, formatted as
                            // "yyyy MM dd HHmm" with no seconds.
                            swfile.WriteLine("~TEST DATA,TISI.DAY/HR," + DateTime.FromBinary(Convert.ToInt64(rep_events_info.Rows[j].ItemArray[2]) * TimeSpan.TicksPerSecond).ToString("yyyy MM dd HHmm") + ",TIME/DATE WELL SHUT-IN");
                            got_shut_in_time = true;
                        }
                    }
                    // Keeps a TISI line in the file, blank, when no event carries the shut-in
                    // flag.
                    if (!got_shut_in_time)
                    {
                        swfile.WriteLine("~TEST DATA,TISI.DAY/HR,,TIME/DATE WELL SHUT-IN");
                    }
                    // repjobtable rows for this report list the gauges in use. Column 2 holds a
                    // job uid, used below to match the selected tab and to find each gauge's data
                    // file.
                    DataTable first_gauge = new DataTable();
                    database_cmd.CommandText = "select * from repjobtable where repuid = @repuid";
                    database_rdr = database_cmd.ExecuteReader();
                    first_gauge.Load(database_rdr);
                    database_rdr.Close();
                    database_rdr.Dispose();
                    DataTable final_gauge = new DataTable();
                    // Clearing drops @repuid, so every query from here on binds only its own
                    // parameter.
                    database_cmd.Parameters.Clear();
                    database_cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                    // The name of the selected tab's grid column 2 carries the job uid after its
                    // first underscore, so "x_42" yields "42". A name with no underscore makes
                    // index 1 throw.
                    database_cmd.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);
                    database_rdr = database_cmd.ExecuteReader();
                    final_gauge.Load(database_rdr);
                    database_rdr.Close();
                    database_rdr.Dispose();
                    if (final_gauge.Rows.Count != 0)
                    {
                        // Unlike event times, jobtable column 19 is passed to FromBinary without
                        // scaling, so it is stored as a tick value. Only the first matching job
                        // row is used.
                        swfile.WriteLine("~TEST DATA,FTDT.DAY/HR," + DateTime.FromBinary(Convert.ToInt64(final_gauge.Rows[0].ItemArray[19])).ToString("yyyy MM dd HHmm") + ",FINAL TEST DATE/TIME");
                    }
                    else
                    {
                        swfile.WriteLine("~TEST DATA,FTDT.DAY/HR,,FINAL TEST DATE/TIME");
                    }
                    if (dt_rep_info.Rows[0].ItemArray[28].ToString() != "")
                    {
                        // Initial and final tubing and casing pressures are converted from psi to
                        // kPa with two decimals, so 100 psi becomes 689.48. Empty values give
                        // blank fields.
                        swfile.WriteLine("~TEST DATA,TUPS.KPAA," + (Convert.ToDouble(dt_rep_info.Rows[0].ItemArray[28]) * 6.894757).ToString("0.00") + ",INITIAL TUBING PRESSURE");
                    }
                    else
                    {
                        swfile.WriteLine("~TEST DATA,TUPS.KPAA,,INITIAL TUBING PRESSURE");
                    }
                    if (dt_rep_info.Rows[0].ItemArray[29].ToString() != "")
                    {
                        swfile.WriteLine("~TEST DATA,CSPS.KPAA," + (Convert.ToDouble(dt_rep_info.Rows[0].ItemArray[29]) * 6.894757).ToString("0.00") + ",INITIAL CASING PRESSURE");
                    }
                    else
                    {
                        swfile.WriteLine("~TEST DATA,CSPS.KPAA,,INITIAL CASING PRESSURE");
                    }
                    if (dt_rep_info.Rows[0].ItemArray[30].ToString() != "")
                    {
                        swfile.WriteLine("~TEST DATA,FTUPS.KPAA," + (Convert.ToDouble(dt_rep_info.Rows[0].ItemArray[30]) * 6.894757).ToString("0.00") + ",FINAL TUBING PRESSURE");
                    }
                    else
                    {
                        swfile.WriteLine("~TEST DATA,FTUPS.KPAA,,FINAL TUBING PRESSURE");
                    }
                    if (dt_rep_info.Rows[0].ItemArray[31].ToString() != "")
                    {
                        swfile.WriteLine("~TEST DATA,FCSPS.KPAA," + (Convert.ToDouble(dt_rep_info.Rows[0].ItemArray[31]) * 6.894757).ToString("0.00") + ",FINAL CASING PRESSURE");
                    }
                    else
                    {
                        swfile.WriteLine("~TEST DATA,FCSPS.KPAA,,FINAL CASING PRESSURE");
                    }
                    // These fields have no stored source here and are written blank so their lines
                    // still appear.
                    swfile.WriteLine("~TEST DATA,TSUR.DEGC,,SURFACE TEMPERATURE");
                    swfile.WriteLine("~TEST DATA,QGAS.E3M3/D,,GAS PRODUCTION RATE PRIOR TO TEST"); // GAS PRODUCTION RATE PRIOR TO TEST - no value in DB
                    swfile.WriteLine("~TEST DATA,QOIL.M3/D,,OIL PRODUCTION RATE PRIOR TO TEST"); // OIL PRODUCTION RATE PRIOR TO TEST - no value in DB
                    swfile.WriteLine("~TEST DATA,QWTR.M3/D,,WATER PRODUCTION RATE PRIOR TO TEST"); // WATER PRODUCTION RATE PRIOR TO TEST - no value in DB
                    // Finds the gauge row whose job uid equals the selected tab's job. A later
                    // match overwrites an earlier one.
                    for (j = 0; j < first_gauge.Rows.Count; j++)
                    {
                        if (first_gauge.Rows[j].ItemArray[2].ToString() == dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1])
                        {
                            event_uid = j;
                        }
                    }
                    // If the report has no gauges, Rows[0] throws here. Code past this point can
                    // therefore rely on first_gauge having at least one row.
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,GSERU.," + first_gauge.Rows[event_uid].ItemArray[3].ToString() + ",GAUGE SERIAL NUMBER USED IN SUMMARY");
                    for (j = 0; j < rep_events_info.Rows.Count; j++)
                    {
                        // Columns 14 and 15 are the flags that are also written below as gauge on
                        // bottom (GONB) and gauge off bottom (GOFB). Every row with either flag
                        // recomputes the representative depths.
                        if (rep_events_info.Rows[j].ItemArray[14].ToString() == "1" || rep_events_info.Rows[j].ItemArray[15].ToString() == "1")
                        {
                            // -1 marks a value that could not be read. Each parse has its own try,
                            // so one blank or non-numeric column leaves only that value at -1.
                            double depth = -1, depth2 = -1, new_log = -1, new_tvd = -1, old_log = -1, old_tvd = -1;
                            //stop depth tvd
                            try
                            {
                                depth = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[7]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                depth2 = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[8]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                new_tvd = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[9]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                new_log = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[10]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                old_tvd = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[11]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                old_log = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[12]);
                            }
                            catch
                            {

                            }
                            // Log depth is the event's MD in column 7 plus the selected gauge's
                            // offset in column 11, passed through convert_depth_elevation with
                            // mode 1.
                            rep_depth_log = MainForm.convert_depth_elevation(depth + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]), 1);
                            // Only new_tvd is checked here. The depth is mapped linearly from the
                            // column 9/10 pair onto the column 11/12 pair. Example: depth plus
                            // offset 1000, column 9 900, column 10 1100, column 11 850, column 12
                            // 1000 gives 850 + 100/200 × 150 = 925.
                            if (new_tvd != -1)
                                rep_depth_tvd = MainForm.convert_depth_elevation(old_tvd + (depth + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]) - new_tvd) / (new_log - new_tvd) * (old_log - old_tvd), 1);
                            else
                                rep_depth_tvd = MainForm.convert_depth_elevation(depth2 + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]), 1);
                        }
                    }
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,SDGAL.M," + rep_depth_log.ToString("0.00000") + ",REPRESENTATIVE STOP DEPTH M CF (LOG)");
                    // Vertical wells get a blank representative TVD, although rep_depth_tvd is
                    // still computed above.
                    if (dt_rep_info.Rows[0].ItemArray[13].ToString() == "Vertical")
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,SDGAT.M,,REPRESENTATIVE STOP DEPTH M CF (TVD)");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,SDGAT.M," + rep_depth_tvd.ToString("0.00000") + ",REPRESENTATIVE STOP DEPTH M CF (TVD)");
                    }
                    // The summary pressure comes from the last event flagged in column 15,
                    // converted from psi to kPa. Its temperature comes from column 5.
                    for (j = 0; j < rep_events_info.Rows.Count; j++)
                    {
                        if (rep_events_info.Rows[j].ItemArray[15].ToString() == "1")
                        {
                            rep_p = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[4]) * 6.894757;
                            rep_temp = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[5]);
                            got_sbhp = true;
                        }
                    }
                    // Only when no column-15 event exists does the last column-14 event supply
                    // rep_p and rep_temp.
                    if (!got_sbhp)
                    {
                        for (j = 0; j < rep_events_info.Rows.Count; j++)
                        {
                            if (rep_events_info.Rows[j].ItemArray[14].ToString() == "1")
                            {
                                rep_p = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[4]) * 6.894757;
                                rep_temp = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[5]);
                                got_stop = true;
                            }
                        }
                    }
                    // Blank when neither flag was found; rep_p would still be 0 in that case.
                    if (got_stop || got_sbhp)
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PRGA.KPAA," + rep_p.ToString("0.00") + ",PRESSURE AT STOP DEPTH KPAA");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PRGA.KPAA,,PRESSURE AT STOP DEPTH KPAA");
                    }
                    // An mpp_press of 0 means no MPP pressure, so PRCOR is written blank.
                    // Otherwise convert_psi uses the selected gauge's column 13 and
                    // MainForm.p_unit, the result is converted to kPa, and rep_p is subtracted.
                    // For example, 10342.14 − 10000 gives 342.14.
                    if (mpp_press != 0)
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PRCOR.KPA, " + (MainForm.convert_psi(mpp_press, Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[13]), MainForm.p_unit) * 6.894757 - rep_p).ToString("0.00") + ",PRESSURE CORRECTION");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PRCOR.KPA,,PRESSURE CORRECTION");
                    }
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PRGC.,,COMMENT ON PRESSURE");
                    // plind and slind are written as they stand. An empty string is also how the
                    // checks below decide that a liquid is absent.
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PLIND.," + plind + ",PRIMARY LIQUID TYPE INDICATOR");
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,SLIND.," + slind + ",SECONDARY LIQUID TYPE INDICATOR");
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,GRGAS.KPA/M," + grGas.ToString("0.000") + ",GAS GRADIENT USED TO CORRECT TO LIQUID LEVEL OR LOG MPP");
                    // The liquid gradient and the primary gradient are filled only when a primary
                    // liquid indicator is set. The secondary gradient depends on slind alone.
                    if (plind != "")
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,GRLIQ.KPA/M," + grLiq.ToString("0.000") + ",LIQUID GRADIENT USED TO CORRECT TO LOG MPP");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,GRLIQ.KPA/M,,LIQUID GRADIENT USED TO CORRECT TO LOG MPP");
                    }
                    if (plind != "")
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PLGR.KPA/M," + plgr.ToString("0.000") + ",PRIMARY LIQUID GRADIENT (LOG)");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PLGR.KPA/M,,PRIMARY LIQUID GRADIENT (LOG)");
                    }
                    if (slind != "")
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,SLGR.KPA/M," + slgr.ToString("0.000") + ",SECONDARY LIQUID GRADIENT (LOG)");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,SLGR.KPA/M,,SECONDARY LIQUID GRADIENT (LOG)");
                    }
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PSUR.KPAA,,SURFACE PRESSURE");
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,METHC.,,METHOD OF ACOUSTIC/DEAD WEIGHT TESTER EXTRAPOLATION COMMENT"); // METHOD OF ACOUSTIC/DEAD WEIGHT TESTER EXTRAPOLATION COMMENT - no value in DB
                    // && binds tighter than ||, so LLVL is blank when both indicators are empty or
                    // the well is not vertical. LLVL therefore carries llvt only for vertical
                    // wells with a liquid, and LLVT below only for non-vertical ones. Both use the
                    // same llvt value.
                    if (plind == "" && slind == "" || dt_rep_info.Rows[0].ItemArray[13].ToString() != "Vertical")
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,LLVL.M,,LIQUID LEVEL M CF (LOG)");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,LLVL.M," + llvt.ToString("0.00000") + ",LIQUID LEVEL M CF (LOG)");
                    }
                    if (plind == "" && slind == "" || dt_rep_info.Rows[0].ItemArray[13].ToString() == "Vertical")
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,LLVT.M,,LIQUID LEVEL M CF (TVD)");
                    }
                    else
                    {
                        swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,LLVT.M," + llvt.ToString("0.00000") + ",LIQUID LEVEL M CF (TVD)");
                    }
                    // mpp_press is written as it is stored, with no psi conversion, unlike the
                    // PRCOR calculation above.
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,PMPP.KPAA," + mpp_press.ToString("0.00") + ",CALCULATED PRESSURE CORRECTED TO MPP (LOG)");
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,TRES.DEGC,,RESERVOIR TEMPERATURE");
                    swfile.WriteLine("~PRESSURE RESULTS - SUMMARY,DPTS.,,ANNULAR DEPRESSION TEST INDICATOR"); // ANNULAR DEPRESSION TEST INDICATOR - no value in DB
                    // These six definitions give the column order of every ~DTSUM row written
                    // below: log depth, TVD, pressure, log gradient, TVD gradient and temperature,
                    // each followed by a comma.
                    swfile.WriteLine("~DATA TABLE - GRADIENT,SDGAL.M,,STOP DEPTH M CF (LOG)");
                    swfile.WriteLine("~DATA TABLE - GRADIENT,SDGAT.M,,STOP DEPTH M CF (TVD)");
                    swfile.WriteLine("~DATA TABLE - GRADIENT,PRGA.KPAA,,STOP PRESSURE KPAA");
                    swfile.WriteLine("~DATA TABLE - GRADIENT,GRSDL.KPA/M,,CALCULATED GRADIENT (LOG)");
                    swfile.WriteLine("~DATA TABLE - GRADIENT,GRSDT.KPA/M,,CALCULATED GRADIENT (TVD)");
                    swfile.WriteLine("~DATA TABLE - GRADIENT,TGA.DEGC,,STOP TEMPERATURE");
                    swfile.WriteLine("~DTSUM,SDGAL,SDGAT,PRGA,GRSDL,GRSDT,TGA,");
                    for (j = 0; j < rep_events_info.Rows.Count; j++)
                    {
                        // Column 13 flags gradient stops. Each flagged event, in row order,
                        // becomes one DTSUM row.
                        if (rep_events_info.Rows[j].ItemArray[13].ToString() == "1")
                        {
                            double depth = -1, depth2 = -1, new_log = -1, new_tvd = -1, old_log = -1, old_tvd = -1;
                            temp_msg = "~DTSUM,";
                            // 1 stop depth md
                            depth = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[7]);
                            // Unlike the summary loop, columns 7 and 8 are parsed outside any try,
                            // so a blank value here ends the export.
                            depth2 = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[8]);
                            // The four mapping values share one try. The first failed parse leaves
                            // that value and the ones after it at -1, which sends this row to the
                            // column 8 fallback.
                            try
                            {
                                new_tvd = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[9]);
                                new_log = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[10]);
                                old_tvd = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[11]);
                                old_log = Convert.ToDouble(rep_events_info.Rows[j].ItemArray[12]);
                            }
                            catch
                            {

                            }
                            // Log depth is computed the same way as the summary stop depth: MD
                            // plus gauge offset, converted with mode 1.
                            temp_msg += MainForm.convert_depth_elevation(depth + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]), 1).ToString("0.00000") + ",";

                            if (dt_rep_info.Rows[0].ItemArray[13].ToString() == "Vertical")
                            {
                                temp_msg += ",";
                            }
                            else
                            {
                                // Any of the four mapping values missing means the TVD is column 8
                                // plus offset. Otherwise it uses the same linear mapping as the
                                // summary.
                                if (new_tvd == -1 || new_log == -1 || old_tvd == -1 || old_log == -1)
                                    temp_msg += MainForm.convert_depth_elevation(depth2 + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]), 1).ToString("0.00000") + ",";
                                else
                                    temp_msg += MainForm.convert_depth_elevation(old_tvd + ((depth + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]) - new_tvd) / (new_log - new_tvd) * (old_log - old_tvd)), 1).ToString("0.00000") + ",";
                            }


                            // 2 pressure
                            temp_msg += (Convert.ToDouble(rep_events_info.Rows[j].ItemArray[4]) * 6.894757).ToString("0.00") + ",";
                            // 3
                            //Calculated Gradient
                            if (prev_press_event != -1)
                            {
                                // The log gradient is the pressure change in kPa divided by the
                                // change in raw column 7 MD, with no offset or conversion.
                                // Example: 10000 kPa at 1000 and 10980 kPa at 1100 gives 980 / 100
                                // = 9.800 kPa/m.
                                temp_msg += (((Convert.ToDouble(rep_events_info.Rows[j].ItemArray[4]) * 6.894757) - (Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[4]) * 6.894757)) / ((Convert.ToDouble(rep_events_info.Rows[j].ItemArray[7])) - Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[7]))).ToString("0.000") + ",";
                            }
                            else
                                temp_msg += ",";
                            // 4
                            if (prev_press_event != -1)
                            {
                                // The TVD gradient is blank for vertical wells and for the first
                                // stop.
                                if (dt_rep_info.Rows[0].ItemArray[13].ToString() == "Vertical")
                                {
                                    temp_msg += ",";
                                }
                                else
                                {
                                    // The fallback test looks only at the current row's mapping
                                    // values. If any is missing, both rows use converted column 8
                                    // depths. Otherwise both rows are mapped again from their own
                                    // columns 9–12, and a non-numeric value in either row throws.
                                    if (new_tvd == -1 || new_log == -1 || old_tvd == -1 || old_log == -1)
                                        temp_msg += (((Convert.ToDouble(rep_events_info.Rows[j].ItemArray[4]) * 6.894757) - (Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[4]) * 6.894757)) / (MainForm.convert_depth_elevation(Convert.ToDouble(rep_events_info.Rows[j].ItemArray[8]) + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]), 1) - MainForm.convert_depth_elevation(Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[8]) + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]), 1))).ToString("0.000") + ",";
                                    else
                                        temp_msg += (((Convert.ToDouble(rep_events_info.Rows[j].ItemArray[4]) * 6.894757) - (Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[4]) * 6.894757)) / (MainForm.convert_depth_elevation(Convert.ToDouble(rep_events_info.Rows[j].ItemArray[11]) + ((Convert.ToDouble(rep_events_info.Rows[j].ItemArray[7]) + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]) - Convert.ToDouble(rep_events_info.Rows[j].ItemArray[9])) / (Convert.ToDouble(rep_events_info.Rows[j].ItemArray[10]) - Convert.ToDouble(rep_events_info.Rows[j].ItemArray[9])) * (Convert.ToDouble(rep_events_info.Rows[j].ItemArray[12]) - Convert.ToDouble(rep_events_info.Rows[j].ItemArray[11]))), 1) - MainForm.convert_depth_elevation(Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[11]) + ((Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[7]) + Convert.ToDouble(first_gauge.Rows[event_uid].ItemArray[11]) - Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[9])) / (Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[10]) - Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[9])) * (Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[12]) - Convert.ToDouble(rep_events_info.Rows[prev_press_event].ItemArray[11]))), 1))).ToString("0.000") + ",";
                                }
                            }
                            else
                                temp_msg += ",";

                            // 5
                            temp_msg += Convert.ToDouble(rep_events_info.Rows[j].ItemArray[5]).ToString("0.00") + ",";
                            swfile.WriteLine(temp_msg);
                            // Updated only after a row is written, so each gradient spans two
                            // consecutive flagged stops.
                            prev_press_event = j;
                        }
                    }
                    // Each gauge gets a header block and a raw data table, labelled from 1, so the
                    // first gauge is "GAUGE (1)".
                    for (k = 0; k < first_gauge.Rows.Count; k++)
                    {
                        swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GSER.," + first_gauge.Rows[k].ItemArray[3].ToString() + ",GAUGE SERIAL NUMBER");
                        swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GTYPMM.," + first_gauge.Rows[k].ItemArray[5].ToString() + "/" + first_gauge.Rows[k].ItemArray[6].ToString() + ",GAUGE TYPE / MANUFACTURER / MODEL");
                        // The maximum recorder range in column 7 is converted from psi to kPa.
                        // Column 10 below, like FTDT, is passed to FromBinary without scaling.
                        swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GRNG.KPAA," + (Convert.ToDouble(first_gauge.Rows[k].ItemArray[7]) * 6.894757).ToString("0.00") + ",MAXIMUM RECORDER RANGE KPAA");
                        swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GCAL.DAY," + DateTime.FromBinary(Convert.ToInt64(first_gauge.Rows[k].ItemArray[10])).ToString("yyyy MM dd") + ",DATE OF LAST CALIBRATION");
                        swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GRES.," + Convert.ToDouble(first_gauge.Rows[k].ItemArray[8]).ToString("0.00000") + ",RESOLUTION % OF FULL-SCALE");
                        swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GACC.," + Convert.ToDouble(first_gauge.Rows[k].ItemArray[9]).ToString("0.00000") + ",ACCURACY % OF FULL-SCALE");
                        for (j = 0; j < rep_events_info.Rows.Count; j++)
                        {
                            // Every column-14 event writes a GONB line and every column-15 event a
                            // GOFB line. These use the same seconds-to-ticks conversion as other
                            // event times, with seconds shown.
                            if (rep_events_info.Rows[j].ItemArray[14].ToString() == "1")
                            {
                                swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GONB.DAY/HR/SS," + DateTime.FromBinary(Convert.ToInt64(rep_events_info.Rows[j].ItemArray[2]) * TimeSpan.TicksPerSecond).ToString("yyyy MM dd HHmm:ss") + ",DATE/TIME GAUGE ON BOTTOM");
                            }
                        }
                        for (j = 0; j < rep_events_info.Rows.Count; j++)
                        {
                            if (rep_events_info.Rows[j].ItemArray[15].ToString() == "1")
                            {
                                swfile.WriteLine("~HEADER DATA - GAUGE (" + (k + 1) + "),GOFB.DAY/HR/SS," + DateTime.FromBinary(Convert.ToInt64(rep_events_info.Rows[j].ItemArray[2]) * TimeSpan.TicksPerSecond).ToString("yyyy MM dd HHmm:ss") + ",DATE/TIME GAUGE OFF BOTTOM");
                            }
                        }
                        swfile.WriteLine("~DATA TABLE - GAUGE (" + (k + 1) + "),TIME.DAY/HR/SS,,REAL TIME");
                        swfile.WriteLine("~DATA TABLE - GAUGE (" + (k + 1) + "),TCUM.HR,,GAUGE CUMULATIVE TIME");
                        swfile.WriteLine("~DATA TABLE - GAUGE (" + (k + 1) + "),DGAL.M,,DEPTH OF RECORDER M CF");
                        swfile.WriteLine("~DATA TABLE - GAUGE (" + (k + 1) + "),PRGA.KPAA,,GAUGE PRESSURE KPAA");
                        swfile.WriteLine("~DATA TABLE - GAUGE (" + (k + 1) + "),TGA.DEGC,,GAUGE TEMPERATURE DEGC");
                        swfile.WriteLine("~DATA TABLE - GAUGE (" + (k + 1) + "),GCOM.,,GENERAL COMMENT");
                        // Column order for the raw rows below: real time, cumulative hours, depth,
                        // pressure, temperature, comment.
                        swfile.WriteLine("~DTG (" + (k + 1) + "),TIME,TCUM,DGAL,PRGA,TGA,GCOM,");
                        dt_event = new DataTable();
                        database_cmd.Parameters.Clear();
                        database_cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                        // Looks up this gauge's own job. Column 4 of the first job row names the
                        // data file under the data directory; with no job row, Rows[0] throws.
                        database_cmd.Parameters.AddWithValue("@jobuid", first_gauge.Rows[k].ItemArray[2]);
                        database_rdr = database_cmd.ExecuteReader();
                        dt_event.Load(database_rdr);
                        database_rdr.Close();
                        database_rdr.Dispose();
                        // A second connection to the gauge's data file, opened and closed within
                        // this iteration.
                        SQLiteConnection data_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt_event.Rows[0].ItemArray[4].ToString());
                        data_conn.Open();
                        SQLiteCommand data_cmd = new SQLiteCommand(data_conn);

                        database_cmd.Parameters.Clear();
                        // sqlite_master lists the file's schema objects. A nonzero count means a
                        // table named depth exists, and only then is a depth column requested from
                        // calctable.
                        data_cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";
                        if (Convert.ToInt32(data_cmd.ExecuteScalar()) != 0)
                            has_depth = true;
                        else
                            has_depth = false;
                        // last_bhp_time takes the last column-15 event time and sbhp_time the last
                        // column-13 event time. If no event has a flag, the value from the
                        // previous gauge or the initial 0 remains.
                        for (j = 0; j < rep_events_info.Rows.Count; j++)
                        {
                            if (rep_events_info.Rows[j].ItemArray[15].ToString() == "1")
                            {
                                last_bhp_time = Convert.ToInt64(rep_events_info.Rows[j].ItemArray[2]);
                            }
                            if (rep_events_info.Rows[j].ItemArray[13].ToString() == "1")
                            {
                                sbhp_time = Convert.ToInt64(rep_events_info.Rows[j].ItemArray[2]);
                            }
                        }
                        dt_dataset = new DataTable();
                        data_cmd.CommandText = "select filetime, pressure*6.894757, temperature";
                        if (has_depth) data_cmd.CommandText += ", depth";
                        // The window is bounded in seconds and built from numbers, not parameters.
                        // With last_bhp_time 100000 and sbhp_time 104000, it keeps rows with 92500
                        // < filetime < 105800.
                        data_cmd.CommandText += " from calctable where filetime > " + (last_bhp_time - 7500) + " and filetime < " + (sbhp_time + 1800);
                        SQLiteDataReader data_rdr = data_cmd.ExecuteReader();
                        dt_dataset.Load(data_rdr);
                        data_rdr.Close();
                        data_rdr.Dispose();
                        // The data connection closes right after loading. dt_dataset keeps the
                        // rows in memory.
                        data_conn.Close();
                        data_conn.Dispose();
                        data_cmd.Dispose();
                        // The first returned sample's filetime is the zero point for cumulative
                        // time. The query has no ORDER BY, and an empty window makes Rows[0]
                        // throw.
                        first_bhp_time = Convert.ToInt64(dt_dataset.Rows[0].ItemArray[0]);
                        for (j = 0; j < dt_dataset.Rows.Count; j++)
                        {
                            temp_msg = "~DTG (" + (k + 1) + "),";
                            temp_msg += DateTime.FromBinary(Convert.ToInt64(dt_dataset.Rows[j].ItemArray[0]) * TimeSpan.TicksPerSecond).ToString("yyyy MM dd HHmm:ss") + ",";
                            // Elapsed seconds are divided by 3600 to give hours, so a sample 5400
                            // s after the first shows 1.50000.
                            temp_msg += ((Convert.ToInt64(dt_dataset.Rows[j].ItemArray[0]) - first_bhp_time) / 3600.0).ToString("0.00000") + ",";
                            // Index 3 exists only when the depth column was selected. A blank
                            // depth still yields an empty field.
                            if (has_depth && dt_dataset.Rows[j].ItemArray[3].ToString() != "")
                                temp_msg += Convert.ToDouble(dt_dataset.Rows[j].ItemArray[3]).ToString("0.00000") + ",";
                            else
                                temp_msg += ",";
                            // Pressure is already in kPa because the conversion is done in the SQL
                            // select.
                            temp_msg += Convert.ToDouble(dt_dataset.Rows[j].ItemArray[1]).ToString("0.00") + ",";
                            temp_msg += Convert.ToDouble(dt_dataset.Rows[j].ItemArray[2]).ToString("0.00") + ",";
                            // Only the first sample of each gauge gets a comment: the gauge's
                            // column 4 in upper case followed by " GAUGE".
                            if (j == 0)
                                temp_msg += first_gauge.Rows[k].ItemArray[4].ToString().ToUpper() + " GAUGE,";
                            else
                                temp_msg += ",";
                            swfile.WriteLine(temp_msg);
                        }
                    }
                    // The acoustic table is written with headers and a column list but no data
                    // rows.
                    swfile.WriteLine("~DATA TABLE - ACOUSTIC,TIME.DAY/HR/SS,,REAL TIME");
                    swfile.WriteLine("~DATA TABLE - ACOUSTIC,LLVL.M,,LIQUID LEVEL M CF (LOG)");
                    swfile.WriteLine("~DATA TABLE - ACOUSTIC,PSUR.KPAA,,SURFACE PRESSURE KPAA");
                    swfile.WriteLine("~DTAWS,TIME,LLVL,PSUR,");

                    // Closing flushes and releases the file. It is reached only when every step
                    // above succeeded.
                    swfile.Close();
                    dt_event.Dispose();
                    dt_dataset.Dispose();
                    first_gauge.Dispose();
                    final_gauge.Dispose();
                    first_gauge.Dispose();
                    dt_proditem_info.Dispose();
                }
                // Runs whether or not the user accepted the save dialog.
                database_conn.Close();
                database_conn.Dispose();
                database_cmd.Dispose();
                dt_rep_info.Dispose();
            }
            catch (Exception ex)
            {
                // Every failure ends the same way: the exception message is shown and nothing is
                // rethrown.
                MessageBox.Show(ex.Message, "Error : createPAS_GRD :(");
            }
        }
    }
}
