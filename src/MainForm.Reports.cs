/*
 * Runs the report screen of MainForm, where a row of buttons switches between a browse mode and an
 * edit mode. In browse mode the report grid is shown and the buttons read New, Copy, Edit, Delete
 * and Plot; in edit mode the job tree is shown and they read Add Data, Remove, Save, Cancel and
 * Events. The New/Add, Copy/Remove, Plot/Events and Delete/Cancel handlers pick their action from
 * the current label text, so the labels carry the mode and have to be switched together. Entering
 * edit mode writes a new reptable row at once through createEmptyReport, and job_array then
 * collects the job ids shown in the tree. Reports live in the SQLite file database.db under
 * cur_dir, linked by repuid, and PlotDialog is set up through its static fields before it is
 * shown.
 */
namespace Dashboard_Professional
{
    partial class MainForm
    {


        private static string addReportParam(System.Data.SQLite.SQLiteCommand cmd, object value)
        {
            string name = "@p" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(name, System.Convert.ToString(value));
            return name;
        }

        private void createEmptyReport()
        {
            try
            {
                // cur_dir is joined to the file name with no separator added, so it has to end in
                // one.
                string appcon = "Data Source=" + cur_dir + "database.db";
                System.Data.SQLite.SQLiteConnection sqldbcon = new System.Data.SQLite.SQLiteConnection(appcon);
                sqldbcon.Open();
                System.Data.SQLite.SQLiteCommand sqlcon = new System.Data.SQLite.SQLiteCommand(sqldbcon);
                // The create and the insert run in one explicit transaction, which is closed by
                // the commit further down.
                sqlcon.CommandText = "begin transaction";
                sqlcon.ExecuteNonQuery();
                // The table is created on first use, so a fresh database gets reptable here. Every
                // column except repuid is text, matching the strings that addReportParam binds,
                // and repuid comes from autoincrement.
                sqlcon.CommandText = "create table if not exists reptable(repuid integer primary key autoincrement, repname text, company_name text, company_add text, wellname text, uwi text, field text, formation text, license text, kb_elev text, cf_elev text, gl_elev text, status text, well_type text, flow_path text, drill_leg text, tubing_present text, packer_present text, inner_tubing text, inner_casing text,outer_tubing text, test_type text, test_purpose text, h2s_present text, gas_rate text, oil_rate text, water_rate text, surface_temp text, init_tubing_press text, init_casing_press text, final_tubing_press text, final_casing_press text, tubing_depth text, tubing_depth_unit text, comments text)";
                sqlcon.ExecuteNonQuery();
                // The VALUES list is built while the parameters are added. C# evaluates the +
                // operands left to right, so each addReportParam call gets the next @p number in
                // the same order as the column list: @p0 for repname through @p33 for comments.
                // repname starts as an empty string.
                sqlcon.CommandText = "insert into reptable(repname, company_name, company_add, wellname, uwi, field, formation, license, kb_elev, cf_elev, gl_elev, status, well_type, flow_path, drill_leg, tubing_present, packer_present, inner_tubing, inner_casing, outer_tubing, test_type, test_purpose, h2s_present, gas_rate, oil_rate, water_rate, surface_temp, init_tubing_press, init_casing_press, final_tubing_press, final_casing_press, tubing_depth, tubing_depth_unit, comments) values (" + addReportParam(sqlcon, "") + "," + addReportParam(sqlcon, textWellCompanyName.Text) + "," + addReportParam(sqlcon, textWellCompanyAddress.Text) + "," + addReportParam(sqlcon, textWellWellName.Text) + "," + addReportParam(sqlcon, textWellUWI.Text) + "," + addReportParam(sqlcon, textWellField.Text) + "," + addReportParam(sqlcon, textWellFormation.Text) + "," + addReportParam(sqlcon, textWellLicense.Text) + ",";
                if (textWellKB.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else if (comboKBUnit.SelectedIndex == 1) sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellKB.Text) / 3.28084) + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellKB.Text)) + ",";
                if (textWellCF.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else if (comboCFUnit.SelectedIndex == 1) sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellCF.Text) / 3.28084) + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellCF.Text)) + ",";
                if (textWellGL.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else if (comboGLUnit.SelectedIndex == 1) sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellGL.Text) / 3.28084) + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellGL.Text)) + ",";
                // These combos are stored by their displayed Text, not by index.
                sqlcon.CommandText += addReportParam(sqlcon, comboWellStatus.Text) + "," + addReportParam(sqlcon, comboWellType.Text) + "," + addReportParam(sqlcon, comboWellFlow.Text) + "," + addReportParam(sqlcon, comboWellDrill.Text) + "," + addReportParam(sqlcon, comboWellTubing.Text) + "," + addReportParam(sqlcon, comboWellPacker.Text) + ",";
                // This diameter pattern repeats for all three pipe sizes. Index 1 divides by
                // 0.0393701, the inches-per-millimetre factor, so 2.875 becomes about 73.02;
                // otherwise the typed value is kept.
                if (textWellInnerTubing.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else if (comboWellInnerTubingUnit.SelectedIndex == 1) sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellInnerTubing.Text) / 0.0393701) + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellInnerTubing.Text)) + ",";
                if (textWellInnerCasing.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else if (comboWellInnerCasingUnit.SelectedIndex == 1) sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellInnerCasing.Text) / 0.0393701) + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellInnerCasing.Text)) + ",";
                if (textWellOuterTubing.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else if (comboWellOuterTubingUnit.SelectedIndex == 1) sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellOuterTubing.Text) / 0.0393701) + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textWellOuterTubing.Text)) + ",";
                // By position, textSerco's text fills gas_rate. The next two values, the converted
                // PBT depth and the PBT depth unit index, fill oil_rate and water_rate.
                sqlcon.CommandText += addReportParam(sqlcon, textTestType.Text) + "," + addReportParam(sqlcon, comboTestPurpose.Text) + "," + addReportParam(sqlcon, comboH2S.Text) + "," + addReportParam(sqlcon, textSerco.Text) + ",";
                // convert_mKB receives the typed depth and the unit index, and its result is what
                // gets stored.
                if (textPBTDepth.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, convert_mKB(System.Convert.ToDouble(textPBTDepth.Text), comboPBTDepthUnit.SelectedIndex)) + ",";
                // The unit index is stored even when the depth box is empty; a combo with nothing
                // selected gives -1.
                sqlcon.CommandText += addReportParam(sqlcon, comboPBTDepthUnit.SelectedIndex) + ",";
                // The surface temperature is stored after conversion by unit index. Index 1 is
                // Fahrenheit (212 gives 100), index 2 is Kelvin (300 gives 26.85), and any other
                // index, including -1, keeps the value as typed.
                if (textSurfaceTemp.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else switch (comboSurfaceTempUnit.SelectedIndex)
                {
                    case 1:
                        sqlcon.CommandText += addReportParam(sqlcon, (System.Convert.ToDouble(textSurfaceTemp.Text) - 32.0) * 5.0 / 9.0) + ",";
                        break;
                    case 2:
                        sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textSurfaceTemp.Text) - 273.15) + ",";
                        break;
                    default:
                        sqlcon.CommandText += addReportParam(sqlcon, System.Convert.ToDouble(textSurfaceTemp.Text)) + ",";
                        break;
                }
                // The four pressures share this shape. Empty stores "", otherwise convert_psi gets
                // the value, 14.0 and the unit index.
                if (textInitTubingPress.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, convert_psi(System.Convert.ToDouble(textInitTubingPress.Text), 14.0, comboInitTubingPressUnit.SelectedIndex)) + ",";
                if (textInitCasingPress.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, convert_psi(System.Convert.ToDouble(textInitCasingPress.Text), 14.0, comboInitCasingPressUnit.SelectedIndex)) + ",";
                if (textFinalTubingPress.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, convert_psi(System.Convert.ToDouble(textFinalTubingPress.Text), 14.0, comboFinalTubingPressUnit.SelectedIndex)) + ",";
                if (textFinalCasingPress.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, convert_psi(System.Convert.ToDouble(textFinalCasingPress.Text), 14.0, comboFinalCasingPressUnit.SelectedIndex)) + ",";
                // Tubing depth follows the PBT depth pattern, with its raw unit index stored right
                // after it.
                if (textTubingDepth.Text == "") sqlcon.CommandText += addReportParam(sqlcon, "") + ",";
                else sqlcon.CommandText += addReportParam(sqlcon, convert_mKB(System.Convert.ToDouble(textTubingDepth.Text), comboTubingDepthUnit.SelectedIndex)) + ",";
                sqlcon.CommandText += addReportParam(sqlcon, comboTubingDepthUnit.SelectedIndex) + ",";
                sqlcon.CommandText += addReportParam(sqlcon, textComments.Text) + ")";
                // This inserts exactly one row. Clearing the parameters afterwards leaves the
                // command without @p0 to @p33 before it is reused for the commit.
                sqlcon.ExecuteNonQuery();
                sqlcon.Parameters.Clear();

                // The commit makes the new row permanent; both callers run update_reportgrid right
                // after this method returns.
                sqlcon.CommandText = "commit";
                sqlcon.ExecuteNonQuery();
                sqldbcon.Close();
                sqldbcon.Dispose();
                sqlcon.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any failure lands here, and the statements after the failing one are skipped,
                // including the commit and Close.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// The label text selects the action. "New" opens edit mode on a blank report, and any
        /// other text (edit mode sets "Add Data") picks a job to add to the report being edited.
        /// </summary>
        private void buttonNewAddReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.labelNewAddReport.Text == "New")
                {
                    this.dataGridViewReport.Enabled = false;
                    this.dataGridViewReport.Visible = false;
                    this.treeViewJobDB.Visible = true;
                    this.labelReports.Text = "Job(s) in Report";
                    // job_array is emptied before populateTreeView, so the tree starts with no
                    // jobs.
                    job_array.Clear();
                    this.enableWellInfo(true);
                    this.enableTestInfo(true);
                    this.enableProdInfo(true);
                    this.enableGaugeInfo(true);
                    // clear_info runs before createEmptyReport, so the inserted row holds blank
                    // inputs; this is the only step that sets New apart from Copy.
                    this.clear_info();
                    this.populateTreeView();
                    this.populateProdInt();
                    this.buttonNewAddReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Add_512x512;
                    this.labelNewAddReport.Text = "Add Data";
                    this.buttonCopyRemoveReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
                    this.labelCopyRemoveReport.Text = "Remove";
                    this.buttonEditSaveReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
                    this.labelEditSaveReport.Text = "Save";
                    this.buttonDeleteCancelReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
                    this.labelDeleteCancelReport.Text = "Cancel";
                    this.buttonPlotReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Events_512x512;
                    this.labelPlotReport.Text = "Events";
                    this.buttonFinalReport.Enabled = false;
                    // The report row is written here at the start of editing, so it exists in
                    // reptable even if the user then cancels.
                    this.createEmptyReport();
                    this.update_reportgrid();
                    // The side menu and the final depth unit combo stay locked until the Cancel
                    // branch re-enables them.
                    this.splitMenu.Panel1.Enabled = false;
                    this.comboFinalDepthUnit.Enabled = false;
                }
                else
                {
                    // PlotDialog(2) returns the chosen job through the static PlotDialog.juid.
                    // juid is reset to "" before ShowDialog, so a value that is still empty
                    // afterwards means no job was picked; only then is the id appended and the
                    // tree and job info rebuilt.
                    PlotDialog event_form = new PlotDialog(2);
                    PlotDialog.juid = "";
                    event_form.ShowDialog();
                    if (PlotDialog.juid != "")
                    {                        
                        job_array.Add(PlotDialog.juid);
                        this.populateTreeView();
                        this.populate_job_info(null);
                    }
                    event_form.Dispose();
                    // The static search_str is cleared after every pick, whether or not a job was
                    // chosen.
                    PlotDialog.search_str = "";
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonCopyRemoveReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Copy follows the New path but skips clear_info. The inputs keep their current
                // contents, so createEmptyReport saves them as the new row; job_array is still
                // cleared, so jobs are not carried over.
                if (this.labelCopyRemoveReport.Text == "Copy")
                {
                    this.dataGridViewReport.Enabled = false;
                    this.dataGridViewReport.Visible = false;
                    this.treeViewJobDB.Visible = true;
                    this.labelReports.Text = "Job(s) in Report";
                    this.enableWellInfo(true);
                    this.enableTestInfo(true);
                    this.enableProdInfo(true);
                    this.enableGaugeInfo(true);
                    job_array.Clear();
                    this.populateTreeView();
                    this.populate_job_info(null);
                    this.populateProdInt();
                    this.buttonNewAddReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Add_512x512;
                    this.labelNewAddReport.Text = "Add Data";
                    this.buttonCopyRemoveReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
                    this.labelCopyRemoveReport.Text = "Remove";
                    this.buttonEditSaveReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
                    this.labelEditSaveReport.Text = "Save";
                    this.buttonDeleteCancelReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
                    this.labelDeleteCancelReport.Text = "Cancel";
                    this.buttonPlotReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Events_512x512;
                    this.labelPlotReport.Text = "Events";
                    this.buttonFinalReport.Enabled = false;
                    this.createEmptyReport();
                    this.update_reportgrid();
                    this.splitMenu.Panel1.Enabled = false;
                    this.comboFinalDepthUnit.Enabled = false;
                }
                else
                {
                    // Remove works on the tree selection. A child node counts as the job it
                    // belongs to.
                    if (this.treeViewJobDB.SelectedNode == null) System.Windows.Forms.MessageBox.Show("Please select a job first!", "Warning!");
                    else
                    {
                        System.Windows.Forms.TreeNode tn = this.treeViewJobDB.SelectedNode;
                        while (tn.Level != 0) tn = tn.Parent;
                        if (System.Windows.Forms.MessageBox.Show("Are you sure you want to remove dataset?", tn.Text, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // After the entry is removed, the tree and job info are rebuilt from
                            // the shortened job_array.
                            job_array.RemoveAt(tn.Index);
                            this.populateTreeView();
                            this.populate_job_info(null);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonPlotReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This check runs before the mode is looked at, so Events also needs a selected
                // report row; its ID is read further down.
                if (this.dataGridViewReport.SelectedRows.Count == 0) System.Windows.Forms.MessageBox.Show("Please select a report first!", "Warning!");
                // "Plot" while browsing opens the report layout with the report's jobs and events;
                // "Events" while editing opens the events dialog on the selected job of the report.
                else if (this.labelPlotReport.Text == "Plot")
                {
                    string id = this.dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                    System.Data.DataTable jobs = new System.Data.DataTable();
                    using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "database.db"))
                    {
                        con.Open();
                        // repjobtable may not exist yet, so sqlite_master is checked first; a
                        // missing table is treated the same as a report with no jobs.
                        System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand("select count(*) from sqlite_master where type='table' and name='repjobtable'", con);
                        if (System.Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                        {
                            // Jobs come back in repjobuid order, and that order is the order in
                            // which they are added to the plot.
                            cmd.CommandText = "select jobuid from repjobtable where repuid = @repuid order by repjobuid";
                            cmd.Parameters.AddWithValue("@repuid", id);
                            jobs.Load(cmd.ExecuteReader());
                        }
                    }
                    if (jobs.Rows.Count == 0) System.Windows.Forms.MessageBox.Show("Please add data to the report first!", "Warning!");
                    else
                    {
                        saveSettings();
                        PlotForm plt_form = new PlotForm();
                        plt_form.repuid = id;
                        // Every job is added before populate_events runs, so the events are loaded
                        // once, for the whole set.
                        foreach (System.Data.DataRow job in jobs.Rows) plt_form.addtoplot(job[0].ToString());
                        plt_form.populate_events();
                        plt_form.ShowDialog();
                        plt_form.Dispose();
                    }
                }
                else if (job_array.Count == 0) System.Windows.Forms.MessageBox.Show("Please add data to the report first!", "Warning!");
                else
                {
                    // With nothing selected, the first top-level node is used, which maps to
                    // job_array[0]. job_array is known to be non-empty here, but the tree is
                    // assumed to have at least one node.
                    System.Windows.Forms.TreeNode tn = this.treeViewJobDB.SelectedNode ?? this.treeViewJobDB.Nodes[0];
                    while (tn.Level != 0) tn = tn.Parent;
                    PlotDialog.juid = job_array[tn.Index];
                    PlotDialog.search_str = "";
                    PlotDialog.depthuid = "";
                    PlotDialog.repuid = this.dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                    using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "database.db"))
                    {
                        con.Open();
                        System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand("select caltable.minpress from jobtable, caltable where jobtable.jobuid = @jobuid and jobtable.calibuid = caltable.calibuid", con);
                        cmd.Parameters.AddWithValue("@jobuid", PlotDialog.juid);
                        PlotDialog.min_press = System.Convert.ToDouble(cmd.ExecuteScalar());
                    }
                    // The static juid, search_str, depthuid, repuid and min_press are all set
                    // before the dialog is constructed; editEUID is cleared after construction but
                    // before ShowDialog.
                    PlotDialog event_form = new PlotDialog(3);
                    PlotDialog.editEUID = null;
                    event_form.ShowDialog();
                    event_form.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDeleteCancelReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.labelDeleteCancelReport.Text == "Delete")
                {
                    // The report name from the grid serves as the caption of the confirmation box.
                    if (this.dataGridViewReport.SelectedRows.Count == 0) System.Windows.Forms.MessageBox.Show("Please select a report first!", "Warning!");
                    else if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete report?", this.dataGridViewReport.SelectedRows[0].Cells["Name"].Value.ToString(), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The report's rows go from every report table that exists.
                        using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "database.db"))
                        {
                            con.Open();
                            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con);
                            // One @repuid parameter is attached once and stays on the command for
                            // every statement in the loop.
                            cmd.Parameters.AddWithValue("@repuid", this.dataGridViewReport.SelectedRows[0].Cells["ID"].Value);
                            foreach (string table in new string[] { "reptable", "repjobtable", "prodtable", "eventstable" })
                            {
                                // The table name comes from the fixed array above. Tables that do
                                // not exist are skipped, so a database that has never held jobs,
                                // production data or events can still delete a report.
                                cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='" + table + "'";
                                if (System.Convert.ToInt32(cmd.ExecuteScalar()) == 0) continue;
                                cmd.CommandText = "delete from " + table + " where repuid = @repuid";
                                // Each delete runs on its own, without an enclosing transaction.
                                cmd.ExecuteNonQuery();
                            }
                        }
                        this.update_reportgrid();
                    }
                }
                else
                {
                    // Cancel ends the edit without saving, as Save does once it has written.
                    this.dataGridViewReport.Enabled = true;
                    // The report row that New or Copy inserted is not removed here. Only the
                    // controls return to browse mode.
                    this.dataGridViewReport.Visible = true;
                    this.treeViewJobDB.Visible = false;
                    this.labelReports.Text = "Report(s) in Database";
                    this.enableWellInfo(false);
                    this.enableTestInfo(false);
                    this.enableProdInfo(false);
                    this.enableGaugeInfo(false);
                    this.buttonNewAddReport.BackgroundImage = Dashboard_Professional.Properties.Resources.NewReport_Red_512x512;
                    this.labelNewAddReport.Text = "New";
                    this.buttonCopyRemoveReport.BackgroundImage = Dashboard_Professional.Properties.Resources.CopyReport_Red_512x512;
                    this.labelCopyRemoveReport.Text = "Copy";
                    this.buttonEditSaveReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Edit_RedOnWhite_512x512;
                    this.labelEditSaveReport.Text = "Edit";
                    this.buttonDeleteCancelReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
                    this.labelDeleteCancelReport.Text = "Delete";
                    this.buttonPlotReport.BackgroundImage = Dashboard_Professional.Properties.Resources.Plot_RedOnWhite_512x512;
                    this.labelPlotReport.Text = "Plot";
                    this.buttonFinalReport.Enabled = true;
                    this.update_reportgrid();
                    this.splitMenu.Panel1.Enabled = true;
                    this.comboFinalDepthUnit.Enabled = true;
                    // Plot is re-enabled here, whatever state edit mode left it in.
                    this.buttonPlotReport.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonFinalReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.dataGridViewReport.SelectedRows.Count == 0) System.Windows.Forms.MessageBox.Show("Please select a report first!", "Warning!");
                else
                {
                    // The header pages are built from the report's rows, so repuid is set first.
                    PlotDialog.repuid = this.dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                    // The dialog is modal and is disposed as soon as it closes.
                    PlotDialog final_form = new PlotDialog(5);
                    final_form.ShowDialog();
                    final_form.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Unlocks (true) or locks (false) the input controls directly on parent: text boxes become
        /// editable or read-only, the others enabled or disabled. Labels and grids are left alone.
        /// </summary>
        private void enableControls(System.Windows.Forms.Control parent, bool enable)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                // TextBoxBase covers TextBox, RichTextBox and MaskedTextBox. Making them read-only
                // keeps their text selectable and scrollable instead of greyed out.
                if (c is System.Windows.Forms.TextBoxBase) ((System.Windows.Forms.TextBoxBase)c).ReadOnly = !enable;
                else if (!(c is System.Windows.Forms.Label) && !(c is System.Windows.Forms.DataGridView)) c.Enabled = enable;
            }
        }

        private void enableWellInfo(bool enable)
        {
            enableControls(this.tabPageWellInfo, enable);
        }

        private void enableTestInfo(bool enable)
        {
            enableControls(this.tabPageTestInfo, enable);
        }

        /// <summary>
        /// The perforation buttons and value groups; the values inside stay as enableProdValues left them.
        /// </summary>
        private void enableProdInfo(bool enable)
        {
            enableControls(this.tabPageProdInt, enable);
        }

        private void enableProdValues(bool enable)
        {
            // This sets the inputs inside the top and base groups, not the groups themselves.
            enableControls(this.groupProdIntTop, enable);
            enableControls(this.groupProdIntBase, enable);
        }

        /// <summary>
        /// The controls on every gauge tab (built by populate_job_info).
        /// </summary>
        private void enableGaugeInfo(bool enable)
        {
            // tabPageGauge is walked as a set of tab pages, and only the pages present at the time
            // of the call are changed. In the Copy path, this runs before populate_job_info
            // rebuilds the gauge tabs.
            foreach (System.Windows.Forms.TabPage page in this.tabPageGauge.TabPages)
                enableControls(page, enable);
        }
    }
}
