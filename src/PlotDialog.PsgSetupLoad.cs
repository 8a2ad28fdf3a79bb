/*
 * Fills the setup section of PlotDialog from the fixed-width text lines in MainForm.dat_config,
 * MainForm.psg_hw and MainForm.psg_setup, then estimates how many days the remaining charge will
 * last. loadPSGData reads two-letter status codes in psg_hw for cellular, GPS, Bluetooth and the
 * display. It fills or hides the matching panel and slides later panels up to close any gap. Most
 * field positions have two layouts, chosen by MainForm.isPSGv327. Once the controls are set it
 * calls updatePSGDays, which reads those same lists and time boxes, so the controls must be filled
 * first. Each method catches its own parse or substring failures: loadPSGData reports them in a
 * message box and stops, and updatePSGDays shows N/A.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using ICSharpCode.SharpZipLib.Zip;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        /// <summary>
        /// Every setting is read by fixed character position. A line that is too short, or a slice
        /// that is not numeric, throws and jumps to the catch, so every control after that point
        /// keeps its prior value.
        /// </summary>
        private void loadPSGData()
        {
            try
            {
                // Cleared on every load; only the SIM PIN prompts in the no-cellular branch set it
                // back to true.
                showSIMPIN = false;
                setupPSGMinPress = Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5));
                
                if(MainForm.dat_config[24].Substring(16, 1).Equals("G"))
                {
                    setupPSGPUnit = Convert.ToInt32(MainForm.dat_config[83].Substring(0, 1)) + 8;
                }
                else
                {
                    setupPSGPUnit = Convert.ToInt32(MainForm.dat_config[83].Substring(0, 1));
                }
                
                setupPSGTUnit = Convert.ToInt32(MainForm.dat_config[83].Substring(1, 1));
                
                // Full, editable cellular setup needs both status fields to read OK. Otherwise the
                // next branch may show a read-only copy, and the last branch hides the cellular
                // panel.
                if(MainForm.psg_hw[11].Substring(11, 2).Equals("OK") && MainForm.psg_hw[13].Substring(6, 2).Equals("OK"))
                {
                    string setup;
                    
                    // Maps the two-character connection test result to text. Only OK also disables
                    // the setup button, and any code not listed here, blanks included, reads
                    // Unknown Error.
                    switch(MainForm.psg_hw[14].Substring(7, 2))
                    {
                        case "OK":
                            textTestConnection.Text = "Setup Complete";
                            buttonSetupConnection.Enabled = false;
                            break;
                        case "NA":
                            textTestConnection.Text = "Not Tested";
                            break;
                        case "02":
                            textTestConnection.Text = "Invalid Web Server";
                            break;
                        case "03":
                            textTestConnection.Text = "Module Error";
                            break;
                        case "04":
                            textTestConnection.Text = "Cap Charge Failed";
                            break;
                        case "05":
                            textTestConnection.Text = "No Network Signal";
                            break;
                        case "10":
                            textTestConnection.Text = "PSD Reset Error";
                            break;
                        case "11":
                            textTestConnection.Text = "Invalid APN";
                            break;
                        case "12":
                            textTestConnection.Text = "Invalid APN User";
                            break;
                        case "13":
                            textTestConnection.Text = "Invalid APN Password";
                            break;
                        case "14":
                            textTestConnection.Text = "Invalid DNS1";
                            break;
                        case "15":
                            textTestConnection.Text = "Invalid DNS2";
                            break;
                        case "16":
                            textTestConnection.Text = "Invalid Auth Type";
                            break;
                        case "17":
                            textTestConnection.Text = "Invalid Static IP";
                            break;
                        case "21":
                            textTestConnection.Text = "File Create Error";
                            break;
                        case "22":
                            textTestConnection.Text = "File Save Error";
                            break;
                        case "23":
                            textTestConnection.Text = "File Load Error";
                            break;
                        case "30":
                            textTestConnection.Text = "No Data Signal";
                            break;
                        case "31":
                            textTestConnection.Text = "HTTP Error";
                            break;
                        case "32":
                            textTestConnection.Text = "HTTP URL Invalid";
                            break;
                        case "33":
                            textTestConnection.Text = "HTTP Port Invalid";
                            break;
                        case "34":
                            textTestConnection.Text = "No Response";
                            break;
                        case "35":
                            textTestConnection.Text = "Timeout";
                            break;
                        case "36":
                            textTestConnection.Text = "Invalid Response";
                            break;
                        case "37":
                            textTestConnection.Text = "Gauge Not Registered";
                            break;
                        default:
                            textTestConnection.Text = "Unknown Error";
                            break;
                    }

                    // isPSGv327 picks both the line index and the start column for each value, so
                    // moving a field means changing both branches of every such pair.
                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[21].Substring(1, 20);
                    else
                        setup = MainForm.psg_setup[26].Substring(13, 20);
                    // Trims the padding of the 20-character phone field.
                    textUserPhone.Text = setup.Trim();

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[14].Substring(0, 5);
                    else
                        setup = MainForm.psg_setup[16].Substring(9, 5);
                    // The report interval in seconds maps to a list position, longest interval
                    // first: 43200 gives 1, 3600 gives 7 and 600 gives 11. Any other value, 0
                    // included, selects entry 0, and updatePSGDays reads back these same
                    // positions.
                    switch(Convert.ToInt32(setup))
                    {
                        case 43200:
                            comboCellOnRate.SelectedIndex = 1;
                            break;
                        case 28800:
                            comboCellOnRate.SelectedIndex = 2;
                            break;
                        case 21600:
                            comboCellOnRate.SelectedIndex = 3;
                            break;
                        case 14400:
                            comboCellOnRate.SelectedIndex = 4;
                            break;
                        case 10800:
                            comboCellOnRate.SelectedIndex = 5;
                            break;
                        case 7200:
                            comboCellOnRate.SelectedIndex = 6;
                            break;
                        case 3600:
                            comboCellOnRate.SelectedIndex = 7;
                            break;
                        case 2400:
                            comboCellOnRate.SelectedIndex = 8;
                            break;
                        case 1800:
                            comboCellOnRate.SelectedIndex = 9;
                            break;
                        case 900:
                            comboCellOnRate.SelectedIndex = 10;
                            break;
                        case 600:
                            comboCellOnRate.SelectedIndex = 11;
                            break;
                        default:
                            comboCellOnRate.SelectedIndex = 0;
                            break;
                    }

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[14].Substring(6, 1);
                    else
                        setup = MainForm.psg_setup[17].Substring(11, 1);
                    // The single stored digit is used directly as the list index, so it must fall
                    // within the list's items or the setter throws.
                    comboCellOnRateTx.SelectedIndex = Convert.ToInt32(setup);

                    // The label names the unit chosen above, so the converted value in the box
                    // below reads in that same unit.
                    labelCellHighPAlarm.Text = "High P Alarm " + MainForm.get_pressure_str(setupPSGPUnit) + ":";
                    
                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[15].Substring(0, 5);
                    else
                        setup = MainForm.psg_setup[18].Substring(9, 5);
                    // The raw five-character value is converted with the minimum pressure and the
                    // unit code before it is shown.
                    textCellHighPAlarm.Text = MainForm.convert_pressure(Convert.ToDouble(setup), setupPSGMinPress, setupPSGPUnit).ToString();

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[15].Substring(6, 1);
                    else
                        setup = MainForm.psg_setup[19].Substring(11, 1);
                    comboCellHighPAlarmTx.SelectedIndex = Convert.ToInt32(setup);

                    // Tx index 0 means this alarm is not sent, so the threshold box is disabled
                    // and blanked and the value just converted is not shown.
                    if(comboCellHighPAlarmTx.SelectedIndex == 0)
                    {
                        textCellHighPAlarm.Enabled = false;
                        textCellHighPAlarm.Text = "";
                    }


                    labelCellLowPAlarm.Text = "Low P Alarm " + MainForm.get_pressure_str(setupPSGPUnit) + ":";

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[16].Substring(0, 5);
                    else
                        setup = MainForm.psg_setup[20].Substring(9, 5);
                    textCellLowPAlarm.Text = MainForm.convert_pressure(Convert.ToDouble(setup), setupPSGMinPress, setupPSGPUnit).ToString();

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[16].Substring(6, 1);
                    else
                        setup = MainForm.psg_setup[21].Substring(11, 1);
                    comboCellLowPAlarmTx.SelectedIndex = Convert.ToInt32(setup);

                    // Same rule as the high alarm: no transmission means the low threshold box is
                    // disabled and emptied.
                    if(comboCellLowPAlarmTx.SelectedIndex == 0)
                    {
                        textCellLowPAlarm.Enabled = false;
                        textCellLowPAlarm.Text = "";
                    }
                    
                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[17].Substring(0, 5);
                    else
                        setup = MainForm.psg_setup[22].Substring(11, 5);

                    // The alarm report interval uses the same seconds-to-position table as the
                    // on-rate above, read from a different line.
                    switch(Convert.ToInt32(setup))
                    {
                        case 43200:
                            comboCellAlarmRate.SelectedIndex = 1;
                            break;
                        case 28800:
                            comboCellAlarmRate.SelectedIndex = 2;
                            break;
                        case 21600:
                            comboCellAlarmRate.SelectedIndex = 3;
                            break;
                        case 14400:
                            comboCellAlarmRate.SelectedIndex = 4;
                            break;
                        case 10800:
                            comboCellAlarmRate.SelectedIndex = 5;
                            break;
                        case 7200:
                            comboCellAlarmRate.SelectedIndex = 6;
                            break;
                        case 3600:
                            comboCellAlarmRate.SelectedIndex = 7;
                            break;
                        case 2400:
                            comboCellAlarmRate.SelectedIndex = 8;
                            break;
                        case 1800:
                            comboCellAlarmRate.SelectedIndex = 9;
                            break;
                        case 900:
                            comboCellAlarmRate.SelectedIndex = 10;
                            break;
                        case 600:
                            comboCellAlarmRate.SelectedIndex = 11;
                            break;
                        default:
                            comboCellAlarmRate.SelectedIndex = 0;
                            break;
                    }

                    // The APN settings go into fields rather than controls here, trimmed of their
                    // fixed-width padding: 100 characters for the name, 30 each for user and
                    // password, and 15 each for both DNS entries and the static IP.
                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[24].Substring(1, 100);
                    else
                        setup = MainForm.psg_setup[30].Substring(8, 100);
                    APNName = setup.Trim();

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[25].Substring(1, 30);
                    else
                        setup = MainForm.psg_setup[31].Substring(8, 30);
                    APNUserName = setup.Trim();

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[26].Substring(1, 30);
                    else
                        setup = MainForm.psg_setup[32].Substring(12, 30);
                    APNPassword = setup.Trim();

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[28].Substring(1, 15);
                    else
                        setup = MainForm.psg_setup[33].Substring(8, 15);
                    APNDNS1 = setup.Trim();

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[29].Substring(1, 15);
                    else
                        setup = MainForm.psg_setup[34].Substring(8, 15);
                    APNDNS2 = setup.Trim();

                    // On v327 the auth type is the whole line; otherwise it is the rest of the
                    // line from column 11. Any non-numeric text throws and ends the load here.
                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[27];
                    else
                        setup = MainForm.psg_setup[35].Substring(11);

                    APNAuthType = Convert.ToInt32(setup);

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[30].Substring(1, 15);
                    else
                        setup = MainForm.psg_setup[36].Substring(12, 15);
                    APNStaticIP = setup.Trim();
                }
                else if(MainForm.psg_hw[10].Substring(12, 2).Equals("OK") && MainForm.isPSGv327() && Convert.ToInt32(MainForm.psg_setup[7].Substring(0, 1)) == 4)
                {
                    if(Convert.ToInt32(MainForm.psg_setup[32].Substring(0, 1)) == 2)
                        labelGSMCellular.Text = "Cellular: Bluetooth Master-> " + MainForm.psg_setup[32].Substring(3, 3);

                    // The connection test, setup button and phone number are hidden rather than
                    // filled in this mode.
                    labelTestConnection.Visible = false;
                    textTestConnection.Visible = false;
                    buttonSetupConnection.Visible = false;
                    labelGSMUserPhone.Visible = false;
                    textUserPhone.Visible = false;

                    // Same seconds-to-position table as in the full branch, read only from the
                    // v327 line.
                    switch(Convert.ToInt32(MainForm.psg_setup[14].Substring(0, 5)))
                    {
                        case 43200:
                            comboCellOnRate.SelectedIndex = 1;
                            break;
                        case 28800:
                            comboCellOnRate.SelectedIndex = 2;
                            break;
                        case 21600:
                            comboCellOnRate.SelectedIndex = 3;
                            break;
                        case 14400:
                            comboCellOnRate.SelectedIndex = 4;
                            break;
                        case 10800:
                            comboCellOnRate.SelectedIndex = 5;
                            break;
                        case 7200:
                            comboCellOnRate.SelectedIndex = 6;
                            break;
                        case 3600:
                            comboCellOnRate.SelectedIndex = 7;
                            break;
                        case 2400:
                            comboCellOnRate.SelectedIndex = 8;
                            break;
                        case 1800:
                            comboCellOnRate.SelectedIndex = 9;
                            break;
                        case 900:
                            comboCellOnRate.SelectedIndex = 10;
                            break;
                        case 600:
                            comboCellOnRate.SelectedIndex = 11;
                            break;
                        default:
                            comboCellOnRate.SelectedIndex = 0;
                            break;
                    }
                    // The on-rate and its Tx list are shown but disabled, so they read as fixed
                    // values here.
                    comboCellOnRate.Enabled = false;

                    comboCellOnRateTx.SelectedIndex = Convert.ToInt32(MainForm.psg_setup[14].Substring(6, 1));
                    comboCellOnRateTx.Enabled = false;

                    labelCellHighPAlarm.Text = "High P Alarm " + MainForm.get_pressure_str(setupPSGPUnit) + ":";
                    // The threshold is converted exactly as in the full branch, then blanked below
                    // if its Tx index is 0.
                    textCellHighPAlarm.Text = MainForm.convert_pressure(Convert.ToDouble(MainForm.psg_setup[15].Substring(0, 5)), setupPSGMinPress, setupPSGPUnit).ToString();
                    comboCellHighPAlarmTx.SelectedIndex = Convert.ToInt32(MainForm.psg_setup[15].Substring(6, 1));
                    
                    if(comboCellHighPAlarmTx.SelectedIndex == 0)
                    {
                        textCellHighPAlarm.Enabled = false;
                        textCellHighPAlarm.Text = "";
                    }
                    comboCellHighPAlarmTx.Enabled = false;

                    labelCellLowPAlarm.Text = "Low P Alarm " + MainForm.get_pressure_str(setupPSGPUnit) + ":";
                    textCellLowPAlarm.Text = MainForm.convert_pressure(Convert.ToDouble(MainForm.psg_setup[16].Substring(0, 5)), setupPSGMinPress, setupPSGPUnit).ToString();
                    comboCellLowPAlarmTx.SelectedIndex = Convert.ToInt32(MainForm.psg_setup[16].Substring(6, 1));

                    if(comboCellLowPAlarmTx.SelectedIndex == 0)
                    {
                        textCellLowPAlarm.Enabled = false;
                        textCellLowPAlarm.Text = "";
                    }
                    comboCellLowPAlarmTx.Enabled = false;

                    // The alarm rate list is filled by the same table but, unlike the lists above,
                    // is left enabled.
                    switch(Convert.ToInt32(MainForm.psg_setup[17].Substring(0, 5)))
                    {
                        case 43200:
                            comboCellAlarmRate.SelectedIndex = 1;
                            break;
                        case 28800:
                            comboCellAlarmRate.SelectedIndex = 2;
                            break;
                        case 21600:
                            comboCellAlarmRate.SelectedIndex = 3;
                            break;
                        case 14400:
                            comboCellAlarmRate.SelectedIndex = 4;
                            break;
                        case 10800:
                            comboCellAlarmRate.SelectedIndex = 5;
                            break;
                        case 7200:
                            comboCellAlarmRate.SelectedIndex = 6;
                            break;
                        case 3600:
                            comboCellAlarmRate.SelectedIndex = 7;
                            break;
                        case 2400:
                            comboCellAlarmRate.SelectedIndex = 8;
                            break;
                        case 1800:
                            comboCellAlarmRate.SelectedIndex = 9;
                            break;
                        case 900:
                            comboCellAlarmRate.SelectedIndex = 10;
                            break;
                        case 600:
                            comboCellAlarmRate.SelectedIndex = 11;
                            break;
                        default:
                            comboCellAlarmRate.SelectedIndex = 0;
                            break;
                    }

                }
                else
                {
                    // No usable cellular: the panel is hidden and the label states why, using the
                    // second status field.
                    panelCellular.Visible = false;

                    switch(MainForm.psg_hw[13].Substring(6, 2))
                    {
                        case "02":
                            labelGSMCellular.Text = "Cellular: SIM Not Inserted";
                            break;
                        case "03":
                            labelGSMCellular.Text = "Cellular: SIM PIN Required";

                            // Answering Yes only sets showSIMPIN; this method opens no PIN entry
                            // itself.
                            if(MessageBox.Show("Would you like to enter SIM PIN?", "SIM PIN Required", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                showSIMPIN = true;

                            break;
                        case "04":
                            labelGSMCellular.Text = "Cellular: SIM PIN Invalid";

                            if(MessageBox.Show("Would you like to enter SIM PIN?", "SIM PIN Invalid", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                showSIMPIN = true;

                            break;
                        default:
                            // OF in the first status field means the radio is switched off; any
                            // other unlisted code shows N/A.
                            if(MainForm.psg_hw[11].Substring(11, 2).Equals("OF"))
                                labelGSMCellular.Text = "Cellular: RF -> OFF";
                            else
                                labelGSMCellular.Text = "Cellular: N/A";
                            break;
                    }
                    // Closes the gap left by the hidden panel. Each later label takes the top of
                    // the item above it, each panel sits 21 pixels below its label, and 5 pixels
                    // separate a panel from the next label.
                    labelGPS.Top = panelCellular.Top;
                    panelGPS.Top = labelGPS.Top + 21;
                    labelBluetooth.Top = panelGPS.Top + panelGPS.Height + 5;
                    panelBluetooth.Top = labelBluetooth.Top + 21;
                    labelDisplay.Top = panelBluetooth.Top + panelBluetooth.Height + 5;
                    panelDisplay.Top = labelDisplay.Top + 21;
                }
                
                if(MainForm.psg_hw[15].Substring(6,2).Equals("OK"))
                {
                    string setup;

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[11].Substring(0, 1);
                    else
                        setup = MainForm.psg_setup[13].Substring(9, 1);
                    // The stored digit is the GPS list index; updatePSGDays charges for a GPS fix
                    // only when it is 1.
                    comboGPSState.SelectedIndex = Convert.ToInt32(setup);
                }
                else
                {
                    // GPS unusable: its panel is hidden and the label shows whether it is switched
                    // off (OF) or not available.
                    panelGPS.Visible = false;

                    if(MainForm.psg_hw[15].Substring(6, 2).Equals("OF"))
                        labelGPS.Text = "GPS: RF -> OFF";
                    else
                        labelGPS.Text = "GPS: N/A";

                    // Moves Bluetooth and Display up into the GPS slot. panelGPS.Top may already
                    // have been moved up by the cellular branch, so the chain stays contiguous
                    // either way.
                    labelBluetooth.Top = panelGPS.Top;
                    panelBluetooth.Top = labelBluetooth.Top + 21;
                    labelDisplay.Top = panelBluetooth.Top + panelBluetooth.Height + 5;
                    panelDisplay.Top = labelDisplay.Top + 21;
                }

                if(MainForm.psg_hw[10].Substring(12, 2).Equals("OK"))
                {
                    string setup;

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[6].Substring(1, 15);
                    else
                        setup = MainForm.psg_setup[7].Substring(8, 15);
                    textGaugeName.Text = setup.Trim();
                    textPSGGaugeSN.Text = "(" + MainForm.dat_config[1].Substring(16, 3) + ")";

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[7].Substring(0, 1);
                    else
                        setup = MainForm.psg_setup[9].Substring(9, 1);

                    // Maps the stored Bluetooth state code to a list position. 1 gives 1, and 3
                    // gives 2 and shows the on/off time panel. 4 and 5 apply only on v327 and
                    // otherwise leave the list as it was. Any other code gives 0 and disables the
                    // PIN box.
                    switch(Convert.ToInt32(setup))
                    {
                        case 1:
                            comboBTState.SelectedIndex = 1;
                            panelBTMomOn.Visible = false;
                            break;
                        case 3:
                            comboBTState.SelectedIndex = 2;
                            panelBTMomOn.Visible = true;
                            break;
                        case 4:
                            // Setup as SWRM Slave
                            if(MainForm.isPSGv327())
                            {
                                labelBluetooth.Text = "Bluetooth: Slave mode";
                                // -1 clears the selection; updatePSGDays charges -1 like an
                                // always-on state.
                                comboBTState.SelectedIndex = -1;
                                panelBTMomOn.Visible = false;
                                textBTPin.Enabled = false;
                            }
                            break;
                        case 5:
                            // Setup as SWRM Master
                            if(MainForm.isPSGv327())
                            {
                                // Master mode is list position 3, which updatePSGDays also charges
                                // like an always-on state.
                                comboBTState.SelectedIndex = 3;
                                panelBTMomOn.Visible = false;

                                for(int i = 0; i < 8; i++)
                                {
                                    swrmStatus[i] = Convert.ToInt32(MainForm.psg_setup[32+i].Substring(0, 1));
                                    swrmSn[i] =     MainForm.psg_setup[32+i].Substring(3, 3).Trim();
                                    swrmMac[i] =    MainForm.psg_setup[32+i].Substring(9, 12).Trim();
                                    swrmPin[i] =    MainForm.psg_setup[32+i].Substring(24, 4).Trim(); 
                                }
                            }
                            break;
                        default:
                            comboBTState.SelectedIndex = 0;
                            panelBTMomOn.Visible = false;
                            textBTPin.Enabled = false;
                            break;
                    }

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[8].Substring(0, 8);
                    else
                        setup = MainForm.psg_setup[10].Substring(9, 8);
                    // On and off times are shown as the raw eight characters, untrimmed;
                    // updatePSGDays later parses them with MainForm.convertTimeToInt.
                    textBTOnTime.Text = setup;

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[9].Substring(0, 8);
                    else
                        setup = MainForm.psg_setup[11].Substring(10, 8);
                    textBTOffTime.Text = setup;

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[7].Substring(2, 4);
                    else
                        setup = MainForm.psg_setup[8].Substring(7, 4);
                    // The PIN is filled even when the state above has disabled its box.
                    textBTPin.Text = setup;
                }
                else
                {
                    panelBluetooth.Visible = false;

                    if(MainForm.psg_hw[10].Substring(12, 2).Equals("OF"))
                        labelBluetooth.Text = "Bluetooth: RF -> OFF";
                    else
                        labelBluetooth.Text = "Bluetooth: N/A";

                    labelDisplay.Top = panelBluetooth.Top;
                    panelDisplay.Top = labelDisplay.Top + 21;
                }

                if(MainForm.psg_hw[8].Substring(10, 2).Equals("OK"))
                {
                    string setup;

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[2].Substring(0, 1);
                    else
                        setup = MainForm.psg_setup[2].Substring(9, 1);

                    // Maps the display code to a list position. 1 gives 1 and 5 gives 2, both
                    // without the timed panel. 2 gives 3 and 6 gives 4, both with the timed panel.
                    // Anything else gives 0 and disables orientation.
                    switch(Convert.ToInt32(setup))
                    {
                        case 1:
                            comboDispState.SelectedIndex = 1;
                            panelDisp.Visible = false;
                            break;
                        case 5:
                            comboDispState.SelectedIndex = 2;
                            panelDisp.Visible = false;
                            break;
                        case 2:
                            comboDispState.SelectedIndex = 3;
                            panelDisp.Visible = true;
                            break;
                        case 6:
                            comboDispState.SelectedIndex = 4;
                            panelDisp.Visible = true;
                            break;
                        default:
                            comboDispState.SelectedIndex = 0;
                            panelDisp.Visible = false;
                            comboDispOrientation.Enabled = false;
                            break;
                    }

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[2].Substring(2, 1);
                    else
                        setup = MainForm.psg_setup[3].Substring(14, 1);
                    // Orientation is read even when the display is off, and its digit is used
                    // directly as the index.
                    comboDispOrientation.SelectedIndex = Convert.ToInt32(setup);

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[3].Substring(0, 8);
                    else
                        setup = MainForm.psg_setup[4].Substring(9, 8);
                    textDispOnTime.Text = setup;

                    if(MainForm.isPSGv327())
                        setup = MainForm.psg_setup[4].Substring(0, 8);
                    else
                        setup = MainForm.psg_setup[5].Substring(10, 8);
                    textDispOffTime.Text = setup;
                }
                else
                {
                    // The display section is last, so hiding it moves no other controls.
                    panelDisplay.Visible = false;
                    labelDisplay.Text = "Display: N/A";
                }

                // Must run after every control above is filled, since the estimate reads the
                // selected rates and states and the time text boxes.
                updatePSGDays();

                string offset;
                if(MainForm.isPSGv327())
                    offset = MainForm.psg_setup[19].Substring(0, 3);
                else
                    offset = MainForm.psg_setup[24].Substring(11, 3);

                // Compares this computer's current UTC offset, in quarter hours, with the stored
                // three-character value. UTC-5 gives -300 / 15 = -20, so a stored -20 leaves save
                // grey and disabled. Any mismatch lights the red save icon and enables it. Using
                // DateTime.Now means daylight saving is included in the offset.
                if((TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes / 15.0) != Convert.ToInt32(offset))
                { 
                    buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
                    buttonSetupSave.Enabled = true;
                }
                else
                {
                    buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_GreyOnWhite_512x512;
                    buttonSetupSave.Enabled = false;
                }
            }
            catch(Exception e)
            {
                // Shows the exception text; whatever was set before the failure stays in the
                // dialog.
                MessageBox.Show(e.Message, "Error - loadPSGData :(");
            }
        }

        /// <summary>
        /// Estimates battery days by subtracting a daily charge cost from the remaining charge
        /// until it runs out. Costs come from the dialog controls, not the stored lines, so calling
        /// it after the user edits a setting gives a figure for the edited settings.
        /// </summary>
        private void updatePSGDays()
        {
            try
            {
                int lograte;
                int notecount;
                int lograteWithNotes;
                double commonlogs = 0;
                double btdsec = 0;
                double disp_on = 0;
                double gps_sec = 0;

                double cellsec = 0;
                // A fixed daily cost charged whatever the settings. Because it is positive, every
                // loop pass below lowers remaining, so both loops end.
                double cellsignalsec = 3600;
                double disp_sec = 0;
                // Cost per logged transmission, multiplied by the logs per day, 86400 / rate.
                double txsec = 3;
                double remaining;
                double psg_days = 0;
                bool btind_use = false;

                // Subtract charge for GPS fix
                if(MainForm.psg_hw[15].Substring(6, 2).Equals("OK") && comboGPSState.SelectedIndex == 1)
                {
                    // A one-time cost of about 3333.3, taken from remaining once rather than per
                    // day.
                    gps_sec = 6000 / 1.8;
                }

                // Cellular is charged only with full cellular; in the read-only slave branch
                // cellsec stays 0.
                if(MainForm.psg_hw[11].Substring(11, 2).Equals("OK") && MainForm.psg_hw[13].Substring(6, 2).Equals("OK"))
                {
                    int numInstr = 1;
                    if(MainForm.isPSGv327())
                    {
                        // Check if in master mode for SWRM
                        for(int i = 0; i < 8; i++)
                            if(Convert.ToInt32(MainForm.psg_setup[32+i].Substring(0, 1)) == 2)
                                numInstr++;
                    }

                    // The daily cellular cost is wake-ups per day times about 2166.67 each. Index
                    // 7 (3600 s) gives 86400 / 3600 = 24 wake-ups, about 52000. The integer
                    // division is exact for every listed interval, and index 0 charges one
                    // wake-up.
                    switch(comboCellOnRate.SelectedIndex)
                    {
                        case 1:
                            cellsec = (86400 / 43200) * (3900 / 1.8);
                            break;
                        case 2:
                            cellsec = (86400 / 28800) * (3900 / 1.8);
                            break;
                        case 3:
                            cellsec = (86400 / 21600) * (3900 / 1.8);
                            break;
                        case 4:
                            cellsec = (86400 / 14400) * (3900 / 1.8);
                            break;
                        case 5:
                            cellsec = (86400 / 10800) * (3900 / 1.8);
                            break;
                        case 6:
                            cellsec = (86400 / 7200) * (3900 / 1.8);
                            break;
                        case 7:
                            cellsec = (86400 / 3600) * (3900 / 1.8);
                            break;
                        case 8:
                            cellsec = (86400 / 2400) * (3900 / 1.8);
                            break;
                        case 9:
                            cellsec = (86400 / 1800) * (3900 / 1.8);
                            break;
                        case 10:
                            cellsec = (86400 / 900) * (3900 / 1.8);
                            break;
                        case 11:
                            cellsec = (86400 / 600) * (3900 / 1.8);
                            break;
                        default:
                            cellsec = 3900 / 1.8;
                            break;
                    }

                    cellsec *= numInstr;
                }

                // Subtract charge for Bluetooth
                if(MainForm.psg_hw[10].Substring(12, 2).Equals("OK"))
                {
                    int onTime = MainForm.convertTimeToInt(textBTOnTime.Text);
                    int offTime = MainForm.convertTimeToInt(textBTOffTime.Text);

                    // Index -1 (slave), 1 and 3 charge all 24 hours at 2750 an hour, 66000, and
                    // set btind_use. Index 2 charges only the on window plus about 33.3. Index 0
                    // charges nothing.
                    switch(comboBTState.SelectedIndex)
                    {
                        case    -1:     // slave mode        
                        case     1:     // always on
                        case     3:     // SWRM with slaves
                            btdsec = 24 * 2750.0;
                            btind_use = true;
                            break;
                        case     2:     // momentary on
                            // A -1 from either conversion leaves btdsec at 0, so badly formed
                            // times cost nothing.
                            if((onTime != -1)&&(offTime != -1))
                            {
                                // Times are treated as seconds of the day. On 28800 and off 61200
                                // gives 9 hours: 24750 plus 33.3. On 72000 and off 21600 wraps to
                                // 36000 seconds, 10 hours: 27500 plus 33.3.
                                if(onTime == offTime)
                                {
                                    // Always on
                                    btdsec = 24 * 2750.0;
                                    btind_use = true;
                                }
                                else if(offTime > onTime)
                                {
                                    // Off time is after on time
                                    btdsec = ((offTime-onTime)/3600.0)*2750.0+(60/1.8);
                                }
                                else
                                {
                                    // On time is after off time
                                    btdsec = ((offTime+(86400-onTime))/3600.0)*2750.0+(60/1.8);
                                }
                            }
                            break;
                    }
                }

                // Subtract charge for display
                if(MainForm.psg_hw[8].Substring(10, 2).Equals("OK"))
                {
                    // Index 0 means the display is off and costs nothing; the time boxes are
                    // parsed only when a state is chosen.
                    if(comboDispState.SelectedIndex > 0)
                    {
                        int onTime = MainForm.convertTimeToInt(textDispOnTime.Text);
                        int offTime = MainForm.convertTimeToInt(textDispOffTime.Text);

                        // The backlight costs 800 an hour, and the charge states add 1200 an hour
                        // in disp_on. Timed states use the Bluetooth window arithmetic without the
                        // extra 33.3, so a 6-hour window gives 4800 and 7200.
                        switch(comboDispState.SelectedIndex)
                        {
                            case    1:          // Constant Backlight
                                disp_sec = 24 * 800.0;
                                break;
                            case    2:          // Charge Backlight
                                disp_sec = 24 * 800.0;
                                disp_on = 24 * 1200.0;
                                break;
                            case    3:          // Constant Backlight (Timed)
                                if((onTime != -1)&&(offTime != -1))
                                {
                                    if(onTime == offTime)
                                    {
                                        // Always on
                                        disp_sec = 24 * 800.0;
                                    }
                                    else if(offTime > onTime)
                                    {
                                        // Off time is after on time
                                        disp_sec = (((offTime - onTime) / 3600.0) * (800.0));
                                    }
                                    else
                                    {
                                        // On time is after off time
                                        disp_sec = (((offTime + (86400 - onTime)) / 3600.0) * (800.0));
                                    }
                                }
                                break;
                            case 4:                     // Charge Backlight (Timed)
                                if((onTime != -1)&&(offTime != -1))
                                {
                                    if(onTime == offTime)
                                    {
                                        // Always on
                                        disp_sec = 24 * 800.0;
                                        disp_on = 24 * 1200.0;
                                    }
                                    else if(offTime > onTime)
                                    {
                                        // Off time is after on time
                                        disp_sec = (((offTime - onTime) / 3600.0) * (800.0));
                                        disp_on = (((offTime - onTime) / 3600.0) * (1200.0));
                                    }
                                    else
                                    {
                                        // On time is after off time
                                        disp_sec = (((offTime + (86400 - onTime)) / 3600.0) * (800.0));
                                        disp_on = (((offTime + (86400 - onTime)) / 3600.0) * (1200.0));
                                    }
                                }
                                break;
                        }
                    }
                }

                remaining = Convert.ToDouble(MainForm.dat_config[72].Substring(21));
                
                if(Convert.ToDouble(MainForm.dat_config[72].Substring(21)) > Convert.ToDouble(MainForm.dat_config[68].Substring(22)))
                    remaining = 0;
                else
                    remaining = Convert.ToDouble(MainForm.dat_config[72].Substring(21));

                // The base log rate, used for every day left after the note entries below are
                // spent.
                lograte = Convert.ToInt32(MainForm.dat_config[6].Substring(20, 5));

                psg_days = 0;
                commonlogs = 0;

                // The GPS cost and the flat Bluetooth cost come off once, before any day is
                // counted.
                remaining -= gps_sec;

                if(btind_use == true)
                    remaining -= (60 / 1.8);

                for(int i = 0; i < 10; i++)
                {
                    lograteWithNotes = Convert.ToInt32(MainForm.dat_config[12 + i].Substring(0, 5));
                    notecount = Convert.ToInt32(MainForm.dat_config[12 + i].Substring(7, 7));

                    // Entries with a zero count are skipped, so their rate adds nothing to
                    // commonlogs.
                    if(notecount != 0)
                    {
                        commonlogs += lograteWithNotes * notecount;

                        // Each day costs the fixed and feature costs plus one transmission per
                        // log; at rate 60 that is 1440 logs, or 4320. The day that takes remaining
                        // to zero or below is still counted.
                        while((remaining > 0) && (commonlogs > 0))
                        {
                            remaining -= cellsignalsec + btdsec + cellsec + disp_sec + disp_on;
                            remaining -= 86400.0 / lograteWithNotes * txsec;
                            psg_days += 1;
                            commonlogs -= 86400;
                        }
                    }
                }

                // Once the note entries are spent, days at the base rate are counted until the
                // charge runs out. A base rate of 0 makes the transmission term infinite, so one
                // day is counted and the loop ends.
                while(remaining > 0)
                {
                    remaining -= cellsignalsec + btdsec + cellsec + disp_sec + disp_on;
                    remaining -= 86400.0 / lograte * txsec;
                    psg_days += 1;
                }

                // psg_days only ever holds whole days, so the format shows it without decimals.
                textBatteryDays.Text = psg_days.ToString("0");
            }
            catch
            {
                // Any parse or substring failure shows N/A instead of a partial estimate.
                textBatteryDays.Text = "N/A";
            }
        }
    }
}
