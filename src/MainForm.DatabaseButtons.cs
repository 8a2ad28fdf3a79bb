/*
 * Handles the database panel buttons of the main form and the static routines that turn a job's
 * raw gauge readings into calculated pressure and temperature records. Deleting a job looks up its
 * row in the jobtable of database.db, removes it inside a transaction, and then deletes the data
 * files under the data folder named in that row. Plotting and importing hand the selected job or
 * the chosen files on to PlotForm and import_data. calculate_values reads a raw file's rawtable in
 * batches of up to 500000 rows, converts them with calibration polynomials from caltable unless
 * the gauge type starts with "T", optionally smooths them, and rewrites calctable in the calc
 * file. apply_smoothing uses marker tables (utc in the raw file, smooth in the calc file) to
 * decide whether the raw file must be rebuilt and the values recalculated. The routines share
 * cur_dir, main_tree_array, the static PCoeff, TCoeff and RTDCoeff arrays and the no_smooth flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Drawing;
using Microsoft.Win32;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using System.Linq;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        #region Events

        /// <summary>
        /// Serves two roles, chosen by the label text: when it reads "Delete" the selected job is
        /// removed, otherwise the button cancels edit mode by restoring the read-only view and
        /// reloading the grid. Any exception escaping either branch is swallowed by the outer catch
        /// with no message.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (labelDelete.Text.Equals("Delete"))
                {
                    // Nothing happens beyond the warning when no tree node is selected.
                    if (treeViewDB.SelectedNode == null)
                        MessageBox.Show("Please select a job first!", "Warning!");
                    else
                    {
                        // A job can be selected through any child node; climbing to the level 0
                        // ancestor gives the root whose Index maps into main_tree_array to get the
                        // job uid.
                        TreeNode tn = treeViewDB.SelectedNode;
                        while (tn.Level != 0)
                            tn = tn.Parent;
                        String generate_file;
                        try
                        {
                            // The delete only goes ahead after a Yes in the confirmation box; a No
                            // leaves the database untouched.
                            if (MessageBox.Show("Are you sure you want to delete job from database?", "Delete " + tn.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                //deleting job
                                SQLiteConnection mysql = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                mysql.Open();
                                SQLiteCommand myCommand = new SQLiteCommand(mysql);
                                // The job row is loaded into a DataTable so its columns stay
                                // usable after the reader is closed: column 1 is used as the
                                // config uid, column 3 as the raw file name and column 4 as the
                                // calc file name. With no matching row, Rows[0] throws and the
                                // message shows through the catch further down.
                                myCommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                                myCommand.Parameters.AddWithValue("@jobuid", main_tree_array[tn.Index]);
                                SQLiteDataReader r = myCommand.ExecuteReader();
                                DataTable dt = new DataTable();
                                dt.Load(r);
                                r.Close();
                                r.Dispose();
                                myCommand.Parameters.Clear();
                                generate_file = null;

                                // Counts the jobs that point to the same raw file as this one; a
                                // result of "1" means this job is its only user, so the config row
                                // and the raw file may also go.
                                myCommand.CommandText = "select count(*) from jobtable where raw_ind = @raw_ind";
                                myCommand.Parameters.AddWithValue("@raw_ind", dt.Rows[0].ItemArray[3]);
                                generate_file = myCommand.ExecuteScalar().ToString();
                                myCommand.Parameters.Clear();
                                //deleting raw and calc files
                                myCommand.CommandText = "begin transaction";
                                myCommand.ExecuteNonQuery();
                                try
                                {
                                    myCommand.CommandText = "delete from jobtable where jobuid = @jobuid";
                                    myCommand.Parameters.AddWithValue("@jobuid", main_tree_array[tn.Index]);
                                    myCommand.ExecuteNonQuery();
                                    myCommand.Parameters.Clear();
                                    // The config row is removed only when the raw file is not
                                    // shared, compared as the string form of the scalar count.
                                    if (generate_file == "1")
                                    {
                                        myCommand.CommandText = "delete from configtable where configuid = @configuid";
                                        myCommand.Parameters.AddWithValue("@configuid", dt.Rows[0].ItemArray[1]);
                                        myCommand.ExecuteNonQuery();
                                        myCommand.Parameters.Clear();
                                    }
                                    myCommand.CommandText = "commit";
                                    myCommand.ExecuteNonQuery();
                                    // Files are deleted only after the commit has gone through, so
                                    // a failed database delete never leaves rows pointing at
                                    // missing files.
                                    if (generate_file == "1")
                                    {
                                        File.Delete(cur_dir + "data\\" + dt.Rows[0].ItemArray[3].ToString());
                                    }
                                    // The calc file is deleted for every job, shared raw file or
                                    // not.
                                    File.Delete(cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                                }
                                catch (Exception erm)
                                {
                                    // Parameters are cleared before the rollback so the leftover
                                    // @jobuid or @configuid value is not bound to the rollback
                                    // statement.
                                    myCommand.Parameters.Clear();
                                    myCommand.CommandText = "rollback";
                                    myCommand.ExecuteNonQuery();
                                    MessageBox.Show(erm.Message);
                                }
                                // Cleaning up DB
                                myCommand.CommandText = "vacuum";
                                myCommand.ExecuteNonQuery();
                                mysql.Close();
                                mysql.Dispose();
                                myCommand.Dispose();
                                dt.Dispose();
                                // Null refreshes the grid without any job selected, since the
                                // deleted job no longer exists.
                                update_maingrid(null);
                            }
                        }
                        catch (Exception em)
                        {
                            MessageBox.Show(em.Message);
                        }
                    }
                }
                else
                {
                    // Cancel branch: labels and icons go back to their Delete/Edit state.
                    labelEdit.Text = "Edit";
                    labelDelete.Text = "Delete";
                    buttonEdit.BackgroundImage = Dashboard_Professional.Properties.Resources.Edit_RedOnWhite_512x512;
                    buttonDelete.BackgroundImage = Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;

                    // Every detail box becomes read-only again and loses the edit background
                    // colour.
                    textFileName.ReadOnly = true;
                    textWellName.ReadOnly = true;
                    textUWI.ReadOnly = true;
                    textField.ReadOnly = true;
                    textFormation.ReadOnly = true;
                    textCompany.ReadOnly = true;
                    textSurveyType.ReadOnly = true;
                    textGaugePosition.ReadOnly = true;
                    textNotes.ReadOnly = true;

                    textFileName.BackColor = Color.White;
                    textWellName.BackColor = Color.White;
                    textUWI.BackColor = Color.White;
                    textField.BackColor = Color.White;
                    textFormation.BackColor = Color.White;
                    textCompany.BackColor = Color.White;
                    textSurveyType.BackColor = Color.White;
                    textGaugePosition.BackColor = Color.White;
                    textNotes.BackColor = Color.White;

                    // Buttons and navigation controls disabled while editing are switched back on.
                    buttonPlot.Enabled = true;
                    buttonPlot.BackgroundImage = Dashboard_Professional.Properties.Resources.Plot_RedOnWhite_512x512;
                    buttonExportKC3.Enabled = true;
                    buttonExportKC3.BackgroundImage = Dashboard_Professional.Properties.Resources.ExportKC3_RedOnWhilte_512x512;
                    buttonExport.Enabled = true;
                    buttonExport.BackgroundImage = Dashboard_Professional.Properties.Resources.ExportASCii_RedOnWhilte_512x512;
                    buttonImport.Enabled = true;
                    buttonImport.BackgroundImage = Dashboard_Professional.Properties.Resources.Import_Red_512x512;

                    splitMenu.Panel1.Enabled = true;
                    treeViewDB.Enabled = true;
                    textSearchDB.Enabled = true;
                    comboDisplay.Enabled = true;
                    comboSortBy.Enabled = true;

                    // Clears the pending download name and every detail box so no unsaved edit
                    // stays visible.
                    file_download = "";
                    textGagueSN.Text = "";
                    textFileName.Text = "";
                    textWellName.Text = "";
                    textUWI.Text = "";
                    textField.Text = "";
                    textFormation.Text = "";
                    textCompany.Text = "";
                    textSurveyType.Text = "";
                    textGaugePosition.Text = "";
                    textNotes.Text = "";
                    // If a job is still selected, the grid is reloaded from the database for its
                    // root node, replacing the cleared boxes with stored values.
                    if (treeViewDB.SelectedNode != null)
                    {
                        TreeNode tn = treeViewDB.SelectedNode;
                        while (tn.Level != 0)
                            tn = tn.Parent;
                        update_maingrid(main_tree_array[tn.Index]);
                    }
                    else
                        treeViewDB.SelectedNode = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the plot window for the job owning the selected node and refreshes the grid for
        /// that job once the window closes.
        /// </summary>
        private void buttonPlot_Click(object sender, EventArgs e)
        {
            if (treeViewDB.SelectedNode == null)
                MessageBox.Show("Please select a job first!", "Warning!");
            else
            {
                TreeNode tn = treeViewDB.SelectedNode;
                while (tn.Level != 0)
                    tn = tn.Parent;

                try
                {
                    // Settings are saved before the plot form is built.
                    saveSettings();
                    PlotForm plt_form = new PlotForm(main_tree_array[tn.Index]);
                    plt_form.repuid = null;
                    // ShowDialog is modal, so the grid refresh below runs only after the plot
                    // window closes.
                    plt_form.ShowDialog();
                    plt_form.Dispose();
                    update_maingrid(main_tree_array[tn.Index]);
                }
                catch (Exception em)
                {
                    MessageBox.Show(em.Message, "Error :(");
                }
            }
        }

        /// <summary>
        /// Imports the files picked in the open dialog through import_data.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (openImportFile.ShowDialog() == DialogResult.OK)
            {
                // The choice is made on the first selected name only, compared in upper case: if
                // it ends with .KC3 or .HP-DATA every selected file is imported, otherwise only
                // the first. For example picking a.kc3 and b.dat imports both, while picking b.dat
                // and a.kc3 imports only b.dat.
                if (openImportFile.FileNames[0].ToUpper().EndsWith(".KC3") || openImportFile.FileNames[0].ToUpper().EndsWith(".HP-DATA"))
                {
                    for (int i = 0; i < openImportFile.FileNames.Count(); i++)
                    {
                        import_data(openImportFile.FileNames[i]);
                    }
                }
                else
                {
                    import_data(openImportFile.FileNames[0]);
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds calctable in the calc file from the raw file's rawtable. cal_uid selects the
        /// caltable row, raw_ind and calc_ind are file names under the data folder, and a gaugeType
        /// starting with "T" copies raw values without calibration; an empty gaugeType throws in
        /// Substring and ends in the catch. Everything is written in one transaction committed at
        /// the end, and any exception is only shown in a message box.
        /// </summary>
        public static void calculate_values(long cal_uid, string raw_ind, string calc_ind, string gaugeType)
        {
            // A struct local must have all its fields assigned before use, so every calibration
            // value starts at zero.
            calib calib_temp;
            calib_temp.PressOffset = 0;
            calib_temp.TempOffset = 0;
            calib_temp.PCOffset = 0;
            calib_temp.TCOffset = 0;
            calib_temp.PressScal = 0;
            calib_temp.TempScal = 0;
            calib_temp.RTDOffset = 0;

            double value_PF = 0, press_F = 0, temp_F = 0, maxatmdif_temp, maxtmpdif_temp;
            DataTable dt_cal = new DataTable();
            int i, j = 0, k = 0;
            
            try
            {
                // Creates an empty database file at the calc path, so earlier contents of that
                // file are discarded.
                SQLiteConnection.CreateFile(cur_dir + "data\\" + calc_ind);
                SQLiteConnection mysql_c = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + calc_ind);
                mysql_c.Open();
                SQLiteCommand myCommand_c = new SQLiteCommand(mysql_c);
                SQLiteConnection mysql = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + raw_ind);
                mysql.Open();
                SQLiteCommand myCommand = new SQLiteCommand(mysql);
                // The smooth table only acts as a marker: apply_smoothing treats its presence in
                // the calc file as proof that the values have been calculated.
                myCommand_c.CommandText = "create table if not exists smooth(suid integer primary key)";
                myCommand_c.ExecuteNonQuery();
                myCommand_c.CommandText = "drop table if exists calctable";
                myCommand_c.ExecuteNonQuery();
                myCommand_c.CommandText = "create table if not exists calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text)";
                myCommand_c.ExecuteNonQuery();
                // All inserts of every batch run inside this single transaction, committed only
                // after the last batch.
                myCommand_c.CommandText = "begin transaction";
                myCommand_c.ExecuteNonQuery();

                int ind = 0, ind_lmt;
                myCommand.CommandText = "select count(*) from rawtable";
                // Batches select by suid ranges from 1 up to this count, so they cover every row
                // only while suid values run contiguously from 1 to the row count.
                int data_count = Convert.ToInt32(myCommand.ExecuteScalar());

                if (!gaugeType.Substring(0, 1).Equals("T"))     // GENERATE PT FILE
                {
                    //loading calibration data and setting valiables
                    SQLiteConnection mysql_X = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    mysql_X.Open();
                    SQLiteCommand myCommand_X = new SQLiteCommand(mysql_X);
                    // The calibration row is read from the main database.db, not from the raw
                    // file.
                    myCommand_X.CommandText = "select * from caltable where calibuid = " + cal_uid.ToString();
                    SQLiteDataReader r_X = myCommand_X.ExecuteReader();
                    dt_cal.Load(r_X);
                    r_X.Close();
                    // Columns 7 to 13 hold the offsets and scales; the RTD offset is parsed as an
                    // integer.
                    calib_temp.PressOffset = Convert.ToDouble(dt_cal.Rows[0].ItemArray[7].ToString());
                    calib_temp.TempOffset = Convert.ToDouble(dt_cal.Rows[0].ItemArray[8].ToString());
                    calib_temp.PCOffset = Convert.ToDouble(dt_cal.Rows[0].ItemArray[9].ToString());
                    calib_temp.TCOffset = Convert.ToDouble(dt_cal.Rows[0].ItemArray[10].ToString());
                    calib_temp.PressScal = Convert.ToDouble(dt_cal.Rows[0].ItemArray[11].ToString());
                    calib_temp.TempScal = Convert.ToDouble(dt_cal.Rows[0].ItemArray[12].ToString());
                    calib_temp.RTDOffset = Convert.ToInt32(dt_cal.Rows[0].ItemArray[13].ToString());
                    // The differences of columns 3 and 4 and of columns 5 and 6 give the pressure
                    // and temperature ranges that scale every smoothing tolerance below.
                    maxatmdif_temp = Convert.ToDouble(dt_cal.Rows[0].ItemArray[3].ToString()) - Convert.ToDouble(dt_cal.Rows[0].ItemArray[4].ToString());
                    maxtmpdif_temp = Convert.ToDouble(dt_cal.Rows[0].ItemArray[5].ToString()) - Convert.ToDouble(dt_cal.Rows[0].ItemArray[6].ToString());
                    // Columns 14 to 28 fill 15 pressure coefficients, 29 to 38 fill 10 temperature
                    // coefficients and 39 to 42 fill 4 RTD coefficients in the shared static
                    // arrays.
                    for (i = 0; i < 15; i++)
                        PCoeff[i] = Convert.ToDouble(dt_cal.Rows[0].ItemArray[14 + i].ToString());
                    for (i = 0; i < 10; i++)
                        TCoeff[i] = Convert.ToDouble(dt_cal.Rows[0].ItemArray[29 + i].ToString());
                    for (i = 0; i < 4; i++)
                        RTDCoeff[i] = Convert.ToDouble(dt_cal.Rows[0].ItemArray[39 + i].ToString());
                    mysql_X.Close();
                    myCommand_X.Dispose();
                    mysql_X.Dispose();
                    // dva holds the current batch of converted points; dsv carries the last
                    // smoothed points of the previous batch so windows at the start of the next
                    // batch can reach back across the batch boundary.
                    List<PlotForm.diff_table> dva = new List<PlotForm.diff_table>();
                    List<PlotForm.diff_table> dsv = new List<PlotForm.diff_table>();

                    ind = 0;
                    do
                    {
                        // Each pass covers at most 500000 rows. For 1200000 rows the ranges are
                        // (0,500000], (500000,1000000] and (1000000,1200000]; the loop ends once
                        // ind_lmt reaches data_count, and an empty rawtable gives one empty pass.
                        ind_lmt = data_count;
                        if (ind_lmt - ind > 500000)
                        {
                            ind_lmt = ind + 500000;
                        }
                        dva.Clear();
                        //loading data, conert and smooth
                        DataTable dt = new DataTable();
                        myCommand.CommandText = "select filetime, pressure, temperature, rtd from rawtable where suid > " + ind.ToString() + " and suid <= " + ind_lmt.ToString();
                        SQLiteDataReader r = myCommand.ExecuteReader();
                        dt.Load(r);
                        r.Close();
                        r.Dispose();
                        PlotForm.diff_table dte;
                        //convert
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            value_PF = 0;
                            press_F = 0;
                            k = 0;
                            j = 0;

                            // Raw counts are shifted by their offset and multiplied by their scale
                            // before entering the polynomials; column 1 is pressure and column 2
                            // temperature in the query's column order.
                            double p_raw = (calib_temp.PressScal * (Convert.ToDouble(dt.Rows[i].ItemArray[1].ToString()) - calib_temp.PCOffset));
                            double t_raw = (calib_temp.TempScal * (Convert.ToDouble(dt.Rows[i].ItemArray[2].ToString()) - calib_temp.TCOffset));

                            //calculating Pressure
                            for (int p_cnt = 0; p_cnt < 15; p_cnt++)
                            {
                                if (PCoeff[p_cnt].Equals(0))
                                {
                                    break;
                                }
                                press_F = PCoeff[p_cnt];
                                press_F *= Math.Pow(p_raw, (k - j));
                                press_F *= Math.Pow(t_raw, (j));
                                j++;
                                if (j > k)
                                {
                                    k++;
                                    j = 0;
                                }
                                value_PF += press_F;
                            }
                            //Add pressure offlset
                            double press_val = value_PF + calib_temp.PressOffset;

                            // The same scheme is reused for temperature with its own counters
                            // reset; 10 coefficients reach degree 3, still in both p_raw and
                            // t_raw.
                            value_PF = 0;
                            press_F = 0;
                            k = 0;
                            j = 0;
                            //Calculating Temperature
                            for (int p_cnt = 0; p_cnt < 10; p_cnt++)
                            {
                                if (TCoeff[p_cnt].Equals(0))
                                {
                                    break;
                                }

                                press_F = TCoeff[p_cnt];
                                press_F *= Math.Pow(p_raw, (k - j));
                                press_F *= Math.Pow(t_raw, (j));
                                j++;
                                if (j > k)
                                {
                                    k++;
                                    j = 0;
                                }
                                value_PF += press_F;
                            }
                            temp_F = value_PF + calib_temp.TempOffset;

                            // dte is a struct that is refilled and added by value for each row.
                            dte.time = Convert.ToInt64(dt.Rows[i].ItemArray[0]);
                            dte.press = press_val;
                            dte.temp = temp_F;
                            dva.Add(dte);
                        }
                        dt.Dispose();
                        //smoothing
                        #region correction_values
                        int base_point, smooth_stop_piont, i_loop, valid_point = -1, valid_first;
                        Double tempc, presc, presv;
                        // base_point is the widest window (21 points); smooth_stop_piont (21/2 =
                        // 10) is how many points at each batch edge lack a full centred window
                        // inside the batch.
                        if (!no_smooth)
                        {
                            base_point = 21;
                            smooth_stop_piont = base_point / 2;
                            valid_first = base_point;
                            valid_point = -1;
                            // Window smoothing needs more than 42 points in the batch; shorter
                            // batches only get the step blending of the else branch.
                            if (dva.Count > (base_point * 2))
                            {
                                // A non-empty dsv means an earlier batch exists, so the first 10
                                // points get centred windows whose negative positions are read
                                // from dsv: for i = 0 and an offset of -10, dsv.Count plus -10
                                // indexes the 11-entry dsv at 1.
                                if (dsv.Count != 0)
                                {
                                    for (i = 0; i < smooth_stop_piont; i++)
                                    {
                                        dte.time = dva[i].time;
                                        dte.press = dva[i].press;
                                        dte.temp = dva[i].temp;
                                        base_point = valid_first;
                                        // Averages a centred window of base_point points (offsets
                                        // -base_point/2 to base_point/2, for 21 that is -10 to 10)
                                        // and narrows it by 2 until the average lies within
                                        // maxatmdif_temp * 0.00005 of the point. At width 1 the
                                        // average equals the point, so the loop always ends;
                                        // base_point + 2 is then the width used.
                                        do
                                        {
                                            presc = 0;
                                            for (i_loop = (-1 * base_point / 2); i_loop < ((base_point / 2) + 1); i_loop++)
                                            {
                                                if ((i + i_loop) < 0)
                                                    presc = presc + dsv[((dsv.Count) + i_loop)].press;
                                                else
                                                    presc = presc + dva[i + i_loop].press;
                                            }
                                            presc = presc / base_point;
                                            base_point = base_point - 2;
                                        } while (Math.Abs(dva[i].press - presc) > (maxatmdif_temp * 0.00005));

                                        // valid_point keeps the widest width accepted since the
                                        // last reset, with -1 meaning reset.
                                        if (valid_point == -1)
                                            valid_point = base_point + 2;
                                        else
                                            if (valid_point < (base_point + 2))
                                            valid_point = base_point + 2;
                                        // When the centred window had to shrink below valid_point,
                                        // a backward window of valid_point/2 + 1 points ending at
                                        // i is tried (11 points for 21); it replaces the centred
                                        // average when within tolerance, otherwise valid_point is
                                        // reset.
                                        if ((base_point + 2) < valid_point)
                                        {
                                            presv = 0;
                                            for (i_loop = (-1 * valid_point / 2); i_loop < (1); i_loop++)
                                            {
                                                if ((i + i_loop) < 0)
                                                    presv = presv + dsv[((dsv.Count) + i_loop)].press;
                                                else
                                                    presv = presv + dva[i + i_loop].press;
                                            }
                                            presv = presv / ((valid_point / 2) + 1);
                                            if (Math.Abs(dva[i].press - presv) > (maxatmdif_temp * 0.00005))
                                                valid_point = -1;
                                            else
                                                presc = presv;
                                        }
                                        dte.press = presc;

                                        // Temperature uses the same shrinking centred window with
                                        // tolerance maxtmpdif_temp * 0.0001 and has no backward
                                        // check.
                                        base_point = valid_first;
                                        do
                                        {
                                            tempc = 0;
                                            for (i_loop = (-1 * base_point / 2); i_loop < ((base_point / 2) + 1); i_loop++)
                                            {
                                                if ((i + i_loop) < 0)
                                                    tempc = tempc + dsv[((dsv.Count) + i_loop)].temp;
                                                else
                                                    tempc = tempc + dva[i + i_loop].temp;
                                            }
                                            tempc = tempc / base_point;
                                            base_point = base_point - 2;
                                        } while (Math.Abs(dva[i].temp - tempc) > (maxtmpdif_temp * 0.0001));
                                        dte.temp = tempc;
                                        dva[i] = dte;
                                    }
                                }
                                else
                                {
                                    // First batch: points 1 to 9 are blended against the previous
                                    // point. Point 0 keeps its value, and dva[i - 1] has already
                                    // been replaced, so the blend builds on the earlier result.
                                    for (i = 1; i < smooth_stop_piont; i++)
                                    {
                                        dte.time = dva[i].time;
                                        dte.press = dva[i].press;
                                        dte.temp = dva[i].temp;
                                        // With a range of 10000, a step from 100.0 to 100.5 gives
                                        // difp = 0.5/10000*100 = 0.005, below 0.021, so the stored
                                        // value becomes 100.0 + 0.2*0.5 = 100.1; bigger steps keep
                                        // the raw value.
                                        Double difp = Math.Abs(dva[i].press - dva[i - 1].press) / maxatmdif_temp * 100;
                                        if (difp < 0.021)
                                            dte.press = dva[i - 1].press + 0.2 * (dva[i].press - dva[i - 1].press);
                                        Double dift = Math.Abs(dva[i].temp - dva[i - 1].temp) / maxtmpdif_temp * 100;
                                        if (dift < 0.6)
                                            dte.temp = dva[i - 1].temp + 0.2 * (dva[i].temp - dva[i - 1].temp);
                                        dva[i] = dte;
                                    }
                                }

                                // Interior points from 10 to Count - 11 have a full 21-point
                                // window inside the batch, so no dsv lookup is needed.
                                for (i = smooth_stop_piont; i < (dva.Count - smooth_stop_piont); i++)
                                {
                                    dte.time = dva[i].time;
                                    dte.press = dva[i].press;
                                    dte.temp = dva[i].temp;
                                    base_point = valid_first;
                                    do
                                    {
                                        presc = 0;
                                        for (i_loop = (-1 * base_point / 2); i_loop < ((base_point / 2) + 1); i_loop++)
                                            presc = presc + dva[i + i_loop].press;
                                        presc = presc / base_point;
                                        base_point = base_point - 2;
                                    } while (Math.Abs(dva[i].press - presc) > (maxatmdif_temp * 0.00005));
                                    if (valid_point == -1)
                                        valid_point = base_point + 2;
                                    else
                                        if (valid_point < (base_point + 2))
                                        valid_point = base_point + 2;
                                    if ((base_point + 2) < valid_point)
                                    {
                                        presv = 0;
                                        for (i_loop = (-1 * valid_point / 2); i_loop < (1); i_loop++)
                                            presv = presv + dva[i + i_loop].press;
                                        presv = presv / ((valid_point / 2) + 1);
                                        if (Math.Abs(dva[i].press - presv) > (maxatmdif_temp * 0.00005))
                                            valid_point = -1;
                                        else
                                            presc = presv;
                                    }
                                    dte.press = presc;
                                    base_point = valid_first;
                                    do
                                    {
                                        tempc = 0;
                                        for (i_loop = (-1 * base_point / 2); i_loop < (base_point / 2) + 1; i_loop++)
                                            tempc = tempc + dva[i + i_loop].temp;
                                        tempc = tempc / base_point;
                                        base_point = base_point - 2;
                                    } while (Math.Abs(dva[i].temp - tempc) > (maxtmpdif_temp * 0.0001));
                                    dte.temp = tempc;
                                    dva[i] = dte;
                                }
                                // The last 10 points have no points after them in the batch and
                                // get only the step blending.
                                for (i = (dva.Count - smooth_stop_piont); i < dva.Count; i++)
                                {
                                    dte.time = dva[i].time;
                                    dte.press = dva[i].press;
                                    dte.temp = dva[i].temp;
                                    Double difp = Math.Abs(dva[i].press - dva[i - 1].press) / maxatmdif_temp * 100;
                                    if (difp < 0.021)
                                        dte.press = dva[i - 1].press + 0.2 * (dva[i].press - dva[i - 1].press);
                                    Double dift = Math.Abs(dva[i].temp - dva[i - 1].temp) / maxtmpdif_temp * 100;
                                    if (dift < 0.6)
                                        dte.temp = dva[i - 1].temp + 0.2 * (dva[i].temp - dva[i - 1].temp);
                                    dva[i] = dte;
                                }
                                // Keeps the last 11 processed points, oldest first, for the
                                // leading windows of the next batch, which reach back at most 10
                                // positions.
                                dsv.Clear();
                                for (i = smooth_stop_piont + 1; i > 0; i--)
                                {
                                    dsv.Add(dva[(dva.Count) - i]);
                                }
                            }
                            else
                            {
                                // Short batch: every point after the first is step blended against
                                // its already blended predecessor; dsv is left unchanged.
                                for (i = 1; i < dva.Count; i++)
                                {
                                    dte.time = dva[i].time;
                                    dte.press = dva[i].press;
                                    dte.temp = dva[i].temp;
                                    Double difp = Math.Abs(dva[i].press - dva[i - 1].press) / maxatmdif_temp * 100;
                                    if (difp < 0.021)
                                        dte.press = dva[i - 1].press + 0.2 * (dva[i].press - dva[i - 1].press);
                                    Double dift = Math.Abs(dva[i].temp - dva[i - 1].temp) / maxtmpdif_temp * 100;
                                    if (dift < 0.6)
                                        dte.temp = dva[i - 1].temp + 0.2 * (dva[i].temp - dva[i - 1].temp);
                                    dva[i] = dte;
                                }
                            }
                        }
                        #endregion

                        for (int x = 0; x < dva.Count; x++)
                        {
                            // filetime is stored in seconds and multiplied by 10^7 to give
                            // DateTime ticks for the readable datetime column; rtd is always
                            // written as 0.
                            myCommand_c.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime) values('" + dva[x].time + "','" + dva[x].press + "','" + dva[x].temp + "','0','" + DateTime.FromBinary(dva[x].time * 10000000).ToString(date_frmt + " " + time_frmt) + "')";
                            myCommand_c.ExecuteNonQuery();
                        }
                        //increment
                        ind = ind_lmt;

                    } while (ind_lmt < data_count);
                    // no_smooth is cleared after one calibrated run, so it turns smoothing off for
                    // a single calculation only.
                    if (no_smooth)
                        no_smooth = false;
                }
                else                    // GENERATE RTD FILE
                {
                    // RTD branch: no calibration or smoothing; ind is still 0 from its
                    // declaration, so batching starts from the first row.
                    do
                    {
                        ind_lmt = data_count;
                        if (ind_lmt - ind > 500000)
                        {
                            ind_lmt = ind + 500000;
                        }
                        //loading data
                        DataTable dt = new DataTable();
                        myCommand.CommandText = "select filetime, pressure, temperature, rtd from rawtable where suid > " + ind.ToString() + " and suid <= " + ind_lmt.ToString();
                        SQLiteDataReader r = myCommand.ExecuteReader();
                        dt.Load(r);
                        r.Close();
                        r.Dispose();
                        //convert
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            // value_PF and press_F are reused here to hold raw pressure and raw
                            // temperature as they are copied across.
                            value_PF = Convert.ToDouble(dt.Rows[i].ItemArray[1].ToString());
                            press_F = Convert.ToDouble(dt.Rows[i].ItemArray[2].ToString());
                            myCommand_c.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime) values('" + Convert.ToInt64(dt.Rows[i].ItemArray[0]).ToString()
                                                        + "','" + value_PF.ToString() + "','" + press_F.ToString() + "','0','" + DateTime.FromBinary(Convert.ToInt64(dt.Rows[i].ItemArray[0].ToString()) * 10000000).ToString(date_frmt + " " + time_frmt) + "')";
                            myCommand_c.ExecuteNonQuery();
                        }
                        dt.Dispose();
                        //increment
                        ind = ind_lmt;

                    } while (ind_lmt < data_count);
                }

                // Commits every batch written above in one step.
                myCommand_c.CommandText = "commit";
                myCommand_c.ExecuteNonQuery();

                mysql.Close();
                mysql.Dispose();
                myCommand.Dispose();
                mysql_c.Close();
                mysql_c.Dispose();
                myCommand_c.Dispose();
                dt_cal.Dispose();
            }
            catch (Exception em)
            {
                MessageBox.Show(em.Message);
            }
        }

        /// <summary>
        /// Makes sure a job's calculated file is current: the raw file's utc table shows its
        /// filetime values have been converted, and the calc file's smooth table shows
        /// calculate_values has run. A missing utc table triggers conversion plus recalculation, a
        /// missing smooth table triggers recalculation alone, and any exception is swallowed
        /// without a message.
        /// </summary>
        public static void apply_smoothing(string juid_m)
        {
            try
            {
                string mygauge;
                SQLiteConnection mysql_m = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                mysql_m.Open();
                SQLiteCommand myCommand_m = new SQLiteCommand(mysql_m);
                myCommand_m.CommandText = "select * from jobtable where jobuid = @jobuid";
                myCommand_m.Parameters.AddWithValue("@jobuid", juid_m);
                myCommand_m.ExecuteNonQuery();
                SQLiteDataReader r_m = myCommand_m.ExecuteReader();
                DataTable dt_m = new DataTable();
                dt_m.Load(r_m);
                r_m.Close();
                r_m.Dispose();
                myCommand_m.Parameters.Clear();
                //getting associated config
                myCommand_m.CommandText = "select selectedhw from configtable where configuid = @configuid";
                myCommand_m.Parameters.AddWithValue("@configuid", dt_m.Rows[0].ItemArray[1]);
                SQLiteDataReader r_c = myCommand_m.ExecuteReader();
                DataTable dt_g = new DataTable();
                dt_g.Load(r_c);
                r_c.Close();
                r_c.Dispose();
                myCommand_m.Parameters.Clear();
                mygauge = dt_g.Rows[0].ItemArray[0].ToString();

                //checking whether the raw data file already holds the utc marker table
                SQLiteConnection mysql_gs = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + dt_m.Rows[0].ItemArray[3].ToString());
                mysql_gs.Open();
                SQLiteCommand myCommand_gs = new SQLiteCommand(mysql_gs);
                // sqlite_master lists the file's tables, so a count of 0 means the utc marker
                // table is absent.
                myCommand_gs.CommandText = "select count(*) from sqlite_master where type='table' and name='utc'";
                if (Convert.ToInt32(myCommand_gs.ExecuteScalar()) == 0)
                {
                    // All raw rows are read into memory and the connection is closed before the
                    // file is recreated, because CreateFile below replaces the file the data came
                    // from.
                    myCommand_gs.CommandText = "select * from rawtable";
                    SQLiteDataReader ingest = myCommand_gs.ExecuteReader();
                    DataTable dt_ingest = new DataTable();
                    dt_ingest.Load(ingest);
                    ingest.Close();
                    ingest.Dispose();
                    mysql_gs.Close();
                    mysql_gs.Dispose();
                    myCommand_gs.Dispose();

                    SQLiteConnection.CreateFile(cur_dir + "data\\" + dt_m.Rows[0].ItemArray[3].ToString());
                    SQLiteConnection ing_mysql = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + dt_m.Rows[0].ItemArray[3].ToString());
                    ing_mysql.Open();
                    SQLiteCommand ing_com = new SQLiteCommand(ing_mysql);
                    ing_com.CommandText = "begin transaction";
                    ing_com.ExecuteNonQuery();
                    // The utc marker table and the new rawtable are created in the same
                    // transaction as the rows, so a committed file always carries both.
                    ing_com.CommandText = "create table if not exists utc(uuid integer primary key)";
                    ing_com.ExecuteNonQuery();
                    ing_com.CommandText = "CREATE TABLE rawtable(suid integer primary key autoincrement, filetime integer, pressure integer, temperature integer, rtd integer)";
                    ing_com.ExecuteNonQuery();
                    for (int i = 0; i < dt_ingest.Rows.Count; i++)
                    {
                        // Column 0 (the old suid) is dropped and renumbered by autoincrement. Each
                        // filetime is read as seconds of a Windows FILETIME, converted to local
                        // time by FromFileTime, and kept as DateTime ticks divided by 10^7, the
                        // seconds that calculate_values turns back into ticks.
                        ing_com.CommandText = "insert into rawtable(filetime, pressure, temperature, rtd) values('" + (DateTime.FromFileTime(Convert.ToInt64(dt_ingest.Rows[i].ItemArray[1]) * 10000000).Ticks / 10000000) + "','" + dt_ingest.Rows[i].ItemArray[2] + "','" + dt_ingest.Rows[i].ItemArray[3] + "','" + dt_ingest.Rows[i].ItemArray[4] + "')";
                        ing_com.ExecuteNonQuery();
                    }
                    ing_com.CommandText = "commit";
                    ing_com.ExecuteNonQuery();
                    ing_mysql.Close();
                    ing_mysql.Dispose();
                    ing_com.Dispose();
                    mysql_m.Close();
                    mysql_m.Dispose();
                    myCommand_m.Dispose();
                    // Calc values are always rebuilt after a conversion, using column 2 as the
                    // calibration uid, column 3 as the raw file and column 4 as the calc file.
                    calculate_values(Convert.ToInt64(dt_m.Rows[0].ItemArray[2]), dt_m.Rows[0].ItemArray[3].ToString(), dt_m.Rows[0].ItemArray[4].ToString(), mygauge);
                }
                else
                {
                    mysql_gs.Close();
                    mysql_gs.Dispose();
                    myCommand_gs.Dispose();

                    SQLiteConnection gsck_mysql = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + dt_m.Rows[0].ItemArray[4].ToString());
                    gsck_mysql.Open();
                    SQLiteCommand gsck_com = new SQLiteCommand(gsck_mysql);
                    gsck_com.CommandText = "select count(*) from sqlite_master where type='table' and name='smooth'";
                    // Raw data is already converted; the calc file is rebuilt only if it lacks the
                    // smooth marker table.
                    if (Convert.ToInt32(gsck_com.ExecuteScalar()) == 0)
                    {
                        gsck_mysql.Close();
                        gsck_mysql.Dispose();
                        gsck_com.Dispose();
                        mysql_m.Close();
                        mysql_m.Dispose();
                        myCommand_m.Dispose();
                        calculate_values(Convert.ToInt64(dt_m.Rows[0].ItemArray[2]), dt_m.Rows[0].ItemArray[3].ToString(), dt_m.Rows[0].ItemArray[4].ToString(), mygauge);
                    }
                    else
                    {
                        // Both markers exist, so only the connections are closed and nothing is
                        // recalculated.
                        gsck_mysql.Close();
                        gsck_mysql.Dispose();
                        gsck_com.Dispose();
                        mysql_m.Close();
                        mysql_m.Dispose();
                        myCommand_m.Dispose();
                    }
                }
                dt_g.Dispose();
                dt_m.Dispose();
            }
            catch
            {
            }
        }


        #endregion
    }
}
