/*
 * Builds a job summary tree from the main SQLite database and the per-job data files, and manages
 * the production intervals stored in prodtable for the report selected in dataGridViewReport. The
 * intervals grid is driven by three buttons: the text of the Edit/Save and Delete/Cancel labels is
 * the mode flag that each click handler reads, and newProdInt tells Save whether to insert or
 * update. Each database action opens its own connection to database.db under cur_dir and closes it
 * afterwards. After every change, populateProdInt reloads the grid and reselects the row that was
 * selected before. Typed depths pass through convert_mKB with a unit index before they are stored,
 * and the combo indexes are stored with them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        #region internal components




        /// <summary>
        /// Adds one top-level node per uid in job_array. For each job it reads the jobtable row,
        /// the caltable row keyed by job column 2 and the configtable row keyed by job column 1. It
        /// counts the rows of rawtable in the file named by job column 3 and takes the extremes of
        /// calctable in the file named by job column 4. It then adds a "Configuration" child and a
        /// flat list of summary children. Any exception ends the loop and shows its message, so
        /// jobs after the failing one get no node while the nodes already added stay.
        /// </summary>
        private void populateTreeView()
        {
            try
            {
                SQLiteConnection sql_con;
                SQLiteCommand sql_cmd;
                SQLiteDataReader sql_reader;

                sql_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                sql_con.Open();

                sql_cmd = new SQLiteCommand(sql_con);

                // Clearing first keeps node index k equal to the job_array index, which the
                // Nodes[k] lookup below relies on.
                treeViewJobDB.Nodes.Clear();

                for (int k = 0; k < job_array.Count;k++)
                {
                    DataTable JobTable = new DataTable();
                    // Only Rows[0] of each result is read below. A uid with no matching job makes
                    // Rows[0] throw, which ends the whole build through the catch.
                    sql_cmd.CommandText = "select * from jobtable where jobuid = " + job_array[k];
                    sql_reader = sql_cmd.ExecuteReader();
                    JobTable.Load(sql_reader);
                    sql_reader.Close();
                    sql_reader.Dispose();

                    // Job column 5 is the text of the job's top-level node.
                    treeViewJobDB.Nodes.Add(JobTable.Rows[0].ItemArray[5].ToString());

                    TreeNode tn = treeViewJobDB.Nodes[k];

                    string calib_result = "";
                    string sample_count;
                    string gaugetype_result = "";

                    DataTable CaliTable = new DataTable();
                    // The select order fixes the indexes used later: 0 calibdate, 1 maxpress, 2
                    // minpress, 3 maxtemp, 4 mintemp.
                    sql_cmd.CommandText = "select calibdate, maxpress, minpress, maxtemp, mintemp from caltable where calibuid = " + JobTable.Rows[0].ItemArray[2].ToString();
                    sql_reader = sql_cmd.ExecuteReader();
                    CaliTable.Load(sql_reader);
                    sql_reader.Close();
                    sql_reader.Dispose();

                    DataTable ConfTable = new DataTable();
                    sql_cmd.CommandText = "select * from configtable where configuid = " + JobTable.Rows[0].ItemArray[1].ToString();
                    sql_reader = sql_cmd.ExecuteReader();
                    ConfTable.Load(sql_reader);
                    sql_reader.Close();
                    sql_reader.Dispose();

                    // Job column 3 names a separate SQLite file in the data\ folder under cur_dir.
                    // Only its rawtable row count is used, as "Sample Count".
                    var wellcon = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + JobTable.Rows[0].ItemArray[3].ToString());
                    wellcon.Open();
                    var wellcom = new SQLiteCommand(wellcon);
                    wellcom.CommandText = "select count(*) from rawtable";
                    sample_count = wellcom.ExecuteScalar().ToString();
                    wellcon.Close();
                    wellcon.Dispose();
                    wellcom.Dispose();

                    DataTable CalcTable = new DataTable();
                    var calccon = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + JobTable.Rows[0].ItemArray[4].ToString());
                    calccon.Open();
                    var calccom = new SQLiteCommand(calccon);
                    // The result row is indexed in select order: 0 max pressure, 1 max
                    // temperature, 2 max rtd, 3 min pressure, 4 min temperature, 5 min rtd. The
                    // rtd values are not shown.
                    calccom.CommandText = "select max(pressure), max(temperature), max(rtd), min(pressure), min(temperature), min(rtd) from calctable";
                    sql_reader = calccom.ExecuteReader();
                    CalcTable.Load(sql_reader);
                    sql_reader.Close();
                    sql_reader.Dispose();

                    calccon.Close();
                    calccon.Dispose();
                    calccom.Dispose();

                    // This is the first child of tn, so the gauge and sample-rate lines below go
                    // under tn.Nodes[0].
                    tn.Nodes.Add("Configuration");

                    // The gauge text comes from the first character of config column 2. 'P', 'Q'
                    // and 'T' each give their own text, and any other letter leaves it empty. A
                    // string shorter than three characters throws at the [2] check.
                    if (ConfTable.Rows[0].ItemArray[2].ToString()[0] == 'P')
                        gaugetype_result = "Piezo-resistive transducer ";
                    else if (ConfTable.Rows[0].ItemArray[2].ToString()[0] == 'Q')
                        gaugetype_result = "Quartzdyne transduccer ";
                    else if (ConfTable.Rows[0].ItemArray[2].ToString()[0] == 'T')
                        gaugetype_result = "Unknown";

                    // A third character of 'L' appends the LCD suffix, so "PxL" gives
                    // "Piezo-resistive transducer with LCD".
                    if (ConfTable.Rows[0].ItemArray[2].ToString()[2] == 'L')
                        gaugetype_result += "with LCD";


                    tn.Nodes[0].Nodes.Add("Gauge Type -> " + gaugetype_result);

                    bool found = false;

                    // Ten slots pair config column 28+i (a count) with column 18+i (an interval
                    // shown in seconds). Only slots with a nonzero count are listed. Hours are
                    // count × seconds / 3600; for example, count 720 at 5 s gives 3600 / 3600 =
                    // "1.0000" Hrs. The product is taken in int before the division.
                    for (int i = 0; i < 10; i++)
                    {
                        if (Convert.ToInt32(ConfTable.Rows[0].ItemArray[28 + i].ToString()) != 0)
                        {
                            // The two Convert.ToInt32 values are multiplied as ints, and only then
                            // does dividing by 3600.0 make the result a double.
                            double times = Convert.ToInt32(ConfTable.Rows[0].ItemArray[28 + i].ToString()) * Convert.ToInt32(ConfTable.Rows[0].ItemArray[18 + i].ToString()) / 3600.0;
                            tn.Nodes[0].Nodes.Add((i + 1) + ".Variable Sample Rate = " + Convert.ToInt32(ConfTable.Rows[0].ItemArray[18 + i].ToString()) + " s for " + times.ToString("0.0000") + " Hrs");
                            found = true;
                        }
                    }
                    // Config column 5 is always shown. It is labeled "Fixed" when no variable slot
                    // was listed and "Overrun" when at least one was.
                    if (!found)
                        tn.Nodes[0].Nodes.Add("Fixed Sample Rate -> " + Convert.ToInt32(ConfTable.Rows[0].ItemArray[5].ToString()).ToString() + " s");
                    else
                        tn.Nodes[0].Nodes.Add("Overrun Sample Rate -> " + Convert.ToInt32(ConfTable.Rows[0].ItemArray[5].ToString()).ToString() + " s");

                    // Job columns 18, 19 and 7 hold DateTime.ToBinary values stored as text. They
                    // are decoded with FromBinary and printed with date_frmt and time_frmt.
                    tn.Nodes.Add("Start date -> " + DateTime.FromBinary(Convert.ToInt64(JobTable.Rows[0].ItemArray[18].ToString())).ToString(date_frmt + " " + time_frmt));
                    tn.Nodes.Add("End date -> " + DateTime.FromBinary(Convert.ToInt64(JobTable.Rows[0].ItemArray[19].ToString())).ToString(date_frmt + " " + time_frmt));
                    tn.Nodes.Add("Imported -> " + DateTime.FromBinary(Convert.ToInt64(JobTable.Rows[0].ItemArray[7].ToString())).ToString(date_frmt + " " + time_frmt));
                    tn.Nodes.Add("Gauge Name -> " + JobTable.Rows[0].ItemArray[17].ToString());
                    tn.Nodes.Add("Sample Count -> " + sample_count);

                    // The calibration date is shown as stored, with no reformatting.
                    tn.Nodes.Add("Calib Date -> " + CaliTable.Rows[0].ItemArray[0].ToString());

                    // mul_fac is read from calibration index 2 and passed to every
                    // convert_pressure call below, both calibration and measured.
                    double mul_fac = Convert.ToDouble(CaliTable.Rows[0].ItemArray[2].ToString());

                    // Padding "0." with zeros to settingDecimal + 2 characters gives
                    // settingDecimal decimal places; settingDecimal 3 gives "0.000".
                    tn.Nodes.Add("Max Calib Press -> " + convert_pressure(Convert.ToDouble(CaliTable.Rows[0].ItemArray[1].ToString()), mul_fac, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Min Calib Press -> " + convert_pressure(Convert.ToDouble(CaliTable.Rows[0].ItemArray[2].ToString()), mul_fac, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Max Calib Temp -> " + convert_temperature(Convert.ToDouble(CaliTable.Rows[0].ItemArray[3].ToString()), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));
                    tn.Nodes.Add("Min Calib Temp -> " + convert_temperature(Convert.ToDouble(CaliTable.Rows[0].ItemArray[4].ToString()), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));

                    // Measured pressures come from calctable result indexes 0 and 3, and
                    // temperatures from 1 and 4. They are converted with the same unit settings as
                    // the calibration limits above.
                    tn.Nodes.Add("Max Press -> " + convert_pressure(Convert.ToDouble(CalcTable.Rows[0].ItemArray[0].ToString()), mul_fac, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Min Press -> " + convert_pressure(Convert.ToDouble(CalcTable.Rows[0].ItemArray[3].ToString()), mul_fac, p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(p_unit));
                    tn.Nodes.Add("Max Temp -> " + convert_temperature(Convert.ToDouble(CalcTable.Rows[0].ItemArray[1].ToString()), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));
                    tn.Nodes.Add("Min Temp -> " + convert_temperature(Convert.ToDouble(CalcTable.Rows[0].ItemArray[4].ToString()), t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(t_unit));
                    CaliTable.Dispose();
                    ConfTable.Dispose();
                    JobTable.Dispose();
                }
                sql_con.Close();
                sql_con.Dispose();
                sql_cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Resets both unit combos to the report depth unit setting and blanks all twelve depth
        /// boxes. It is called when the grid is reloaded and when add mode starts, so typed values
        /// never survive either step.
        /// </summary>
        private void clearProdInt()
        {
            try
            {
                // Both combos get the same index, so a later save stores the report unit unless
                // the user changes a combo.
                comboMDUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;
                comboTVDCalcUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;
                textTopMD.Text = "";
                textTopMD1.Text = "";
                textTopMD2.Text = "";
                textTopTVD1.Text = "";
                textTopTVD2.Text = "";
                textTopTVD.Text = "";
                textBaseMD.Text = "";
                textBaseMD1.Text = "";
                textBaseMD2.Text = "";
                textBaseTVD1.Text = "";
                textBaseTVD2.Text = "";
                textBaseTVD.Text = "";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Reloads the intervals grid for the report selected in dataGridViewReport, then restores
        /// the earlier selection by produid. It needs a selected report row with an "ID" cell.
        /// Without one, the catch shows the exception message and leaves the grid cleared. The
        /// depth boxes are left blank, not filled from the selected interval.
        /// </summary>
        private void populateProdInt()
        {
            try
            {
                string selected_prodint = "";
                SQLiteConnection sql_con;
                SQLiteCommand sql_cmd;
                SQLiteDataReader sql_reader;

                if (dataGridViewProdInt.SelectedRows.Count > 0)
                {
                    // The selected produid is read before Rows.Clear, because clearing the grid
                    // drops the selection.
                    selected_prodint = dataGridViewProdInt[0, dataGridViewProdInt.SelectedRows[0].Index].Value.ToString();
                }

                clearProdInt();
                dataGridViewProdInt.Rows.Clear();

                sql_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                sql_con.Open();

                sql_cmd = new SQLiteCommand(sql_con);

                // prodtable is only created by the first Add save. Until then this check skips the
                // query, and the grid stays empty instead of failing on a missing table.
                sql_cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='prodtable'";
                if (Convert.ToInt32(sql_cmd.ExecuteScalar()) != 0)
                {
                    DataTable ProdTable = new DataTable();
                    // Rows are filtered by the report's ID cell, so each report lists only its own
                    // intervals.
                    sql_cmd.CommandText = "select * from prodtable where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                    sql_reader = sql_cmd.ExecuteReader();
                    ProdTable.Load(sql_reader);
                    sql_reader.Close();
                    sql_reader.Dispose();

                    for (int i = 0; i < ProdTable.Rows.Count; i++)
                    {
                        // Grid column 0 gets produid (table column 0) and grid column 1 gets the
                        // name (table column 2). Edit, Save and Delete read these two positions.
                        // The row gets its values before it is added: Mono selects the first
                        // row added and raises SelectionChanged inside Rows.Add.
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(dataGridViewProdInt, ProdTable.Rows[i].ItemArray[0], ProdTable.Rows[i].ItemArray[2]);
                        dataGridViewProdInt.Rows.Add(row);
                    }
                    ProdTable.Dispose();
                }

                sql_con.Close();
                sql_con.Dispose();
                sql_cmd.Dispose();

                // Column 0 text is compared with the remembered produid. If that row was deleted,
                // or nothing was selected before, no row is selected here.
                for (int i = 0; i < dataGridViewProdInt.RowCount; i++)
                {
                    if (dataGridViewProdInt[0, i].Value.ToString() == selected_prodint)
                    {
                        dataGridViewProdInt.Rows[i].Selected = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Enters add mode: Add is disabled, the depth inputs are enabled, and the two buttons
        /// switch image and label to Save and Cancel. The other handlers read those labels. Unlike
        /// edit mode, the grid stays enabled.
        /// </summary>
        private void buttonAddProdInt_Click(object sender, EventArgs e)
        {
            try
            {
                buttonAddProdInt.Enabled = false;
                enableProdValues(true);
                buttonEditSaveProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
                labelEditSaveProdInt.Text = "Save";
                buttonDelCancelProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
                labelDelCancelProdInt.Text = "Cancel";

                // With newProdInt true, the next Save inserts a new row instead of updating the
                // selected one.
                newProdInt = true;
                clearProdInt();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// The same button is Edit or Save depending on its label text. As Edit, it needs a
        /// selected row and then locks the grid, so the row whose produid Save uses cannot change.
        /// As Save, it asks for a name and then inserts (newProdInt true) or updates the selected
        /// row (newProdInt false). On success it returns to view mode and reloads. On an empty name
        /// or an exception, it stays in Save mode so the user can retry or cancel.
        /// </summary>
        private void buttonEditSaveProdInt_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode test compares against the label's literal text, so the strings set here
                // and in the other handlers must match exactly.
                if (labelEditSaveProdInt.Text.Equals("Edit"))
                {
                    if (dataGridViewProdInt.SelectedRows.Count > 0)
                    {
                        dataGridViewProdInt.Enabled = false;
                        buttonAddProdInt.Enabled = false;

                        enableProdValues(true);
                        buttonEditSaveProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
                        labelEditSaveProdInt.Text = "Save";
                        buttonDelCancelProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
                        labelDelCancelProdInt.Text = "Cancel";

                        // newProdInt false makes Save take the update branch for the locked
                        // selected row.
                        newProdInt = false;
                    }
                    else
                    {
                        MessageBox.Show("Please select a name to edit.", "Error :(");
                    }
                }
                else
                {
                    string name = "";
                    string currname = "";
                    if (!newProdInt)
                        currname = dataGridViewProdInt[1, dataGridViewProdInt.SelectedRows[0].Index].Value.ToString();

                    // Interaction.InputBox returns an empty string when the user cancels, so
                    // cancelling is handled like an empty name below.
                    name = Microsoft.VisualBasic.Interaction.InputBox("Enter Formation : ", "Perforation", currname);

                    // An empty name only shows an error. The mode and the typed depths stay, so
                    // Save can be pressed again.
                    if (name == "")
                    {
                        MessageBox.Show("Invalid Name.", "Error :(");
                    }
                    else
                    {
                        SQLiteConnection sql_con;
                        SQLiteCommand sql_cmd;

                        if (newProdInt)
                        {
                            // Insert path: creating the table and inserting the row run inside one
                            // explicit transaction on this connection.
                            sql_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                            sql_con.Open();

                            sql_cmd = new SQLiteCommand(sql_con);
                            // Because begin and commit wrap both statements, the table creation
                            // and the insert either both apply or neither does.
                            sql_cmd.CommandText = "begin transaction";
                            sql_cmd.ExecuteNonQuery();
                            try
                            {

                            // The column list fixes the order in which the insert text below
                            // appends values. All depth and unit values are stored as text.
                            sql_cmd.CommandText = "create table if not exists prodtable(produid integer primary key autoincrement, repuid integer, name text, top_md text, top_tvd text, bot_md text, bot_tvd text, top_md1 text, top_md2 text, top_tvd1 text, top_tvd2 text, bot_md1 text, bot_md2 text, bot_tvd1 text, bot_tvd2 text, md_unit text, calc_unit text)";
                            sql_cmd.ExecuteNonQuery();
                            // Every value is written as a quoted string. Each piece ends with
                            // "','", which closes its value and opens the quote of the next one,
                            // and the last piece closes with "')". Single quotes in the name are
                            // doubled so they stay inside the literal.
                            sql_cmd.CommandText = "insert into prodtable(repuid, name, top_md, top_tvd, bot_md, bot_tvd, top_md1, top_md2, top_tvd1, top_tvd2, bot_md1, bot_md2, bot_tvd1, bot_tvd2, md_unit, calc_unit) values ('" + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString() + "','";
                            sql_cmd.CommandText += name.Replace("'", "''") + "','";

                            if (textTopMD.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textTopMD.Text), comboMDUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";
                            if (textTopTVD.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textTopTVD.Text), Properties.Settings.Default.settingReportDepthUnit) + "','";
                            else
                                sql_cmd.CommandText += "','";

                            if (textBaseMD.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textBaseMD.Text), comboMDUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";
                            if (textBaseTVD.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textBaseTVD.Text), Properties.Settings.Default.settingReportDepthUnit) + "','";
                            else
                                sql_cmd.CommandText += "','";

                            // The four fields from here down, and the four after them, all convert
                            // with comboTVDCalcUnit.
                            if (textTopMD1.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textTopMD1.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";
                            if (textTopMD2.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textTopMD2.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";

                            if (textTopTVD1.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textTopTVD1.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";
                            if (textTopTVD2.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textTopTVD2.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";

                            if (textBaseMD1.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textBaseMD1.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";
                            if (textBaseMD2.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textBaseMD2.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";

                            if (textBaseTVD1.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textBaseTVD1.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";
                            if (textBaseTVD2.Text != "")
                                sql_cmd.CommandText += convert_mKB(Convert.ToDouble(textBaseTVD2.Text), comboTVDCalcUnit.SelectedIndex) + "','";
                            else
                                sql_cmd.CommandText += "','";

                            // The two combo indexes fill md_unit and calc_unit, in that order,
                            // ending the value list.
                            sql_cmd.CommandText += comboMDUnit.SelectedIndex + "','";
                            sql_cmd.CommandText += comboTVDCalcUnit.SelectedIndex + "')";
                            sql_cmd.ExecuteNonQuery();

                            sql_cmd.CommandText = "commit";
                            sql_cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                                // Closing discards the uncommitted transaction and releases the database.
                                sql_con.Close();
                                // After the connection is released, the rethrow sends the error to
                                // the outer catch. The form stays in Save mode with the typed
                                // values kept.
                                sql_con.Dispose();
                                sql_cmd.Dispose();
                                throw;
                            }

                            sql_con.Close();
                            sql_con.Dispose();
                            sql_cmd.Dispose();

                            // Returning to view mode happens only after a committed insert,
                            // because an exception skips these lines.
                            dataGridViewProdInt.Enabled = true;
                            buttonAddProdInt.Enabled = true;

                            enableProdValues(false);
                            buttonEditSaveProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Edit_RedOnWhite_512x512;
                            labelEditSaveProdInt.Text = "Edit";
                            buttonDelCancelProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
                            labelDelCancelProdInt.Text = "Delete";

                            newProdInt = false;

                            // The reload keeps the previously selected produid selected. The new
                            // row is not selected unless the grid selects it by itself.
                            populateProdInt();
                        }
                        else
                        {
                            // The grid was disabled when edit mode started, so the row chosen then
                            // is still selected. With no selection, nothing is saved and the form
                            // stays in Save mode.
                            if (dataGridViewProdInt.SelectedRows.Count > 0)
                            {
                                string selected_prodint = dataGridViewProdInt[0, dataGridViewProdInt.SelectedRows[0].Index].Value.ToString();

                                sql_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                sql_con.Open();

                                sql_cmd = new SQLiteCommand(sql_con);

                                // The name is bound as a parameter. The parameter list is cleared
                                // afterwards because the same command object is reused for the
                                // statements that follow.
                                sql_cmd.CommandText = "update prodtable set name = @name where produid = " + selected_prodint;
                                sql_cmd.Parameters.AddWithValue("@name", name);
                                sql_cmd.ExecuteNonQuery();
                                sql_cmd.Parameters.Clear();

                                // Each column is written by its own UPDATE, with no surrounding
                                // transaction. If one conversion throws partway, the columns
                                // already written keep their new values and the rest keep their
                                // old ones.
                                string temp_str = "";
                                // An empty box stores an empty string, which clears the column.
                                // The unit mapping matches the insert path.
                                if (textTopMD.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textTopMD.Text), comboMDUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set top_md ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textTopTVD.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textTopTVD.Text), Properties.Settings.Default.settingReportDepthUnit) + "";
                                sql_cmd.CommandText = "update prodtable set top_tvd ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textBaseMD.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textBaseMD.Text), comboMDUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set bot_md ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textBaseTVD.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textBaseTVD.Text), Properties.Settings.Default.settingReportDepthUnit) + "";
                                sql_cmd.CommandText = "update prodtable set bot_tvd ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textTopMD1.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textTopMD1.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set top_md1 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textTopMD2.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textTopMD2.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set top_md2 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textTopTVD1.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textTopTVD1.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set top_tvd1 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textTopTVD2.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textTopTVD2.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set top_tvd2 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textBaseMD1.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textBaseMD1.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set bot_md1 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textBaseMD2.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textBaseMD2.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set bot_md2 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textBaseTVD1.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textBaseTVD1.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set bot_tvd1 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "";
                                if (textBaseTVD2.Text != "")
                                    temp_str = convert_mKB(Convert.ToDouble(textBaseTVD2.Text), comboTVDCalcUnit.SelectedIndex) + "";
                                sql_cmd.CommandText = "update prodtable set bot_tvd2 ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                // The current combo indexes are stored as text, replacing the
                                // saved units.
                                temp_str = "" + comboMDUnit.SelectedIndex;
                                sql_cmd.CommandText = "update prodtable set md_unit ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                temp_str = "" + comboTVDCalcUnit.SelectedIndex;
                                sql_cmd.CommandText = "update prodtable set calc_unit ='" + temp_str + "' where produid = " + selected_prodint;
                                sql_cmd.ExecuteNonQuery();

                                sql_con.Close();
                                sql_con.Dispose();
                                sql_cmd.Dispose();

                                // Edit mode ends here: the grid and Add are re-enabled and the
                                // labels go back to Edit and Delete.
                                dataGridViewProdInt.Enabled = true;
                                buttonAddProdInt.Enabled = true;

                                enableProdValues(false);
                                buttonEditSaveProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Edit_RedOnWhite_512x512;
                                labelEditSaveProdInt.Text = "Edit";
                                buttonDelCancelProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
                                labelDelCancelProdInt.Text = "Delete";

                                newProdInt = false;

                                // The reload reselects the edited row by its produid and clears
                                // the depth boxes.
                                populateProdInt();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// The same button is Delete or Cancel depending on its label text. As Delete, it needs a
        /// selected row, asks for confirmation, removes that produid and reloads. As Cancel, it
        /// leaves add or edit mode without writing anything and reloads, which discards the typed
        /// depths.
        /// </summary>
        private void buttonDelCancelProdInt_Click(object sender, EventArgs e)
        {
            try
            {
                if (labelDelCancelProdInt.Text.Equals("Delete"))
                {
                    if (dataGridViewProdInt.SelectedRows.Count > 0)
                    {
                        // The confirmation box uses the interval name from grid column 1 as its
                        // caption. Only a Yes answer deletes.
                        if (MessageBox.Show("Are you sure you want to delete?", dataGridViewProdInt.SelectedRows[0].Cells[1].Value.ToString(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            SQLiteConnection sql_con;
                            SQLiteCommand sql_cmd;

                            sql_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                            sql_con.Open();

                            sql_cmd = new SQLiteCommand(sql_con);
                            // The row is removed by the produid in grid column 0.
                            sql_cmd.CommandText = "delete from prodtable where produid = " + dataGridViewProdInt.SelectedRows[0].Cells[0].Value.ToString();
                            sql_cmd.ExecuteNonQuery();

                            sql_con.Close();
                            sql_con.Dispose();
                            sql_cmd.Dispose();

                            // The remembered selection was the deleted produid, so the reload
                            // finds no matching row to reselect.
                            populateProdInt();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select an interval to delete.", "Error :(");
                    }
                }
                else
                {
                    // Cancel path: restores the view-mode state that a successful Save also sets.
                    dataGridViewProdInt.Enabled = true;
                    buttonAddProdInt.Enabled = true;

                    enableProdValues(false);
                    buttonEditSaveProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Edit_RedOnWhite_512x512;
                    labelEditSaveProdInt.Text = "Edit";
                    buttonDelCancelProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
                    labelDelCancelProdInt.Text = "Delete";

                    newProdInt = false;

                    // The reload runs clearProdInt, so values typed during add or edit are dropped
                    // and the grid shows what is stored.
                    populateProdInt();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        #endregion
        #region internal variables



        
        #endregion
    }
}
