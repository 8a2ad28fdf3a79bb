/*
 * Handles the gauge-panel buttons, the menu switches and a polling timer for a form that talks to
 * gauges that show up as removable drives or over Bluetooth. The timer notices a change in the
 * drive count and matches volume labels to set one per-model root path field. It loads that
 * drive's CONFIG.DAT and setup lines into shared arrays, then calls new_gauge and check_latest; it
 * also acts on a file dropped onto the form. The button handlers read the same fields. Whichever
 * path field is non-null picks the model branch, always tested in the order psg, t2g, kos, kc3c,
 * kc3b, kc3 and then Bluetooth. Start and end job rewrite flag characters in dat_config before
 * pushing the lines back to the gauge.
 */
using InTheHand.Net.Bluetooth;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds a gauge summary from dat_config plus the drive's HW_DIAG.TXT, then either shows
        /// it with a send-report prompt or, when sender is the string "Print", leaves it in
        /// textPrintDiag for printing. A mounted BT_CON or SAB drive takes priority: their programs
        /// are launched and no summary is built.
        /// </summary>
        private void buttonGaugeInfo_Click(object sender, EventArgs e) {
            try
            {

                // bt_con is checked before sab_device, so with both drives mounted only the BT_CON
                // program starts.
                if ((bt_con != null))
                {
                    DialogResult dlgResult = MessageBox.Show("Send Status Report?", "BT_CON", MessageBoxButtons.YesNo);
                    if (dlgResult == DialogResult.Yes)
                    {
                        labelCurrentStatus.Text = "Sending report please wait...";
                        // The report runs on a background thread while the modal WaitForm blocks
                        // this handler. sendReport receives the same WaitForm instance, and
                        // ShowDialog returns only when that form closes. IsBackground keeps the
                        // thread from holding the process open at exit.
                        WaitForm wt = new WaitForm("Sending report...", 0);
                        Thread t = new Thread(() => sendReport(wt));
                        // Pins the worker's formatting culture to enCI so number and date text in
                        // the report does not follow the user's locale.
                        t.CurrentCulture = enCI;
                        t.CurrentUICulture = enCI;
                        t.IsBackground = true;
                        t.Start();
                        wt.ShowDialog();
                    }
                    // Runs whether or not the report was sent. The timer stores bt_con with a
                    // trailing directory separator, so appending the file name gives a full path.
                    Process software = new Process();
                    software.StartInfo.WorkingDirectory = bt_con + "";
                    software.StartInfo.FileName = bt_con + "BT_CON.EXE";
                    software.Start();
                }
                else if ((sab_device != null))
                {
                    // Same launch pattern for a SAB drive, whose path also ends in a separator.
                    Process software = new Process();
                    software.StartInfo.WorkingDirectory = sab_device + "";
                    software.StartInfo.FileName = sab_device + "SAB.EXE";
                    software.Start();
                }
                else
                {
                    labelCurrentStatus.Text = "Acquiring diagnostic please wait...";
                    // Lets the status label repaint before the synchronous parsing and file reads
                    // below freeze the UI.
                    Application.DoEvents();
                    int first = Convert.ToInt32(dat_config[50].Substring(13, 2));
                    int second = Convert.ToInt32(dat_config[50].Substring(16, 2));
                    DateTime cal_date;
                    if (first > 12) cal_date = new DateTime(Convert.ToInt32(dat_config[50].Substring(19, 4)), second, first);
                    else if (second > 12) cal_date = new DateTime(Convert.ToInt32(dat_config[50].Substring(19, 4)), first, second);
                    else cal_date = new DateTime(Convert.ToInt32(dat_config[50].Substring(19, 4)), second, first);

                    // The gauge name is the three characters starting at offset 16 of
                    // dat_config[1].
                    string info = "Gauge Name = " + dat_config[1].Substring(16, 3);
                    // For drive-based gauges the revision is the drive's volume label. The timer
                    // only accepts a label that contains the model tag and a dot. Bluetooth gauges
                    // take 11 characters from offset 11 of dat_config[3] instead.
                    if ((psg_gauge != null)) info += "\nFirmware Revision = " + Path.GetFileName(new DriveInfo(psg_gauge).VolumeLabel);
                    else if ((t2g_gauge != null)) info += "\nFirmware Revision = " + Path.GetFileName(new DriveInfo(t2g_gauge).VolumeLabel);
                    else if ((kos_gauge != null)) info += "\nFirmware Revision = " + Path.GetFileName(new DriveInfo(kos_gauge).VolumeLabel);
                    else if ((kc3c_gauge != null)) info += "\nFirmware Revision = " + Path.GetFileName(new DriveInfo(kc3c_gauge).VolumeLabel);
                    else if ((kc3b_gauge != null)) info += "\nFirmware Revision = " + Path.GetFileName(new DriveInfo(kc3b_gauge).VolumeLabel);
                    else if ((kc3_gauge != null)) info += "\nFirmware Revision = " + Path.GetFileName(new DriveInfo(kc3_gauge).VolumeLabel);
                    else if (bluetooth_gauge) info += "\nFirmware Revision = " + dat_config[3].Substring(11, 11);
                    // The date is shown in date_frmt, whatever field order it was parsed from.
                    info += "\nCalibration Date = " + cal_date.ToString(date_frmt);
                    // The pattern is "0." padded with zeros to settingDecimal + 2 characters, so a
                    // setting of 2 gives "0.00" and 0 gives "0.", which prints no decimals. The
                    // raw value starts at character 15 and is converted from gauge_press to the
                    // unit selected in the pressure combo.
                    info += "\nCal. Max. Pressure = " + convert_pressure(Convert.ToDouble(dat_config[51].Substring(15)), gauge_press, comboGaugePressUnit.SelectedIndex).ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(comboGaugePressUnit.SelectedIndex);
                    info += "\nCal. Min. Pressure = " + convert_pressure(Convert.ToDouble(dat_config[52].Substring(15)), gauge_press, comboGaugePressUnit.SelectedIndex).ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_pressure_str(comboGaugePressUnit.SelectedIndex);
                    // The temperature lines carry their value from character 18 and are converted
                    // to the unit selected in the temperature combo. They use the same decimal
                    // pattern as the pressure lines.
                    info += "\nCal. Max. Temperature = " + convert_temperature(Convert.ToDouble(dat_config[53].Substring(18)), comboGaugeTempUnit.SelectedIndex).ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(comboGaugeTempUnit.SelectedIndex);
                    info += "\nCal. Min. Temperature = " + convert_temperature(Convert.ToDouble(dat_config[54].Substring(18)), comboGaugeTempUnit.SelectedIndex).ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0')) + " " + get_temperature_str(comboGaugeTempUnit.SelectedIndex);
                    info += "\n\nTotal samples logged = " + Convert.ToInt64(dat_config[81]);
                    info += "\nTotal resets occured = " + Convert.ToInt64(dat_config[82]);
                    info += "\n\n";

                    int i;
                    int n;
                    if ((psg_gauge != null))
                    {
                        // The array has room for 100 lines, so HW_DIAG.TXT must stay within that.
                        // For PSG and T2G every line is appended as soon as it is read.
                        string[] diag_dat = new string[100];
                        StreamReader sr_hw = new StreamReader(psg_gauge + "HW_DIAG.TXT");
                        n = 0;
                        while (!sr_hw.EndOfStream)
                        {
                            diag_dat[n] = sr_hw.ReadLine();
                            info += "\n" + diag_dat[n];
                            n++;
                        }
                        sr_hw.Close();
                        labelCurrentStatus.Text = "";
                    }
                    else if ((t2g_gauge != null))
                    {
                        string[] diag_dat = new string[100];
                        StreamReader sr_hw = new StreamReader(t2g_gauge + "HW_DIAG.TXT");
                        n = 0;
                        while (!sr_hw.EndOfStream)
                        {
                            diag_dat[n] = sr_hw.ReadLine();
                            info += "\n" + diag_dat[n];
                            n++;
                        }
                        sr_hw.Close();
                        labelCurrentStatus.Text = "";
                    }
                    else if ((kos_gauge != null))
                    {
                        // For KOS, KC3C and KC3B the whole file is read first. It is then appended
                        // only up to the first line containing "[EEPROM]", and that line and
                        // everything after it are left out.
                        string[] diag_dat = new string[100];
                        StreamReader sr_hw = new StreamReader(kos_gauge + "HW_DIAG.TXT");
                        n = 0;
                        while (!sr_hw.EndOfStream)
                        {
                            diag_dat[n] = sr_hw.ReadLine();
                            n++;
                        }
                        sr_hw.Close();
                        for (i = 0; i < n; i++)
                        {
                            if (diag_dat[i].Contains("[EEPROM]")) break;
                            info += "\n" + diag_dat[i];
                        }
                        labelCurrentStatus.Text = "";
                    }
                    else if ((kc3c_gauge != null))
                    {
                        string[] diag_dat = new string[100];
                        StreamReader sr_hw = new StreamReader(kc3c_gauge + "HW_DIAG.TXT");
                        n = 0;
                        while (!sr_hw.EndOfStream)
                        {
                            diag_dat[n] = sr_hw.ReadLine();
                            n++;
                        }
                        sr_hw.Close();
                        for (i = 0; i < n; i++)
                        {
                            if (diag_dat[i].Contains("[EEPROM]")) break;
                            info += "\n" + diag_dat[i];
                        }
                        labelCurrentStatus.Text = "";
                    }
                    else if ((kc3b_gauge != null))
                    {
                        string[] diag_dat = new string[100];
                        StreamReader sr_hw = new StreamReader(kc3b_gauge + "HW_DIAG.TXT");
                        n = 0;
                        while (!sr_hw.EndOfStream)
                        {
                            diag_dat[n] = sr_hw.ReadLine();
                            n++;
                        }
                        sr_hw.Close();
                        for (i = 0; i < n; i++)
                        {
                            if (diag_dat[i].Contains("[EEPROM]")) break;
                            info += "\n" + diag_dat[i];
                        }
                        labelCurrentStatus.Text = "";
                    }
                    else if ((kc3_gauge != null))
                    {
                        info += "Hardware on gauge :";
                        string[] diag_dat = new string[100];
                        StreamReader sr_hw = new StreamReader(kc3_gauge + "HW_DIAG.TXT");
                        n = 0;
                        while (!sr_hw.EndOfStream)
                        {
                            diag_dat[n] = sr_hw.ReadLine();
                            n++;
                        }
                        sr_hw.Close();
                        for (i = 0; i < 7; i++) info += "\n" + diag_dat[i];
                        if (!Int32.TryParse(diag_dat[10], out i)) info += "\n" + diag_dat[10] + "\n" + diag_dat[11];
                        labelCurrentStatus.Text = "";
                    }
                    else if (bluetooth_gauge)
                    {
                        // Bluetooth gauges have no drive to read, so the character at offset 22 of
                        // dat_config[2] picks which already-loaded hardware array to format. "B"
                        // and "D" scan at most 75 lines of kc3_hw up to "[EEPROM]". "C" prints 19
                        // lines of psg_hw, and any other value uses the KC3 seven-line layout.
                        switch (dat_config[2].Substring(22, 1))
                        {
                            case "B":
                                for (i = 0; i < 75; i++)
                                {
                                    if (kc3_hw[i].Contains("[EEPROM]")) break;
                                    info += "\n" + kc3_hw[i];
                                }
                                break;
                            case "C":
                                for (i = 0; i < 19; i++) info += "\n" + psg_hw[i];
                                break;
                            case "D":
                                for (i = 0; i < 75; i++)
                                {
                                    if (kc3_hw[i].Contains("[EEPROM]")) break;
                                    info += "\n" + kc3_hw[i];
                                }
                                break;
                            default:
                                info += "Hardware on gauge :";
                                for (i = 0; i < 7; i++) info += "\n" + kc3_hw[i];
                                if (!Int32.TryParse(kc3_hw[10], out i)) info += "\n" + kc3_hw[10] + "\n" + kc3_hw[11];
                                break;
                        }
                        labelCurrentStatus.Text = "";
                    }

                    // A string sender's ToString returns the string itself, so only the "Print"
                    // string from buttonProgram_Click matches. A Button's ToString includes its
                    // type name and never equals "Print".
                    if ((sender.ToString() == "Print"))
                    {
                        // No dialog is shown on the print path; the text is left for the print
                        // layout to display.
                        textPrintDiag.Text = info;
                    }
                    else
                    {
                        // The summary itself becomes the Yes/No prompt, so sending a report always
                        // follows reading the information.
                        info += "\n\n********************************************\nSend Status Report?";
                        DialogResult dlgResult = MessageBox.Show(info, "Gauge Information", MessageBoxButtons.YesNo);
                        if (dlgResult == DialogResult.Yes)
                        {
                            labelCurrentStatus.Text = "Sending report please wait...";
                            WaitForm wt = new WaitForm("Sending report...", 0);
                            Thread t = new Thread(() => sendReport(wt));
                            t.CurrentCulture = enCI;
                            t.CurrentUICulture = enCI;
                            t.IsBackground = true;
                            t.Start();
                            wt.ShowDialog();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any parse, date, file or index failure in the branches above lands here as a
                // plain message. Steps after the failing line, such as clearing the status label,
                // do not run.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// One button does two jobs: when labelProgram reads "Print" it prints the configuration
        /// screen, otherwise it writes the current configuration to the gauge.
        /// </summary>
        private void buttonProgram_Click(object sender, EventArgs e) {
            try
            {

                if ((labelProgram.Text == "Print"))
                {
                    if ((printDialogConfig.ShowDialog(this) == DialogResult.OK))
                    {
                        // Fills textPrintDiag through the info handler's print path. When bt_con
                        // or sab_device is set, that handler launches their program instead and
                        // textPrintDiag keeps its old text.
                        buttonGaugeInfo_Click("Print", new EventArgs());
                        // Switches to a white layout and hides the menu for the capture.
                        // btnMenuReports is only touched in software mode 1, matching
                        // softwareModeSelection, which shows it only in that mode.
                        splitHeader.Panel1.BackColor = Color.White;
                        textPrintDiag.Visible = true;
                        labelMenuMain.Visible = false;
                        btnMenuGauge.Visible = false;
                        btnMenuDatabase.Visible = false;
                        btnMenuSettings.Visible = false;
                        btnMenuBluetooth.Visible = false;
                        if ((Dashboard_Professional.Properties.Settings.Default.settingSoftwareMode == 1))
                        {
                            btnMenuReports.Visible = false;
                        }

                        splitMenu.Panel1.BackColor = Color.White;
                        shapeBattTotal.BackColor = Color.White;
                        shapeMemoryTotal.BackColor = Color.White;
                        panelSmartDrop.Visible = false;
                        // The repaint must finish before CaptureScreen so the white layout, not
                        // the dark one, is what gets captured.
                        Application.DoEvents();
                        CaptureScreen();
                        // Printing is forced to landscape on every call, after the capture.
                        printConfiguration.DefaultPageSettings.Landscape = true;
                        printConfiguration.Print();
                        // Restores the dark colours. They must match the values the menu handlers
                        // use, (20,20,20) for panels and (64,64,64) for the two shapes, or the
                        // form is left half-themed.
                        splitHeader.Panel1.BackColor = Color.FromArgb(20, 20, 20);
                        textPrintDiag.Visible = false;
                        labelMenuMain.Visible = true;
                        btnMenuGauge.Visible = true;
                        btnMenuDatabase.Visible = true;
                        btnMenuSettings.Visible = true;
                        btnMenuBluetooth.Visible = true;
                        if ((Dashboard_Professional.Properties.Settings.Default.settingSoftwareMode == 1))
                        {
                            btnMenuReports.Visible = true;
                        }

                        splitMenu.Panel1.BackColor = Color.FromArgb(20, 20, 20);
                        shapeBattTotal.BackColor = Color.FromArgb(64, 64, 64);
                        shapeMemoryTotal.BackColor = Color.FromArgb(64, 64, 64);
                        panelSmartDrop.Visible = true;
                        Application.DoEvents();
                    }

                }
                else
                {
                    labelCurrentStatus.Text = "Programming gauge please wait...";
                    Application.DoEvents();
                    // set_configuration returns true on success; only then is logging offered.
                    if ((set_configuration() == true))
                    {
                        if ((MessageBox.Show("Would you like to begin logging?", "Gauge Programmed :)", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {

                            // Starting the job sets the logging flags and calls set_configuration
                            // again, so accepting writes the configuration a second time.
                            buttonStartJob_Click(sender, new EventArgs());
                        }
                    }
                    labelCurrentStatus.Text = "";
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the logging flags and reprograms the gauge. dat_config[9] keeps its first 13
        /// characters and gets "1" as the 14th; dat_config[76] keeps 10 and gets "1" as the 11th.
        /// Lines shorter than that throw. The flags stay "1" in dat_config even if
        /// set_configuration returns false.
        /// </summary>
        private void buttonStartJob_Click(object sender, EventArgs e) {
            try
            {
                labelCurrentStatus.Text = "Programming gauge please wait...";
                Application.DoEvents();
                dat_config[9] = dat_config[9].Substring(0, 13) + "1";
                dat_config[76] = dat_config[76].Substring(0, 10) + "1";
                if ((set_configuration() == true))
                {
                    // Button images and enabled states swap so only End Job can be pressed while
                    // logging.
                    buttonStartJob.Enabled = false;
                    buttonStartJob.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_GreyOnWhite_512x512;
                    buttonEndJob.Enabled = true;
                    buttonEndJob.BackgroundImage = Dashboard_Professional.Properties.Resources.EndJob_RedOnWhite_512x512;
                    buttonEndJob.Enabled = true;
                    buttonEndJob.BackgroundImage = Dashboard_Professional.Properties.Resources.EndJob_RedOnWhite_512x512;
                    // Editing controls are locked while the gauge is logging; buttonEndJob_Click
                    // unlocks them.
                    enable_controls(false);
                    // Drive-based gauges begin logging on detach, so they only get a notice. A
                    // Bluetooth gauge is sent to the Bluetooth panel to start logging there.
                    if ((psg_gauge != null))
                    {
                        MessageBox.Show("Logging will commence upon USB detach.", "Gauge Programmed :)");
                    }
                    else if ((t2g_gauge != null))
                    {
                        MessageBox.Show("Logging will commence upon USB detach.", "Gauge Programmed :)");
                    }
                    else if ((kos_gauge != null))
                    {
                        MessageBox.Show("Logging will commence upon USB detach.", "Gauge Programmed :)");
                    }
                    else if ((kc3c_gauge != null))
                    {
                        MessageBox.Show("Logging will commence upon USB detach.", "Gauge Programmed :)");
                    }
                    else if ((kc3b_gauge != null))
                    {
                        MessageBox.Show("Logging will commence upon USB detach.", "Gauge Programmed :)");
                    }
                    else if ((kc3_gauge != null))
                    {
                        MessageBox.Show("Logging will commence upon USB detach.", "Gauge Programmed :)");
                    }
                    else if ((bluetooth_gauge == true))
                    {
                        MessageBox.Show("Logging will start after clicking on Go Live.", "Gauge Programmed :)");
                        btnMenuBluetooth_Click(sender, e);
                    }
                }
                labelCurrentStatus.Text = "";
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the same two flag characters to "0" and saves through config_save rather than
        /// set_configuration. It then resets the buttons and unlocks editing unless config_save
        /// throws.
        /// </summary>
        private void buttonEndJob_Click(object sender, EventArgs e) {
            try
            {
                labelCurrentStatus.Text = "Programming gauge please wait...";
                Application.DoEvents();

                dat_config[9] = dat_config[9].Substring(0, 13) + "0";
                dat_config[76] = dat_config[76].Substring(0, 10) + "0";
                config_save();
                buttonStartJob.Enabled = true;
                buttonStartJob.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_RedOnWhite_512x512;
                buttonEndJob.Enabled = false;
                buttonEndJob.BackgroundImage = Dashboard_Professional.Properties.Resources.EndJob_GreyOnWhite_512x512;
                enable_controls(true);
                MessageBox.Show("     Logging Stopped.     ", "Gauge Programmed :)");

            labelCurrentStatus.Text = "";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonDownloadJob_Click(object sender, EventArgs e) {
            // Acts only when a list entry is selected, forwarding the original sender and event
            // args to the menu handler.
            if ((listGaugeData.SelectedIndex != -1))
            {
                downloadToolStripMenuItem_Click(sender, e);
            }
        }

        private void buttonDeleteJob_Click(object sender, EventArgs e) {
            // Same selection guard as download, forwarding to the delete menu handler.
            if ((listGaugeData.SelectedIndex != -1))
            {
                deleteToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// The active menu button is red text on white and every other one is white on dark. All
        /// seven panels are set each time so exactly one, panelBluetooth, stays visible.
        /// </summary>
        private void btnMenuBluetooth_Click(object sender, EventArgs e) {
            btnMenuGauge.ForeColor = Color.White;
            btnMenuGauge.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuDatabase.ForeColor = Color.White;
            btnMenuDatabase.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuSettings.ForeColor = Color.White;
            btnMenuSettings.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuBluetooth.ForeColor = Color.FromArgb(180, 0, 0);
            btnMenuBluetooth.BackColor = Color.White;
            btnMenuReports.ForeColor = Color.White;
            btnMenuReports.BackColor = Color.FromArgb(20, 20, 20);
            panelGauge.Visible = false;
            panelDatabase.Visible = false;
            panelASCII.Visible = false;
            panelCalibration.Visible = false;
            panelSettings.Visible = false;
            panelBluetooth.Visible = true;
            panelReport.Visible = false;
        }

        /// <summary>
        /// Besides showing the report panel, it refreshes the report grid, locks the four info
        /// groups for editing and restores the saved depth unit. Setting SelectedIndex to a
        /// different value raises the combo's SelectedIndexChanged event.
        /// </summary>
        private void btnMenuReports_Click(object sender, EventArgs e) {
            btnMenuGauge.ForeColor = Color.White;
            btnMenuGauge.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuDatabase.ForeColor = Color.White;
            btnMenuDatabase.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuSettings.ForeColor = Color.White;
            btnMenuSettings.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuBluetooth.ForeColor = Color.White;
            btnMenuBluetooth.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuReports.ForeColor = Color.FromArgb(180, 0, 0);
            btnMenuReports.BackColor = Color.White;
            panelGauge.Visible = false;
            panelDatabase.Visible = false;
            panelASCII.Visible = false;
            panelCalibration.Visible = false;
            panelSettings.Visible = false;
            panelBluetooth.Visible = false;
            panelReport.Visible = true;
            update_reportgrid();
            enableWellInfo(false);
            enableTestInfo(false);
            enableProdInfo(false);
            enableGaugeInfo(false);
            comboFinalDepthUnit.SelectedIndex = Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit;
        }

        /// <summary>
        /// The Reports menu exists only in software mode 1; the print layout code in
        /// buttonProgram_Click relies on this.
        /// </summary>
        private void softwareModeSelection() {
            try
            {
                if (Dashboard_Professional.Properties.Settings.Default.settingSoftwareMode == 1)
                {
                    //enable controls for mode 1 
                    btnMenuReports.Visible = true;
                }
                else
                {
                    btnMenuReports.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - softwareModeSelection :(");
            }
        }

        /// <summary>
        /// Runs on every tick. It kills competing gauge programs, rescans drives only when the
        /// drive count changes, and processes at most one dropped file per tick.
        /// </summary>
        private void timerKC3_Tick(object sender, EventArgs e) {
            // Any process whose lowercase name contains a detected model's tag is killed. "kc3" is
            // a substring of "kc3c" and "kc3b", so with kc3_gauge set those processes match too.
            // Kill failures, for example on exited or protected processes, are swallowed per
            // process so the loop continues.
            Process[] allProcesses = Process.GetProcesses();
            foreach (Process p in allProcesses)
            {
                try
                {
                    if ((psg_gauge != null) && (p.ProcessName.ToLower().Contains("psg")))
                        p.Kill();
                    if ((kos_gauge != null) && (p.ProcessName.ToLower().Contains("kos")))
                        p.Kill();
                    if ((t2g_gauge != null) && (p.ProcessName.ToLower().Contains("tortugo")))
                        p.Kill();
                    if ((kc3c_gauge != null) && (p.ProcessName.ToLower().Contains("kc3c")))
                        p.Kill();
                    if ((kc3b_gauge != null) && (p.ProcessName.ToLower().Contains("kc3b")))
                        p.Kill();
                    if ((kc3_gauge != null) && (p.ProcessName.ToLower().Contains("kc3")))
                        p.Kill();
                }
                catch
                {
                }
            }

            // no_drives is the count from the last scan and is refreshed at the end of this block,
            // so each mount or unmount triggers one scan. For example, 3 recorded drives and a
            // newly plugged gauge give 4, which differs from 3, so a scan runs and no_drives
            // becomes 4. A pending dropped file (gauge_test true) defers the scan.
            if ((DriveInfo.GetDrives().Count() != no_drives) && (gauge_test == false))
            {
                // A removed gauge leaves its path field set but its directory gone.
                // Directory.Exists returns false for null, so unset fields also count as absent
                // here.
                if (Directory.Exists(kc3_gauge) == false && Directory.Exists(kc3c_gauge) == false && Directory.Exists(kc3b_gauge) == false && Directory.Exists(t2g_gauge) == false && Directory.Exists(kos_gauge) == false && Directory.Exists(psg_gauge) == false && bluetooth_gauge == false)
                    no_gauge();
                // The label search runs only when no gauge of any model is known, so a second
                // gauge plugged in alongside the first is not picked up.
                if ((psg_gauge == null) && (t2g_gauge == null) && (kc3c_gauge == null) && (kc3b_gauge == null) && (kc3_gauge == null) && (kos_gauge == null && (bluetooth_gauge == false)))
                {
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        try
                        {
                            // VolumeLabel is read only for ready drives; anything else thrown for
                            // one drive is swallowed and the next drive is tried.
                            if (drive.IsReady)
                            {
                                // Labels must contain both the model tag and a dot. KC3C and KC3B
                                // are tested before KC3 because "KC3" is a substring of both. The
                                // first matching drive wins through the break.
                                if (drive.VolumeLabel.Contains("PSG") && (drive.VolumeLabel.Contains(".")))
                                {
                                    // Drive.Name such as "E:\" is normalized to end in exactly one
                                    // separator, so file names can be appended directly everywhere
                                    // else.
                                    psg_gauge = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    // CONFIG.DAT lines overwrite dat_config from index 0. If this
                                    // file is shorter than a previously loaded one, the leftover
                                    // higher lines stay in the array.
                                    StreamReader sr = new StreamReader(psg_gauge + "CONFIG.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        dat_config[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    sr = new StreamReader(psg_gauge + "SETUP.DAT");
                                    i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        psg_setup[i] = sr.ReadLine();
                                        i++;
                                    }
                                    // The setup writer stops at the first null: lines of an earlier, longer setup end here.
                                    psg_setup[i] = null;

                                    sr.Close();
                                    // PSG also loads its hardware lines into psg_hw, which the
                                    // Bluetooth "C" layout in the info handler prints.
                                    StreamReader sr_hw = new StreamReader(psg_gauge + "HW_DIAG.TXT");
                                    i = 0;
                                    while (!sr_hw.EndOfStream)
                                    {
                                        psg_hw[i] = sr_hw.ReadLine();
                                        i++;
                                    }

                                    sr_hw.Close();
                                    // new_gauge and check_latest run only after the arrays are
                                    // filled, so they see this drive's data.
                                    new_gauge();
                                    check_latest();
                                    break;
                                }
                                else if (drive.VolumeLabel.Contains("TORTUGO") && (drive.VolumeLabel.Contains(".")))
                                {
                                    // Tortugo drives load CONFIG.DAT and SETUP.DAT; their hardware
                                    // text is read later by the info handler.
                                    t2g_gauge = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    StreamReader sr = new StreamReader(t2g_gauge + "CONFIG.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        dat_config[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    sr = new StreamReader(t2g_gauge + "SETUP.DAT");
                                    i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        t2g_setup[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    new_gauge();
                                    check_latest();
                                    break;
                                }
                                else if (drive.VolumeLabel.Contains("KOS") && (drive.VolumeLabel.Contains(".")))
                                {

                                    // KOS, KC3C, KC3B and KC3 drives load only CONFIG.DAT here.
                                    kos_gauge = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    StreamReader sr = new StreamReader(kos_gauge + "CONFIG.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        dat_config[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    new_gauge();
                                    check_latest();
                                    break;
                                }
                                else if (drive.VolumeLabel.Contains("KC3C") && (drive.VolumeLabel.Contains(".")))
                                {

                                    kc3c_gauge = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    StreamReader sr = new StreamReader(kc3c_gauge + "CONFIG.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        dat_config[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    new_gauge();
                                    check_latest();
                                    break;
                                }
                                else if (drive.VolumeLabel.Contains("KC3B") && (drive.VolumeLabel.Contains(".")))
                                {

                                    kc3b_gauge = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    StreamReader sr = new StreamReader(kc3b_gauge + "CONFIG.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        dat_config[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    new_gauge();
                                    check_latest();
                                    break;
                                }
                                else if (drive.VolumeLabel.Contains("KC3") && (drive.VolumeLabel.Contains(".")))
                                {
                                    kc3_gauge = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    StreamReader sr = new StreamReader(kc3_gauge + "CONFIG.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        dat_config[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    new_gauge();
                                    check_latest();
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                }
                // The SAB search is independent of the gauge search: a stale path is dropped when
                // its directory vanishes, and a new SAB drive is looked for on any drive change.
                if (Directory.Exists(sab_device) == false) sab_device = null;
                if (sab_device == null)
                {
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        try
                        {
                            if (drive.IsReady)
                            {
                                if (drive.VolumeLabel.Contains("SAB") && (drive.VolumeLabel.Contains(".")))
                                {
                                    sab_device = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    StreamReader sr = new StreamReader(sab_device + "SETUP.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        sab_setup[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    if ((kos_gauge == null))
                                    {
                                        labelHeader.Text = "Battery Name: " + sab_setup[1].Substring(11, 5);
                                        buttonDeleteJob.Enabled = true;
                                        buttonDeleteJob.BackgroundImage = Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
                                        buttonGaugeInfo.Enabled = true;
                                        buttonGaugeInfo.BackgroundImage = Dashboard_Professional.Properties.Resources.GaugeInfo_Red_512x512;
                                        if (btnMenuGauge.Enabled) btnMenuGauge_Click(new Object(), new EventArgs());
                                    }
                                    check_latest();
                                    break;
                                }
                            }
                        }
                        catch {  }
                    }
                }

                if (Directory.Exists(bt_con) == false)
                    bt_con = null;
                if (bt_con == null)
                {
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        try
                        {
                            if (drive.IsReady)
                            {
                                if (drive.VolumeLabel.Contains("BT_CON") && (drive.VolumeLabel.Contains(".")))
                                {
                                    bt_con = drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    StreamReader sr = new StreamReader(bt_con + "SETUP.DAT");
                                    int i = 0;
                                    while (!sr.EndOfStream)
                                    {
                                        bt_setup[i] = sr.ReadLine();
                                        i++;
                                    }

                                    sr.Close();
                                    if ((kc3_gauge == null) && (kc3b_gauge == null) && (kc3c_gauge == null))
                                    {
                                        labelHeader.Text = "Controller Name: " + bt_setup[1].Substring(12, 3);
                                        buttonGaugeInfo.Enabled = true;
                                        buttonGaugeInfo.BackgroundImage = Dashboard_Professional.Properties.Resources.GaugeInfo_Red_512x512;
                                        if (btnMenuGauge.Enabled) btnMenuGauge_Click(new Object(), new EventArgs());
                                    }
                                    check_latest();
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                }
                // Taken after all three searches so the drives just handled do not trigger another
                // scan on the next tick.
                no_drives = DriveInfo.GetDrives().Count();
            }
            // drop_name and gauge_test are cleared before dispatch so each dropped file is handled
            // only once. The extension is matched case-insensitively through ToUpper.
            if ((drop_name != "") && (gauge_test == true))
            {
                string drop_filename = drop_name;
                drop_name = "";
                gauge_test = false;
                if ((drop_filename.ToUpper().EndsWith(".KC3") == true))
                {
                    // A .KC3 file clears the list and tree selections, becomes the download
                    // source, and opens in the database view in edit mode.
                    listGaugeData.ClearSelected();
                    treeViewDB.SelectedNode = null;
                    file_download = drop_filename;
                    populate_fields(drop_filename);
                    btnMenuDatabase_Click(new System.Object(), new System.EventArgs());
                    buttonEdit_Click(new System.Object(), new System.EventArgs());
                }
                else if ((drop_filename.ToUpper().EndsWith(".SRO") == true))
                {
                }
                else if ((drop_filename.ToUpper().EndsWith(".HP-DATA") == true))
                {
                    import_data(drop_filename);
                }
                else if ((drop_filename.ToUpper().EndsWith(".DAT") == true))
                {
                    upload_dat(drop_filename);
                }
                else if ((drop_filename.ToUpper().EndsWith(".HEX") == true))
                {
                    upload_hex(drop_filename);
                }
                else if ((drop_filename.ToUpper().EndsWith(".EXE") == true))
                {
                    // Replacing on-board software requires an explicit Yes; any other answer
                    // leaves the dropped .EXE unused.
                    if ((MessageBox.Show("Are you sure you want to replace on-board software?", "Executable Upload", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        replace_exe(drop_filename);
                }
                // The drop hint is hidden after any handled drop, including unrecognised
                // extensions.
                labelDropFile.Visible = false;
            }
        }
    }
}
