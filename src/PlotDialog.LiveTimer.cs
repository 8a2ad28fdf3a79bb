/*
 * Refreshes the live-readings panel of the plot dialog for up to eight Bluetooth sensor slots on
 * each timer tick. MainForm's dongle state decides which of two device sources is read: a fixed
 * array of eight classic devices, or a list of service-backed devices. For each slot that has a
 * new sample, the handler clears the sample flag and converts pressure and temperatures into the
 * user's chosen units. It then formats every reading, writes it into that slot's checkboxes,
 * labels and level bars, and passes the numbers to livePlotData for charting. Afterwards, a slot
 * whose device is no longer available has its button switched to a disabled "Disconnected" state.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic.Logging;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        /// <summary>
        /// Runs once per tick and returns nothing. All its effects go to the form's controls, to
        /// the sample flags it clears, and through livePlotData. It sets control properties
        /// directly, so it has to run on the thread that owns this form's controls. Slot index i
        /// maps to the controls whose names end in i + 1: slot 0 drives the "Device1" controls and
        /// slot 7 the "Device8" controls.
        /// </summary>
        private void btLiveTimer_Tick(object sender, EventArgs e)
        {
            // This outer try covers the whole tick. If an exception escapes the per-slot try
            // below, for example an index error while reading a device collection, this tick ends
            // without any message. Slots not yet visited wait for the next tick.
            try
            {   int i;
                // A dongle state of exactly 2 selects the classic device array. Any other value
                // goes to the service list in the else branch. Both branches apply the same
                // conversions, formatting and control updates. They differ only in where the
                // sample and the availability flag are read from.
                if(MainForm.btDongleState == 2)
                {
                    // This branch always visits exactly eight slots, whatever the array holds. The
                    // classic array therefore needs at least eight entries, because a missing
                    // index throws and the outer catch ends the tick.
                    for(i = 0; i < 8; i++)
                    {
                        // The liveData available flag marks a sample that has not been shown yet.
                        // A slot without a new sample skips straight to the disconnect check below
                        // and keeps its previous readings on screen.
                        if (BluetoothClassic.btDevices[i].liveData.available)
                        {
                            // The flag is cleared before any conversion, so the sample counts as
                            // consumed even if formatting or a control update throws later. That
                            // sample is never retried, and the slot is skipped until its flag is
                            // true again.
                            BluetoothClassic.btDevices[i].liveData.available = false;
                            // This inner try isolates one slot. If converting or displaying this
                            // sample fails, the rest of this slot's updates are abandoned,
                            // including the call to livePlotData. The loop still reaches this
                            // slot's disconnect check and then the remaining slots.
                            try
                            {
                                // str1 holds the pressure text, str4 the main temperature text,
                                // str3 the RTD temperature text, str5 the device clock text, str6
                                // the battery text and str7 the memory text.
                                string str1; string str3; string str4; string str5; string str6; string str7;
                                // Despite its name, mbar holds the pressure already converted to
                                // MainForm.p_unit, whatever unit that is. temp and rtdtemp hold
                                // temperatures in MainForm.t_unit. livePlotData receives these
                                // converted numbers, not the formatted strings.
                                double mbar; double temp; double rtdtemp;
                                // The same fixed value of 14.5 goes to convert_pressure as its
                                // second argument for every sample and every slot. Nothing read
                                // from the device changes it.
                                double voltage = 14.5;
                                // str3 keeps "N/A" unless the current sample carries an RTD
                                // reading, which replaces it below.
                                str3 = "N/A";
                                // The raw device pressure is converted to the unit selected on
                                // MainForm at the moment of this tick. A unit change there shows
                                // up with the next sample, with no reset needed here.
                                mbar = MainForm.convert_pressure(BluetoothClassic.btDevices[i].liveData.pressure, voltage, MainForm.p_unit); 
                                // The number pattern comes from the decimals setting: "0." is
                                // padded with zeros to settingDecimal + 2 characters. A setting of
                                // 2 gives "0.00" and a setting of 3 gives "0.000". With 2
                                // decimals, a converted 1013.256 becomes "1013.26", followed by a
                                // space and the unit name from get_pressure_str.
                                str1 = mbar.ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal+2, '0')) + " " + MainForm.get_pressure_str(MainForm.p_unit);
                                // The main temperature is converted with the same t_unit as the
                                // RTD temperature, so both temperature readings of a slot always
                                // share one unit.
                                temp = MainForm.convert_temperature(BluetoothClassic.btDevices[i].liveData.temperature, MainForm.t_unit);
                                // Uses the same pattern built from the decimals setting as the
                                // pressure text. With one decimal the pattern is "0.0", so 21.46
                                // is shown as "21.5" before the temperature unit name.
                                str4 = temp.ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal+2, '0')) + " " + MainForm.get_temperature_str(MainForm.t_unit);
                                // The RTD reading is optional for each sample. Without one,
                                // rtdtemp becomes 0 and the false rtdAvailable flag is passed to
                                // livePlotData next to it, so that zero never travels without the
                                // flag saying there was no reading.
                                if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                {
                                    // Converted with the same temperature unit as the main
                                    // reading, so the two temperature boxes of a slot can be
                                    // compared directly.
                                    rtdtemp = MainForm.convert_temperature(BluetoothClassic.btDevices[i].liveData.rtdTemperature, MainForm.t_unit);
                                    // Only this branch replaces "N/A" in str3. It uses the same
                                    // decimals pattern and unit suffix as the main temperature
                                    // text.
                                    str3 = rtdtemp.ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal+2, '0')) + " " + MainForm.get_temperature_str(MainForm.t_unit);
                                }
                                else
                                    rtdtemp = 0;
                                // Shows the device's own timestamp, formatted with MainForm's date
                                // pattern and time pattern joined by one space. This value feeds
                                // only the clock label, never the plot.
                                str5 = BluetoothClassic.btDevices[i].liveData.dateTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                                // The battery level is a fraction. The "%" in the custom format
                                // multiplies by 100, so 0.873 becomes "87.3 %" and 1 becomes
                                // "100.0 %".
                                str6 = BluetoothClassic.btDevices[i].liveData.battLevel.ToString("0.0 %");
                                // The memory level uses the same fraction-to-percent format, so a
                                // memLevel of 0.9512 is shown as "95.1 %".
                                str7 = BluetoothClassic.btDevices[i].liveData.memLevel.ToString("0.0 %");
                                // One PC-clock timestamp is taken per slot and passed to
                                // livePlotData. The plotted time axis therefore follows the
                                // computer's local time, not the device clock shown in str5.
                                DateTime now = DateTime.Now;
                                // The switch only chooses which set of controls receives the
                                // values. Every case runs the same steps in the same order:
                                // pressure and temperature texts, RTD visibility, clock, battery
                                // bar, memory bar, then plotting.
                                switch (i)
                                {
                                    // Slot 0 writes into the controls whose names end in 1.
                                    case 0:
                                        checkPressBTDevice1.Text = str1;
                                        checkTempBTDevice1.Text = str4;
                                        // The RTD checkbox is shown and filled only while the
                                        // current sample carries an RTD value. A later sample
                                        // without one hides it again, so visibility follows the
                                        // latest sample and does not stay on.
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice1.Visible = true;
                                            checkRTDBTDevice1.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice1.Visible = false;
                                        labelClockBTDevice1.Text = str5;
                                        // The battery bar is as wide as its background bar minus
                                        // 6, scaled by the battery fraction and truncated by the
                                        // int cast. With a background width of 106, a level of 0.5
                                        // gives 50 pixels and a level of 0.04 gives 4 pixels.
                                        rectBattDevice1.Width = (int)((rectBattBackDevice1.Width -6)*BluetoothClassic.btDevices[i].liveData.battLevel);
                                        // Below 0.05 the battery bar turns red; at exactly 0.05
                                        // and above it gets the normal fill. Back and border
                                        // colours are set on every sample, so a bar that climbs
                                        // back over the threshold returns to normal with the next
                                        // sample.
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {   
                                            rectBattDevice1.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice1.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice1.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice1.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice1.Text = str6;
                                        // The memory bar is sized the same way from its own
                                        // background bar. A background of 106 and a memLevel of
                                        // 0.25 give a 25-pixel bar.
                                        rectMemDevice1.Width = (int)((rectMemBackDevice1.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        // Memory warns in the opposite direction from the battery.
                                        // Above 0.95 used, the bar turns red, while exactly 0.95
                                        // still gets the normal colour.
                                        if(BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice1.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice1.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice1.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice1.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice1.Text = str7;
                                        // Plotting comes last, after all of the slot's controls
                                        // are updated, so a throwing control update also means
                                        // this sample is not plotted. The slot index, the PC
                                        // timestamp, the converted numbers and the RTD flag are
                                        // passed, not the strings.
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // Slot 1 feeds the controls ending in 2, with the same steps
                                    // and thresholds as slot 0.
                                    case 1:
                                        checkPressBTDevice2.Text = str1;
                                        checkTempBTDevice2.Text = str4;
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice2.Visible = true;
                                            checkRTDBTDevice2.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice2.Visible = false;
                                        labelClockBTDevice2.Text = str5;
                                        // Same sizing rule: the bar fills the second background
                                        // bar's width minus 6, times the battery fraction.
                                        rectBattDevice2.Width = (int)((rectBattBackDevice2.Width -6) * BluetoothClassic.btDevices[i].liveData.battLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice2.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice2.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice2.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice2.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice2.Text = str6;
                                        rectMemDevice2.Width = (int)((rectMemBackDevice2.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        // Same over-0.95 memory warning as the first slot, applied
                                        // to the second memory bar.
                                        if (BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice2.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice2.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice2.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice2.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice2.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // Slot 2 feeds the controls ending in 3.
                                    case 2:
                                        checkPressBTDevice3.Text = str1;
                                        checkTempBTDevice3.Text = str4;
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice3.Visible = true;
                                            checkRTDBTDevice3.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice3.Visible = false;
                                        labelClockBTDevice3.Text = str5;
                                        // A battery fraction of 1.0 fills the whole background
                                        // width minus 6; with a background of 56 that is 50
                                        // pixels.
                                        rectBattDevice3.Width = (int)((rectBattBackDevice3.Width -6)*BluetoothClassic.btDevices[i].liveData.battLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice3.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice3.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice3.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice3.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice3.Text = str6;
                                        rectMemDevice3.Width = (int)((rectMemBackDevice3.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice3.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice3.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice3.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice3.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice3.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // Slot 3 feeds the controls ending in 4.
                                    case 3:
                                        checkPressBTDevice4.Text = str1;
                                        checkTempBTDevice4.Text = str4;
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice4.Visible = true;
                                            checkRTDBTDevice4.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice4.Visible = false;
                                        labelClockBTDevice4.Text = str5;
                                        rectBattDevice4.Width = (int)((rectBattBackDevice4.Width -6)*BluetoothClassic.btDevices[i].liveData.battLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice4.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice4.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice4.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice4.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice4.Text = str6;
                                        rectMemDevice4.Width = (int)((rectMemBackDevice4.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice4.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice4.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice4.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice4.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice4.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // Slot 4 feeds the controls ending in 5.
                                    case 4:
                                        checkPressBTDevice5.Text = str1;
                                        checkTempBTDevice5.Text = str4;
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice5.Visible = true;
                                            checkRTDBTDevice5.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice5.Visible = false;
                                        labelClockBTDevice5.Text = str5;
                                        rectBattDevice5.Width = (int)((rectBattBackDevice5.Width -6)*BluetoothClassic.btDevices[i].liveData.battLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice5.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice5.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice5.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice5.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice5.Text = str6;
                                        rectMemDevice5.Width = (int)((rectMemBackDevice5.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice5.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice5.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice5.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice5.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice5.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // Slot 5 feeds the controls ending in 6.
                                    case 5:
                                        checkPressBTDevice6.Text = str1;
                                        checkTempBTDevice6.Text = str4;
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice6.Visible = true;
                                            checkRTDBTDevice6.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice6.Visible = false;
                                        labelClockBTDevice6.Text = str5;
                                        rectBattDevice6.Width = (int)((rectBattBackDevice6.Width -6)*BluetoothClassic.btDevices[i].liveData.battLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice6.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice6.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice6.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice6.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice6.Text = str6;
                                        rectMemDevice6.Width = (int)((rectMemBackDevice6.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice6.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice6.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice6.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice6.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice6.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // Slot 6 feeds the controls ending in 7.
                                    case 6:
                                        checkPressBTDevice7.Text = str1;
                                        checkTempBTDevice7.Text = str4;
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice7.Visible = true;
                                            checkRTDBTDevice7.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice7.Visible = false;
                                        labelClockBTDevice7.Text = str5;
                                        rectBattDevice7.Width = (int)((rectBattBackDevice7.Width -6)*BluetoothClassic.btDevices[i].liveData.battLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice7.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice7.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice7.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice7.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice7.Text = str6;
                                        rectMemDevice7.Width = (int)((rectMemBackDevice7.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice7.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice7.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice7.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice7.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice7.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // Slot 7, the last index this loop reaches, feeds the controls
                                    // ending in 8.
                                    case 7:
                                        checkPressBTDevice8.Text = str1;
                                        checkTempBTDevice8.Text = str4;
                                        if (BluetoothClassic.btDevices[i].liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice8.Visible = true;
                                            checkRTDBTDevice8.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice8.Visible = false;
                                        labelClockBTDevice8.Text = str5;
                                        rectBattDevice8.Width = (int)((rectBattBackDevice8.Width -6)*BluetoothClassic.btDevices[i].liveData.battLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice8.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice8.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice8.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice8.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice8.Text = str6;
                                        rectMemDevice8.Width = (int)((rectMemBackDevice8.Width -6)*BluetoothClassic.btDevices[i].liveData.memLevel);
                                        if (BluetoothClassic.btDevices[i].liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice8.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice8.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice8.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice8.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice8.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothClassic.btDevices[i].liveData.rtdAvailable, rtdtemp);
                                        break;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The device's availability is checked on every tick, whether or not a new
                        // sample arrived, and only after any sample for this slot has been
                        // displayed.
                        if (!BluetoothClassic.btDevices[i].available)
                        {
                            // Uses the same slot-to-control mapping as the data switch, applied
                            // here to the connect buttons.
                            switch (i)
                            {
                                case 0:
                                    // Checking the text first means the button changes only on the
                                    // first tick that finds the device gone; later ticks leave it
                                    // as it is. Nothing in this method changes the text back or
                                    // re-enables the button.
                                    if (!buttonBTDevice1.Text.Equals("Disconnected"))
                                    {
                                        // Text and Enabled are set together, so a button reading
                                        // "Disconnected" is always disabled as well.
                                        buttonBTDevice1.Text = "Disconnected";
                                        buttonBTDevice1.Enabled = false;
                                    }
                                    break;
                                case 1:
                                    if (!buttonBTDevice2.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice2.Text = "Disconnected";
                                        buttonBTDevice2.Enabled = false;
                                    }
                                    break;
                                case 2:
                                    if (!buttonBTDevice3.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice3.Text = "Disconnected";
                                        buttonBTDevice3.Enabled = false;
                                    }
                                    break;
                                case 3:
                                    if (!buttonBTDevice4.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice4.Text = "Disconnected";
                                        buttonBTDevice4.Enabled = false;
                                    }
                                    break;
                                case 4:
                                    if (!buttonBTDevice5.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice5.Text = "Disconnected";
                                        buttonBTDevice5.Enabled = false;
                                    }
                                    break;
                                case 5:
                                    if (!buttonBTDevice6.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice6.Text = "Disconnected";
                                        buttonBTDevice6.Enabled = false;
                                    }
                                    break;
                                case 6:
                                    if (!buttonBTDevice7.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice7.Text = "Disconnected";
                                        buttonBTDevice7.Enabled = false;
                                    }
                                    break;
                                // Index 7 is the highest slot with a button, matching the fixed
                                // eight-slot loop of this branch.
                                case 7:
                                    if (!buttonBTDevice8.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice8.Text = "Disconnected";
                                        buttonBTDevice8.Enabled = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // This loop runs up to the service list's current Count, so the list may hold
                    // fewer or more than eight devices; an empty list means the loop does nothing.
                    // The switches below handle only indexes 0 to 7. A device at index 8 or later
                    // still has its sample flag cleared and its values formatted, but it updates
                    // no controls and is not plotted.
                    for(i = 0; i < BluetoothService.btDevices.Count; i++)
                    {
                        // The sample lives on the device's service object, reached through
                        // .service.liveData. The availability flag checked further down sits on
                        // the list entry itself.
                        if (BluetoothService.btDevices[i].service.liveData.available)
                        {
                            // As in the classic branch, the flag is cleared before anything else,
                            // so each service sample is handled at most once.
                            BluetoothService.btDevices[i].service.liveData.available = false;
                            // Isolates this device: a failure skips its remaining control updates
                            // and its plotting, but the loop goes on to its disconnect check and
                            // the next device.
                            try
                            {
                                string str1; string str3; string str4; string str5; string str6; string str7;
                                double mbar; double temp; double rtdtemp;
                                // The service path passes the same fixed 14.5 to convert_pressure
                                // as the classic path, so both sources convert pressure
                                // identically.
                                double voltage = 14.5;
                                str3 = "N/A";
                                // Pressure is converted to MainForm.p_unit at the time of this
                                // tick, exactly as for classic devices.
                                mbar = MainForm.convert_pressure(BluetoothService.btDevices[i].service.liveData.pressure, voltage, MainForm.p_unit); 
                                // Same decimals-driven pattern. With a setting of 1, a converted
                                // 2.345 gives "2.3" followed by the pressure unit name.
                                str1 = mbar.ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal+2, '0')) + " " + MainForm.get_pressure_str(MainForm.p_unit);
                                temp = MainForm.convert_temperature(BluetoothService.btDevices[i].service.liveData.temperature, MainForm.t_unit);
                                str4 = temp.ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal+2, '0')) + " " + MainForm.get_temperature_str(MainForm.t_unit);
                                // When the service sample has no RTD value, rtdtemp is 0 and str3
                                // stays "N/A". The checkbox is hidden in that case, so str3 is
                                // written only when a reading exists.
                                if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                {
                                    rtdtemp = MainForm.convert_temperature(BluetoothService.btDevices[i].service.liveData.rtdTemperature, MainForm.t_unit);
                                    str3 = rtdtemp.ToString("0.".PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal+2, '0')) + " " + MainForm.get_temperature_str(MainForm.t_unit);
                                }
                                else
                                    rtdtemp = 0;
                                // The device clock text joins MainForm's date and time patterns
                                // with a space and is used only for the clock label.
                                str5 = BluetoothService.btDevices[i].service.liveData.dateTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                                // The battery fraction is shown as a percent with one decimal, so
                                // 0.049 appears as "4.9 %" and the bar turns red.
                                str6 = BluetoothService.btDevices[i].service.liveData.battLevel.ToString("0.0 %");
                                // The memory fraction is shown the same way: 0.96 appears as "96.0
                                // %" and the memory bar turns red.
                                str7 = BluetoothService.btDevices[i].service.liveData.memLevel.ToString("0.0 %");
                                // The PC clock, not the device clock, timestamps the plotted point
                                // for this device.
                                DateTime now = DateTime.Now;
                                // Same control mapping as the classic branch: list index i drives
                                // the controls ending in i + 1, so both sources share one set of
                                // eight display slots.
                                switch (i)
                                {
                                    // List index 0 writes into the controls ending in 1, the same
                                    // controls the classic branch uses for its slot 0.
                                    case 0:
                                        checkPressBTDevice1.Text = str1;
                                        checkTempBTDevice1.Text = str4;
                                        // RTD visibility again follows only the latest service
                                        // sample for this device.
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice1.Visible = true;
                                            checkRTDBTDevice1.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice1.Visible = false;
                                        labelClockBTDevice1.Text = str5;
                                        // A background width of 86 and a battery level of 0.75
                                        // give (86 - 6) * 0.75 = 60 pixels; the cast drops any
                                        // fraction of a pixel.
                                        rectBattDevice1.Width = (int)((rectBattBackDevice1.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        // Same red-below-0.05 rule for the battery bar as in the
                                        // classic branch.
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {   
                                            rectBattDevice1.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice1.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice1.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice1.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice1.Text = str6;
                                        // The memory bar uses the same width rule as the battery
                                        // bar, with its own background width.
                                        rectMemDevice1.Width = (int)((rectMemBackDevice1.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        // Red above 0.95 used, normal colour otherwise, with back
                                        // and border colours kept equal.
                                        if(BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice1.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice1.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice1.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice1.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice1.Text = str7;
                                        // The converted values and the RTD flag from the service
                                        // sample are plotted under index 0, after all of its
                                        // controls are updated.
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // List index 1 feeds the controls ending in 2.
                                    case 1:
                                        checkPressBTDevice2.Text = str1;
                                        checkTempBTDevice2.Text = str4;
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice2.Visible = true;
                                            checkRTDBTDevice2.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice2.Visible = false;
                                        labelClockBTDevice2.Text = str5;
                                        rectBattDevice2.Width = (int)((rectBattBackDevice2.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {   
                                            rectBattDevice2.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice2.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice2.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice2.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice2.Text = str6;
                                        rectMemDevice2.Width = (int)((rectMemBackDevice2.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        if(BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice2.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice2.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice2.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice2.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice2.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // List index 2 feeds the controls ending in 3.
                                    case 2:
                                        checkPressBTDevice3.Text = str1;
                                        checkTempBTDevice3.Text = str4;
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice3.Visible = true;
                                            checkRTDBTDevice3.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice3.Visible = false;
                                        labelClockBTDevice3.Text = str5;
                                        rectBattDevice3.Width = (int)((rectBattBackDevice3.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {   
                                            rectBattDevice3.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice3.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice3.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice3.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice3.Text = str6;
                                        rectMemDevice3.Width = (int)((rectMemBackDevice3.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        if(BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice3.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice3.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice3.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice3.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice3.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // List index 3 feeds the controls ending in 4.
                                    case 3:
                                        checkPressBTDevice4.Text = str1;
                                        checkTempBTDevice4.Text = str4;
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice4.Visible = true;
                                            checkRTDBTDevice4.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice4.Visible = false;
                                        labelClockBTDevice4.Text = str5;
                                        rectBattDevice4.Width = (int)((rectBattBackDevice4.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {   
                                            rectBattDevice4.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice4.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice4.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice4.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice4.Text = str6;
                                        rectMemDevice4.Width = (int)((rectMemBackDevice4.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        if(BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice4.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice4.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice4.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice4.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice4.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // List index 4 feeds the controls ending in 5.
                                    case 4:
                                        checkPressBTDevice5.Text = str1;
                                        checkTempBTDevice5.Text = str4;
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice5.Visible = true;
                                            checkRTDBTDevice5.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice5.Visible = false;
                                        labelClockBTDevice5.Text = str5;
                                        rectBattDevice5.Width = (int)((rectBattBackDevice5.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice5.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice5.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice5.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice5.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice5.Text = str6;
                                        rectMemDevice5.Width = (int)((rectMemBackDevice5.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice5.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice5.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice5.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice5.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice5.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // List index 5 feeds the controls ending in 6.
                                    case 5:
                                        checkPressBTDevice6.Text = str1;
                                        checkTempBTDevice6.Text = str4;
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice6.Visible = true;
                                            checkRTDBTDevice6.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice6.Visible = false;
                                        labelClockBTDevice6.Text = str5;
                                        rectBattDevice6.Width = (int)((rectBattBackDevice6.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice6.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice6.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice6.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice6.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice6.Text = str6;
                                        rectMemDevice6.Width = (int)((rectMemBackDevice6.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice6.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice6.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice6.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice6.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice6.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // List index 6 feeds the controls ending in 7.
                                    case 6:
                                        checkPressBTDevice7.Text = str1;
                                        checkTempBTDevice7.Text = str4;
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice7.Visible = true;
                                            checkRTDBTDevice7.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice7.Visible = false;
                                        labelClockBTDevice7.Text = str5;
                                        rectBattDevice7.Width = (int)((rectBattBackDevice7.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice7.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice7.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice7.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice7.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice7.Text = str6;
                                        rectMemDevice7.Width = (int)((rectMemBackDevice7.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {   
                                            rectMemDevice7.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice7.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice7.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice7.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice7.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                    // List index 7 feeds the controls ending in 8. Higher list
                                    // indexes match no case here, so their samples update nothing
                                    // on screen.
                                    case 7:
                                        checkPressBTDevice8.Text = str1;
                                        checkTempBTDevice8.Text = str4;
                                        if (BluetoothService.btDevices[i].service.liveData.rtdAvailable)
                                        {
                                            checkRTDBTDevice8.Visible = true;
                                            checkRTDBTDevice8.Text = str3;
                                        }
                                        else
                                            checkRTDBTDevice8.Visible = false;
                                        labelClockBTDevice8.Text = str5;
                                        rectBattDevice8.Width = (int)((rectBattBackDevice8.Width -6)*BluetoothService.btDevices[i].service.liveData.battLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.battLevel < 0.05)
                                        {
                                            rectBattDevice8.BackColor = Color.FromArgb(180, 0, 0);
                                            rectBattDevice8.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectBattDevice8.BackColor = Color.FromArgb(200, 200, 167);
                                            rectBattDevice8.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelBattBTDevice8.Text = str6;
                                        rectMemDevice8.Width = (int)((rectMemBackDevice8.Width -6)*BluetoothService.btDevices[i].service.liveData.memLevel);
                                        if (BluetoothService.btDevices[i].service.liveData.memLevel > 0.95)
                                        {
                                            rectMemDevice8.BackColor = Color.FromArgb(180, 0, 0);
                                            rectMemDevice8.BorderColor = Color.FromArgb(180, 0, 0);
                                        }
                                        else
                                        {
                                            rectMemDevice8.BackColor = Color.FromArgb(200, 200, 167);
                                            rectMemDevice8.BorderColor = Color.FromArgb(200, 200, 167);
                                        }
                                        labelMemBTDevice8.Text = str7;
                                        livePlotData(i, now, mbar, temp, BluetoothService.btDevices[i].service.liveData.rtdAvailable, rtdtemp);
                                        break;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Availability is read from the list entry, not from its service, and is
                        // checked on every tick whether or not a sample arrived.
                        if (!BluetoothService.btDevices[i].available)
                        {
                            // Only indexes 0 to 7 have a button, so an unavailable device at a
                            // higher index changes nothing here.
                            switch (i)
                            {
                                case 0:
                                    // The text check makes the change happen once per button.
                                    // After that the button stays disabled and reads
                                    // "Disconnected" for as long as this method alone runs.
                                    if (!buttonBTDevice1.Text.Equals("Disconnected"))
                                    {
                                        // Setting the text and disabling the button together keeps
                                        // the two in step for the service devices too.
                                        buttonBTDevice1.Text = "Disconnected";
                                        buttonBTDevice1.Enabled = false;
                                    }
                                    break;
                                case 1:
                                    if (!buttonBTDevice2.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice2.Text = "Disconnected";
                                        buttonBTDevice2.Enabled = false;
                                    }
                                    break;
                                case 2:
                                    if (!buttonBTDevice3.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice3.Text = "Disconnected";
                                        buttonBTDevice3.Enabled = false;
                                    }
                                    break;
                                case 3:
                                    if (!buttonBTDevice4.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice4.Text = "Disconnected";
                                        buttonBTDevice4.Enabled = false;
                                    }
                                    break;
                                case 4:
                                    if (!buttonBTDevice5.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice5.Text = "Disconnected";
                                        buttonBTDevice5.Enabled = false;
                                    }
                                    break;
                                case 5:
                                    if (!buttonBTDevice6.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice6.Text = "Disconnected";
                                        buttonBTDevice6.Enabled = false;
                                    }
                                    break;
                                case 6:
                                    if (!buttonBTDevice7.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice7.Text = "Disconnected";
                                        buttonBTDevice7.Enabled = false;
                                    }
                                    break;
                                case 7:
                                    if (!buttonBTDevice8.Text.Equals("Disconnected"))
                                    {
                                        buttonBTDevice8.Text = "Disconnected";
                                        buttonBTDevice8.Enabled = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
