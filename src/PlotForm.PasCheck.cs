/*
 * Validates a stored report before use and returns true only when every check passes. Settings
 * units are checked first. The report's row, production intervals, events and attached jobs are
 * then read from the SQLite file into in-memory tables, and the connection is closed. The well,
 * test, job, event and gauge fields are then checked in that order. The first failing check shows
 * a message box and returns false. Any exception is caught, shown as its own message, and also
 * yields false. The button handler only raises the editAnnotDone flag for other code to read.
 */
namespace Dashboard_Professional {
public partial class PlotForm : System.Windows.Forms.Form {
    
    /// <summary>
    /// Only sets editAnnotDone; whatever reads that flag decides what follows the click.
    /// </summary>
    private void buttonAnnotPrint_Click(object sender, System.EventArgs e) {
        editAnnotDone = true;
    }
    
    /// <summary>
    /// When grd is true, extra checks apply: a shut-in event, the initial and final pressures for
    /// the flow path, and on-bottom and off-bottom events. When grd is false those checks are
    /// skipped, and the rest are the same.
    /// </summary>
    private bool checkPAS_WellTest(bool grd) {
        
        try {
            
            // PI_present comes from prodtable. SI_present, OB_present and OFB_present come from
            // event columns, and each is only ever set to true.
            bool PI_present = false;
            bool SI_present = false;
            bool OB_present = false;
            bool OFB_present = false;
            // Diameters default to 0, so a blank field puts no limit on later comparisons. For
            // example, with inner tubing blank, outer tubing only has to be above 0.
            double in_diam_tub = 0;
            double in_diam_cas = 0;
            double out_diam_tub = 0;
            
            // Unit settings are checked before the database is opened, so a wrong setting fails
            // without any query. Only p_unit 1, t_unit 0 and d_unit 0 pass, matching the units
            // named in the messages.
            if (MainForm.p_unit != 1) {
                System.Windows.Forms.MessageBox.Show("Invalid pressure unit. Please select kPa(A).", "Error : Settings :(");
                return false;
            }
            
            if (MainForm.t_unit != 0) {
                System.Windows.Forms.MessageBox.Show("Invalid temperature unit. Please select °C.", "Error : Settings :(");
                return false;
            }
            
            if (MainForm.d_unit != 0) {
                System.Windows.Forms.MessageBox.Show("Invalid depth unit. Please select meters.", "Error : Settings :(");
                return false;
            }
            
            // Any report depth unit above 2 is rejected; lower values pass.
            if (Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit > 2) {
                System.Windows.Forms.MessageBox.Show("Invalid depth unit for report. Please select mKB/mCF/mGL.", "Error : Reports :(");
                return false;
            }
            
            // The path is cur_dir followed directly by "database.db", so cur_dir must already end
            // with a directory separator for the file to be found.
            System.Data.SQLite.SQLiteConnection mainConnection =
                new System.Data.SQLite.SQLiteConnection(("Data Source=" 
                                + (MainForm.cur_dir + "database.db")));
            mainConnection.Open();
            System.Data.SQLite.SQLiteCommand mainCommand =
                new System.Data.SQLite.SQLiteCommand(mainConnection);
            System.Data.DataTable get_report_well = new System.Data.DataTable();
            
            // Only row 0 of this result is read later. If no row matches repuid, indexing Rows[0]
            // throws, and the outer catch shows that exception's message instead of a field
            // message.
            mainCommand.CommandText = ("select * from reptable where repuid = @repuid");
            mainCommand.Parameters.AddWithValue("@repuid", repuid);
            System.Data.SQLite.SQLiteDataReader reader0 = mainCommand.ExecuteReader();
            get_report_well.Load(reader0);
            reader0.Close();
            reader0.Dispose();
            
            mainCommand.Parameters.Clear();
            // The parameters are cleared because this query takes none. PI_present is set only when
            // prodtable exists in the file and holds rows for this report.
            mainCommand.CommandText = ("select count(*) from sqlite_master where type=\'table\' and name=\'prodtable\'");
            if (System.Convert.ToInt32(mainCommand.ExecuteScalar()) != 0) {
                // @repuid is added again because the table-existence query above ran with cleared
                // parameters.
                mainCommand.Parameters.AddWithValue("@repuid", repuid);
                mainCommand.CommandText = ("select count(*) from prodtable where repuid = @repuid");
                if (System.Convert.ToInt32(mainCommand.ExecuteScalar()) != 0) PI_present = true;
                mainCommand.Parameters.Clear();
            }
            System.Data.DataTable get_report_events = new System.Data.DataTable();
            
            // This single @repuid parameter serves both the events query and the jobs query below.
            mainCommand.Parameters.AddWithValue("@repuid", repuid);
            
            // Any failure while loading events is swallowed and leaves the three event flags
            // false. With grd true, the user then sees a missing-event message rather than the
            // exception.
            try
            {
                // The inner ordering by filetime does not change the flags below, which depend
                // only on whether any matching row has the marker.
                mainCommand.CommandText = ("select * from (select * from eventstable order by filetime asc) " +
                                "where repuid = @repuid");
                System.Data.SQLite.SQLiteDataReader reader1 = mainCommand.ExecuteReader();
                get_report_events.Load(reader1);
                reader1.Close();
                reader1.Dispose();

                int i = 0;
                for (; (i < get_report_events.Rows.Count); i = (i + 1)) {
                    // Columns 16, 14 and 15 are compared with the text "1". One matching row
                    // anywhere is enough to set a flag.
                    if (get_report_events.Rows[i].ItemArray[16].ToString() == "1") SI_present = true;
                    if (get_report_events.Rows[i].ItemArray[14].ToString() == "1") OB_present = true;
                    if (get_report_events.Rows[i].ItemArray[15].ToString() == "1") OFB_present = true;
                }
            }
            catch { }
            
            System.Data.DataTable get_report_jobs = new System.Data.DataTable();
            
            mainCommand.CommandText = ("select * from repjobtable where repuid = @repuid");
            System.Data.SQLite.SQLiteDataReader reader2 = mainCommand.ExecuteReader();
            get_report_jobs.Load(reader2);
            reader2.Close();
            reader2.Dispose();
            // The connection is closed before any field check, so the early returns below run only
            // against the loaded tables.
            mainConnection.Close();
            mainConnection.Dispose();
            mainCommand.Dispose();
            
            // WELL SECTION
            
            if (get_report_well.Rows[0].ItemArray[5].ToString().Length > 20 || get_report_well.Rows[0].ItemArray[5].ToString() == "") {
                // Reached when column 5 is empty or longer than 20 characters; for example, a
                // 21-character value fails.
                System.Windows.Forms.MessageBox.Show("Invalid UWI. Must be <= 20 characters.", "Error : Well Information :(");
                return false;
            }
            
            // A value such as "02" converts to 2 and passes. Empty or 0 fails here. Non-numeric
            // text makes Convert.ToInt32 throw, and the outer catch reports it.
            if (get_report_well.Rows[0].ItemArray[15].ToString() == "" || System.Convert.ToInt32(get_report_well.Rows[0].ItemArray[15]) == 0) {
                System.Windows.Forms.MessageBox.Show("Invalid Drilleg. Must be 01, 02, 03...09.", "Error : Well Information :(");
                return false;
            }
            
            // Column 8 must be non-empty and at most 9 characters.
            if (get_report_well.Rows[0].ItemArray[8].ToString().Length > 9 || get_report_well.Rows[0].ItemArray[8].ToString() == "") {
                System.Windows.Forms.MessageBox.Show("Invalid License number. Must be <= 9 characters.", "Error : Well Information :(");
                return false;
            }
            
            // Unlike the fields above, column 7 may be empty; only its length is limited.
            if (get_report_well.Rows[0].ItemArray[7].ToString().Length > 20) {
                System.Windows.Forms.MessageBox.Show("Invalid Formation name. Must be <= 20 characters.", "Error : Well Information :(");
                return false;
            }
            
            // The match is exact and case-sensitive, so "oil" or "Oil " fails.
            if (get_report_well.Rows[0].ItemArray[12].ToString() != "Oil" && get_report_well.Rows[0].ItemArray[12].ToString() != "Gas" && get_report_well.Rows[0].ItemArray[12].ToString() != "Water" && get_report_well.Rows[0].ItemArray[12].ToString() != "Crude Bitumen") {
                System.Windows.Forms.MessageBox.Show("Invalid Status. Must be Oil, Gas, Water or Crude Bitumen.", "Error : Well Information :(");
                return false;
            }
            
            if (get_report_well.Rows[0].ItemArray[13].ToString() != "Vertical" && get_report_well.Rows[0].ItemArray[13].ToString() != "Deviated" && get_report_well.Rows[0].ItemArray[13].ToString() != "Horizontal") {
                System.Windows.Forms.MessageBox.Show("Invalid Well type. Must be Vertical, Deviated or Horizontal.", "Error : Well Information :(");
                return false;
            }
            
            if (get_report_well.Rows[0].ItemArray[17].ToString() != "Yes" && get_report_well.Rows[0].ItemArray[17].ToString() != "No") {
                System.Windows.Forms.MessageBox.Show("Invalid Packer Indicator. Must be Yes or No.", "Error : Well Information :(");
                return false;
            }
            
            if (get_report_well.Rows[0].ItemArray[16].ToString() != "Yes" && get_report_well.Rows[0].ItemArray[16].ToString() != "No") {
                System.Windows.Forms.MessageBox.Show("Invalid Tubing Present Indicator. Must be Yes or No.", "Error : Test Information :(");
                return false;
            }
            
            if (get_report_well.Rows[0].ItemArray[14].ToString() != "Annular" && get_report_well.Rows[0].ItemArray[14].ToString() != "Casing" && get_report_well.Rows[0].ItemArray[14].ToString() != "Tubing" && get_report_well.Rows[0].ItemArray[14].ToString() != "Both (Casing and Tubing)") {
                System.Windows.Forms.MessageBox.Show("Invalid Flow Path. Must Annular, Casing, Tubing or Both (Casing and Tubing).", "Error : Well Information :(");
                return false;
            }
            
            // Inner tubing is read first so the outer tubing and casing checks can compare against
            // it. A blank field skips its check. Non-numeric text throws into the outer catch.
            if (get_report_well.Rows[0].ItemArray[18].ToString() != "") {
                in_diam_tub = System.Convert.ToDouble(get_report_well.Rows[0].ItemArray[18]);
                if (in_diam_tub <= 0) {
                    System.Windows.Forms.MessageBox.Show("Invalid Inner Tubing Diameter. Must be > 0.", "Error : Well Information :(");
                    return false;
                }
            }
            
            if (get_report_well.Rows[0].ItemArray[20].ToString() != "") {
                out_diam_tub = System.Convert.ToDouble(get_report_well.Rows[0].ItemArray[20]);
                // The comparison is strict less-than, so an outer tubing diameter equal to the
                // inner one is accepted.
                if ((out_diam_tub <= 0 || out_diam_tub < in_diam_tub)) {
                    System.Windows.Forms.MessageBox.Show("Invalid Outer Tubing Diameter. Must be > 0 and > Inner Tubing Diameter.", "Error : Well Information :(");
                    return false;
                }
            }
            
            if (get_report_well.Rows[0].ItemArray[19].ToString() != "") {
                in_diam_cas = System.Convert.ToDouble(get_report_well.Rows[0].ItemArray[19]);
                // Casing must be at least both tubing diameters. With tubing 62 and 73, casing 100
                // passes and casing 70 fails.
                if ((in_diam_cas <= 0 || in_diam_cas < in_diam_tub || in_diam_cas < out_diam_tub)) {
                    System.Windows.Forms.MessageBox.Show("Invalid Inner Casing Diameter. Must be > 0.00 and > Inner Tubing Diameter and > Outer Tubing Diameter.", "Error : Well Information :(");
                    return false;
                }
            }
            
            //TEST SECTION
            
            if (get_report_well.Rows[0].ItemArray[22].ToString() != "Initial Test" && get_report_well.Rows[0].ItemArray[22].ToString() != "Annual Pressure" && get_report_well.Rows[0].ItemArray[22].ToString() != "Other") {
                // Column 22 must exactly match one of the three purposes in the message.
                System.Windows.Forms.MessageBox.Show("Invalid Test Purpose. Must be Initial Test, Annual Pressure or Other.", "Error : Test Information :(");
                return false;
            }
            
            if (get_report_well.Rows[0].ItemArray[23].ToString() != "Yes" && get_report_well.Rows[0].ItemArray[23].ToString() != "No") {
                System.Windows.Forms.MessageBox.Show("Invalid H2S Indicator. Must be Yes or No.", "Error : Test Information :(");
                return false;
            }
            
            // Production intervals are required whether or not grd is set.
            if (!PI_present) {
                System.Windows.Forms.MessageBox.Show("No Production Intervals found.", "Error : Perforation(s) :(");
                return false;
            }
            
            if (!SI_present && grd) {
                System.Windows.Forms.MessageBox.Show("No ShutIn Date found. Please add an Event.", "Error : Event(s) :(");
                return false;
            }
            
            if (grd) {
                // Columns 28 to 31 hold, in order, initial tubing, initial casing, final tubing
                // and final casing pressures. Tubing values are required for the Tubing and Both
                // flow paths; casing values for Annular, Casing and Both. For example, Annular
                // needs only 29 and 31. Only emptiness is checked, not the numbers.
                if ((get_report_well.Rows[0].ItemArray[14].ToString() == "Tubing" || get_report_well.Rows[0].ItemArray[14].ToString() == "Both (Casing and Tubing)") &&
                            get_report_well.Rows[0].ItemArray[28].ToString() == "") {
                    System.Windows.Forms.MessageBox.Show("Initial tubing pressure cannot be empty if flow path contains tubing.", "Error : Test Information :(");
                    return false;
                }
                
                if ((get_report_well.Rows[0].ItemArray[14].ToString() == "Annular" || get_report_well.Rows[0].ItemArray[14].ToString() == "Casing" || get_report_well.Rows[0].ItemArray[14].ToString() == "Both (Casing and Tubing)") && get_report_well.Rows[0].ItemArray[29].ToString() == "") {
                    System.Windows.Forms.MessageBox.Show("Initial casing pressure cannot be empty if flow path contains casing.", "Error : Test Information :(");
                    return false;
                }
                
                if ((get_report_well.Rows[0].ItemArray[14].ToString() == "Tubing" || get_report_well.Rows[0].ItemArray[14].ToString() == "Both (Casing and Tubing)") && get_report_well.Rows[0].ItemArray[30].ToString() == "") {
                    System.Windows.Forms.MessageBox.Show("Final tubing pressure cannot be empty if flow path contains tubing.", "Error : Test Information :(");
                    return false;
                }
                
                if ((get_report_well.Rows[0].ItemArray[14].ToString() == "Annular" || get_report_well.Rows[0].ItemArray[14].ToString() == "Casing" || get_report_well.Rows[0].ItemArray[14].ToString() == "Both (Casing and Tubing)") && get_report_well.Rows[0].ItemArray[31].ToString() == "") {
                    System.Windows.Forms.MessageBox.Show("Final casing pressure cannot be empty if flow path contains casing.", "Error : Test Information :(");
                    return false;
                }
            }
            
            // JOBS SECTION
            
            if (get_report_jobs.Rows.Count == 0) {
                // Reached when repjobtable has no rows for this repuid. This check runs before the
                // event checks, so with grd true a report missing both shows this message first.
                System.Windows.Forms.MessageBox.Show("No Job(s) attached to the Report. Please attach a Job file.", "Error : Report(s) in Database :(");
                return false;
            }
            
            // EVENTS SECTION
            
            if (grd) {
                // On-bottom and off-bottom events are required only when grd is true.
                if (!OB_present) {
                    System.Windows.Forms.MessageBox.Show("Could not find On Bottom event. Please create it.", "Error : Event(s) :(");
                    return false;
                }
                
                if (!OFB_present) {
                    System.Windows.Forms.MessageBox.Show("Could not find Off Bottom event. Please create it.", "Error : Event(s) :(");
                    return false;
                }
            }
            
            // GAUGE SECTION
            
            int j = 0;
            // Each attached job is checked in turn, and the first bad one stops the loop. Column 3
            // names the job in the messages.
            for (; (j < get_report_jobs.Rows.Count); j = (j + 1)) {
                // Column 6 only has to contain a "/" somewhere; its parts are not checked.
                if (!get_report_jobs.Rows[j].ItemArray[6].ToString().Contains("/")) {
                    System.Windows.Forms.MessageBox.Show("No gauge model found for " + get_report_jobs.Rows[j].ItemArray[3].ToString() + ".", "Error : Gauge(s) Information :(");
                    return false;
                }
                
                try {
                    // The converted value is discarded; only whether the conversion succeeds
                    // matters. Text that is not a number fails, and so does a NULL field, because
                    // DBNull cannot convert to double.
                    System.Convert.ToDouble(get_report_jobs.Rows[j].ItemArray[7]);
                } catch {
                    System.Windows.Forms.MessageBox.Show("Maximum pressure for " + get_report_jobs.Rows[j].ItemArray[3].ToString() + " must be a number.", "Error : Gauge(s) Information :(");
                    return false;
                }
                
                try {
                    System.Convert.ToDouble(get_report_jobs.Rows[j].ItemArray[8]);
                } catch {
                    System.Windows.Forms.MessageBox.Show("Resolution for " + get_report_jobs.Rows[j].ItemArray[3].ToString() + " must be a number.", "Error : Gauge(s) Information :(");
                    return false;
                }
                
                try {
                    System.Convert.ToDouble(get_report_jobs.Rows[j].ItemArray[9]);
                } catch {
                    System.Windows.Forms.MessageBox.Show("Accuracy for " + get_report_jobs.Rows[j].ItemArray[3].ToString() + " must be a number.", "Error : Gauge(s) Information :(");
                    return false;
                }
            }
            
            // CLEAN UP
            
            get_report_jobs.Dispose();
            get_report_well.Dispose();
            get_report_events.Dispose();
            
            return true;
        }
        
        catch (System.Exception e) {
            // Catches every failure that is not handled above, such as a missing database, a
            // missing report row or a non-numeric diameter or Drilleg. The raw exception message
            // is shown, so callers see only the false result.
            System.Windows.Forms.MessageBox.Show(e.Message, "Error : checkReportforPAS_GRD :(");
            return false;
        }
    }
}
}
