/*
 * Fills the gauge panel of the main form from the configuration lines held in dat_config. Those
 * lines come either from a gauge drive, found through the first non-null of several path fields,
 * or from a Bluetooth connection. Values are cut out of each line at fixed character offsets,
 * converted to the selected units and shown as readings, clock, battery and memory bars, sampling
 * rates, stored job names and button states. After a load from a drive, CONFIG.DAT is copied to a
 * local backup folder; a reported gauge reset is answered by the user, saved and pushed back on a
 * worker thread before the data is reloaded. Any exception falls into a one-time recovery that
 * restores a backup or a default configuration, rereads the gauge files and calls the method
 * again.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.PowerPacks;
using AxAcroPDFLib;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Resources;
using Dashboard_Professional.Properties;
using System.Xml.Serialization;
using System.Dynamic;
using InTheHand.Net;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SQLite;
using System.Runtime.InteropServices.ComTypes;

namespace Dashboard_Professional
{
	public partial class MainForm : Form
	{
        #region UI
        /// <summary>
        /// Rebuilds the whole gauge view from dat_config and the hardware arrays, so callers must
        /// fill those first. The method also calls itself from its reset handling and from its
        /// recovery path, where already_backed limits recovery to a single attempt.
        /// </summary>
        private void new_gauge()
        {
            // Every step below shares this try, so a bad substring offset, a failed number parse
            // or a thrown "Could not load gauge data" anywhere sends control to the recovery catch
            // at the end, leaving the view partly filled.
            try
            {
                // Takes the drive of the first non-null gauge path, checked in the order psg, t2g,
                // kos, kc3c, kc3b, kc3. The same order is repeated for the job list, the backup
                // copy and recovery, so all of them refer to one gauge. dinfo is read only on the
                // non-Bluetooth branch of the memory bar.
                DriveInfo dinfo = null;
                if (psg_gauge != null)
                    dinfo = new DriveInfo(psg_gauge);
                else if (t2g_gauge != null)
                    dinfo = new DriveInfo(t2g_gauge);
                else if (kos_gauge != null)
                    dinfo = new DriveInfo(kos_gauge);
                else if (kc3c_gauge != null)
                    dinfo = new DriveInfo(kc3c_gauge);
                else if (kc3b_gauge != null)
                    dinfo = new DriveInfo(kc3b_gauge);
                else if (kc3_gauge != null)
                    dinfo = new DriveInfo(kc3_gauge);

                //check if Pressure/QD enabled
                pz_en = false;
                qd_en = false;
                rtd_en = false;
                // dat_config[2] has the layout "SELECTED HARDWARE = 00000", so offset 20 is the
                // first value character and 21 the second. "P" at 20 sets pz_en and "Q" sets
                // qd_en, never both, while "R" at 21 sets rtd_en on its own. Offset 22 is read
                // later to pick the Bluetooth memory divisor and to decide on the RTD and setup
                // controls.
                if (dat_config[2].Substring(20, 1) == "P")
                    pz_en = true;
                else if (dat_config[2].Substring(20, 1) == "Q")
                    qd_en = true;
                if (dat_config[2].Substring(21, 1) == "R")
                    rtd_en = true;

                //read selected pressure and temperature unit
                try
                {
                    // dat_config[83] holds two digits: the pressure unit index, then the
                    // temperature unit index. When offset 16 of dat_config[24] is "G", the
                    // pressure index is shifted up by 8, so a stored "3" selects entry 11. A short
                    // or non-numeric line is swallowed here and the combos keep their previous
                    // selection.
                    if (dat_config[24].Substring(16, 1) == "G")
                        comboGaugePressUnit.SelectedIndex = Convert.ToInt32(dat_config[83].Substring(0, 1)) + 8;
                    else
                        comboGaugePressUnit.SelectedIndex = Convert.ToInt32(dat_config[83].Substring(0, 1));

                    comboGaugeTempUnit.SelectedIndex = Convert.ToInt32(dat_config[83].Substring(1, 1));

                }
                catch 
                { }

                // dat_config[52] has the layout "MIN PRESSURE = 00000", so the value starts at
                // offset 15. It is kept in gauge_press and passed to every convert_pressure call
                // in this method together with the selected unit index.
                gauge_press = Convert.ToDouble(dat_config[52].Substring(15));

                //fill in gauge data
                labelHeader.Text = "Gauge Name: " + (dat_config[1].Substring(16, 3));
                // The format string grows with the decimals setting: settingDecimal 2 pads "0." to
                // "0.00", 3 gives "0.000", and 0 leaves "0.", which prints no decimals. The raw
                // reading starts at offset 16, after "PRESSURE[psi] = ".
                labelPressureValue.Text = convert_pressure(Convert.ToDouble(dat_config[73].Substring(16)),gauge_press,comboGaugePressUnit.SelectedIndex).ToString("0.".PadRight(Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(comboGaugePressUnit.SelectedIndex);
                // Uses the same formatting as pressure; the raw value follows the 10-character
                // "TEMP[C] = " prefix.
                labelTemperatureValue.Text = convert_temperature(Convert.ToDouble(dat_config[74].Substring(10)), comboGaugeTempUnit.SelectedIndex).ToString("0.".PadRight(Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(comboGaugeTempUnit.SelectedIndex);
                
                // The RTD reading after "RTD[C] = " is only parsed when the hardware string
                // enabled it, so a gauge without RTD can carry any text in that line.
                if (rtd_en)
                    labelRTDTemperatureValue.Text = convert_temperature(Convert.ToDouble(dat_config[75].Substring(9)), comboGaugeTempUnit.SelectedIndex).ToString("0.".PadRight(Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(comboGaugeTempUnit.SelectedIndex);

                // Date and time are cut from fixed positions. For "DATE = 01/01/2009", offset 7
                // gives day 01, offset 10 gives month 01 and offset 13 gives year 2009; "TIME =
                // 00:00:00" gives hour, minute and second at offsets 7, 10 and 13. An impossible
                // date such as 00/00/0000 makes the constructor throw, which sends control to
                // recovery.
                DateTime SyncDateTime = new DateTime(Convert.ToInt32(dat_config[79].Substring(13, 4)), Convert.ToInt32(dat_config[79].Substring(10, 2)), Convert.ToInt32(dat_config[79].Substring(7, 2)), Convert.ToInt32(dat_config[78].Substring(7, 2)), Convert.ToInt32(dat_config[78].Substring(10, 2)), Convert.ToInt32(dat_config[78].Substring(13, 2)));
                // Shown in the user's chosen date and time formats rather than in the gauge's own
                // layout.
                labelClockValue.Text = SyncDateTime.ToString(date_frmt + " " + time_frmt);

                // Battery errors are caught locally, so they only show a message and do not start
                // configuration recovery.
                try
                {
                    // The level is the charge after "BATTERY LEVEL[uAH] = " (offset 21) divided by
                    // the maximum after "BATT LEVEL MAX[uAH] = " (offset 22). For example, 7500000
                    // of 15000000 gives 0.5, shown by the percent format as "50.00 %". A current
                    // value above the maximum is shown as 0.
                    if (Convert.ToDouble(dat_config[72].Substring(21)) > Convert.ToDouble(dat_config[68].Substring(22)))
                        batt_lvl = 0;
                    else
                        batt_lvl = Convert.ToDouble(dat_config[72].Substring(21)) / Convert.ToDouble(dat_config[68].Substring(22));

                    if (batt_lvl > 1)
                        MessageBox.Show("Battery level mismatch. Please Contact vendor", "Error");
                    else
                    {
                        // The bar fills its frame's width less 6 pixels in proportion to the
                        // level, so 0.5 on a 206-pixel frame gives (206 - 6) * 0.5 = 100 pixels.
                        shapeBattery.Width = (int)((shapeBattTotal.Width - 6) * batt_lvl);
                        labelBatteryValue.Text = batt_lvl.ToString("0.00 %");
                        // Below 5 percent the bar turns dark red; otherwise it gets the normal
                        // fill colour, so a red bar left by an earlier gauge is reset.
                        if (batt_lvl < 0.05)
                        {
                            shapeBattery.BackColor = System.Drawing.Color.FromArgb(180, 0, 0);
                            shapeBattery.BorderColor = System.Drawing.Color.FromArgb(180, 0, 0);
                        }
                        else
                        {
                            shapeBattery.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                            shapeBattery.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("Battery level mismatch. Please Contact vendor", "Error");
                }


                // As with the battery, memory errors only show a message and do not reach the
                // recovery path.
                try
                {
                    // Bluetooth gauges report used bytes through the connection, while drive
                    // gauges use the file system's size figures.
                    if (bluetooth_gauge)
                    {
                        // The third hardware character picks the divisor. "T", "B", "C" and "D"
                        // divide by 134217728 and any other letter divides by 33554432, a quarter
                        // of that, so 16777216 used bytes give 0.125 or 0.5. A btDongleState of 2
                        // reads the shared BluetoothClassic counter; any other state reads the
                        // service of the device at btPausedHandle.
                        switch (dat_config[2].Substring(22, 1))
                        {
                            case "T":
                                if (btDongleState == 2)
                                    mem_lvl = BluetoothClassic.mem_used / 134217728f;
                                else
                                    mem_lvl = BluetoothService.btDevices[btPausedHandle].service.mem_used / 134217728f;
                                break;
                            case "B":
                                if (btDongleState == 2)
                                    mem_lvl = BluetoothClassic.mem_used / 134217728f;
                                else
                                    mem_lvl = BluetoothService.btDevices[btPausedHandle].service.mem_used / 134217728f;
                                break;
                            case "C":
                                if (btDongleState == 2)
                                    mem_lvl = BluetoothClassic.mem_used / 134217728f;
                                else
                                    mem_lvl = BluetoothService.btDevices[btPausedHandle].service.mem_used / 134217728f;
                                break;
                            case "D":
                                if (btDongleState == 2)
                                    mem_lvl = BluetoothClassic.mem_used / 134217728f;
                                else
                                    mem_lvl = BluetoothService.btDevices[btPausedHandle].service.mem_used / 134217728f;
                                break;
                            default:
                                if (btDongleState == 2)
                                    mem_lvl = BluetoothClassic.mem_used / 33554432f;
                                else
                                    mem_lvl = BluetoothService.btDevices[btPausedHandle].service.mem_used / 33554432f;
                                break;
                        }
                    }
                    else
                        mem_lvl = 1.0 * (dinfo.TotalSize - dinfo.AvailableFreeSpace) / dinfo.TotalSize;


                    // Uses the same bar geometry as the battery, but the warning colour applies
                    // above 95 percent full, the opposite direction from the battery check.
                    shapeMemory.Width = (int)((shapeMemoryTotal.Width - 6) * mem_lvl);
                    labelMemoryValue.Text = mem_lvl.ToString("0.00 %");
                    if (mem_lvl > 0.95)
                    {
                        shapeMemory.BackColor = System.Drawing.Color.FromArgb(180, 0, 0);
                        shapeMemory.BorderColor = System.Drawing.Color.FromArgb(180, 0, 0);
                    }
                    else
                    {
                        shapeMemory.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
                        shapeMemory.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
                    }
                }
                catch
                {
                    MessageBox.Show("Memory level mismatch. Please Contact vendor", "Error");
                }

                // Fixed rate is the default, and the loop below switches to variable rate only
                // when a row gives a nonzero product. The grid is cleared so rows from an earlier
                // gauge do not remain.
                radioFixedRate.Checked = true;
                // The value after "FIXED SAMPLE RATE = " is parsed as an integer, so leading zeros
                // drop and "00030" shows as 30.
                textFixedRate.Text = Convert.ToInt32(dat_config[6].Substring(20)).ToString();
                dgvVariableRate.Rows.Clear();


                double var_time;
                // dat_config[12] to [21] are the ten variable-rate rows, each laid out like
                // "00000, 0000000". The first five characters are the rate and the text from
                // offset 7 is the sample count.
                for (int i = 0; i < 10; i++)
                {
                    var_time= 0;
                    // The grid's second column is count times rate divided by 3600, so rate 10
                    // with 360 samples gives 10 * 360 / 3600 = 1. Rows that give 0 are left out of
                    // the grid.
                    var_time = Convert.ToDouble(dat_config[12 + i].Substring(7)) * Convert.ToDouble(dat_config[12 + i].Substring(0, 5)) / 3600;
                    if (var_time != 0)
                    {
                        radioVariableRate.Checked = true;
                        dgvVariableRate.Rows.Add(new object[] { Convert.ToDouble(dat_config[12 + i].Substring(0, 5)), var_time });
                    }
                }

                // Applies to a PSG drive or to a Bluetooth gauge whose third hardware character is
                // "C"; other gauges leave the RTD checkbox as it was.
                if (psg_gauge != null || (bluetooth_gauge && dat_config[2].Substring(22, 1).Equals("C")))
                {
                    if (psg_hw[5].Substring(6, 2).Equals("OK"))
                    {
                        checkRTDEnable.Visible = true;
                        if (Convert.ToInt32(dat_config[62].Substring(19)) == 1)
                            checkRTDEnable.Checked = true;
                        else
                            checkRTDEnable.Checked = false;
                    }
                    else
                    {
                        checkRTDEnable.Visible = false;
                    }
                }


                update_days();
                // The trigger is taken from offset 25 of dat_config[7], after "PRESSURE TRIGGER
                // START = ", only when the number after "MAX PRESSURE = " is nonzero. A zero
                // maximum, as in the default configuration written by recovery, falls back to 30.
                if (Convert.ToDouble(dat_config[51].Substring(15)) != 0)
                    cur_press_trig = Convert.ToDouble(dat_config[7].Substring(25));
                else
                    cur_press_trig = 30;
                
                // cur_press_trig stays in its stored form and is converted only for display, with
                // the label naming the same unit.
                textPressureTrigger.Text = convert_pressure(cur_press_trig,gauge_press,comboGaugePressUnit.SelectedIndex).ToString();
                labelPressureTrigger.Text = "Pressure Trigger " + get_pressure_str(comboGaugePressUnit.SelectedIndex) + ":";

                // Only names ending in ".KC3" are listed. Bluetooth gauges supply them from the
                // job list of the active connection; drive gauges supply them from the gauge
                // folder.
                listGaugeData.Items.Clear();
                if (bluetooth_gauge)
                {
                    if (btDongleState == 2)
                    {
                        // A btDongleState of 2 reads the shared BluetoothClassic job list, while
                        // other states read the service of the device at btPausedHandle, matching
                        // the memory lookup above.
                        for (int i = 0; i < BluetoothClassic.gaugeJobs.Count; i++)
                        {
                            if (BluetoothClassic.gaugeJobs[i].jName.EndsWith(".KC3"))
                            {
                                listGaugeData.Items.Add(BluetoothClassic.gaugeJobs[i].jName);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.gaugeJobs.Count; i++)
                        {
                            if (BluetoothService.btDevices[btPausedHandle].service.gaugeJobs[i].jName.EndsWith(".KC3"))
                            {
                                listGaugeData.Items.Add(BluetoothService.btDevices[btPausedHandle].service.gaugeJobs[i].jName);
                            }
                        }
                    }

                }
                else
                {
                    // Uses the same path priority as the drive lookup at the top.
                    string[] arr = null;
                    if (psg_gauge != null)
                        arr = Directory.GetFiles(psg_gauge, "*.KC3");
                    else if (t2g_gauge != null)
                        arr = Directory.GetFiles(t2g_gauge, "*.KC3");
                    else if (kos_gauge != null)
                        arr = Directory.GetFiles(kos_gauge, "*.KC3");
                    else if (kc3c_gauge != null)
                        arr = Directory.GetFiles(kc3c_gauge, "*.KC3");
                    else if (kc3b_gauge != null)
                        arr = Directory.GetFiles(kc3b_gauge, "*.KC3");
                    else if (kc3_gauge != null)
                        arr = Directory.GetFiles(kc3_gauge, "*.KC3");



                    // The drive root is stripped, so the list shows bare file names.
                    for (int i = 0; i < arr.Length; i++)
                        arr[i] = Path.GetFileName(arr[i]);
                    // Names are added in the order the directory listing returns them, and the
                    // last one is selected below.
                    listGaugeData.Items.AddRange(arr);
                }

                // Setting SelectedIndex on the freshly cleared list raises the selection-changed
                // event. With no items nothing would raise it, so the handler is called directly.
                if (listGaugeData.Items.Count > 0)
                    listGaugeData.SelectedIndex = listGaugeData.Items.Count - 1;
                else
                    listGaugeData_SelectedIndexChanged(new object(), new EventArgs());


                // Forces the value after the 13-character "CREATE JOB = " prefix to "0" in memory.
                dat_config[9] = dat_config[9].Substring(0, 13) + "0";

                // The gauge info and print buttons become usable once a gauge has been read.
                buttonGaugeInfo.Enabled = true;
                buttonGaugeInfo.BackgroundImage = Resources.GaugeInfo_Red_512x512;

                buttonProgram.Enabled = true;
                buttonProgram.BackgroundImage = Resources.Print_RedOnWhite_512x512;
                labelProgram.Text = "Print";

                labelPressureValue.Enabled = true;
                labelTemperatureValue.Enabled = true;
                // The RTD labels are shown or hidden for every gauge, so an earlier gauge's RTD
                // display does not remain.
                if (rtd_en)
                {
                    labelRTDTemperatureValue.Enabled = true;
                    labelRTDTemperature.Visible = true;
                    labelRTDTemperatureValue.Visible = true;
                }
                else
                {
                    labelRTDTemperature.Visible = false;
                    labelRTDTemperatureValue.Visible = false;
                }
                labelClockValue.Enabled = true;
                labelBatteryValue.Enabled = true;
                labelBatteryDays.Enabled = true;
                labelMemoryValue.Enabled = true;
                labelMemoryDays.Enabled = true;

                buttonProgram.BackgroundImage = Resources.Print_RedOnWhite_512x512;
                buttonProgram.Enabled = true;

                // With variable rate, the grid is enabled, the fixed-rate box hidden and panel 1
                // of the split container shown; with fixed rate, that panel collapses.
                if (radioVariableRate.Checked)
                {
                    dgvVariableRate.Enabled = true;
                    textFixedRate.Visible = false;
                    splitVarRate.Panel1Collapsed = false;
                }
                else
                {
                    dgvVariableRate.Enabled = false;
                    textFixedRate.Visible = true;
                    splitVarRate.Panel1Collapsed = true;
                }

                // The setup button and label are only ever shown here, never hidden, for the same
                // gauge types that get the RTD checkbox.
                if (psg_gauge != null || (bluetooth_gauge && dat_config[2].Substring(22, 1).Equals("C")))
                {
                    buttonSetup.Visible = true;
                    labelSetup.Visible = true;
                }


                // A "1" after the 10-character "LOGGING = " prefix disables start, enables end and
                // calls enable_controls(false); any other value gives the reverse.
                if (dat_config[76].Substring(10) == "1")
                {
                    buttonStartJob.Enabled = false;
                    buttonStartJob.BackgroundImage = Resources.StartJob_GreyOnWhite_512x512;
                    buttonEndJob.Enabled = true;
                    buttonEndJob.BackgroundImage = Resources.EndJob_RedOnWhite_512x512;

                    enable_controls(false);
                }
                else
                {
                    buttonStartJob.Enabled = true;
                    buttonStartJob.BackgroundImage = Resources.StartJob_RedOnWhite_512x512;
                    buttonEndJob.Enabled = false;
                    buttonEndJob.BackgroundImage = Resources.EndJob_GreyOnWhite_512x512;

                    enable_controls(true);
                }


                //back up gauge configuration
                if (!Directory.Exists(cur_dir + "backup"))
                {
                    // Try to create the directory.
                    DirectoryInfo di = Directory.CreateDirectory(cur_dir + "backup");
                }

                // Copies the gauge's CONFIG.DAT to backup\CONFIG under cur_dir, followed by the
                // three serial characters inside the quotes of dat_config[1] (offset 16) and
                // ".DAT", overwriting an older copy; serial "000" gives backup\CONFIG000.DAT. The
                // copy is skipped for Bluetooth gauges and when the maximum pressure is zero, so
                // the default configuration from recovery is never stored as a backup.
                if (Convert.ToDouble(dat_config[51].Substring(15)) != 0 && !bluetooth_gauge)
                {
                    if (psg_gauge != null)
                        File.Copy(psg_gauge + "CONFIG.DAT", cur_dir + @"backup\CONFIG" + dat_config[1].Substring(16, 3) + ".DAT", true);
                    else if (t2g_gauge != null)
                        File.Copy(t2g_gauge + "CONFIG.DAT", cur_dir + @"backup\CONFIG" + dat_config[1].Substring(16, 3) + ".DAT", true);
                    else if (kos_gauge != null)
                        File.Copy(kos_gauge + "CONFIG.DAT", cur_dir + @"backup\CONFIG" + dat_config[1].Substring(16, 3) + ".DAT", true);
                    else if (kc3c_gauge != null)
                        File.Copy(kc3c_gauge + "CONFIG.DAT", cur_dir + @"backup\CONFIG" + dat_config[1].Substring(16, 3) + ".DAT", true);
                    else if (kc3b_gauge != null)
                        File.Copy(kc3b_gauge + "CONFIG.DAT", cur_dir + @"backup\CONFIG" + dat_config[1].Substring(16, 3) + ".DAT", true);
                    else if (kc3_gauge != null)
                        File.Copy(kc3_gauge + "CONFIG.DAT", cur_dir + @"backup\CONFIG" + dat_config[1].Substring(16, 3) + ".DAT", true);
                }

                // Reset handling covers the same PSG and Bluetooth "C" gauges.
                if (psg_gauge != null || (bluetooth_gauge && dat_config[2].Substring(22, 1).Equals("C")))
                {
                    // In the normal layout offset 19 of dat_config[72] holds the "=" sign; a "1"
                    // in that position is treated as a reset report.
                    if (dat_config[72].Substring(19, 1) == "1")
                    {
                        if (MessageBox.Show("A reset occurred! Was a new battery inserted?", "Warning!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // On yes, offset 19 becomes "0", the character at offset 20 is kept,
                            // and the level is replaced by eight characters copied from offset 22
                            // of the maximum line. With a maximum of 15000000 the line becomes
                            // "BATTERY LEVEL[uAH] 0 15000000".
                            dat_config[72] = dat_config[72].Substring(0, 19) + "0" + dat_config[72].Substring(20, 1) + dat_config[68].Substring(22, 8);
                        }
                        else
                        {
                            // On no, offset 19 goes back to "=" and the nine characters from
                            // offset 20 are kept, so the current level is unchanged.
                            dat_config[72] = dat_config[72].Substring(0, 19) + "=" + dat_config[72].Substring(20, 9);
                        }

                        // Both the create-job and the logging values are set to "0" before saving.
                        dat_config[9] = dat_config[9].Substring(0, 13) + "0";
                        dat_config[76] = dat_config[76].Substring(0, 10) + "0";

                        // The saved lines are the same array later handed to the setter as ld; an
                        // array assignment passes the reference, not a copy.
                        config_save();

                        if (psg_gauge != null)
                        {
                            // The setter receives this form and the shared dat_config array, and
                            // its WaitForm is created before the thread starts.
                            psg_setter setter = new psg_setter();
                            setter.hf = this;
                            setter.ld = dat_config;

                            labelCurrentStatus.Text = "Setting up PSG...";

                            setter.wt = new WaitForm("Setting up PSG...", 0);

                            // The worker runs with enCI as both culture and UI culture and as a
                            // background thread, so it does not keep the process alive. ShowDialog
                            // blocks this method until the wait form closes, and a thread still
                            // running then is aborted.
                            Thread set_up = new Thread(setter.psg_set);
                            set_up.CurrentCulture = enCI;
                            set_up.CurrentUICulture = enCI;
                            set_up.IsBackground = true;
                            set_up.Start();
                            setter.wt.ShowDialog();
                            if (set_up.IsAlive)
                                set_up.Abort();
                        }
                        else if (bluetooth_gauge)
                        {
                            btDongle_setter setter = new btDongle_setter();
                            setter.ld = dat_config;

                            string msg = "";
                            if (btDongleState == 2)
                            {
                                // The status text names the device at btPausedHandle and is stored
                                // on the matching Bluetooth class before being reused as the wait
                                // form's message.
                                BluetoothClassic.btStatusString = BluetoothClassic.btDevices[btPausedHandle].deviceName + " -> Exiting pause mode...";
                                msg = BluetoothClassic.btStatusString;
                            }
                            else
                            {
                                BluetoothService.btStatusString = BluetoothService.btDevices[btPausedHandle].deviceName + " -> Exiting pause mode...";
                                msg = BluetoothService.btStatusString;
                            }

                            setter.wt = new WaitForm(msg, 0);

                            Thread set_up = new Thread(setter.btDongle_set);
                            set_up.CurrentCulture = enCI;
                            set_up.CurrentUICulture = enCI;
                            set_up.IsBackground = true;
                            set_up.Start();
                            setter.wt.ShowDialog();
                            if (set_up.IsAlive)
                                set_up.Abort();

                            // After the worker finishes, the device is marked not busy and
                            // reconnected through connectClassicBTDevice before its data is read
                            // back.
                            if (btDongleState == 2)
                                BluetoothClassic.btDevices[btPausedHandle].busy = false;
                            else
                                BluetoothService.btDevices[btPausedHandle].service.busy = false;
                            connectClassicBTDevice(btPausedHandle);

                            if (btDongleState == 2)
                            {
                                // A deviceStatus of 0 reloads dat_config and kc3_hw. Statuses 3
                                // and 4 also need psg_setup and reload psg_hw instead of kc3_hw.
                                // An empty required string or any other status throws, which the
                                // outer catch turns into recovery. On success each string is split
                                // on "\r\n", the lines are copied to matching indices, and
                                // new_gauge runs again on the reloaded data.
                                switch (BluetoothClassic.btDevices[btPausedHandle].deviceStatus)
                                {
                                    case 0:
                                        if (BluetoothClassic.cur_con != "" && BluetoothClassic.hw_diag != "")
                                        {
                                            for (int i = 0; i < BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                dat_config[i] = BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            for (int i = 0; i < BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                kc3_hw[i] = BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            bluetooth_gauge = true;
                                            new_gauge();
                                        }
                                        else
                                            throw new Exception("Could not load gauge data! Please try again.");
                                        break;
                                    case 3:
                                    case 4:
                                        if (BluetoothClassic.cur_con != "" && BluetoothClassic.psg_setup != "" && BluetoothClassic.hw_diag != "")
                                        {
                                            for (int i = 0; i < BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                dat_config[i] = BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            for (int i = 0; i < BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                psg_setup[i] = BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            for (int i = 0; i < BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                psg_hw[i] = BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            bluetooth_gauge = true;
                                            new_gauge();
                                        }
                                        else
                                            throw new Exception("Could not load gauge data! Please try again.");
                                        break;
                                    default:
                                        throw new Exception("Unknown bluetooth device! Please try again.");
                                }
                            }
                            else
                            {
                                // Follows the same rules as above, reading from the service of the
                                // device at btPausedHandle instead of the shared BluetoothClassic
                                // fields.
                                switch (BluetoothService.btDevices[btPausedHandle].service.deviceStatus)
                                {
                                    case 0:
                                        if (BluetoothService.btDevices[btPausedHandle].service.cur_con != "" && BluetoothService.btDevices[btPausedHandle].service.hw_diag != "")
                                        {
                                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                dat_config[i] = BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                kc3_hw[i] = BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            bluetooth_gauge = true;
                                            new_gauge();
                                        }
                                        else
                                            throw new Exception("Could not load gauge data! Please try again.");
                                        break;
                                    case 3:
                                    case 4:
                                        if (BluetoothService.btDevices[btPausedHandle].service.cur_con != "" && BluetoothService.btDevices[btPausedHandle].service.psg_setup != "" && BluetoothService.btDevices[btPausedHandle].service.hw_diag != "")
                                        {
                                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                dat_config[i] = BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                psg_setup[i] = BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                                psg_hw[i] = BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                                            bluetooth_gauge = true;
                                            new_gauge();
                                        }
                                        else
                                            throw new Exception("Could not load gauge data! Please try again.");
                                        break;
                                    default:
                                        throw new Exception("Unknown bluetooth device! Please try again.");
                                }
                            }

                        }
                    }
                }

                // When the gauge menu button is enabled, its click handler runs as though it had
                // been clicked.
                if (btnMenuGauge.Enabled)
                    btnMenuGauge_Click(new object(), new EventArgs());
            }
            catch
            {
                // Recovery runs only while already_backed is false, and this method never clears
                // the flag again.
                if (!already_backed)
                {
                    string gName = "";

                    // The user types the serial; an empty entry or a missing backup\CONFIG file
                    // for that serial leads to the default configuration instead.
                    gName = Microsoft.VisualBasic.Interaction.InputBox("Configuration Error. To load previous configuration, \nplease enter 3 letter/digit gauge serial found on the pressure sub.", "", "", -1, -1);

                    if (File.Exists(cur_dir + @"backup\CONFIG" + gName + ".DAT") && gName != "")
                    {
                        // The backup overwrites CONFIG.DAT on the gauge drive chosen by the same
                        // path priority.
                        if (psg_gauge != null)
                            File.Copy(cur_dir + @"backup\CONFIG" + gName + ".DAT", psg_gauge + "CONFIG.DAT", true);
                        else if (t2g_gauge != null)
                            File.Copy(cur_dir + @"backup\CONFIG" + gName + ".DAT", t2g_gauge + "CONFIG.DAT", true);
                        else if (kos_gauge != null)
                            File.Copy(cur_dir + @"backup\CONFIG" + gName + ".DAT", kos_gauge + "CONFIG.DAT", true);
                        else if (kc3c_gauge != null)
                            File.Copy(cur_dir + @"backup\CONFIG" + gName + ".DAT", kc3c_gauge + "CONFIG.DAT", true);
                        else if (kc3b_gauge != null)
                            File.Copy(cur_dir + @"backup\CONFIG" + gName + ".DAT", kc3b_gauge + "CONFIG.DAT", true);
                        else if (kc3_gauge != null)
                            File.Copy(cur_dir + @"backup\CONFIG" + gName + ".DAT", kc3_gauge + "CONFIG.DAT", true);

                        MessageBox.Show("Back up configuration loaded successfully.");
                    }
                    else
                    {
                        // The default lines keep the prefixes and positions the parser above
                        // expects. The hardware string enables none of P, Q or R, the battery
                        // reads 15000000 of 15000000 and shows "100.00 %", and the zero maximum
                        // pressure gives a trigger of 30 and no backup.
                        dat_config[0] = "[CONFIGURATION DATA]";
                        dat_config[1] = "GAUGE SERIAL = \"000\"";
                        dat_config[2] = "SELECTED HARDWARE = 00000";
                        dat_config[3] = "FIRMWARE = KC3 v0.0.00";
                        dat_config[4] = "JOB TRIGGER TIME [HH:MM:SS] = 00:00:00";
                        dat_config[5] = "JOB TRIGGER DATE [DD/MM/YYYY] = 00/00/0000";
                        dat_config[6] = "FIXED SAMPLE RATE = 00030";
                        dat_config[7] = "PRESSURE TRIGGER START = 00030";
                        dat_config[8] = "PRESSURE TRIGGER STOP = 00000";
                        dat_config[9] = "CREATE JOB = 0";
                        dat_config[10] = "VARIABLE";
                        dat_config[11] = "SAMPLE RATE,NUMBER OF SAMPLES";
                        dat_config[12] = "00000, 0000000";
                        dat_config[13] = "00000, 0000000";
                        dat_config[14] = "00000, 0000000";
                        dat_config[15] = "00000, 0000000";
                        dat_config[16] = "00000, 0000000";
                        dat_config[17] = "00000, 0000000";
                        dat_config[18] = "00000, 0000000";
                        dat_config[19] = "00000, 0000000";
                        dat_config[20] = "00000, 0000000";
                        dat_config[21] = "00000, 0000000";
                        dat_config[22] = "";
                        dat_config[23] = "[CALIBRATION DATA]";
                        dat_config[24] = "CALIB ID = 00000A";
                        dat_config[25] = "PRESS COEFF[0]  = +0.000000E+00";
                        dat_config[26] = "PRESS COEFF[1]  = +0.000000E+00";
                        dat_config[27] = "PRESS COEFF[2]  = +0.000000E+00";
                        dat_config[28] = "PRESS COEFF[3]  = +0.000000E+00";
                        dat_config[29] = "PRESS COEFF[4]  = +0.000000E+00";
                        dat_config[30] = "PRESS COEFF[5]  = +0.000000E+00";
                        dat_config[31] = "PRESS COEFF[6]  = +0.000000E+00";
                        dat_config[32] = "PRESS COEFF[7]  = +0.000000E+00";
                        dat_config[33] = "PRESS COEFF[8]  = +0.000000E+00";
                        dat_config[34] = "PRESS COEFF[9]  = +0.000000E+00";
                        dat_config[35] = "PRESS COEFF[10] = +0.000000E+00";
                        dat_config[36] = "PRESS COEFF[11] = +0.000000E+00";
                        dat_config[37] = "PRESS COEFF[12] = +0.000000E+00";
                        dat_config[38] = "PRESS COEFF[13] = +0.000000E+00";
                        dat_config[39] = "PRESS COEFF[14] = +0.000000E+00";
                        dat_config[40] = "TEMP COEFF[0] = +0.000000E+00";
                        dat_config[41] = "TEMP COEFF[1] = +0.000000E+00";
                        dat_config[42] = "TEMP COEFF[2] = +0.000000E+00";
                        dat_config[43] = "TEMP COEFF[3] = +0.000000E+00";
                        dat_config[44] = "TEMP COEFF[4] = +0.000000E+00";
                        dat_config[45] = "TEMP COEFF[5] = +0.000000E+00";
                        dat_config[46] = "TEMP COEFF[6] = +0.000000E+00";
                        dat_config[47] = "TEMP COEFF[7] = +0.000000E+00";
                        dat_config[48] = "TEMP COEFF[8] = +0.000000E+00";
                        dat_config[49] = "TEMP COEFF[9] = +0.000000E+00";
                        dat_config[50] = "CALIB DATE = 01/01/2009";
                        dat_config[51] = "MAX PRESSURE = 00000";
                        dat_config[52] = "MIN PRESSURE = 00000";
                        dat_config[53] = "MAX TEMPERATURE = +000";
                        dat_config[54] = "MIN TEMPERATURE = +000";
                        dat_config[55] = "PRESSURE OFFSET = +0.000000E+00";
                        dat_config[56] = "TEMPERATURE OFFSET = +0.000000E+00";
                        dat_config[57] = "PRESSURE COUNT OFFSET = +0.000000E+00";
                        dat_config[58] = "TEMPERATURE COUNT OFFSET = +0.000000E+00";
                        dat_config[59] = "PRESSURE SCALING = +0.000000E+00";
                        dat_config[60] = "TEMPERATURE SCALING = +0.000000E+00";
                        dat_config[61] = "";
                        dat_config[62] = "RTD OFFSET VALUE = 00000";
                        dat_config[63] = "RTD COEFF[0] = +0.000000E+00";
                        dat_config[64] = "RTD COEFF[1] = +0.000000E+00";
                        dat_config[65] = "RTD COEFF[2] = +0.000000E+00";
                        dat_config[66] = "RTD COEFF[3] = +0.000000E+00";
                        dat_config[67] = "";
                        dat_config[68] = "BATT LEVEL MAX[uAH] = 15000000";
                        dat_config[69] = "";
                        dat_config[70] = "[CURRENT INF]";
                        dat_config[71] = "";
                        dat_config[72] = "BATTERY LEVEL[uAH] = 15000000";
                        dat_config[73] = "PRESSURE[psi] = +000000.00";
                        dat_config[74] = "TEMP[C] = +000.00";
                        dat_config[75] = "RTD[C] = +000.00";
                        dat_config[76] = "LOGGING = 0";
                        dat_config[77] = "";
                        dat_config[78] = "TIME = 00:00:00";
                        dat_config[79] = "DATE = 01/01/2009";
                        dat_config[80] = "";
                        dat_config[81] = "0000000000";
                        dat_config[82] = "0000000000";
                        // Keeps the current unit selections as two digits, so pressure index 2 and
                        // temperature index 1 give "21".
                        dat_config[83] = comboGaugePressUnit.SelectedIndex.ToString("0") + comboGaugeTempUnit.SelectedIndex.ToString("0");

                        // The default lines are saved before the gauge files are reread below.
                        config_save();

                        MessageBox.Show("Could not find backup configuration, loaded dummy configuration. Please contact vendor.");
                    }

                    // Setting the flag before the reread means a failure inside the nested
                    // new_gauge reaches a catch that does nothing more.
                    already_backed = true;

                    try
                    {
                        // Each gauge type rereads its files line by line from index 0, using the
                        // same path priority. psg_gauge reads CONFIG.DAT, SETUP.DAT and
                        // HW_DIAG.TXT, t2g_gauge reads CONFIG.DAT and SETUP.DAT, and the rest read
                        // only CONFIG.DAT. Entries past the last line read keep their earlier
                        // values.
                        if (psg_gauge != null)
                        {
                            // Lines fill dat_config in file order, with counter3 as the next index
                            // to write.
                            StreamReader file3 = new System.IO.StreamReader(psg_gauge + "CONFIG.DAT");
                            int counter3 = 0;
                            while (!file3.EndOfStream)
                            {
                                dat_config[counter3] = file3.ReadLine();
                                counter3++;
                            }
                            file3.Close();

                            StreamReader file2 = new System.IO.StreamReader(psg_gauge + "SETUP.DAT");
                            int counter2 = 0;
                            while (!file2.EndOfStream)
                            {
                                psg_setup[counter2] = file2.ReadLine();
                                counter2++;
                            }
                            file2.Close();

                            StreamReader file1 = new System.IO.StreamReader(psg_gauge + "HW_DIAG.TXT");
                            int counter1 = 0;
                            while (!file1.EndOfStream)
                            {
                                psg_hw[counter1] = file1.ReadLine();
                                counter1++;
                            }
                            file1.Close();

                            // Rebuilds the view from the reread files. Because already_backed is
                            // now true, a second failure ends without another prompt.
                            new_gauge();
                        }
                        else if (t2g_gauge != null)
                        {
                            StreamReader file3 = new System.IO.StreamReader(t2g_gauge + "CONFIG.DAT");
                            int counter3 = 0;
                            while (!file3.EndOfStream)
                            {
                                dat_config[counter3] = file3.ReadLine();
                                counter3++;
                            }
                            file3.Close();

                            StreamReader file2 = new System.IO.StreamReader(t2g_gauge + "SETUP.DAT");
                            int counter2 = 0;
                            while (!file2.EndOfStream)
                            {
                                t2g_setup[counter2] = file2.ReadLine();
                                counter2++;
                            }
                            file2.Close();

                            new_gauge();
                        }
                        else if (kos_gauge != null)
                        {
                            StreamReader file3 = new System.IO.StreamReader(kos_gauge + "CONFIG.DAT");
                            int counter3 = 0;
                            while (!file3.EndOfStream)
                            {
                                dat_config[counter3] = file3.ReadLine();
                                counter3++;
                            }
                            file3.Close();

                            new_gauge();
                        }
                        else if (kc3c_gauge != null)
                        {
                            StreamReader file3 = new System.IO.StreamReader(kc3c_gauge + "CONFIG.DAT");
                            int counter3 = 0;
                            while (!file3.EndOfStream)
                            {
                                dat_config[counter3] = file3.ReadLine();
                                counter3++;
                            }
                            file3.Close();

                            new_gauge();
                        }
                        else if (kc3b_gauge != null)
                        {
                            StreamReader file3 = new System.IO.StreamReader(kc3b_gauge + "CONFIG.DAT");
                            int counter3 = 0;
                            while (!file3.EndOfStream)
                            {
                                dat_config[counter3] = file3.ReadLine();
                                counter3++;
                            }
                            file3.Close();

                            new_gauge();
                        }
                        else if (kc3_gauge != null)
                        {
                            StreamReader file3 = new System.IO.StreamReader(kc3_gauge + "CONFIG.DAT");
                            int counter3 = 0;
                            while (!file3.EndOfStream)
                            {
                                dat_config[counter3] = file3.ReadLine();
                                counter3++;
                            }
                            file3.Close();

                            new_gauge();
                        }


                    }
                    catch (Exception ex)
                    {
                        // A missing file or other read error is shown as its message, and the view
                        // stays as it was left.
                        MessageBox.Show(ex.Message);
                    }
                }
                
            }
        }
        #endregion
    }
}
