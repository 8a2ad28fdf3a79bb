/*
 * Validates the setup controls of the plot dialog and writes the chosen values into the shared
 * MainForm.psg_setup record array. It then saves that array to the gauge's SETUP.DAT file or sends
 * it to a Bluetooth gauge. Which sections run (cell modem, SIM PIN, alarms without cell, GPS,
 * Bluetooth, display) depends on the module flags in MainForm.psg_hw. Every write picks one of two
 * record layouts by MainForm.isPSGv327(). Records are fixed-width strings, edited in place by
 * keeping a prefix or suffix and replacing the value part. Each failed check throws an
 * InvalidOperationException, and the handler's own catch shows it as a message.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AxAcroPDFLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ChartTypeEnum = System.Windows.Forms.DataVisualization.Charting.SeriesChartType;
using FontStyle = System.Drawing.FontStyle;
using Microsoft.Win32;
using Microsoft.VisualBasic;

#pragma warning disable 414

namespace Dashboard_Professional {
    public partial class PlotDialog : Form {

        /// <summary>
        /// The whole save runs in one try block. Fields are changed in MainForm.psg_setup as each
        /// section passes. When a later check throws, the records written before it keep their new
        /// values in memory, but nothing is written to file or gauge. testUnsavedChanges records
        /// whether the time zone, message rate or a transmit setting actually changed, by comparing
        /// each record with its earlier copy in buf. The Bluetooth master path reads it further
        /// down.
        /// </summary>
        private void buttonSetupSave_Click(object sender, EventArgs e) {
            try {
                Boolean testUnsavedChanges = false;
                int value, cnt = 0;
                // The offset is taken for the current moment, so any daylight saving in effect
                // when the setup is saved is included.
                TimeSpan timeZone = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                // The offset is stored in quarter-hour steps. UTC-5 gives -300 minutes / 15 = -20,
                // written as "-20". UTC+5:30 gives 330 / 15 = 22, written as "+22". Format "00"
                // already puts the minus sign on negative values, so only positive ones get an
                // explicit "+".
                int timeZoneIndex = (int)((double)timeZone.TotalMinutes / 15);
                string timeZoneStr;
                if (timeZoneIndex < 0) timeZoneStr = timeZoneIndex.ToString("00"); else timeZoneStr = "+" + timeZoneIndex.ToString("00");
                string buf;

                // On the v3.27 layout the time zone replaces record 19 whole. On the older layout
                // it follows the 11-character prefix kept in record 24.
                if (MainForm.isPSGv327()) {
                    buf = MainForm.psg_setup[19]; MainForm.psg_setup[19] = timeZoneStr; if (!buf.Equals(MainForm.psg_setup[19])) testUnsavedChanges = true;
                }
                else {
                    buf = MainForm.psg_setup[24];
                    MainForm.psg_setup[24] = MainForm.psg_setup[24].Substring(0, 11) + timeZoneStr;
                    if (!buf.Equals(MainForm.psg_setup[24])) testUnsavedChanges = true;
                }

                // Cell Setup ///////////////////////////////////////////////////////////////////////////////

                if (MainForm.psg_hw[11].Substring(11, 2).Equals("OK") && 
                    MainForm.psg_hw[13].Substring(6, 2).Equals("OK")) { // is cell modem installed?

                    // SETUP USER PHONE.

                    if (!textUserPhone.Text.Equals("")) {
                        // The phone field in the record is fixed at 20 characters. The text is
                        // padded to that width and closed with a quote, so the limit here matches
                        // the field. Count() is simply the character count of the string.
                        if (textUserPhone.Text.Count() > 20) {
                            throw new InvalidOperationException("User Phone cannot be greater than 20 characters.");
                        }
                        if (textUserPhone.Text.Contains(' ')) {
                            throw new InvalidOperationException("User Phone cannot contain spaces.");
                        }
                        // Only the leading character (v3.27) or the 13-character prefix (older
                        // layout) of the existing record is kept; everything after it is rebuilt.
                        if (MainForm.isPSGv327()) MainForm.psg_setup[21] = MainForm.psg_setup[21].Substring(0, 1) + textUserPhone.Text.PadRight(20, ' ') + "\""; else
                            MainForm.psg_setup[26] = MainForm.psg_setup[26].Substring(0, 13) + textUserPhone.Text.PadRight(20, ' ') + "\"";
                    }
                    else { // if empty
                        // An empty phone pads the kept prefix to the same total width as a filled
                        // one: 1 + 20 = 21 characters on v3.27, or 13 + 20 = 33 on the older
                        // layout, before the closing quote.
                        if (MainForm.isPSGv327()) MainForm.psg_setup[21] = MainForm.psg_setup[21].Substring(0, 1).PadRight(21, ' ') + "\""; else
                            MainForm.psg_setup[26] = MainForm.psg_setup[26].Substring(0, 13).PadRight(33, ' ') + "\"";
                    }

                    // SETUP RATE.

                    switch (comboCellOnRate.SelectedIndex) {
                        // This table maps the list position to a message rate in seconds. Index 1
                        // gives 43200 (12 h), stepping down to index 11 at 600 (10 min). Index 0,
                        // and -1 when nothing is selected, fall to the default 86400 (24 h). Every
                        // value fits the five-digit field written below.
                        case 1: value = 43200; break;
                        case 2: value = 28800; break;
                        case 3: value = 21600; break;
                        case 4: value = 14400; break;
                        case 5: value = 10800; break;
                        case 6: value = 7200; break;
                        case 7: value = 3600; break;
                        case 8: value = 2400; break;
                        case 9: value = 1800; break;
                        case 10: value = 900; break;
                        case 11: value = 600; break;
                        default: value = 86400; break;
                    }

                    // Any transmit choice other than index 0 runs the rate checks below.
                    if (comboCellOnRateTx.SelectedIndex != 0) { // when tx is enabled...
                        // This only warns and does not stop the save. It fires when the message
                        // rate is not a whole multiple of setupPSGFixedRate. For example, 3600
                        // with a fixed rate of 900 passes, while 2400 with 900 leaves 600 over and
                        // shows the message.
                        if (value % setupPSGFixedRate != 0) {
                            MessageBox.Show("The fixed rate is greater than message rate. Messages may not occur when expected.", "Warning!");
                        }
                        if (MainForm.isPSGv327()) {
                            // Counts slave records 32 to 39 whose first character is 2, the same
                            // status the Bluetooth master step later counts as installed.
                            int slaves = 0;
                            for (cnt = 0; cnt < 8; cnt++)
                                if (Convert.ToInt32(MainForm.psg_setup[32 + cnt].Substring(0, 1)) == 2)
                                    slaves++; // how many slaves

                            // Each counted slave needs 600 s, so the rate must be at least slaves
                            // * 600. With 3 slaves the minimum is 1800 s, below 3600, so the
                            // message reads in minutes (30). With 7 slaves it is 4200 s, so it
                            // reads in hours (about 1.17).
                            if (value < slaves * 600) { // 10 min timeout per slave
                                if (slaves * 600 < 3600)
                                    throw new InvalidOperationException("Please make sure the Message Rate is greater than " + (
                                    (double)slaves * 600 / 60) + "Mins.");
                                else
                                    throw new InvalidOperationException("Please make sure the Message Rate is greater than " + (
                                    (double)slaves * 600 / 3600) + "Hr(s).");
                            }
                        }
                    }

                    // On v3.27, record 14 holds five rate digits followed by two more characters,
                    // with the transmit index at position 6. The rate write therefore keeps
                    // characters 5 and 6. The older layout keeps a 9-character prefix in record
                    // 16, and its transmit index goes to record 17.
                    if (MainForm.isPSGv327()) {
                        buf = MainForm.psg_setup[14];
                        MainForm.psg_setup[14] = value.ToString("00000") + MainForm.psg_setup[14].Substring(5, 2);
                        if (!buf.Equals(MainForm.psg_setup[14])) testUnsavedChanges = true;
                    }
                    else {
                        buf = MainForm.psg_setup[16];
                        MainForm.psg_setup[16] = MainForm.psg_setup[16].Substring(0, 9) + value.ToString("00000");
                        if (!buf.Equals(MainForm.psg_setup[16])) testUnsavedChanges = true;
                    }

                    // Odd transmit indices need a user phone. Indices of 2 and above need the
                    // connection set up first, unless testConnection is already set or the
                    // connection button is disabled. These checks run after the rate has already
                    // been written to its record.
                    if (comboCellOnRateTx.SelectedIndex % 2 == 1 && textUserPhone.Text.Equals("")) {
                        throw new InvalidOperationException("Please enter User Phone # to send samples to.");
                    }
                    if (!testConnection && buttonSetupConnection.Enabled && comboCellOnRateTx.SelectedIndex >= 2) {
                        throw new InvalidOperationException("Please Setup Connection before trying to send data to Dashboard Web.");
                    }
                    // SETUP TX.

                    if (MainForm.isPSGv327()) {
                        buf = MainForm.psg_setup[14];
                        // Appends the list index after the six kept characters, so the rate and
                        // transmit mode end up together in one record.
                        MainForm.psg_setup[14] = MainForm.psg_setup[14].Substring(0, 6) + comboCellOnRateTx.SelectedIndex;
                        if (!buf.Equals(MainForm.psg_setup[14])) testUnsavedChanges = true;
                    }
                    else {
                        buf = MainForm.psg_setup[17];
                        MainForm.psg_setup[17] = MainForm.psg_setup[17].Substring(0, 11) + comboCellOnRateTx.SelectedIndex;
                        if (!buf.Equals(MainForm.psg_setup[17])) testUnsavedChanges = true;
                    }

                    // SETUP HIGH P ALARM.

                    if (comboCellHighPAlarmTx.SelectedIndex != 0) { // when tx is enabled...
                        if (textCellHighPAlarm.Text.Equals("") || Convert.ToDouble(textCellHighPAlarm.Text) == 0) {
                            if (MainForm.isPSGv327()) MainForm.psg_setup[15] = "00000" + MainForm.psg_setup[15].Substring(5, 2);
                            else MainForm.psg_setup[18] = MainForm.psg_setup[18].Substring(0, 9) + "00000";
                        }
                        else {
                            // MainForm.convert_psi converts the typed value using the gauge's
                            // minimum pressure and unit, and the result is truncated to int. It
                            // must lie between the limits read from characters 15 to 19 of
                            // MainForm.dat_config[52] (lower) and [51] (upper). The error text
                            // converts both limits back with convert_pressure so they appear in
                            // the user's unit.
                            value = (int)MainForm.convert_psi(Convert.ToDouble(textCellHighPAlarm.Text), setupPSGMinPress, setupPSGPUnit);
                            if (value < Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)) ||
                                value > Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5))) {
                                throw new InvalidOperationException("High P Alarm must be greater than " + 
                                    MainForm.convert_pressure(Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit) + " and less than " + 
                                    MainForm.convert_pressure(Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit));
                            }
                            // The alarm value fills the first five characters and keeps the two
                            // trailing characters that carry the transmit index.
                            if (MainForm.isPSGv327()) MainForm.psg_setup[15] = value.ToString("00000") + MainForm.psg_setup[15].Substring(5, 2);
                            else MainForm.psg_setup[18] = MainForm.psg_setup[18].Substring(0, 9) + value.ToString("00000");
                        }
                    }
                    else {
                        // With transmit off, the alarm value is cleared to 00000 whatever was
                        // typed.
                        if (MainForm.isPSGv327()) MainForm.psg_setup[15] = "00000" + MainForm.psg_setup[15].Substring(5, 2);
                        else MainForm.psg_setup[18] = MainForm.psg_setup[18].Substring(0, 9) + "00000";
                    }

                    // Same phone and connection rules as for the message transmit choice.
                    if (comboCellHighPAlarmTx.SelectedIndex % 2 == 1 && textUserPhone.Text.Equals("")) {
                        throw new InvalidOperationException("Please enter User Phone # to send alarm to.");
                    }
                    if (!testConnection && buttonSetupConnection.Enabled && comboCellHighPAlarmTx.SelectedIndex >= 2) {
                        throw new InvalidOperationException("Please Setup Connection before trying to send data to Dashboard Web.");
                    }
                    // SETUP HIGH P ALARM TX.

                    if (MainForm.isPSGv327()) {
                        // The high alarm transmit index is appended after the kept prefix: record
                        // 15 on v3.27, record 19 on the older layout.
                        buf = MainForm.psg_setup[15];
                        MainForm.psg_setup[15] = MainForm.psg_setup[15].Substring(0, 6) + comboCellHighPAlarmTx.SelectedIndex;
                        if (!buf.Equals(MainForm.psg_setup[15])) testUnsavedChanges = true;
                    }
                    else {
                        buf = MainForm.psg_setup[19];
                        MainForm.psg_setup[19] = MainForm.psg_setup[19].Substring(0, 11) + comboCellHighPAlarmTx.SelectedIndex;
                        if (!buf.Equals(MainForm.psg_setup[19])) testUnsavedChanges = true;
                    }

                    // SETUP LOW P ALARM.

                    if (comboCellLowPAlarmTx.SelectedIndex != 0) {
                        // The low alarm follows the same path as the high alarm: empty or zero
                        // stores 00000, otherwise the converted value is range checked against the
                        // same dat_config limits.
                        if (textCellLowPAlarm.Text.Equals("") || Convert.ToDouble(textCellLowPAlarm.Text) == 0) {
                            if (MainForm.isPSGv327()) MainForm.psg_setup[16] = "00000" + MainForm.psg_setup[16].Substring(5, 2);
                            else MainForm.psg_setup[20] = MainForm.psg_setup[20].Substring(0, 9) + "00000";
                        }
                        else {
                            value = (int)MainForm.convert_psi(Convert.ToDouble(textCellLowPAlarm.Text), setupPSGMinPress, setupPSGPUnit);
                            if (value < Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)) ||
                                value > Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5))) {
                                throw new InvalidOperationException("Low P Alarm must be greater than " +
                                    MainForm.convert_pressure(Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit) + " and less than " +
                                    MainForm.convert_pressure(Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit));
                            }
                            // Records 16 (v3.27) and 20 (older layout) are laid out like the high
                            // alarm records.
                            if (MainForm.isPSGv327()) MainForm.psg_setup[16] = value.ToString("00000") + MainForm.psg_setup[16].Substring(5, 2);
                            else MainForm.psg_setup[20] = MainForm.psg_setup[20].Substring(0, 9) + value.ToString("00000");
                        }
                    }
                    else {
                        if (MainForm.isPSGv327()) MainForm.psg_setup[16] = "00000" + MainForm.psg_setup[16].Substring(5, 2);
                        else MainForm.psg_setup[20] = MainForm.psg_setup[20].Substring(0, 9) + "00000";
                    }

                    if (comboCellLowPAlarmTx.SelectedIndex % 2 == 1 && textUserPhone.Text.Equals("")) {
                        throw new InvalidOperationException("Please enter User Phone # to send alarm to.");
                    }
                    if (!testConnection && buttonSetupConnection.Enabled && comboCellLowPAlarmTx.SelectedIndex >= 2) {
                        throw new InvalidOperationException("Please Setup Connection before trying to send data to Dashboard Web.");
                    }
                    // SETUP LOW P ALARM TX.

                    if (MainForm.isPSGv327()) {
                        buf = MainForm.psg_setup[16];
                        MainForm.psg_setup[16] = MainForm.psg_setup[16].Substring(0, 6) + comboCellLowPAlarmTx.SelectedIndex;
                        if (!buf.Equals(MainForm.psg_setup[16])) testUnsavedChanges = true;
                    }
                    else {
                        buf = MainForm.psg_setup[21];
                        MainForm.psg_setup[21] = MainForm.psg_setup[21].Substring(0, 11) + comboCellLowPAlarmTx.SelectedIndex;
                        if (!buf.Equals(MainForm.psg_setup[21])) testUnsavedChanges = true;
                    }

                    // SETUP ALARM RATE.

                    switch (comboCellAlarmRate.SelectedIndex) {
                        // The alarm rate uses the same index-to-seconds table as the message rate.
                        // On v3.27, record 17 holds only this value and is replaced whole. The
                        // older layout keeps an 11-character prefix in record 22.
                        case 1: value = 43200; break;
                        case 2: value = 28800; break;
                        case 3: value = 21600; break;
                        case 4: value = 14400; break;
                        case 5: value = 10800; break;
                        case 6: value = 7200; break;
                        case 7: value = 3600; break;
                        case 8: value = 2400; break;
                        case 9: value = 1800; break;
                        case 10: value = 900; break;
                        case 11: value = 600; break;
                        default: value = 86400; break;
                    }

                    if (MainForm.isPSGv327()) MainForm.psg_setup[17] = value.ToString("00000");
                    else MainForm.psg_setup[22] = MainForm.psg_setup[22].Substring(0, 11) + value.ToString("00000");

                    // SETUP CONNECTION.

                    if (testConnection) {
                        // Connection values gathered by the connection setup are written only when
                        // testConnection is set. Each text field is padded to its fixed width and
                        // closed with a quote after the kept prefix: server and APN 100, user and
                        // password 30, both DNS entries and the static IP 15. This keeps every
                        // record the same length whatever was entered.
                        if (MainForm.isPSGv327()) MainForm.psg_setup[20] = MainForm.psg_setup[20].Substring(0, 1) + WebServer.PadRight(100, ' ') + "\"";
                        else MainForm.psg_setup[25] = MainForm.psg_setup[25].Substring(0, 13) + WebServer.PadRight(100, ' ') + "\"";

                        if (MainForm.isPSGv327()) MainForm.psg_setup[24] = MainForm.psg_setup[24].Substring(0, 1) + APNName.PadRight(100, ' ') + "\"";
                        else MainForm.psg_setup[30] = MainForm.psg_setup[30].Substring(0, 8) + APNName.PadRight(100, ' ') + "\"";

                        if (MainForm.isPSGv327()) MainForm.psg_setup[25] = MainForm.psg_setup[25].Substring(0, 1) + APNUserName.PadRight(30, ' ') + "\"";
                        else MainForm.psg_setup[31] = MainForm.psg_setup[31].Substring(0, 8) + APNUserName.PadRight(30, ' ') + "\"";

                        if (MainForm.isPSGv327()) MainForm.psg_setup[26] = MainForm.psg_setup[26].Substring(0, 1) + APNPassword.PadRight(30, ' ') + "\"";
                        else MainForm.psg_setup[32] = MainForm.psg_setup[32].Substring(0, 12) + APNPassword.PadRight(30, ' ') + "\"";

                        if (MainForm.isPSGv327()) MainForm.psg_setup[28] = MainForm.psg_setup[28].Substring(0, 1) + APNDNS1.PadRight(15, ' ') + "\"";
                        else MainForm.psg_setup[33] = MainForm.psg_setup[33].Substring(0, 8) + APNDNS1.PadRight(15, ' ') + "\"";

                        if (MainForm.isPSGv327()) MainForm.psg_setup[29] = MainForm.psg_setup[29].Substring(0, 1) + APNDNS2.PadRight(15, ' ') + "\"";
                        else MainForm.psg_setup[34] = MainForm.psg_setup[34].Substring(0, 8) + APNDNS2.PadRight(15, ' ') + "\"";

                        // The auth type is written as its number with no padding; on v3.27 it
                        // replaces record 27 whole.
                        if (MainForm.isPSGv327()) MainForm.psg_setup[27] = APNAuthType.ToString();
                        else MainForm.psg_setup[35] = MainForm.psg_setup[35].Substring(0, 11) + APNAuthType;

                        if (MainForm.isPSGv327()) MainForm.psg_setup[30] = MainForm.psg_setup[30].Substring(0, 1) + APNStaticIP.PadRight(15, ' ') + "\"";
                        else MainForm.psg_setup[36] = MainForm.psg_setup[36].Substring(0, 12) + APNStaticIP.PadRight(15, ' ') + "\"";

                        // Sets the connection flag to 1. On v3.27 it is the third character of
                        // record 22, whose first character is the SIM PIN flag set further down.
                        // The older layout keeps each flag in its own record: 28 here, 27 for the
                        // PIN.
                        if (MainForm.isPSGv327()) MainForm.psg_setup[22] = MainForm.psg_setup[22].Substring(0, 2) + "1";
                        else MainForm.psg_setup[28] = MainForm.psg_setup[28].Substring(0, 11) + "1";
                    }
                }

                //// SIM Card Setup.

                else if (MainForm.psg_hw[13].Substring(6, 2).Equals("03") || MainForm.psg_hw[13].Substring(6, 2).Equals("04")) { // is SIM Card not configured?

                    // SETUP SIM PIN.

                    if (showSIMPIN) { // when the SIM Pin has to be set...
                        // Reached only when the cell modem check fails and characters 6 to 7 of
                        // psg_hw[13] read 03 or 04. The current 8-character PIN field is trimmed
                        // and offered as the input box default.
                        if (MainForm.isPSGv327()) buf = MainForm.psg_setup[13].Substring(1, 8); else buf = MainForm.psg_setup[15].Substring(10, 8);
                        // InputBox returns an empty string when the user cancels, and the check
                        // below treats that as an invalid PIN.
                        string pin = Interaction.InputBox("Enter 4-digit or 8-digit SIM PIN:", "Cellular", buf.Trim()); // read input string
                        int test;
                        // Any entry of up to eight characters that parses as an int is accepted,
                        // and eight digits (at most 99999999) always fit. int.TryParse allows
                        // surrounding whitespace by default, so the separate space test is what
                        // rejects an entry like " 1234".
                        if ((pin == "") || (pin.Length > 8) || (!int.TryParse(pin, out test)) ||
                            (pin.Contains(' '))) {
                            throw new InvalidOperationException("Invalid SIM PIN should be a number.");
                        }
                        else {
                            // The PIN is padded to 8 characters and quoted. The PIN flag is then
                            // set to 1, and testSIMPIN marks that a PIN was entered during this
                            // save.
                            if (MainForm.isPSGv327()) MainForm.psg_setup[13] = MainForm.psg_setup[13].Substring(0, 1) + pin.PadRight(8, ' ') + "\"";
                            else MainForm.psg_setup[15] = MainForm.psg_setup[15].Substring(0, 10) + pin.PadRight(8, ' ') + "\"";

                            if (MainForm.isPSGv327()) MainForm.psg_setup[22] = "1" + MainForm.psg_setup[22].Substring(1, 2);
                            else MainForm.psg_setup[27] = MainForm.psg_setup[27].Substring(0, 10) + "1";
                            testSIMPIN = true;
                        }
                    }
                }

                //// NO CELLULER/SIM CARD.
                else {
                    // SETUP HIGH P ALARM.

                    if (MainForm.psg_hw[10].Substring(12, 2).Equals("OK") && MainForm.isPSGv327() && comboBTState.SelectedIndex == -1) {
                        // This path has no working cell modem and no SIM state 03/04. If the gauge
                        // is v3.27, has a Bluetooth module and no Bluetooth state selected, it
                        // still stores the high and low alarms and the alarm rate in records 15,
                        // 16 and 17. The zero and range rules are the same as in the cell path,
                        // but the phone, connection and transmit-index writes are skipped.
                        if (comboCellHighPAlarmTx.SelectedIndex != 0) {
                            if (textCellHighPAlarm.Text.Equals("") || Convert.ToDouble(textCellHighPAlarm.Text) == 0) {
                                    MainForm.psg_setup[15] = "00000" + MainForm.psg_setup[15].Substring(5, 2);
                            }
                            else {
                                value = (int)MainForm.convert_psi(Convert.ToDouble(textCellHighPAlarm.Text), setupPSGMinPress, setupPSGPUnit);
                                if (value < Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)) ||
                                    value > Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5))) {
                                    throw new InvalidOperationException("High P Alarm must be greater than " + 
                                        MainForm.convert_pressure(Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit) + " and less than " + 
                                        MainForm.convert_pressure(Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit));
                                }
                                MainForm.psg_setup[15] = value.ToString("00000") + MainForm.psg_setup[15].Substring(5, 2);
                            }
                        }
                        else {
                            MainForm.psg_setup[15] = "00000" + MainForm.psg_setup[15].Substring(5, 2);
                        }

                        // SETUP LOW P ALARM.

                        if (comboCellLowPAlarmTx.SelectedIndex != 0) {
                            if (textCellLowPAlarm.Text.Equals("") || Convert.ToDouble(textCellLowPAlarm.Text) == 0) {
                                MainForm.psg_setup[16] = "00000" + MainForm.psg_setup[16].Substring(5, 2);
                            }
                            else {
                                value = (int)MainForm.convert_psi(Convert.ToDouble(textCellLowPAlarm.Text), setupPSGMinPress, setupPSGPUnit);
                                if (value < Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)) ||
                                    value > Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5))) {
                                    throw new InvalidOperationException("Low P Alarm must be greater than " + 
                                        MainForm.convert_pressure(Convert.ToDouble(MainForm.dat_config[52].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit) + " and less than " + 
                                        MainForm.convert_pressure(Convert.ToInt32(MainForm.dat_config[51].Substring(15, 5)), setupPSGMinPress, setupPSGPUnit) + " " + MainForm.get_pressure_str(setupPSGPUnit));
                                }
                                MainForm.psg_setup[16] = value.ToString("00000") + MainForm.psg_setup[16].Substring(5, 2);
                            }
                        }
                        else {
                            MainForm.psg_setup[16] = "00000" + MainForm.psg_setup[16].Substring(5, 2);
                        }

                        // SETUP ALARM RATE.

                        switch (comboCellAlarmRate.SelectedIndex) {
                            case 1: value = 43200; break;
                            case 2: value = 28800; break;
                            case 3: value = 21600; break;
                            case 4: value = 14400; break;
                            case 5: value = 10800; break;
                            case 6: value = 7200; break;
                            case 7: value = 3600; break;
                            case 8: value = 2400; break;
                            case 9: value = 1800; break;
                            case 10: value = 900; break;
                            case 11: value = 600; break;
                            default: value = 86400; break;
                        }

                        MainForm.psg_setup[17] = value.ToString("00000");
                    }
                }

                // GPS Setup ///////////////////////////////////////////////////////////////////////////////

                // SETUP STATE

                if (MainForm.psg_hw[15].Substring(6, 2).Equals("OK")) { // is gps ext. module installed?
                    // The GPS state is the list index: a whole record on v3.27, or appended after
                    // a 9-character prefix in record 13 on the older layout.
                    if (MainForm.isPSGv327()) MainForm.psg_setup[11] = comboGPSState.SelectedIndex.ToString();
                    else MainForm.psg_setup[13] = MainForm.psg_setup[13].Substring(0, 9) + comboGPSState.SelectedIndex;
                }

                // Bluetooth Setup ///////////////////////////////////////////////////////////////////////////////

                if (MainForm.psg_hw[10].Substring(12, 2).Equals("OK")) { // is bluetooth ext. module installed?

                    // SETUP NAME.

                    if (textGaugeName.Text.Equals("")) {
                        // The Bluetooth name must be 1 to 15 characters with no spaces. It is
                        // padded to 15 and quoted, so the field width stays fixed.
                        throw new InvalidOperationException("Bluetooth name cannot be empty.");
                    }
                    if (textGaugeName.Text.Count() > 15) {
                        throw new InvalidOperationException("Bluetooth name cannot be greater than 15 characters.");
                    }
                    if (textGaugeName.Text.Contains(' ')) {
                        throw new InvalidOperationException("Bluetooth name cannot contain spaces.");
                    }
                    if (MainForm.isPSGv327()) MainForm.psg_setup[6] = MainForm.psg_setup[6].Substring(0, 1) + textGaugeName.Text.PadRight(15, ' ') + "\""; else 
                        MainForm.psg_setup[7] = MainForm.psg_setup[7].Substring(0, 8) + textGaugeName.Text.PadRight(15, ' ') + "\"";

                    // SelectedIndex -1 means no Bluetooth state was chosen. The PIN and state
                    // records are then left unchanged and only the name is saved.
                    if (comboBTState.SelectedIndex != -1) { // options available (maybe)...

                        // SETUP PIN.

                        if (textBTPin.Enabled) { // Serial or Master?
                            // The PIN is checked only while its box is enabled. It must be exactly
                            // four characters that parse as an int. The parsed number lands in
                            // value but is overwritten by the state switch below.
                            if ((textBTPin.Text.Equals("")) || (textBTPin.Text.Count() != 4) || 
                                (!int.TryParse(textBTPin.Text, out value)) || (textBTPin.Text.Contains(' '))) {
                                throw new InvalidOperationException("Bluetooth PIN should be a 4-digit number.");
                            }
                            // On v3.27, record 7 is one state character, one separator character
                            // and then the four PIN characters. The PIN replaces everything after
                            // the first two characters, and the state write further down keeps the
                            // five characters after position 0.
                            if (MainForm.isPSGv327()) MainForm.psg_setup[7] = MainForm.psg_setup[7].Substring(0, 2) + textBTPin.Text; else
                                MainForm.psg_setup[8] = MainForm.psg_setup[8].Substring(0, 7) + textBTPin.Text + "\"";
                        }

                        // SETUP STATE.

                        if (MainForm.isPSGv327()) {
                            // The first character of record 7 is the state currently stored. A
                            // stored 4, which the comment calls slave, asks the user to confirm.
                            // Answering No closes the dialog and throws, so the outer catch
                            // reports that the setup was not saved and nothing is persisted.
                            // Continuing blanks all eight slave records.
                            if (Convert.ToInt32(MainForm.psg_setup[7].Substring(0, 1)) == 4) { // Previously Slave
                                if (MessageBox.Show("The device will not work as a slave if you change the Bluetooth settings. Would you like to continue?", "Warning!", MessageBoxButtons.YesNo) == DialogResult.No) {
                                    Close();
                                    throw new InvalidOperationException("Setup not saved.");
                                }
                                for (cnt = 0; cnt < 8; cnt++) { // remove slave(s)
                                    MainForm.psg_setup[32 + cnt] = "0,\"   \",\"            \",\"    \"";
                                }
                            }
                            else if (Convert.ToInt32(MainForm.psg_setup[7].Substring(0, 1)) == 5 && comboBTState.SelectedIndex != 3) {
                                // Coming out of being a Master, we will delete all Slave Information.

                                for (cnt = 0; cnt < 8; cnt++) { // remove slave(s)
                                    // A stored state of 5 with any choice other than index 3 (the
                                    // master case below) also resets the eight slave records to
                                    // status 0 with blank serial, address and PIN fields.
                                    MainForm.psg_setup[32 + cnt] = "0,\"   \",\"            \",\"    \"";
                                }
                            }
                        }

                        // Maps the list index to the state code written into the record. Index 1
                        // stays 1; 2 becomes 3 (timed, needs on and off times); 3 becomes 5
                        // (master, v3.27 only); 0 or anything else becomes 0.
                        switch (comboBTState.SelectedIndex) {
                            case 1: value = 1; break;
                            case 2: 
                                value = 3; // on timed
                                // Each time must be exactly eight characters and must not give -1
                                // from MainForm.convertTimeToInt. For example, 07:30:00 passes the
                                // length test while 7:30:00 fails it. v3.27 stores the times as
                                // whole records 8 and 9; the older layout appends them after
                                // prefixes in records 10 and 11.
                                if ((textBTOnTime.Text.Equals("")) || (textBTOnTime.Text.Count() != 8) || (MainForm.convertTimeToInt(textBTOnTime.Text) == -1)) {
                                    throw new InvalidOperationException("Bluetooth On Time should be in this format => HH:mm:ss.");
                                }
                                if (MainForm.isPSGv327()) MainForm.psg_setup[8] = textBTOnTime.Text; else MainForm.psg_setup[10] =
                                    MainForm.psg_setup[10].Substring(0, 9) + textBTOnTime.Text;

                                if ((textBTOffTime.Text.Equals("")) || (textBTOffTime.Text.Count() != 8) || (MainForm.convertTimeToInt(textBTOffTime.Text) == -1)) {
                                    throw new InvalidOperationException("Bluetooth Off Time should be in this format => HH:mm:ss.");
                                }
                                if (MainForm.isPSGv327()) MainForm.psg_setup[9] = textBTOffTime.Text; else MainForm.psg_setup[11] =
                                    MainForm.psg_setup[11].Substring(0, 10) + textBTOffTime.Text;
                                break;
                            case 3:
                                if (MainForm.isPSGv327()) {
                                    // testBTSlaves marks that the slave list in swrmStatus,
                                    // swrmSn, swrmMac and swrmPin was edited. Each slave record is
                                    // rebuilt as status, a quoted 3-character serial, a
                                    // 12-character address and a 4-character PIN. If no slave then
                                    // has status 1, the flag is cleared.
                                    if (testBTSlaves) { // changed?
                                        for (cnt = 0; cnt < 8; cnt++) { // update slave(s)
                                            MainForm.psg_setup[32 + cnt] = swrmStatus[cnt] + ",\"" + swrmSn[cnt].PadRight(3) + "\",\"" + 
                                                swrmMac[cnt].PadRight(12) + "\",\"" + swrmPin[cnt].PadRight(4) + "\"";
                                        }
                                        if (swrmStatus[0] != 1 && swrmStatus[1] != 1 && swrmStatus[2] != 1 && swrmStatus[3] != 1 &&
                                            swrmStatus[4] != 1 && swrmStatus[5] != 1 && swrmStatus[6] != 1 && swrmStatus[7] != 1)
                                            testBTSlaves = false; // no slaves to save
                                    }
                                    // If this save changed the time zone, message rate or a
                                    // transmit setting, every slave with status 2 is set back to 1
                                    // and rewritten. testBTSlaves is then set so the check below
                                    // still passes.
                                    if (testUnsavedChanges) { // not new device being saved
                                        for (cnt = 0; cnt < 8; cnt++) { // have any slaves been updated? no and install=1
                                            if (swrmStatus[cnt] == 2) { // update status to ready for install
                                                swrmStatus[cnt] = 1; // set as ready for install
                                                MainForm.psg_setup[32 + cnt] = swrmStatus[cnt] + ",\"" + swrmSn[cnt].PadRight(3) + "\",\"" + 
                                                    swrmMac[cnt].PadRight(12) + "\",\"" + swrmPin[cnt].PadRight(4) + "\"";
                                                testBTSlaves = true; // update saved info
                                            }
                                        }
                                    }

                                    // Counts records with status 2. Master mode is refused only
                                    // when that count is zero and no slave change is pending. For
                                    // example, all eight slaves at status 0 with no edits throws,
                                    // while one slave just set to 1 passes with state code 5.
                                    value = 0;
                                    for (cnt = 0; cnt < 8; cnt++) {
                                        if (Convert.ToInt32(MainForm.psg_setup[32 + cnt].Substring(0, 1)) == 2) value++; // count installed slaves
                                    }
                                    if (value == 0 && !testBTSlaves) { // user wants Installed Slave(s), but did not install any.
                                        throw new InvalidOperationException("No Bluetooth slave(s) set. Please setup slave(s) first.");
                                    }
                                    else { // installed slave way OK
                                        value = 5;
                                    }
                                }
                                else { // version < 3.27
                                    // Master mode is offered only on the v3.27 layout, so the save
                                    // stops here on older gauges.
                                    throw new InvalidOperationException("Please update your firmware to use this feature."); // Show if FW < 3.27 and Master
                                }
                                break;
                            default: value = 0; break;
                        }
                        // Writes the state code. v3.27 puts it in front of the five kept
                        // characters of record 7 (separator and PIN); the older layout appends it
                        // to a 9-character prefix in record 9.
                        if (MainForm.isPSGv327()) MainForm.psg_setup[7] = value + MainForm.psg_setup[7].Substring(1, 5); else MainForm.psg_setup[9] = MainForm.psg_setup[9].Substring(0, 9) + value;
                    }
                }

                // DISPLAY SETUP. ///////////////////////////////////////////////////////////////////////////////

                if (MainForm.psg_hw[8].Substring(10, 2).Equals("OK")) { // is display installed?

                    // SETUP DISPLAY STATE.

                    switch (comboDispState.SelectedIndex) {
                        // Display state codes: index 1 gives 1, 2 gives 5, 3 gives 2 (timed), 4
                        // gives 6 (timed nighttime), and anything else gives 0. Both timed modes
                        // need on and off times that pass the same HH:mm:ss checks as Bluetooth.
                        case 1: value = 1; break;
                        case 2: value = 5; break;
                        case 3: 
                            value = 2; // on timed
                            if ((textDispOnTime.Text.Equals("")) || (textDispOnTime.Text.Count() != 8) || (MainForm.convertTimeToInt(textDispOnTime.Text) == -1)) {
                                throw new InvalidOperationException("Display On Time should be in this format => HH:mm:ss.");
                            }
                            // v3.27 keeps the on and off times as whole records 3 and 4; the older
                            // layout appends them after prefixes in records 4 and 5.
                            if (MainForm.isPSGv327()) MainForm.psg_setup[3] = textDispOnTime.Text; else MainForm.psg_setup[4] = MainForm.psg_setup[4].Substring(0, 9) + textDispOnTime.Text;

                            if ((textDispOffTime.Text.Equals("")) || (textDispOffTime.Text.Count() != 8) || (MainForm.convertTimeToInt(textDispOffTime.Text) == -1)) {
                                throw new InvalidOperationException("Display Off Time should be in this format => HH:mm:ss.");
                            }
                            if (MainForm.isPSGv327()) MainForm.psg_setup[4] = textDispOffTime.Text; else MainForm.psg_setup[5] = MainForm.psg_setup[5].Substring(0, 10) + textDispOffTime.Text;
                            break;
                        case 4:
                            value = 6; // timed nighttime
                            if ((textDispOnTime.Text.Equals("")) || (textDispOnTime.Text.Count() != 8) || (MainForm.convertTimeToInt(textDispOnTime.Text) == -1)) {
                                throw new InvalidOperationException("Display On Time should be in this format => HH:mm:ss.");
                            }
                            if (MainForm.isPSGv327()) MainForm.psg_setup[3] = textDispOnTime.Text; else MainForm.psg_setup[4] = MainForm.psg_setup[4].Substring(0, 9) + textDispOnTime.Text;

                            if ((textDispOffTime.Text.Equals("")) || (textDispOffTime.Text.Count() != 8) || (MainForm.convertTimeToInt(textDispOffTime.Text) == -1)) {
                                throw new InvalidOperationException("Display Off Time should be in this format => HH:mm:ss.");
                            }
                            if (MainForm.isPSGv327()) MainForm.psg_setup[4] = textDispOffTime.Text; else MainForm.psg_setup[5] = MainForm.psg_setup[5].Substring(0, 10) + textDispOffTime.Text;
                            break;
                        default: value = 0; break;
                    }

                    // Orientation index 0 is the automatic choice and is refused unless psg_hw[9]
                    // reports the orientation sensor.
                    if (comboDispOrientation.SelectedIndex == 0 && !MainForm.psg_hw[9].Substring(6, 2).Equals("OK")) { // is orientation sensor installed?
                        throw new InvalidOperationException("Auto orientation cannot be set for this PSG.");
                    }

                    // SETUP DISPLAY ORIENTATION.

                    if (MainForm.isPSGv327()) // is new version?
                        MainForm.psg_setup[2] = value + "," + comboDispOrientation.SelectedIndex;
                    else {
                        // The older layout splits state and orientation between records 2 and 3,
                        // while v3.27 writes both into record 2 as state,orientation, for example
                        // 2,1.
                        MainForm.psg_setup[2] = MainForm.psg_setup[2].Substring(0, 9) + value;
                        MainForm.psg_setup[3] = MainForm.psg_setup[3].Substring(0, 14) + comboDispOrientation.SelectedIndex;
                    }
                }

                // SAVE SETUP ///////////////////////////////////////////////////////////////////////////////

                if (MainForm.psg_gauge != null) {
                    // For a gauge reached through a folder path, SETUP.DAT is overwritten only if
                    // it already exists. Records are written from index 0 up to the first null
                    // entry, each ending in CRLF, so the array must hold a null after its last
                    // record.
                    if (File.Exists(MainForm.psg_gauge + "SETUP.DAT")) {
                        StreamWriter file = new StreamWriter(MainForm.psg_gauge + "SETUP.DAT", false);
                        cnt = 0;
                        while (MainForm.psg_setup[cnt] != null) {
                            file.Write(MainForm.psg_setup[cnt] + "\r\n");
                            cnt++;
                        }
                        file.Close();
                    }
                }
                else if (MainForm.bluetooth_gauge) {
                    
                    // CLIENT

                    if (MainForm.btDongleState == 2) {
                        // For a Bluetooth gauge the records are joined into one CRLF-separated
                        // string. It goes to BluetoothClassic when btDongleState is 2, otherwise
                        // to the service of the device at btPausedHandle. The string is emptied
                        // first so earlier contents are not carried over.
                        BluetoothClassic.psg_setup = "";
                        cnt = 0;
                        while (MainForm.psg_setup[cnt] != null) {
                            BluetoothClassic.psg_setup += MainForm.psg_setup[cnt];
                            BluetoothClassic.psg_setup += "\r\n";
                            cnt++;
                        }
                    }
                    else {
                        BluetoothService.btDevices[MainForm.btPausedHandle].service.psg_setup = "";
                        cnt = 0;
                        while (MainForm.psg_setup[cnt] != null) {
                            BluetoothService.btDevices[MainForm.btPausedHandle].service.psg_setup += MainForm.psg_setup[cnt];
                            BluetoothService.btDevices[MainForm.btPausedHandle].service.psg_setup += "\r\n";
                            cnt++;
                        }
                    }

                    // The wait form is shown modally after the worker starts; ShowDialog blocks
                    // this handler until BTThreadIO.closeWait closes it.
                    WaitForm wt = new WaitForm("Saving Setup...", 0);
                    // The worker hands psg_setup to the gauge while busy_bluetooth_gauge is set,
                    // then closes the wait form through Invoke because the form belongs to the UI
                    // thread.
                    Thread thr = new Thread(() => {
                        // The device's busy flag is set before the save call and polled every 5 ms
                        // until it drops. Whenever the shared status text changes, the new text is
                        // posted to the wait form with BeginInvoke, so the worker never waits on
                        // the UI.
                        MainForm.busy_bluetooth_gauge = true;
                        String statusString;
                        try
                        {
                            if (MainForm.btDongleState == 2)
                            {
                                statusString = BluetoothClassic.btStatusString;
                                BluetoothClassic.btDevices[MainForm.btPausedHandle].busy = true;
                                // The classic stack call takes the handle plus one, while the
                                // service call works on the device object picked by
                                // btPausedHandle.
                                BluetoothClassic.btStackSaveSetup(MainForm.btPausedHandle + 1);
                                while (BluetoothClassic.btDevices[MainForm.btPausedHandle].busy)
                                {
                                    if (statusString != BluetoothClassic.btStatusString)
                                    {
                                        statusString = BluetoothClassic.btStatusString;
                                        if (wt.InvokeRequired) wt.BeginInvoke((Action)(()=> wt.update_text(BluetoothClassic.btStatusString)));
                                    }
                                    Thread.Sleep(5);
                                }
                            }
                            else
                            {
                                statusString = BluetoothService.btStatusString;
                                BluetoothService.btDevices[MainForm.btPausedHandle].service.busy = true;
                                BluetoothService.btDevices[MainForm.btPausedHandle].service.btStackSaveSetup();
                                while (BluetoothService.btDevices[MainForm.btPausedHandle].service.busy)
                                {
                                    if (statusString != BluetoothService.btStatusString)
                                    {
                                        statusString = BluetoothService.btStatusString;
                                        if (wt.InvokeRequired) wt.BeginInvoke((Action)(() => wt.update_text(BluetoothService.btStatusString)));
                                    }
                                    Thread.Sleep(5);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure in the worker is shown on the UI thread. The busy flag is
                            // cleared and the wait form closed afterwards in either case.
                            if (InvokeRequired) Invoke((Action)(() => MessageBox.Show(ex.Message, "Error - buttonSetupSave_Click :(")));
                        }
                        MainForm.busy_bluetooth_gauge = false;
                        BTThreadIO.closeWait(wt);
                    });
                    // The worker uses MainForm.enCI as both cultures and runs as a background
                    // thread, so it does not keep the process alive on exit.
                    thr.CurrentCulture = MainForm.enCI;
                    thr.CurrentUICulture = MainForm.enCI;
                    thr.IsBackground = true;
                    thr.Start();
                    wt.ShowDialog();
                    // Once the wait form closes, a worker still running is aborted and the
                    // device's busy flag is cleared, so a later operation does not find the device
                    // marked busy.
                    if (thr.IsAlive) thr.Abort();
                    if (MainForm.btDongleState == 2) {
                        if (BluetoothClassic.btDevices[MainForm.btPausedHandle].busy)
                            BluetoothClassic.btDevices[MainForm.btPausedHandle].busy = false;
                    }
                    else { // server
                        if (BluetoothService.btDevices[MainForm.btPausedHandle].service.busy)
                            BluetoothService.btDevices[MainForm.btPausedHandle].service.busy = false;
                    }
                }

                // Reached only when every check passed: the save button is greyed out and
                // disabled, and the dialog closes.
                buttonSetupSave.BackgroundImage = Properties.Resources.Save_GreyOnWhite_512x512;
                buttonSetupSave.Enabled = false;
                Close();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Error - Setup not saved! :("); }
        }
    }
}
