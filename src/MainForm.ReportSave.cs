/*
 * Handles the report panel's dual-purpose Edit/Save button, whose label text acts as the mode
 * flag. In Edit mode it switches the panel to the job tree, unlocks the info tabs and relabels the
 * sibling buttons into their editing roles. In Save mode it asks for a name and writes every form
 * field into the selected report's reptable row. It then replaces that report's gauge rows in
 * repjobtable from the per-gauge controls and job_array, and returns the panel to browsing. Values
 * typed in alternate units are converted before storage, by inline formulas or by convert_mKB,
 * convert_psi and convert_m, and any exception ends in one error message box.
 */
namespace Dashboard_Professional
{
    using Properties;
    using System;
    using System.CodeDom.Compiler;
    using System.Configuration.Install;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Toggles between entering edit mode and saving. The Save branch needs a selected grid
        /// row. It also needs job_array filled so that job_array[i] belongs to the gauge controls
        /// at index i.
        /// </summary>
        private void buttonEditSaveReport_Click(object sender, EventArgs e)
        {
            int index;
            double minpress;
            // val_str first holds the report name and is later reused for each gauge's converted
            // values, after the name has already been written.
            string val_str;
            // sql never holds a statement here; it carries the formatted text of each converted
            // value before that text is spliced into an update.
            string sql;

            // Every failure below, including a number box that won't parse, lands in the catch at
            // the end, which shows the message without resetting the panel's mode.
            try
            {
                // Comparing the label text is how the button knows its mode: "Edit" while
                // browsing, "Save" once editing.
                if (labelEditSaveReport.Text.Equals("Edit"))
                {
                    // Editing needs a chosen report; without one only a message is shown and
                    // nothing changes.
                    if (dataGridViewReport.SelectedRows.Count > 0)
                    {
                        // The grid is hidden and disabled while editing, so the row that Save
                        // later reads through SelectedRows[0] stays the one chosen here.
                        dataGridViewReport.Enabled = false;
                        dataGridViewReport.Visible = false;

                        treeViewJobDB.Visible = true;

                        labelReports.Text = "Job(s) in Report";

                        // enableControls makes the text boxes on these tabs writable and enables
                        // their other inputs.
                        enableWellInfo(true);
                        enableTestInfo(true);
                        enableProdInfo(true);
                        enableGaugeInfo(true);

                        // The sibling buttons take their editing roles here. Their handlers decide
                        // what to do by comparing these label texts, so the strings must match
                        // exactly.
                        buttonNewAddReport.BackgroundImage = Resources.Add_512x512;
                        labelNewAddReport.Text = "Add Data";

                        buttonCopyRemoveReport.BackgroundImage = Resources.Delete_RedOnWhite_512x512;
                        labelCopyRemoveReport.Text = "Remove";

                        buttonEditSaveReport.BackgroundImage = Resources.Save_RedOnWhite_512x512;
                        labelEditSaveReport.Text = "Save";

                        buttonDeleteCancelReport.BackgroundImage = Resources.Cancel_RedOnWhite_512x512;
                        labelDeleteCancelReport.Text = "Cancel";

                        buttonPlotReport.BackgroundImage = Resources.Events_512x512;
                        labelPlotReport.Text = "Events";

                        // The final report button, the left menu panel and the final depth unit
                        // stay locked until Save or Cancel restores them.
                        buttonFinalReport.Enabled = false;

                        splitMenu.Panel1.Enabled = false;
                        comboFinalDepthUnit.Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("Please select a report to edit.", "Error :(");
                    }
                }
                else
                {

                    // InputBox returns an empty string when cancelled, so cancelling and clearing
                    // the name both give "Invalid Name." and leave edit mode open. The current
                    // name is offered as the default. If no row is selected, reading
                    // SelectedRows[0] here throws and the catch shows the message.
                    val_str = global::Microsoft.VisualBasic.Interaction.InputBox("Enter the name of the report : ", "Report Name", dataGridViewReport.SelectedRows[0].Cells["Name"].Value.ToString(), -1, -1);

                    if(val_str.Equals("")) MessageBox.Show("Invalid Name.", "Error :(");
                    else
                    {
                        if (dataGridViewReport.SelectedRows.Count > 0)
                        {
                            // cur_dir is joined straight to the file name, so it must end with a
                            // path separator.
                            SQLiteConnection db2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                            SQLiteCommand cmd = new SQLiteCommand(db2);
                            // If anything throws inside, the finally disposes the command and
                            // connection. SQLite rolls back a transaction still open when its
                            // connection closes, so a half-finished batch is not kept.
                            try
                            {
                            db2.Open();

                            // All reptable updates share one transaction, so the report fields are
                            // written together or not at all.
                            cmd.CommandText = "begin transaction";
                            cmd.ExecuteNonQuery();

                            // Each field is its own update keyed on the row's ID cell. Text is
                            // quoted with any single quote doubled, so O'Neil is stored as typed.
                            cmd.CommandText = "update reptable set repname = '" + val_str.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set company_name = '" + textWellCompanyName.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set company_add = '" + textWellCompanyAddress.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set wellname = '" + textWellWellName.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set uwi = '" + textWellUWI.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set field = '" + textWellField.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set formation = '" + textWellFormation.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set license = '" + textWellLicense.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textWellKB.Text.Equals("")) sql = "";
                            else
                            {
                                if (comboKBUnit.SelectedIndex == 1)
                                    sql = (Convert.ToDouble(textWellKB.Text) / 3.28084).ToString();
                                else
                                    sql = Convert.ToDouble(textWellKB.Text).ToString();
                                   
                            }

                            // The converted number is written back as quoted text formatted by the
                            // current culture, matching the all-text columns.
                            cmd.CommandText = "update reptable set kb_elev = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textWellCF.Text.Equals("")) sql = "";
                            else
                            {
                                if (comboCFUnit.SelectedIndex == 1)
                                    sql = (Convert.ToDouble(textWellCF.Text) / 3.28084).ToString();
                                else
                                    sql = Convert.ToDouble(textWellCF.Text).ToString();
                            }

                            cmd.CommandText = "update reptable set cf_elev = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textWellGL.Text.Equals("")) sql = "";
                            else
                            {
                                if (comboGLUnit.SelectedIndex == 1)
                                    sql = (Convert.ToDouble(textWellGL.Text) / 3.28084).ToString();
                                else
                                    sql = Convert.ToDouble(textWellGL.Text).ToString();
                            }

                            cmd.CommandText = "update reptable set gl_elev = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set status = '" + comboWellStatus.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set well_type = '" + comboWellType.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set flow_path = '" + comboWellFlow.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set drill_leg = '" + comboWellDrill.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set tubing_present = '" + comboWellTubing.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set packer_present = '" + comboWellPacker.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            // The three pipe sizes follow the same pattern with divisor 0.0393701:
                            // with index 1, 2.375 becomes about 60.32.
                            if (textWellInnerTubing.Text.Equals("")) sql = "";
                            else
                            {
                                if (comboWellInnerTubingUnit.SelectedIndex == 1)
                                    sql = (Convert.ToDouble(textWellInnerTubing.Text) / 0.0393701).ToString();
                                else
                                    sql = Convert.ToDouble(textWellInnerTubing.Text).ToString();
                            }
                            
                            cmd.CommandText = "update reptable set inner_tubing = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textWellInnerCasing.Text.Equals("")) sql = "";
                            else
                            {
                                if (comboWellInnerCasingUnit.SelectedIndex == 1)
                                    sql = (Convert.ToDouble(textWellInnerCasing.Text) / 0.0393701).ToString();
                                else
                                    sql = Convert.ToDouble(textWellInnerCasing.Text).ToString();
                            }

                            cmd.CommandText = "update reptable set inner_casing = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textWellOuterTubing.Text.Equals("")) sql = "";
                            else
                            {
                                if (comboWellOuterTubingUnit.SelectedIndex == 1)
                                    sql = (Convert.ToDouble(textWellOuterTubing.Text) / 0.0393701).ToString();
                                else
                                    sql = Convert.ToDouble(textWellOuterTubing.Text).ToString();
                            }


                            cmd.CommandText = "update reptable set outer_tubing = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set test_type = '" + textTestType.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set test_purpose = '" + comboTestPurpose.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set h2s_present = '" + comboH2S.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            // The gas_rate column is filled from textSerco as plain text, with no
                            // conversion.
                            cmd.CommandText = "update reptable set gas_rate = '" + textSerco.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            // The plug-back depth goes through convert_mKB with its unit index and
                            // is stored in the oil_rate column. The next update stores that unit
                            // index in water_rate, the same pairing createEmptyReport writes.
                            if (textPBTDepth.Text.Equals("")) sql = "";
                            else sql = convert_mKB(Convert.ToDouble(textPBTDepth.Text), comboPBTDepthUnit.SelectedIndex).ToString();

                            cmd.CommandText = "update reptable set oil_rate = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            // The unit index is stored as text and is -1 when no unit is selected.
                            cmd.CommandText = "update reptable set water_rate = '" + comboPBTDepthUnit.SelectedIndex + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textSurfaceTemp.Text.Equals("")) sql = "";
                            else
                            {
                                // Index 1 applies the Fahrenheit-to-Celsius formula (212 gives
                                // 100), and index 2 subtracts 273.15 (300 gives 26.85). Every
                                // other index, -1 included, keeps the number as typed.
                                switch (comboSurfaceTempUnit.SelectedIndex)
                                {

                                    case 1:

                                        sql = ((Convert.ToDouble(textSurfaceTemp.Text) - 32.00) * 5.0 / 9.0).ToString();
                                        break;

                                    case 2:

                                        sql = (Convert.ToDouble(textSurfaceTemp.Text) - 273.15).ToString();
                                        break;

                                    default:

                                        sql = Convert.ToDouble(textSurfaceTemp.Text).ToString();
                                        break;
                                }
                            }

                            cmd.CommandText = "update reptable set surface_temp = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            // The four wellhead pressures all pass the fixed 14.0 to convert_psi
                            // with their own unit index, whereas the gauge maximum pressure below
                            // passes the job's calibration minimum instead.
                            if (textInitTubingPress.Text.Equals("")) sql = "";
                            else sql = convert_psi(Convert.ToDouble(textInitTubingPress.Text), 14.0, comboInitTubingPressUnit.SelectedIndex).ToString();

                            cmd.CommandText = "update reptable set init_tubing_press = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textInitCasingPress.Text.Equals("")) sql = "";
                            else sql = convert_psi(Convert.ToDouble(textInitCasingPress.Text), 14.0, comboInitCasingPressUnit.SelectedIndex).ToString();

                            cmd.CommandText = "update reptable set init_casing_press = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textFinalTubingPress.Text.Equals("")) sql = "";
                            else sql = convert_psi(Convert.ToDouble(textFinalTubingPress.Text), 14.0, comboFinalTubingPressUnit.SelectedIndex).ToString();

                            cmd.CommandText = "update reptable set final_tubing_press = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textFinalCasingPress.Text.Equals("")) sql = "";
                            else sql = convert_psi(Convert.ToDouble(textFinalCasingPress.Text), 14.0, comboFinalCasingPressUnit.SelectedIndex).ToString();

                            cmd.CommandText = "update reptable set final_casing_press = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            if (textTubingDepth.Text.Equals("")) sql = "";
                            else sql = convert_mKB(Convert.ToDouble(textTubingDepth.Text), comboTubingDepthUnit.SelectedIndex).ToString();

                            cmd.CommandText = "update reptable set tubing_depth = '" + sql + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            // As with the plug-back depth, the tubing depth's unit index is saved
                            // next to its converted value.
                            cmd.CommandText = "update reptable set tubing_depth_unit = '" + comboTubingDepthUnit.SelectedIndex + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "update reptable set comments = '" + textComments.Text.Replace("'", "''") + "' where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                            cmd.ExecuteNonQuery();

                            // This commit makes the report fields permanent even if the gauge rows
                            // below fail. A later failure rolls back only the second transaction.
                            cmd.CommandText = "commit";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "begin transaction";
                            cmd.ExecuteNonQuery();

                            // The existence check keeps the delete from failing on a database
                            // where repjobtable has not been created yet.
                            cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='repjobtable'";
                            if (Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                            {
                                // All of this report's gauge rows are dropped and rebuilt from the
                                // form, so removed jobs disappear and the new row order follows
                                // job_array.
                                cmd.CommandText = "delete from repjobtable where repuid = " + dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString();
                                cmd.ExecuteNonQuery();
                            }

                            // This runs after the delete so the inserts below always have a table;
                            // on an existing table it does nothing.
                            cmd.CommandText = "create table if not exists repjobtable(repjobuid integer primary key autoincrement, repuid integer, jobuid integer, gauge_sn text, gauge_pos text, gauge_type text, gauge_man text, max_press text, resolution text, accuracy text, caldate text, run_depth text, run_depth_unit text, min_press text)";
                            cmd.ExecuteNonQuery();

                            // Each pass pairs textGSN[index] and its sibling control lists with
                            // job_array[index]. job_array needs at least as many entries as there
                            // are gauge controls, or the indexing throws.
                            for (index = 0; index < textGSN.Count; index++)
                            {

                                // The job's calibration minimum pressure is found through its
                                // calibuid. A job with no matching calibration row leaves rjdb
                                // empty, Rows[0] throws, and the gauge transaction is rolled back
                                // while the report fields stay saved.
                                cmd.CommandText = "select caltable.minpress from jobtable, caltable where jobtable.jobuid = " + job_array[index] + " and jobtable.calibuid = caltable.calibuid";

                                DataTable rjdb = new DataTable();
                                SQLiteDataReader rjreader = cmd.ExecuteReader();
                                rjdb.Load(rjreader);
                                rjreader.Close();
                                rjreader.Dispose();

                                minpress = Convert.ToDouble(rjdb.Rows[0].ItemArray[0]);
                                rjdb.Dispose();

                                // The insert is built as one quoted, comma-separated string. Each
                                // appended piece ends with the quote-comma-quote that opens the
                                // next value, so the column order here must match the append order
                                // below.
                                cmd.CommandText = "insert into repjobtable(repuid, jobuid, gauge_sn, gauge_pos, gauge_type, gauge_man, max_press, resolution, accuracy, caldate, run_depth, run_depth_unit, min_press) values ('";

                                cmd.CommandText += dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString() + "','";
                                cmd.CommandText += job_array[index] + "','";
                                cmd.CommandText += textGSN[index].Text.Replace("'", "''") + "','";
                                cmd.CommandText += textGPos[index].Text.Replace("'", "''") + "','";
                                cmd.CommandText += textGType[index].Text.Replace("'", "''") + "','";
                                cmd.CommandText += textGManufacturer[index].Text.Replace("'", "''") + "','";

                                // Unlike the wellhead pressures, the maximum pressure converts
                                // with this job's minpress and the form-wide p_unit rather than a
                                // per-gauge unit combo.
                                if (textGMaxPress[index].Text.Equals("")) val_str = "";
                                else
                                    val_str = convert_psi(Convert.ToDouble(textGMaxPress[index].Text), minpress, p_unit).ToString();

                                cmd.CommandText += val_str + "','";
                                cmd.CommandText += textGResolution[index].Text.Replace("'", "''") + "','";
                                cmd.CommandText += textGAccuracy[index].Text.Replace("'", "''") + "','";

                                // The calibration date is saved as the DateTime tick count, an
                                // integer that round-trips back to the same date.
                                cmd.CommandText += dateCDate[index].Value.Ticks + "','";

                                // The run depth offset is converted by convert_m with its own unit
                                // index, and that index is saved right after it, as with the
                                // report depths.
                                if (textDepthOffset[index].Text.Equals("")) val_str = "";
                                else val_str = convert_m(Convert.ToDouble(textDepthOffset[index].Text), comboDepthOffsetUnit[index].SelectedIndex).ToString();

                                cmd.CommandText += val_str + "','";
                                cmd.CommandText += comboDepthOffsetUnit[index].SelectedIndex + "','";
                                // The calibration minimum read above is stored with the gauge row,
                                // formatted in the current culture.
                                cmd.CommandText += minpress + "')";
                                cmd.ExecuteNonQuery();
                            }

                            // Only after this commit succeeds does the code below return the panel
                            // to browsing.
                            cmd.CommandText = "commit";
                            cmd.ExecuteNonQuery();

                            db2.Close();

                            db2.Dispose();
                            cmd.Dispose();
                            }
                            finally
                            {
                                cmd.Dispose();
                                db2.Dispose();
                            }

                            // This is reached only when the save finished without throwing. It
                            // puts the panel back into browsing mode, as Cancel does, and
                            // update_reportgrid then refreshes the grid so the new name shows.
                            dataGridViewReport.Enabled = true;
                            dataGridViewReport.Visible = true;

                            treeViewJobDB.Visible = false;

                            labelReports.Text = "Report(s) in Database";

                            enableWellInfo(false);
                            enableTestInfo(false);
                            enableProdInfo(false);
                            enableGaugeInfo(false);

                            buttonNewAddReport.BackgroundImage = Resources.NewReport_Red_512x512;
                            labelNewAddReport.Text = "New";

                            buttonCopyRemoveReport.BackgroundImage = Resources.CopyReport_Red_512x512;
                            labelCopyRemoveReport.Text = "Copy";

                            buttonEditSaveReport.BackgroundImage = Resources.Edit_RedOnWhite_512x512;
                            labelEditSaveReport.Text = "Edit";

                            buttonDeleteCancelReport.BackgroundImage = Resources.Delete_RedOnWhite_512x512;
                            labelDeleteCancelReport.Text = "Delete";

                            buttonPlotReport.BackgroundImage = Resources.Plot_RedOnWhite_512x512;
                            labelPlotReport.Text = "Plot";

                            buttonFinalReport.Enabled = true;

                            update_reportgrid();

                            splitMenu.Panel1.Enabled = true;

                            comboFinalDepthUnit.Enabled = true;

                            // The plot button is re-enabled here too, matching the Cancel path.
                            buttonPlotReport.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Any exception in either mode, from parsing, SQL or a missing row, is only shown
                // in a message; it is not rethrown.
                MessageBox.Show(x.Message, "Error :(");
            }
        }
    }
}
