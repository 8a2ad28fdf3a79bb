/*
 * Handlers for the job database tree panel of MainForm. Selecting a job node looks up its jobtable
 * row, fills the node's children once from database.db and the job's two data files, then copies
 * the job's text fields into the detail boxes. The mouse handler selects the node under the
 * pointer, the search box rebuilds the shared search_str filter for update_maingrid, and the Edit
 * button toggles an edit mode whose Save writes the boxes back. The state they share is cur_dir,
 * main_tree_array (root node index to jobuid) and file_download; when file_download is set, Save
 * stores a fresh download through save_kc3_backup instead of updating jobtable.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// Runs on every selection, including one made by treeViewDB_MouseDown. Child nodes are
        /// built only on the first selection of a job; later selections only re-read the jobtable
        /// row and refresh the text boxes.
        /// </summary>
        private void treeViewDB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every failure ends in the catch at the bottom, which reports it once the caller's own loop runs again
            // (a reset refreshes the tree while its wait form closes). If jobtable has no row for the
            // uid, Rows[0] throws and nothing is filled.
            try
            {
                // Any child row (Configuration, a date, a limit) maps back to its job through its
                // top-level ancestor, whose Index is the key into main_tree_array.
                TreeNode tn = e.Node;
                while (tn.Level != 0) tn = tn.Parent;

                System.Data.SQLite.SQLiteConnection sqlite_conn;
                System.Data.SQLite.SQLiteCommand sqlite_cmd;
                // The main catalogue stays open until after the node is filled. The raw and calc
                // data files each get their own short-lived connection below.
                sqlite_conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "database.db");
                sqlite_conn.Open();
                sqlite_cmd = new System.Data.SQLite.SQLiteCommand(sqlite_conn);

                DataTable dt_j = new DataTable();
                System.Data.SQLite.SQLiteDataReader sqlite_rdr;
                // Both the lazy fill and the text boxes read from dt_j.Rows[0]. Its columns are
                // used by position (1 config uid, 2 calib uid, 3 raw file, 4 calc file, and so
                // on), so reordering jobtable columns breaks every index below.
                sqlite_cmd.CommandText = "select * from jobtable where jobuid = " + main_tree_array[tn.Index];
                sqlite_rdr = sqlite_cmd.ExecuteReader();
                dt_j.Load(sqlite_rdr);
                sqlite_rdr.Close();
                sqlite_rdr.Dispose();
                
                // An unfilled job node carries a placeholder as its first child. Once filled, the
                // first child is "Configuration", so the test skips the work. A job node with no
                // children makes Nodes[0] throw into the catch. Unit settings are baked into the
                // node text at fill time and are not refreshed on later selections.
                if (tn.Nodes[0].Text != "Configuration") //Did we already query/fill this node.
                {
                    DataTable dt_c = new DataTable();
                    // Columns come back in the listed order: 0 calibdate, 1 maxpress, 2 minpress,
                    // 3 maxtemp, 4 mintemp. The node text below reads them by these positions.
                    sqlite_cmd.CommandText = "select calibdate, maxpress, minpress, maxtemp, mintemp from caltable where calibuid = " + dt_j.Rows[0].ItemArray[2];
                    sqlite_rdr = sqlite_cmd.ExecuteReader();
                    dt_c.Load(sqlite_rdr);
                    sqlite_rdr.Close();
                    sqlite_rdr.Dispose();

                    DataTable dt_cnf = new DataTable();
                    // configtable is read with select *, so the gauge code (column 2), fixed rate
                    // (5), rates (18–27) and counts (28–37) depend on its physical column order.
                    sqlite_cmd.CommandText = "select * from configtable where configuid = " + dt_j.Rows[0].ItemArray[1];
                    sqlite_rdr = sqlite_cmd.ExecuteReader();
                    dt_cnf.Load(sqlite_rdr);
                    sqlite_rdr.Close();
                    sqlite_rdr.Dispose();

                    //Get how many data was recorded
                    string cnt = "";
                    System.Data.SQLite.SQLiteConnection cnt_conn;
                    System.Data.SQLite.SQLiteCommand cnt_cmd;
                    // The raw data file name comes from jobtable column 3 and is resolved under
                    // cur_dir's data folder. If the file is missing, the count query below fails
                    // and the whole fill is abandoned before any node is changed.
                    cnt_conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "data\\" + dt_j.Rows[0].ItemArray[3]);
                    cnt_conn.Open();
                    cnt_cmd = new System.Data.SQLite.SQLiteCommand(cnt_conn);
                    // count(*) always returns one value, so ExecuteScalar is never null here. An
                    // empty rawtable shows as "0".
                    cnt_cmd.CommandText = "select count(*) from rawtable";
                    cnt = cnt_cmd.ExecuteScalar().ToString();
                    cnt_conn.Close();
                    cnt_conn.Dispose();
                    cnt_cmd.Dispose();
                    
                    //Get min/max of raw data
                    DataTable dt_rm = new DataTable();
                    System.Data.SQLite.SQLiteConnection rm_conn;
                    System.Data.SQLite.SQLiteCommand rm_cmd;
                    // Min/max come from a second file, named by jobtable column 4, not from the
                    // raw file counted above.
                    rm_conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "data\\" + dt_j.Rows[0].ItemArray[4]);
                    rm_conn.Open();
                    rm_cmd = new System.Data.SQLite.SQLiteCommand(rm_conn);
                    rm_cmd.CommandText = "select max(pressure), max(temperature), max(rtd), min(pressure), min(temperature), min(rtd) from calctable";
                    sqlite_rdr = rm_cmd.ExecuteReader();
                    dt_rm.Load(sqlite_rdr);
                    sqlite_rdr.Close();
                    sqlite_rdr.Dispose();
                    rm_conn.Close();
                    rm_conn.Dispose();
                    rm_cmd.Dispose();

                    // The placeholder is removed only after every query has succeeded, so a failed
                    // fill leaves the node unfilled and the next selection tries again.
                    tn.Nodes.RemoveAt(0);
                    tn.Nodes.Add("Configuration");
                    string str = "";
                    // The first three characters of the gauge code are tested independently. For
                    // example "QRL" gives "Quartzdyne transduccer with RTDwith LCD", and a first
                    // letter other than P, Q or T leaves the prefix empty. A code shorter than
                    // three characters throws on the index and lands in the catch.
                    if (dt_cnf.Rows[0].ItemArray[2].ToString()[0] == 'P') str = "Piezo-resistive transducer ";
                    if (dt_cnf.Rows[0].ItemArray[2].ToString()[0] == 'Q') str = "Quartzdyne transduccer ";
                    if (dt_cnf.Rows[0].ItemArray[2].ToString()[0] == 'T') str = "Unknown";
                    // The RTD and LCD suffixes are appended with no space between them when both
                    // apply.
                    if (dt_cnf.Rows[0].ItemArray[2].ToString()[1] == 'R') str += "with RTD";
                    if (dt_cnf.Rows[0].ItemArray[2].ToString()[2] == 'L') str += "with LCD";
                    tn.Nodes[0].Nodes.Add("Gauge Type -> " + str);
                    bool var_rate = false;
                    // Ten variable-rate slots are scanned. A slot counts only when its count
                    // (column 28+i) is non-zero; its rate in seconds is column 18+i. Example:
                    // count 720 at 5 s gives 720*5/3600 = 1.0000 Hrs, listed as "1.Variable Sample
                    // Rate = 5 s for 1.0000 Hrs".
                    for (int i = 0; i < 10; i++)
                        if (Convert.ToInt32(dt_cnf.Rows[0].ItemArray[28 + i]) != 0)
                        {
                            //Variable = data_counter * sample_rate / 3600
                            double log_time = Convert.ToInt32(dt_cnf.Rows[0].ItemArray[28 + i]) * Convert.ToInt32(dt_cnf.Rows[0].ItemArray[18 + i]) / (60.0 * 60.0);
                            tn.Nodes[0].Nodes.Add((i + 1) + ".Variable Sample Rate = " + Convert.ToInt32(dt_cnf.Rows[0].ItemArray[18 + i]) + " s for " + log_time.ToString("0.0000") + " Hrs");
                            // Any non-zero slot relabels column 5 below from "Fixed Sample Rate"
                            // to "Overrun Sample Rate". Only the label changes; the value shown is
                            // the same.
                            var_rate = true;
                        }
                    //Fixed
                    if (var_rate == false)
                        tn.Nodes[0].Nodes.Add("Fixed Sample Rate -> " + Convert.ToInt32(dt_cnf.Rows[0].ItemArray[5]) + " s");
                    else
                        tn.Nodes[0].Nodes.Add("Overrun Sample Rate -> " + Convert.ToInt32(dt_cnf.Rows[0].ItemArray[5]) + " s");

                    // Job times are stored as 64-bit DateTime.ToBinary values and shown with the
                    // user's date and time formats joined by a space.
                    tn.Nodes.Add("Start date -> " + DateTime.FromBinary(Convert.ToInt64(dt_j.Rows[0].ItemArray[18])).ToString(date_frmt + " " + time_frmt));
                    tn.Nodes.Add("End date -> " + DateTime.FromBinary(Convert.ToInt64(dt_j.Rows[0].ItemArray[19])).ToString(date_frmt + " " + time_frmt));
                    tn.Nodes.Add("Imported -> " + DateTime.FromBinary(Convert.ToInt64(dt_j.Rows[0].ItemArray[7])).ToString(date_frmt + " " + time_frmt));
                    tn.Nodes.Add("Gauge Name -> " + dt_j.Rows[0].ItemArray[17].ToString());
                    tn.Nodes.Add("Sample Count -> " + cnt);
                    tn.Nodes.Add("Calib Date -> " + dt_c.Rows[0].ItemArray[0].ToString());

                    // coef is read from caltable column 2, the minpress column of the select
                    // above, and is passed to every pressure conversion below.
                    double coef = Convert.ToDouble(dt_c.Rows[0].ItemArray[2]);
                    // The format is "0." padded with zeros to settingDecimal+2 characters. For
                    // example settingDecimal 3 gives "0.000", so each limit shows exactly three
                    // decimals.
                    tn.Nodes.Add("Max Calib Press -> " + convert_pressure(Convert.ToDouble(dt_c.Rows[0].ItemArray[1]), coef, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Min Calib Press -> " + convert_pressure(Convert.ToDouble(dt_c.Rows[0].ItemArray[2]), coef, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Max Calib Temp -> " + convert_temperature(Convert.ToDouble(dt_c.Rows[0].ItemArray[3]), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));
                    tn.Nodes.Add("Min Calib Temp -> " + convert_temperature(Convert.ToDouble(dt_c.Rows[0].ItemArray[4]), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));

                    // dt_rm column positions follow the select: 0 max pressure, 1 max temperature,
                    // 3 min pressure, 4 min temperature. The rtd extremes (2 and 5) are fetched
                    // but not shown.
                    tn.Nodes.Add("Max Press -> " + convert_pressure(Convert.ToDouble(dt_rm.Rows[0].ItemArray[0]), coef, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Min Press -> " + convert_pressure(Convert.ToDouble(dt_rm.Rows[0].ItemArray[3]), coef, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Max Temp -> " + convert_temperature(Convert.ToDouble(dt_rm.Rows[0].ItemArray[1]), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));
                    tn.Nodes.Add("Min Temp -> " + convert_temperature(Convert.ToDouble(dt_rm.Rows[0].ItemArray[4]), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));

                    // A NULL column 39 turns into "" through DBNull.ToString, so NULL and empty
                    // both read as N/A.
                    if(dt_j.Rows[0].ItemArray[39].ToString() != "")
                        tn.Nodes.Add("GPS Data -> Available");
                    else
                        tn.Nodes.Add("GPS Data -> N/A");

                    dt_c.Dispose();
                    dt_cnf.Dispose();
                }
                // The catalogue connection is released only on the success path; an exception
                // anywhere above goes to the catch without reaching this.
                sqlite_conn.Close();
                sqlite_conn.Dispose();
                sqlite_cmd.Dispose();

                //Now fill the job info
                textGagueSN.Text = dt_j.Rows[0].ItemArray[17].ToString();
                // These boxes are what buttonEdit_Click later makes editable and writes back by
                // the same column meanings (5 job_name, 8–14 well fields, 16 notes).
                textFileName.Text = dt_j.Rows[0].ItemArray[5].ToString();
                textWellName.Text = dt_j.Rows[0].ItemArray[8].ToString();
                textUWI.Text = dt_j.Rows[0].ItemArray[9].ToString();
                textField.Text = dt_j.Rows[0].ItemArray[10].ToString();
                textFormation.Text = dt_j.Rows[0].ItemArray[11].ToString();
                textCompany.Text = dt_j.Rows[0].ItemArray[12].ToString();
                textSurveyType.Text = dt_j.Rows[0].ItemArray[13].ToString();
                textGaugePosition.Text = dt_j.Rows[0].ItemArray[14].ToString();
                textNotes.Text = dt_j.Rows[0].ItemArray[16].ToString();

                dt_j.Dispose();
            }
            catch (Exception ex) { BeginInvoke((Action)(() => System.Windows.Forms.MessageBox.Show(ex.Message, "Error!"))); }
        }

        /// <summary>
        /// Selects on any mouse button, so a right-click for the context menu acts on the node
        /// under the pointer. Assigning SelectedNode raises AfterSelect and loads that job.
        /// </summary>
        private void treeViewDB_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null over empty space, which clears the selection.
            treeViewDB.SelectedNode = treeViewDB.GetNodeAt(e.X, e.Y);
            //If clicked inside the tree select the node otherwise ignore
            if (treeViewDB.SelectedNode != null)
            {
                // The calibration change menu item is usable only while a node is selected,
                // keeping it in step with the selection just set.
                toolStripMenuItemChangeCal.Enabled = true;
            }
            else
            {
                toolStripMenuItemChangeCal.Enabled = false;
            }
        }

        /// <summary>
        /// Every keystroke rebuilds the filter and reloads the grid.
        /// </summary>
        private void textSearchDB_TextChanged(object sender, EventArgs e)
        {
            // Doubling single quotes keeps the text inside the SQL string literal: typing O'Neil
            // becomes 'O''Neil'. % and _ are not escaped, so they still act as LIKE wildcards.
            string search = textSearchDB.Text.Replace("'", "''");
            // Builds a substring match over nine jobtable columns joined with OR. Empty input
            // gives '%%' for each, which matches every non-NULL value.
            search_str = "where (job_name like '%" + search + "%' or " + "wellname like '%" + search + "%' or " +
						"uwi like '%" + search + "%' or " +
						"field like '%" + search + "%' or " +
						"formation like '%" + search + "%' or " +
						"oil_company like '%" + search + "%' or " +
						"survey_type like '%" + search + "%' or " +
						"gauge_pos like '%" + search + "%' or " +
						"toolsn like '%" + search + "%')";
            // The unescaped text is kept separately from the SQL fragment.
            searchDB = textSearchDB.Text;
            // null asks update_maingrid for a plain reload, unlike Save below, which passes the
            // edited job's uid.
            update_maingrid(null);
        }

        /// <summary>
        /// labelEdit.Text doubles as the mode flag: "Edit" means view mode, and any other text
        /// means the form is in edit mode and this click saves.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int i;
                // Entering edit mode is allowed with no tree selection when file_download is set,
                // because then the boxes describe a fresh download rather than a catalogue job.
                if (labelEdit.Text.Equals("Edit"))
                {
                    if (treeViewDB.SelectedNode == null && file_download == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Please select a job first!", "Warning!");
                    }
                    else
                    {
                        // The Delete button is relabelled Cancel while editing. Its own handler
                        // presumably keys off labelDelete.Text the same way this one keys off
                        // labelEdit.Text.
                        buttonEdit.BackgroundImage = Properties.Resources.Save_RedOnWhite_512x512;
                        labelEdit.Text = "Save";
                        buttonDelete.BackgroundImage = Properties.Resources.Cancel_RedOnWhite_512x512;
                        labelDelete.Text = "Cancel";

                        // Suggestions are cleared first so repeated edits do not pile up duplicate
                        // entries from earlier sessions.
                        textWellName.AutoCompleteCustomSource.Clear();
                        textUWI.AutoCompleteCustomSource.Clear();
                        textField.AutoCompleteCustomSource.Clear();
                        textFormation.AutoCompleteCustomSource.Clear();
                        textCompany.AutoCompleteCustomSource.Clear();
                        textSurveyType.AutoCompleteCustomSource.Clear();
                        textGaugePosition.AutoCompleteCustomSource.Clear();

                        System.Data.SQLite.SQLiteConnection sqlite_conn;
                        System.Data.SQLite.SQLiteCommand sqlite_cmd;
                        // One connection serves all seven distinct-value queries; each reader is
                        // closed before the next ExecuteReader reuses the command.
                        sqlite_conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "database.db");
                        sqlite_conn.Open();
                        sqlite_cmd = new System.Data.SQLite.SQLiteCommand(sqlite_conn);

                        // Suggestions are every distinct value already stored for the field across
                        // all jobs. NULL rows become "" through ToString.
                        sqlite_cmd.CommandText = "select distinct wellname from jobtable";
                        DataTable dt = new DataTable();
                        System.Data.SQLite.SQLiteDataReader sqlite_rdr = sqlite_cmd.ExecuteReader();
                        dt.Load(sqlite_rdr);
                        sqlite_rdr.Close();
                        for (i = 0; i < dt.Rows.Count; i++)
                             textWellName.AutoCompleteCustomSource.Add(dt.Rows[i].ItemArray[0].ToString());
                        
                        sqlite_cmd.CommandText = "select distinct uwi from jobtable";
                        dt = new DataTable();
                        sqlite_rdr = sqlite_cmd.ExecuteReader();
                        dt.Load(sqlite_rdr);
                        sqlite_rdr.Close();
                        for (i = 0; i < dt.Rows.Count; i++)
                            textUWI.AutoCompleteCustomSource.Add(dt.Rows[i].ItemArray[0].ToString());

                        sqlite_cmd.CommandText = "select distinct field from jobtable";
                        dt = new DataTable();
                        sqlite_rdr = sqlite_cmd.ExecuteReader();
                        dt.Load(sqlite_rdr);
                        sqlite_rdr.Close();
                        for (i = 0; i < dt.Rows.Count; i++)
                            textField.AutoCompleteCustomSource.Add(dt.Rows[i].ItemArray[0].ToString());

                        sqlite_cmd.CommandText = "select distinct formation from jobtable";
                        dt = new DataTable();
                        sqlite_rdr = sqlite_cmd.ExecuteReader();
                        dt.Load(sqlite_rdr);
                        sqlite_rdr.Close();
                        for (i = 0; i < dt.Rows.Count; i++)
                            textFormation.AutoCompleteCustomSource.Add(dt.Rows[i].ItemArray[0].ToString());

                        sqlite_cmd.CommandText = "select distinct oil_company from jobtable";
                        dt = new DataTable();
                        sqlite_rdr = sqlite_cmd.ExecuteReader();
                        dt.Load(sqlite_rdr);
                        sqlite_rdr.Close();
                        for (i = 0; i < dt.Rows.Count; i++)
                            textCompany.AutoCompleteCustomSource.Add(dt.Rows[i].ItemArray[0].ToString());

                        sqlite_cmd.CommandText = "select distinct survey_type from jobtable";
                        dt = new DataTable();
                        sqlite_rdr = sqlite_cmd.ExecuteReader();
                        dt.Load(sqlite_rdr);
                        sqlite_rdr.Close();
                        for (i = 0; i < dt.Rows.Count; i++)
                            textSurveyType.AutoCompleteCustomSource.Add(dt.Rows[i].ItemArray[0].ToString());

                        sqlite_cmd.CommandText = "select distinct gauge_pos from jobtable";
                        dt = new DataTable();
                        sqlite_rdr = sqlite_cmd.ExecuteReader();
                        dt.Load(sqlite_rdr);
                        sqlite_rdr.Close();
                        for (i = 0; i < dt.Rows.Count; i++)
                            textGaugePosition.AutoCompleteCustomSource.Add(dt.Rows[i].ItemArray[0].ToString());

                        sqlite_conn.Close();
                        sqlite_conn.Dispose();
                        sqlite_cmd.Dispose();
                        sqlite_rdr.Dispose();
                        dt.Dispose();

                        // Lets the form repaint after the queries, before the controls change
                        // state.
                        System.Windows.Forms.Application.DoEvents();

                        // Only these nine boxes become editable; the gauge serial box stays
                        // read-only.
                        textFileName.ReadOnly = false;
                        textWellName.ReadOnly = false;
                        textUWI.ReadOnly = false;
                        textField.ReadOnly = false;
                        textFormation.ReadOnly = false;
                        textCompany.ReadOnly = false;
                        textSurveyType.ReadOnly = false;
                        textGaugePosition.ReadOnly = false;
                        textNotes.ReadOnly = false;
                        textFileName.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textWellName.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textUWI.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textField.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textFormation.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textCompany.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textSurveyType.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textGaugePosition.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        textNotes.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        // Plot, export, import, the tree, search, sort, display and the side menu
                        // are all disabled. This keeps the selection, and so the main_tree_array
                        // key used by Save, fixed while editing.
                        buttonPlot.Enabled = false;
                        buttonPlot.BackgroundImage = Properties.Resources.Plot_GreyOnWhite_512x512;
                        buttonExportKC3.Enabled = false;
                        buttonExportKC3.BackgroundImage = Properties.Resources.ExportKC3_GreyOnWhilte_512x512;
                        buttonExport.Enabled = false;
                        buttonExport.BackgroundImage = Properties.Resources.ExportASCii_GreyOnWhilte_512x512;
                        buttonImport.Enabled = false;
                        buttonImport.BackgroundImage = Properties.Resources.Import_Grey_512x512;
                        treeViewDB.Enabled = false;
                        textSearchDB.Enabled = false;
                        comboDisplay.Enabled = false;
                        comboSortBy.Enabled = false;
                        splitMenu.Panel1.Enabled = false;
                    }
                }
                else
                {
                    //Make sure the file name is valid
                    if (textFileName.Text == "")
                        System.Windows.Forms.MessageBox.Show("Please enter a valid file name!!", "Warning!!");
                    else if (file_download != "" && System.IO.File.Exists(System.IO.Path.GetPathRoot(System.IO.Directory.GetCurrentDirectory()) + "KC3 Data\\" + textFileName.Text + ".KC3"))
                        System.Windows.Forms.MessageBox.Show("File name already exists. Please use a different file name!!", "Warning!!");
                    else if (textFileName.Text.Contains("."))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '.'!!", "Warning!!");
                    else if (textFileName.Text.Contains(@"\"))
                        System.Windows.Forms.MessageBox.Show(@"File name cannot contain '\'!!", "Warning!!");
                    else if (textFileName.Text.Contains("/"))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '/'!!", "Warning!!");
                    else if (textFileName.Text.Contains(":"))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain ':'!!", "Warning!!");
                    else if (textFileName.Text.Contains("*"))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '*'!!", "Warning!!");
                    else if (textFileName.Text.Contains("?"))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '?'!!", "Warning!!");
                    else if (textFileName.Text.Contains("\""))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '\"'!!", "Warning!!");
                    else if (textFileName.Text.Contains("<"))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '<'!!", "Warning!!");
                    else if (textFileName.Text.Contains(">"))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '>'!!", "Warning!!");
                    else if (textFileName.Text.Contains("|"))
                        System.Windows.Forms.MessageBox.Show("File name cannot contain '|'!!", "Warning!!");
                    else
                    {
                        // Reached only after every name check above has passed. A failed check
                        // shows its message and leaves the form in edit mode so the user can
                        // correct the name. The duplicate-file check applies only to a download
                        // and looks in the KC3 Data folder at the root of the current directory's
                        // drive.
                        if (file_download != "")
                        {
                            //First save information edited
                            string[] fields = new string[8];
                            // The text values are copied here on the UI thread, so the worker
                            // never touches the controls directly.
                            String fileName = textFileName.Text;
                            fields[0] = textWellName.Text;
                            fields[1] = textUWI.Text;
                            fields[2] = textField.Text;
                            fields[3] = textFormation.Text;
                            fields[4] = textCompany.Text;
                            fields[5] = textSurveyType.Text;
                            fields[6] = textGaugePosition.Text;
                            fields[7] = textNotes.Text;

                            // The status label and the wait form are set up before the worker
                            // starts; the form is handed to save_kc3_backup so the save can drive
                            // it.
                            labelCurrentStatus.Text = "Saving to database. Please wait...";
                            WaitForm wt = new WaitForm("Saving to database...", 0);
                            // Any exception from save_kc3_backup is swallowed here, so a failed
                            // backup gives no message and the form still returns to view mode.
                            System.Threading.Thread t = new System.Threading.Thread(delegate()
                            {
                                try
                                {
                                    if (file_download != "")
                                        save_kc3_backup(fileName, wt, fields);
                                }
                                catch { }
                            });
                            // The worker runs under enCI so that number and date text written
                            // during the save uses that culture, whatever the user's locale is.
                            t.CurrentCulture = enCI;
                            t.CurrentUICulture = enCI;
                            // A background thread does not keep the process alive if the
                            // application exits mid-save.
                            t.IsBackground = true;
                            t.Start();
                            // ShowDialog blocks this handler until the wait form closes. The steps
                            // below run only after that.
                            wt.ShowDialog();
                            // A worker still running when the dialog closes is aborted.
                            if (t.IsAlive) t.Abort();

                            // The prompt appears only when a job is still logging, the last
                            // gauge-data entry is selected and a download is being saved.
                            // Answering No ends the job through the End Job handler.
                            if (buttonEndJob.Enabled)
                                if (listGaugeData.SelectedIndex == listGaugeData.Items.Count - 1 && file_download != "")
                                    if (System.Windows.Forms.MessageBox.Show("Would you like to continue logging?", "Data downloaded!", System.Windows.Forms.MessageBoxButtons.YesNo)
                                        == System.Windows.Forms.DialogResult.No)
                                        buttonEndJob_Click(new object(), new EventArgs());
                        }
                        else
                        {
                            // In catalogue mode a missing selection saves nothing, but the form
                            // still leaves edit mode below.
                            TreeNode tn = treeViewDB.SelectedNode;
                            if (tn != null)
                            {
                                while (tn.Level != 0) tn = tn.Parent;

                                System.Data.SQLite.SQLiteConnection sqlite_conn;
                                System.Data.SQLite.SQLiteCommand sqlite_cmd;
                                sqlite_conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                sqlite_conn.Open();
                                sqlite_cmd = new System.Data.SQLite.SQLiteCommand(sqlite_conn);

                                // The explicit transaction makes the nine single-column updates
                                // commit together.
                                sqlite_cmd.CommandText = "begin transaction";
                                sqlite_cmd.ExecuteNonQuery();

                                // Each value has its quotes doubled as in the search filter. The
                                // jobuid comes from main_tree_array for the top-level node,
                                // matching the row AfterSelect loaded.
                                sqlite_cmd.CommandText = "update jobtable set job_name = '" + textFileName.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set wellname = '" + textWellName.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set uwi = '" + textUWI.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set field = '" + textField.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set formation = '" + textFormation.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set oil_company = '" + textCompany.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set survey_type = '" + textSurveyType.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set gauge_pos = '" + textGaugePosition.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_cmd.CommandText = "update jobtable set notes = '" + textNotes.Text.Replace("'", "''") + "' where jobuid = " + main_tree_array[tn.Index];
                                sqlite_cmd.ExecuteNonQuery();

                                // If any update throws, commit is skipped and control jumps to the
                                // outer catch. The form then stays in Save mode because the reset
                                // below is skipped too.
                                sqlite_cmd.CommandText = "commit";
                                sqlite_cmd.ExecuteNonQuery();

                                sqlite_conn.Close();
                                sqlite_conn.Dispose();
                                sqlite_cmd.Dispose();

                                // Passing the edited job's uid, rather than null, asks the grid
                                // reload to take that job into account.
                                update_maingrid(main_tree_array[tn.Index]);
                            }
                        }
                        // The view-mode reset restores every icon, read-only flag, colour and
                        // enabled state changed on entering edit mode; anything added to one list
                        // needs its counterpart here.
                        buttonEdit.BackgroundImage = Properties.Resources.Edit_RedOnWhite_512x512;
                        labelEdit.Text = "Edit";
                        buttonDelete.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
                        labelDelete.Text = "Delete";
                        textFileName.ReadOnly = true;
                        textWellName.ReadOnly = true;
                        textUWI.ReadOnly = true;
                        textField.ReadOnly = true;
                        textFormation.ReadOnly = true;
                        textCompany.ReadOnly = true;
                        textSurveyType.ReadOnly = true;
                        textGaugePosition.ReadOnly = true;
                        textNotes.ReadOnly = true;
                        textFileName.BackColor = System.Drawing.Color.White;
                        textWellName.BackColor = System.Drawing.Color.White;
                        textUWI.BackColor = System.Drawing.Color.White;
                        textField.BackColor = System.Drawing.Color.White;
                        textFormation.BackColor = System.Drawing.Color.White;
                        textCompany.BackColor = System.Drawing.Color.White;
                        textSurveyType.BackColor = System.Drawing.Color.White;
                        textGaugePosition.BackColor = System.Drawing.Color.White;
                        textNotes.BackColor = System.Drawing.Color.White;
                        buttonPlot.BackgroundImage = Properties.Resources.Plot_RedOnWhite_512x512;
                        buttonPlot.Enabled = true;
                        buttonExportKC3.Enabled = true;
                        buttonExportKC3.BackgroundImage = Properties.Resources.ExportKC3_RedOnWhilte_512x512;
                        buttonExport.Enabled = true;
                        buttonExport.BackgroundImage = Properties.Resources.ExportASCii_RedOnWhilte_512x512;
                        buttonImport.Enabled = true;
                        buttonImport.BackgroundImage = Properties.Resources.Import_Red_512x512;
                        splitMenu.Panel1.Enabled = true;
                        treeViewDB.Enabled = true;
                        textSearchDB.Enabled = true;
                        comboDisplay.Enabled = true;
                        comboSortBy.Enabled = true;

                        // The download path ends by plotting the data just saved.
                        if (file_download != "")
                        {
                            // buttonPlot_Click runs while file_download is still set, so that
                            // handler still sees the download.
                            buttonPlot_Click(sender, e);
                            // Clearing file_download returns Edit to catalogue mode, where it
                            // again requires a tree selection.
                            file_download = "";
                        }
                    }
                }
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message, "Error!"); }
        }

    }
}
