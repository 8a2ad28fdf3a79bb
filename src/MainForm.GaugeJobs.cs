/*
 * Handles job actions on the main form. The gauge list's popup menu downloads or deletes jobs, the
 * unit combos redraw pressure and temperature readings from dat_config, and the database code
 * repairs, lists and fills in job records. The path prefix is the first non-null of psg_gauge,
 * t2g_gauge, kos_gauge, kc3c_gauge, kc3b_gauge and kc3_gauge, always tested in that order and
 * joined to a list item's text; bluetooth_gauge marks the case with no local file. Deletes remove
 * local files on the UI thread, then pass a WaitForm to a background thread and block on the
 * dialog until it closes. fix_database, update_maingrid and populate_fields read database.db or
 * job files under cur_dir and write straight into the form's text boxes and tree.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.PowerPacks;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        #region Popup Menu Strip
        /// <summary>
        /// Fills in the job form for the selected gauge list item and then switches to editing it.
        /// Needs an item to be selected, because SelectedItem.ToString() throws on null.
        /// </summary>
        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs before anything else, so the database view's handler has run before any field
            // below is filled in.
            btnMenuDatabase_Click(sender, e);

            // The first non-null prefix wins, in the same order used by every handler in this
            // file. If no prefix is set, file_download keeps whatever value it already held.
            if (psg_gauge != null) file_download = psg_gauge + listGaugeData.SelectedItem.ToString();
            else if (t2g_gauge != null) file_download = t2g_gauge + listGaugeData.SelectedItem.ToString();
            else if (kos_gauge != null) file_download = kos_gauge + listGaugeData.SelectedItem.ToString();
            else if (kc3c_gauge != null) file_download = kc3c_gauge + listGaugeData.SelectedItem.ToString();
            else if (kc3b_gauge != null) file_download = kc3b_gauge + listGaugeData.SelectedItem.ToString();
            else if (kc3_gauge != null) file_download = kc3_gauge + listGaugeData.SelectedItem.ToString();

            // The bluetooth case is tested separately from the prefix chain, so it overrides any
            // path built above. Its fields come from the item text alone, and no local file is
            // read.
            if (bluetooth_gauge)
            {
                // Keeps the text after the last backslash and before the first dot. For example,
                // "jobs\\ABC123.kc3" gives "ABC123".
                textFileName.Text = listGaugeData.SelectedItem.ToString().Split('\\')[listGaugeData.SelectedItem.ToString().Split('\\').Count() - 1].Split('.')[0];
                // Takes the first three characters of that name as the serial. A name shorter than
                // three characters makes Substring throw.
                textGagueSN.Text = textFileName.Text.Substring(0, 3);

                // For bluetooth, file_download is the raw list item text, with no prefix.
                file_download = (listGaugeData.SelectedItem.ToString());
            }
            else populate_fields(file_download);

            // Runs last, after file_download and the text boxes are set.
            buttonEdit_Click(sender, e);
        }

        /// <summary>
        /// Deletes the selected job after a Yes answer. The wait form's step count is worked out
        /// from the file size before the file is removed, because the size can't be read
        /// afterwards.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete job from gauge?", "Delete " + listGaugeData.SelectedItem.ToString() + "",
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                #region Delete Single File
                Thread t;
                int j = 0;
                WaitForm wt;

                labelCurrentStatus.Text = "Deleting job please wait...";

                // The step count is one per started 65536-byte block. For example, a 150000-byte
                // file gives 150000 / 65536 = 2, plus 1, so j = 3.
                if (psg_gauge != null) j = (int)((int)(new FileInfo(psg_gauge + listGaugeData.SelectedItem.ToString()).Length) / 0x10000) + 1;
                else if (t2g_gauge != null) j = (int)((int)(new FileInfo(t2g_gauge + listGaugeData.SelectedItem.ToString()).Length) / 0x10000) + 1;
                else if (kos_gauge != null) j = (int)((int)(new FileInfo(kos_gauge + listGaugeData.SelectedItem.ToString()).Length) / 0x10000) + 1;
                else if (kc3c_gauge != null) j = (int)((int)(new FileInfo(kc3c_gauge + listGaugeData.SelectedItem.ToString()).Length) / 0x10000) + 1;
                else if (kc3b_gauge != null) j = (int)((int)(new FileInfo(kc3b_gauge + listGaugeData.SelectedItem.ToString()).Length) / 0x10000) + 1;
                else if (kc3_gauge != null) j = (int)((int)(new FileInfo(kc3_gauge + listGaugeData.SelectedItem.ToString()).Length) / 0x10000) + 1;

                else if (bluetooth_gauge)
                {
                    // The bluetooth branch is reached only when every prefix is null. It records
                    // the job's index in job_names, on BluetoothClassic when btDongleState is 2
                    // and otherwise on the service of the device at btPausedHandle. IndexOf gives
                    // -1 when the name isn't in the list.
                    if (btDongleState == 2)
                        BluetoothClassic.cur_job_pos = BluetoothClassic.job_names.IndexOf(listGaugeData.SelectedItem.ToString());
                    else
                        BluetoothService.btDevices[btPausedHandle].service.cur_job_pos = BluetoothService.btDevices[btPausedHandle].service.job_names.IndexOf(listGaugeData.SelectedItem.ToString());

                    // Setting j to -3 makes the wait form's count j + 3 come out as 0 for
                    // bluetooth.
                    j = -3;
                }

                // In the file case, 3 extra steps are added to the block count. For the
                // 150000-byte example, the count is 3 + 3 = 6.
                wt = new WaitForm("Deleting job...", j + 3);

                if (psg_gauge != null)
                {
                    // Replacing the attributes with Archive alone clears ReadOnly, because
                    // File.Delete throws on a read-only file. The same two steps repeat for each
                    // prefix below.
                    File.SetAttributes((psg_gauge + listGaugeData.SelectedItem.ToString()), FileAttributes.Archive);
                    File.Delete(psg_gauge + listGaugeData.SelectedItem.ToString());
                }
                else if (t2g_gauge != null)
                {
                    File.SetAttributes((t2g_gauge + listGaugeData.SelectedItem.ToString()), FileAttributes.Archive);
                    File.Delete(t2g_gauge + listGaugeData.SelectedItem.ToString());
                }
                else if (kos_gauge != null)
                {
                    File.SetAttributes((kos_gauge + listGaugeData.SelectedItem.ToString()), FileAttributes.Archive);
                    File.Delete(kos_gauge + listGaugeData.SelectedItem.ToString());
                }
                else if (kc3c_gauge != null)
                {
                    File.SetAttributes((kc3c_gauge + listGaugeData.SelectedItem.ToString()), FileAttributes.Archive);
                    File.Delete(kc3c_gauge + listGaugeData.SelectedItem.ToString());
                }
                else if (kc3b_gauge != null)
                {
                    File.SetAttributes((kc3b_gauge + listGaugeData.SelectedItem.ToString()), FileAttributes.Archive);
                    File.Delete(kc3b_gauge + listGaugeData.SelectedItem.ToString());
                }
                else if (kc3_gauge != null)
                {
                    File.SetAttributes((kc3_gauge + listGaugeData.SelectedItem.ToString()), FileAttributes.Archive);
                    File.Delete(kc3_gauge + listGaugeData.SelectedItem.ToString());
                }

                // listGaugeThread gets the wait form and runs apart from the UI thread. The dialog
                // below can therefore stay modal while that work goes on.
                t = new Thread(() =>
                {
                    listGaugeThread(wt);
                });
                // The worker gets enCI as both its culture and UI culture, so its formatting and
                // parsing don't follow the machine's settings. IsBackground keeps the thread from
                // holding the process open.
                t.CurrentCulture = enCI;
                t.CurrentUICulture = enCI;
                t.IsBackground = true;
                t.Start();
                // ShowDialog blocks this handler until the wait form closes.
                wt.ShowDialog();
                // Any worker still running once the dialog has closed is aborted.
                if (t.IsAlive) t.Abort();
                #endregion
            }
        }

        /// <summary>
        /// Deletes every job in the gauge list after a Yes answer. It totals the steps for all
        /// files first, then deletes them all, and only then starts listGaugeThreadAll.
        /// </summary>
        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete all job(s)?", "",
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                #region Delete All Files
                Thread t;
                int j = 0;
                WaitForm wt;

                for (int i = 0; i < listGaugeData.Items.Count; i++)
                {
                    // The per-file block counts add up. For example, files of 70000 and 10 bytes
                    // give (1 + 1) + (0 + 1) = 3, and the wait form gets 6. For bluetooth, j is
                    // set to -3 rather than added to, so the count stays at 0 however many items
                    // there are.
                    if (psg_gauge != null) j += (int)((int)(new FileInfo(psg_gauge + listGaugeData.Items[i].ToString()).Length) / 0x10000) + 1;
                    else if (t2g_gauge != null) j += (int)((int)(new FileInfo(t2g_gauge + listGaugeData.Items[i].ToString()).Length) / 0x10000) + 1;
                    else if (kos_gauge != null) j += (int)((int)(new FileInfo(kos_gauge + listGaugeData.Items[i].ToString()).Length) / 0x10000) + 1;
                    else if (kc3c_gauge != null) j += (int)((int)(new FileInfo(kc3c_gauge + listGaugeData.Items[i].ToString()).Length) / 0x10000) + 1;
                    else if (kc3b_gauge != null) j += (int)((int)(new FileInfo(kc3b_gauge + listGaugeData.Items[i].ToString()).Length) / 0x10000) + 1;
                    else if (kc3_gauge != null) j += (int)((int)(new FileInfo(kc3_gauge + listGaugeData.Items[i].ToString()).Length) / 0x10000) + 1;

                    else if (bluetooth_gauge) j = -3;
                }

                labelCurrentStatus.Text = "Deleting all job(s) please wait...";

                // The count is fixed before any file is deleted, while every file's size can still
                // be read.
                wt = new WaitForm("Deleting all job(s)...", j + 3);

                // Only local files are removed in this loop. The list items themselves are left
                // untouched here, so the indexes stay valid for the whole loop.
                for (int i = 0; i < listGaugeData.Items.Count; i++)
                {
                    if (psg_gauge != null)
                    {
                        File.SetAttributes((psg_gauge + listGaugeData.Items[i].ToString()), FileAttributes.Archive);
                        File.Delete(psg_gauge + listGaugeData.Items[i].ToString());
                    }
                    else if (t2g_gauge != null)
                    {
                        File.SetAttributes((t2g_gauge + listGaugeData.Items[i].ToString()), FileAttributes.Archive);
                        File.Delete(t2g_gauge + listGaugeData.Items[i].ToString());
                    }
                    else if (kos_gauge != null)
                    {
                        File.SetAttributes((kos_gauge + listGaugeData.Items[i].ToString()), FileAttributes.Archive);
                        File.Delete(kos_gauge + listGaugeData.Items[i].ToString());
                    }
                    else if (kc3c_gauge != null)
                    {
                        File.SetAttributes((kc3c_gauge + listGaugeData.Items[i].ToString()), FileAttributes.Archive);
                        File.Delete(kc3c_gauge + listGaugeData.Items[i].ToString());
                    }
                    else if (kc3b_gauge != null)
                    {
                        File.SetAttributes((kc3b_gauge + listGaugeData.Items[i].ToString()), FileAttributes.Archive);
                        File.Delete(kc3b_gauge + listGaugeData.Items[i].ToString());
                    }
                    else if (kc3_gauge != null)
                    {
                        File.SetAttributes((kc3_gauge + listGaugeData.Items[i].ToString()), FileAttributes.Archive);
                        File.Delete(kc3_gauge + listGaugeData.Items[i].ToString());
                    }
                }

                // Same threading pattern as the single delete, but using listGaugeThreadAll.
                t = new Thread(() =>
                {
                    listGaugeThreadAll(wt);
                });
                t.CurrentCulture = enCI;
                t.CurrentUICulture = enCI;
                t.IsBackground = true;
                t.Start();
                wt.ShowDialog();
                if (t.IsAlive) t.Abort();
                #endregion
            }
        }

        #endregion

        #region Database Button Panel

        #endregion

        #region Gauge Labels Parameters
        /// <summary>
        /// Redraws the pressure reading and the trigger label in the newly chosen unit. It does
        /// this only while some gauge source is active.
        /// </summary>
        private void comboGaugePressUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // All seven sources are checked, so a unit change with no gauge loaded does
                // nothing.
                if ((psg_gauge != null) || (t2g_gauge != null) || (kos_gauge != null) || (kc3c_gauge != null) || (kc3b_gauge != null) || (kc3_gauge != null) || bluetooth_gauge)
                {
                    // The reading is taken from dat_config[73] after its first 16 characters and
                    // converted from gauge_press to the chosen unit. The format pads "0." with
                    // zeros to settingDecimal + 2 characters, so a setting of 3 gives "0.000" and
                    // three decimals.
                    labelPressureValue.Text = convert_pressure(Convert.ToDouble(dat_config[73].Substring(16)), gauge_press, comboGaugePressUnit.SelectedIndex).ToString(("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'))) + " " + get_pressure_str(comboGaugePressUnit.SelectedIndex);

                    labelPressureTrigger.Text = "Pressure Trigger " + get_pressure_str(comboGaugePressUnit.SelectedIndex) + ":";
                    // The trigger value uses default double formatting, so it isn't rounded to
                    // settingDecimal.
                    textPressureTrigger.Text = convert_pressure(cur_press_trig, gauge_press, comboGaugePressUnit.SelectedIndex).ToString();

                    // enable_program is called only while the combo is enabled, so index changes
                    // made while it is disabled don't reach it.
                    if (comboGaugePressUnit.Enabled) enable_program(true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Redraws the gauge temperature, and the RTD temperature when rtd_en is set, in the chosen
        /// unit. A short or unparseable dat_config line throws, the empty catch swallows it, and
        /// the labels keep their old text.
        /// </summary>
        private void comboGaugeTempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((psg_gauge != null) || (t2g_gauge != null) || (kos_gauge != null) || (kc3c_gauge != null) || (kc3b_gauge != null) || (kc3_gauge != null) || bluetooth_gauge)
                {
                    // The value comes from dat_config[74] after its first 10 characters, with the
                    // same settingDecimal format as the pressure label.
                    labelTemperatureValue.Text = convert_temperature(Convert.ToDouble(dat_config[74].Substring(10)), comboGaugeTempUnit.SelectedIndex).ToString(("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'))) + " " + get_temperature_str(comboGaugeTempUnit.SelectedIndex);

                    // The RTD reading comes from dat_config[75] after its first 9 characters, and
                    // only when rtd_en is set.
                    if (rtd_en)
                        labelRTDTemperatureValue.Text = convert_temperature(Convert.ToDouble(dat_config[75].Substring(9)), comboGaugeTempUnit.SelectedIndex).ToString(("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'))) + " " + get_temperature_str(comboGaugeTempUnit.SelectedIndex);


                    // As with pressure, enable_program is called only for changes made while the
                    // combo is enabled.
                    if (comboGaugeTempUnit.Enabled) enable_program(true);
                }
            }
            catch { }
        }
        #endregion

        #region Database Main Window
        /// <summary>
        /// Brings jobtable up to its full column set and removes rows whose data files are missing
        /// or empty. It also rewrites date columns that still hold Windows file times as DateTime
        /// ticks. Progress goes to the splash screen, and any error is shown in a message box.
        /// </summary>
        private void fix_database()
        {
            try
            {
                #region Fix Database
                SQLiteConnection conn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(conn);

                // The rows are loaded into t before any schema change, so the loop below works on
                // this snapshot and its original column indexes.
                cmd.CommandText = "select * from jobtable";
                SQLiteDataReader r = cmd.ExecuteReader();
                DataTable t = new DataTable();
                t.Load(r);
                r.Close();
                r.Dispose();

                // The column count decides which migration runs. 20 columns gets 19 job columns
                // plus 7 gps columns, for 46 in all. 39 columns, which is 20 + 19, gets only the 7
                // gps columns. Any other count leaves the schema unchanged.
                if (t.Columns.Count == 20)
                {
                    // The added columns are grouped in one transaction, so they all become visible
                    // together at commit.
                    cmd.CommandText = "begin transaction";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column company_add text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column status text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column license text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column well_type text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column kb_elev text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column cf_elev text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gl_elev text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column casing_depth text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column casing_size text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column tubing_depth text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column tubing_size text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column pbtd text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column prod_through text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column init_tubing text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column final_tubing text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column init_casing text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column final_casing text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column prod_int_top text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column prod_int_bot text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_latitude text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_longitude text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_altitude text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_time text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_satcount text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_satlvl text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_utc text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "commit";
                    cmd.ExecuteNonQuery();
                }
                else if (t.Columns.Count == 39)
                {
                    // This brings a table that already has the job columns up to the same 46
                    // columns.
                    cmd.CommandText = "begin transaction";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_latitude text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_longitude text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_altitude text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_time text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_satcount text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_satlvl text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "alter table jobtable add column gps_utc text";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "commit";
                    cmd.ExecuteNonQuery();
                }

                // Each row is checked against the two file names at indexes 3 and 4, looked up
                // under cur_dir plus "\\data\\".
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    // The row is deleted if either file is missing. Each delete is committed on
                    // its own.
                    if (!File.Exists(cur_dir + "\\data\\" + t.Rows[i].ItemArray[3].ToString())
                        || !File.Exists(cur_dir + "\\data\\" + t.Rows[i].ItemArray[4].ToString()))
                    {
                        SplashScreen.UdpateStatusText("Fixing database...");
                        cmd.CommandText = "begin transaction";
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "delete from jobtable where jobuid = @jobuid";
                        // The parameters are cleared after each use because the same command
                        // object is reused for every statement.
                        cmd.Parameters.AddWithValue("@jobuid", t.Rows[i].ItemArray[0]);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                        cmd.CommandText = "commit";
                        cmd.ExecuteNonQuery();
                    }

                    // FileInfo.Length throws for a file that doesn't exist. Rows just deleted
                    // above therefore land in the catch, which clears any leftover parameters.
                    try
                    {
                        FileInfo fileInfo = new FileInfo(cur_dir + "\\data\\" + t.Rows[i].ItemArray[3].ToString()), fileInfo2 = new FileInfo(cur_dir + "\\data\\" + t.Rows[i].ItemArray[4].ToString());
                        // A zero-length file counts as unusable too, and its row is deleted the
                        // same way.
                        if (fileInfo.Length == 0 || fileInfo2.Length == 0)
                        {
                            SplashScreen.UdpateStatusText("Fixing database...");
                            cmd.CommandText = "begin transaction";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "delete from jobtable where jobuid = @jobuid";
                            cmd.Parameters.AddWithValue("@jobuid", t.Rows[i].ItemArray[0]);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            cmd.CommandText = "commit";
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch { cmd.Parameters.Clear(); }

                    // This runs even for rows deleted above, where the UPDATE matches no row.
                    try
                    {
                        // Only the value at index 7 decides whether date_ret, date_start and
                        // date_end are all rewritten from indexes 7, 18 and 19. DateTime ticks for
                        // any moment a file time can hold are above 500000000000000000, so
                        // converted rows fail this test and are never converted twice.
                        if (Convert.ToInt64(t.Rows[i].ItemArray[7]) < 500000000000000000)
                        {
                            cmd.CommandText = "UPDATE jobtable SET date_ret = @date where jobuid = @jobuid";
                            // DateTime.FromFileTime gives local time, and its Ticks are stored as
                            // text.
                            cmd.Parameters.AddWithValue("@date", (DateTime.FromFileTime(Convert.ToInt64(t.Rows[i].ItemArray[7])).Ticks).ToString());
                            cmd.Parameters.AddWithValue("@jobuid", t.Rows[i].ItemArray[0]);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            cmd.CommandText = "UPDATE jobtable SET date_start = @date where jobuid = @jobuid";
                            cmd.Parameters.AddWithValue("@date", (DateTime.FromFileTime(Convert.ToInt64(t.Rows[i].ItemArray[18])).Ticks).ToString());
                            cmd.Parameters.AddWithValue("@jobuid", t.Rows[i].ItemArray[0]);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            cmd.CommandText = "UPDATE jobtable SET date_end = @date where jobuid = @jobuid";
                            cmd.Parameters.AddWithValue("@date", (DateTime.FromFileTime(Convert.ToInt64(t.Rows[i].ItemArray[19])).Ticks).ToString());
                            cmd.Parameters.AddWithValue("@jobuid", t.Rows[i].ItemArray[0]);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                    catch { cmd.Parameters.Clear(); }
                }

                conn.Close();
                t.Dispose();

                cmd.Dispose();
            }
            catch (Exception loc)
            {
                MessageBox.Show(loc.Message);
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds treeViewDB from the job query, clears the detail fields, and reselects the node
        /// whose jobuid equals jobId. No node is selected when jobId is null or the row isn't in
        /// the result.
        /// </summary>
        private void update_maingrid(string jobId)
        {
            try
            {
                #region Update Grid
                TreeNode node = null;
                SQLiteConnection conn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(conn);

                DataTable t = new DataTable();
                // The query is "select * from " followed directly by sort_str and search_str, so
                // those two fields must supply the table name and any clauses.
                cmd.CommandText = "select * from " + sort_str + search_str;
                SQLiteDataReader r = cmd.ExecuteReader();
                t.Load(r);
                r.Close();
                r.Dispose();

                // The tree and main_tree_array are cleared together, so list index i always holds
                // the jobuid of tree node i.
                treeViewDB.Nodes.Clear();
                main_tree_array.Clear();

                for (int i = 0; i < t.Rows.Count; i++)
                {
                    main_tree_array.Add(t.Rows[i].ItemArray[0].ToString());
                    // display_str is a column index that picks which field becomes the node text.
                    treeViewDB.Nodes.Add(t.Rows[i].ItemArray[display_str].ToString());
                    // The empty child gives each node an expand marker.
                    treeViewDB.Nodes[i].Nodes.Add("");

                    if (jobId != null)
                    {
                        // The match is by string equality against column 0. If jobuids repeat, the
                        // last match wins.
                        if (t.Rows[i].ItemArray[0].ToString().Equals(jobId))
                        {
                            node = treeViewDB.Nodes[i];
                        }
                    }
                }

                conn.Close();
                conn.Dispose();

                t.Dispose();
                cmd.Dispose();

                // The fields are blanked whatever the query returned. The reselection below is the
                // last step.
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

                if (jobId != null)
                {
                    if (node != null)
                    {
                        treeViewDB.SelectedNode = node;
                    }
                }
                #endregion
            }
            catch (Exception loc)
            {
                MessageBox.Show(loc.Message);
            }
        }

        /// <summary>
        /// Fills the job text boxes from a file whose name ends in .KC3, in any case. Other
        /// extensions leave every field unchanged. Any error shows a message, and fields already
        /// set stay set.
        /// </summary>
        private void populate_fields(string filename)
        {
            #region Populate Fields
            try
            {
                if (filename.ToUpper().EndsWith(".KC3"))
                {
                    #region Get Data
                    byte b;
                    long FPos, CharCnt;
                    string CurrJobData;
                    byte[] buffer = new byte[3];
                    int pass;

                    // The name before the first dot is used, so "A12.B.kc3" gives "A12".
                    textFileName.Text = Path.GetFileName(filename).Split('.')[0];

                    FPos = new FileInfo(filename).Length;
                    CharCnt = 1;
                    CurrJobData = ""; bool endLoop = true;
                    // The StreamReader is used only for its BaseStream, so every read below gets a
                    // raw byte.
                    StreamReader sr = new StreamReader(filename);

                    // The serial is the three bytes at offsets 38, 39 and 40, read as ASCII.
                    sr.BaseStream.Seek(38, System.IO.SeekOrigin.Begin);
                    buffer[0] = (byte)sr.BaseStream.ReadByte();
                    sr.BaseStream.Seek(39, System.IO.SeekOrigin.Begin);
                    buffer[1] = (byte)sr.BaseStream.ReadByte();
                    sr.BaseStream.Seek(40, System.IO.SeekOrigin.Begin);
                    buffer[2] = (byte)sr.BaseStream.ReadByte();
                    textGagueSN.Text = Encoding.ASCII.GetString(buffer);

                    // The byte at offset 64 sets the record stride: 8 bytes when it is 80, and 10
                    // bytes otherwise.
                    sr.BaseStream.Seek(64, System.IO.SeekOrigin.Begin);
                    b = (byte)sr.BaseStream.ReadByte();
                    if (b == 80) pass = 8; else pass = 10;

                    // Scans backward from the last byte through fixed-size records. The scan stops
                    // at the first record whose marker byte has a low nibble other than 13.
                    while (endLoop)
                    {
                        // The first pass reads offset FPos - 1, because CharCnt starts at 1.
                        sr.BaseStream.Seek((FPos - CharCnt), System.IO.SeekOrigin.Begin);
                        b = (byte)sr.BaseStream.ReadByte();
                        if ((int)(b % 16) == 13)
                        {
                            // Reads the pass - 1 bytes before the marker and prepends each one, so
                            // CurrJobData keeps file order. With pass 8 and the marker at L - 1,
                            // this reads L - 2 down to L - 8.
                            for (int i = 1; i < (pass); i++)
                            {
                                sr.BaseStream.Seek((FPos - (CharCnt + i)), System.IO.SeekOrigin.Begin);
                                b = (byte)sr.BaseStream.ReadByte();
                                // Convert.ToChar maps each byte value to the char with the same
                                // code. That is why the separators 219 and 220 below match the raw
                                // bytes.
                                CurrJobData = Convert.ToChar(b) + CurrJobData;
                            }
                        }
                        else endLoop = false;
                        // Moves to the next record's marker. With pass 8, the marker after L - 1
                        // is at L - 9.
                        CharCnt += pass;
                        // When FPos - CharCnt - 5 is a multiple of 65536, six more bytes are
                        // skipped. For example, at FPos - CharCnt = 65541 the scan jumps ahead by
                        // 6.
                        if (((FPos - CharCnt - 5) % 65536) == 0) CharCnt += 6;
                    }

                    sr.Close();
                    #endregion

                    // Without any record bytes, the seven fields are cleared.
                    if (CurrJobData != "")
                    {
                        // Only the text before the first char 220 is used, split on char 219 into
                        // fields 0 to 6. If there are fewer than seven pieces, an index throws,
                        // and the fields set before it keep their values.
                        textWellName.Text = (CurrJobData).Split(Convert.ToChar(220))[0].Split(Convert.ToChar(219))[0];
                        textUWI.Text = (CurrJobData).Split(Convert.ToChar(220))[0].Split(Convert.ToChar(219))[1];
                        textField.Text = (CurrJobData).Split(Convert.ToChar(220))[0].Split(Convert.ToChar(219))[2];
                        textFormation.Text = (CurrJobData).Split(Convert.ToChar(220))[0].Split(Convert.ToChar(219))[3];
                        textCompany.Text = (CurrJobData).Split(Convert.ToChar(220))[0].Split(Convert.ToChar(219))[4];
                        textSurveyType.Text = (CurrJobData).Split(Convert.ToChar(220))[0].Split(Convert.ToChar(219))[5];
                        textGaugePosition.Text = (CurrJobData).Split(Convert.ToChar(220))[0].Split(Convert.ToChar(219))[6];
                    }
                    else
                    {
                        textWellName.Text = "";
                        textUWI.Text = "";
                        textField.Text = "";
                        textFormation.Text = "";
                        textCompany.Text = "";
                        textSurveyType.Text = "";
                        textGaugePosition.Text = "";
                    }

                    // Notes are always blanked for .KC3 files.
                    textNotes.Text = "";
                }
            }
            catch (Exception loc)
            {
                MessageBox.Show(loc.Message, "Error :(");
            }
            #endregion
        }
        #endregion
    }
}
