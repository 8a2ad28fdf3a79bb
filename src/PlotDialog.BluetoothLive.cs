/*
 * Fills the Bluetooth live-view panel of the dialog with one sub-panel per connected device. It
 * then turns the form into a maximized, resizable live-plot window. loadBluetoothLive chooses one
 * of two static device lists by MainForm.btDongleState, walks it by index, and maps each index
 * from 0 to 7 onto its own fixed set of labels, buttons, check boxes and rectangle shapes. For an
 * available device with status 0, it cuts fixed-offset fields out of the setup_dat text to show a
 * device clock, a cycle-ratio bar and a diagnostics label. Finally it sets the chart axis titles
 * from the MainForm units, restores the saved plot duration and starts btLiveTimer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.IO.Ports;
using iTextSharp;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.Data.SQLite;
using Dashboard_Professional.Properties;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing; all its effects land on controls of this form
        /// and on btLiveTimer. Every device value it reads is static state on BluetoothClassic,
        /// BluetoothService and MainForm, so that state must already be filled when this is called.
        /// The method only ever makes controls visible or writes their text and size. It never
        /// hides anything, so a panel shown by an earlier call stays shown even if that device is
        /// no longer available. The setup_dat parsing expects at least 305 characters, with digits
        /// in its numeric fields.
        /// </summary>
        void loadBluetoothLive()
        {
            // One try block covers the whole method, so the first exception stops everything after
            // it. Causes include a short setup_dat, letters in a numeric field, an impossible
            // date, or a missing list entry. Devices with higher indices then get no panel, and
            // the chart titles, plot duration, window layout and timer start at the end are all
            // skipped. The user sees only the message box from the catch.
            try
            {
                // Shared loop index for both paths. Its value is also the switch key that picks
                // which numbered control set gets the data: index 0 fills the controls ending in
                // 1, and index 7 fills those ending in 8.
                int device;

                // Only the exact value 2 selects the classic library list. Every other value of
                // btDongleState, including 0, 1 or anything larger, goes to the service list in
                // the else branch.
                if (MainForm.btDongleState == 2) //use bluetooth library
                {

                    // The classic path always visits exactly 8 slots, however many devices exist.
                    // BluetoothClassic.btDevices must therefore hold at least 8 entries; a shorter
                    // array, or a null entry, throws at the first such slot and ends in the catch.
                    for (device = 0; device < 8; device++)
                    {
                        // A slot whose available flag is false is skipped completely. Its panel,
                        // name label and button keep whatever state they had before, because
                        // nothing here clears or hides them.
                        if (BluetoothClassic.btDevices[device].available)
                        {
                            // Maps the slot index to its own control set. Each case is a full copy
                            // of the same logic with different control names, so any change to how
                            // a device is shown must be repeated in all eight classic cases and
                            // all eight service cases to keep them alike. There is no default
                            // case.
                            switch (device)
                            {
                                // Slot 0 feeds labelDeviceName1, buttonBTDevice1, the labels and
                                // check boxes ending in BTDevice1, and the rect shapes ending in
                                // Device1. It finishes by making panelBTDevice1 visible.
                                case 0: //**************************************************Device1 ********
                                    // The name is written before the status switch, so a device
                                    // with an unrecognised status still shows its name on its
                                    // panel.
                                    labelDeviceName1.Text = BluetoothClassic.btDevices[device].deviceName;
                                    // The status decides what the panel offers. Status 0 gets the
                                    // clock, cycle bar and diagnostics from setup_dat. Status 3
                                    // reveals the check boxes and indicator controls. Status 4
                                    // only relabels the button. Any other value, including 1 and
                                    // 2, marks the device unknown and disables its button.
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        // Status 0 is the only branch that reads setup_dat, so it
                                        // is the only branch that can throw on malformed setup
                                        // text.
                                        case 0:
                                            // The caption changes before any parsing. If a parse
                                            // below throws, this button already shows its new text
                                            // while the rest of the panel is not updated.
                                            buttonBTDevice1.Text = "View Gauge";
                                            // Builds the device clock with DateTime(year, month,
                                            // day, hour, minute, second) from fixed character
                                            // positions: year from 4 characters at 150, month from
                                            // 2 at 147, day from 2 at 144, hour from 2 at 163,
                                            // minute from 2 at 166, and second from 2 at 169. For
                                            // example, "13", "05" and "09" at the last three
                                            // positions give 13:05:09. An out-of-range value, such
                                            // as "13" at the month position, makes the constructor
                                            // throw ArgumentOutOfRangeException.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            // For this slot the clock label is made visible only
                                            // after the DateTime has been built. A failed parse
                                            // therefore leaves the label hidden.
                                            labelClockBTDevice1.Visible = true;
                                            // The format is MainForm.date_frmt and
                                            // MainForm.time_frmt joined by one space, passed as
                                            // the DateTime format string. Those two settings thus
                                            // control how every device clock reads.
                                            labelClockBTDevice1.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Both cycle counts are 8-character decimal fields:
                                            // the total at offset 102 and the used count at offset
                                            // 127. Their largest value, 99999999, still fits in an
                                            // int. Leading zeros are accepted, so "00000250"
                                            // becomes 250.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            // batt_level ends up as a fraction. It is computed in
                                            // double, so a result such as 0.25 is not cut to 0 by
                                            // integer division.
                                            Double batt_level = 0;
                                            // When the used count exceeds the total, the level is
                                            // forced to 0. For example, used 1200 and total 1000
                                            // give 0, not 1.2. With total 1000 and used 250 the
                                            // else branch gives 0.25.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // For non-negative counts this comparison fails only
                                            // when both counts are 0. Then 0.0 / 0.0 is NaN, and
                                            // NaN compares false, so the bar shapes and percentage
                                            // label stay hidden for this device.
                                            if (batt_level <= 1)
                                            {
                                                // The back shape, the fill shape and the third shape
                                                // are revealed together, and only for a level that
                                                // passed the check above.
                                                rectBattBackDevice1.Visible = true;
                                                rectBattDevice1.Visible = true;
                                                rectBattPosDevice1.Visible = true;

                                                // The fill width is the back shape's width minus 6,
                                                // times the level, then cut toward zero by the int
                                                // cast. With a back width of 106 and a level of 0.25
                                                // that is 100 × 0.25 = 25. A level of 0 gives width
                                                // 0. The width is computed once, from the back
                                                // shape's width at this moment.
                                                rectBattDevice1.Width = (int)((rectBattBackDevice1.Width - 6) * batt_level);
                                                // Below 0.05 the fill uses the colour (180, 0, 0);
                                                // at 0.05 or above it uses (200, 200, 167). A level
                                                // of 0.04 gets the first colour; exactly 0.05 gets
                                                // the second.
                                                if (batt_level < 0.05)
                                                {
                                                    // Back and border get the same colour, so the fill
                                                    // shows as one solid block.
                                                    rectBattDevice1.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice1.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    // Both branches write both colours, so the shape
                                                    // never keeps a colour left over from an earlier
                                                    // call.
                                                    rectBattDevice1.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice1.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                // The percentage label appears under the same
                                                // condition as the bar, so text and bar always show
                                                // the same level.
                                                labelBattBTDevice1.Visible = true;
                                                // The "0.0 %" custom format multiplies by 100 and
                                                // keeps one decimal. A level of 0.25 shows as "25.0
                                                // %", and 0.04567 shows as "4.6 %".
                                                labelBattBTDevice1.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice1.Visible = true;
                                            // The diagnostics text is a caption plus four lines:
                                            // 12 characters from offset 217, 2 from 270, 2 from
                                            // 282, and a 10-character count from 295. Only the
                                            // last field is converted to a number, which drops
                                            // leading zeros, so "0000000012" shows as 12. A value
                                            // above 2147483647 throws OverflowException. Offset
                                            // 295 plus 10 means setup_dat needs at least 305
                                            // characters, or Substring throws.
                                            labelMemBTDevice1.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            // Docking with Fill stretches the label over its
                                            // parent container, so the multi-line text gets the
                                            // whole area rather than its designed size.
                                            labelMemBTDevice1.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 writes no text or size here. It ticks and shows
                                        // checkPressBTDevice1 and checkTempBTDevice1 and reveals
                                        // the clock, battery and memory controls, which keep
                                        // whatever text and size they already hold.
                                        case 3:
                                            // Each check box is set Checked before it is made
                                            // Visible, so it first appears already ticked.
                                            buttonBTDevice1.Text = "Pause PSG";
                                            checkPressBTDevice1.Checked = true;
                                            checkPressBTDevice1.Visible = true;
                                            checkTempBTDevice1.Checked = true;
                                            checkTempBTDevice1.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice1.Visible = true;
                                            // Unlike status 0, this branch also reveals
                                            // rectMemBackDevice1 and rectMemDevice1. It sets no
                                            // width or colour on the battery fill.
                                            rectBattBackDevice1.Visible = true;
                                            rectBattDevice1.Visible = true;
                                            rectBattPosDevice1.Visible = true;
                                            labelBattBTDevice1.Visible = true;
                                            rectMemBackDevice1.Visible = true;
                                            rectMemDevice1.Visible = true;
                                            labelMemBTDevice1.Visible = true;
                                            break;
                                        // Status 4 changes only the button caption. No clock, bar
                                        // or diagnostics are shown, but the panel still becomes
                                        // visible after the switch.
                                        case 4:
                                            buttonBTDevice1.Text = "PSG Not Logging";
                                            break;
                                        // Any status other than 0, 3 or 4 lands here.
                                        default:
                                            buttonBTDevice1.Text = "Unknown Device";
                                            // Enabled is written only in default branches like
                                            // this one, and only ever set to false. A button
                                            // disabled by an earlier call stays disabled even when
                                            // a later call sees a known status.
                                            buttonBTDevice1.Enabled = false;
                                            break;
                                    }
                                    // The panel is shown for every available slot 0 device,
                                    // whatever its status, provided nothing above threw.
                                    panelBTDevice1.Visible = true;
                                    break;
                                // Slot 1 repeats the slot 0 logic on the controls ending in 2. One
                                // difference: here the clock label is made visible before the date
                                // is parsed.
                                case 1: //**************************************************Device2 ********
                                    // deviceName is copied unchanged into the label; a null name
                                    // leaves the label text empty.
                                    labelDeviceName2.Text = BluetoothClassic.btDevices[device].deviceName;
                                    // Same four-way status split as slot 0: 0, 3, 4, and
                                    // everything else.
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        case 0:
                                            // If a parse below throws, this slot keeps the new
                                            // caption and an already visible clock label still
                                            // holding its previous text. Its visibility is set
                                            // before the DateTime is built.
                                            buttonBTDevice2.Text = "View Guage";
                                            labelClockBTDevice2.Visible = true;
                                            // Same field layout as slot 0: year at 150, month at
                                            // 147, day at 144, hour at 163, minute at 166, second
                                            // at 169. For instance, "23", "59" and "00" at the
                                            // last three give 23:59:00, while "24" at the hour
                                            // position throws.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            labelClockBTDevice2.Visible = true;
                                            // Rendered with the same combined date and time format
                                            // as every other slot.
                                            labelClockBTDevice2.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Used count from offset 127, total from offset 102,
                                            // each 8 characters wide. A letter inside either field
                                            // makes Convert.ToInt32 throw FormatException, which
                                            // ends the whole load.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            // Example: total 400 and used 100 give 0.25; total 400
                                            // and used 500 give 0.
                                            Double batt_level = 0;
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // A zero total paired with a zero used count gives NaN
                                            // here, which skips the bar block.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice2.Visible = true;
                                                rectBattDevice2.Visible = true;
                                                rectBattPosDevice2.Visible = true;

                                                // With a back width of 56 and a level of 0.5 the
                                                // fill is (56 − 6) × 0.5 = 25. A level of 0.999
                                                // gives 49.95, which the cast reduces to 49.
                                                rectBattDevice2.Width = (int)((rectBattBackDevice2.Width - 6) * batt_level);
                                                // Same 0.05 threshold as slot 0. A level of 0.049
                                                // takes the first colour; 0.05 does not.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice2.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice2.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice2.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice2.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice2.Visible = true;
                                                // Shows the same fraction as text, so a level of 1.0
                                                // reads "100.0 %".
                                                labelBattBTDevice2.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice2.Visible = true;
                                            // Same four fields as slot 0, taken from this device's
                                            // setup_dat, with only the 10-character count at
                                            // offset 295 parsed to a number.
                                            labelMemBTDevice2.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            // Fills the label's parent with the diagnostics text,
                                            // as for slot 0.
                                            labelMemBTDevice2.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 for slot 1 shows the same set of controls as
                                        // slot 0 does for its own set, without writing any values.
                                        case 3:
                                            buttonBTDevice2.Text = "Pause PSG";
                                            checkPressBTDevice2.Checked = true;
                                            checkPressBTDevice2.Visible = true;
                                            checkTempBTDevice2.Checked = true;
                                            checkTempBTDevice2.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice2.Visible = true;
                                            rectBattBackDevice2.Visible = true;
                                            rectBattDevice2.Visible = true;
                                            rectBattPosDevice2.Visible = true;
                                            labelBattBTDevice2.Visible = true;
                                            // The memory shapes are revealed only for status 3.
                                            // Status 0 instead shows the memory label docked over
                                            // its container.
                                            rectMemBackDevice2.Visible = true;
                                            rectMemDevice2.Visible = true;
                                            labelMemBTDevice2.Visible = true;
                                            break;
                                        // Caption-only status, as for slot 0.
                                        case 4:
                                            buttonBTDevice2.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status for slot 1.
                                        default:
                                            buttonBTDevice2.Text = "Unknown Device";
                                            // Disables buttonBTDevice2; nothing in this method
                                            // enables it again.
                                            buttonBTDevice2.Enabled = false;
                                            break;
                                    }
                                    // Shown whether or not the status was recognised.
                                    panelBTDevice2.Visible = true;
                                    break;
                                // Slot 2 drives the controls ending in 3, with the same status
                                // handling and setup_dat offsets as the two slots before it.
                                case 2: //**************************************************Device3 ********
                                    // Name is shown before the status is examined.
                                    labelDeviceName3.Text = BluetoothClassic.btDevices[device].deviceName;
                                    // Reads deviceStatus from the classic array entry itself, not
                                    // from a nested object as the service path does.
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        case 0:
                                            // Caption first, then the clock label is made visible
                                            // before parsing, as in slot 1.
                                            buttonBTDevice3.Text = "View Guage";
                                            labelClockBTDevice3.Visible = true;
                                            // Six fixed-offset fields become the DateTime
                                            // arguments in year, month, day, hour, minute, second
                                            // order. A day of "31" with a month of "04" is
                                            // rejected by the constructor and throws.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            labelClockBTDevice3.Visible = true;
                                            // The clock text uses the same date and time format
                                            // settings as all other slots.
                                            labelClockBTDevice3.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Used count at offset 127. It is compared against the
                                            // total, not checked for a range of its own.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            // Starts at 0; one of the two branches below always
                                            // overwrites it.
                                            Double batt_level = 0;
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Guards the bar block. With both counts non-negative
                                            // it passes for every case except both being zero.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice3.Visible = true;
                                                rectBattDevice3.Visible = true;
                                                rectBattPosDevice3.Visible = true;

                                                // Example: back width 206 and level 0.1 give (206 −
                                                // 6) × 0.1 = 20.
                                                rectBattDevice3.Width = (int)((rectBattBackDevice3.Width - 6) * batt_level);
                                                // A level of exactly 0 also counts as below 0.05, so
                                                // an empty bar takes the first colour.
                                                if (batt_level < 0.05)
                                                {
                                                    // First colour, for levels under 0.05.
                                                    rectBattDevice3.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice3.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice3.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice3.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice3.Visible = true;
                                                // For example, level 0.125 becomes "12.5 %".
                                                labelBattBTDevice3.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice3.Visible = true;
                                            // Diagnostics caption plus four fields from this
                                            // device's setup_dat. Every Substring here needs
                                            // setup_dat to reach at least offset 305.
                                            labelMemBTDevice3.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            // Docked to fill its parent, as for the other slots.
                                            labelMemBTDevice3.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 shows controls without writing values into
                                        // them.
                                        case 3:
                                            buttonBTDevice3.Text = "Pause PSG";
                                            checkPressBTDevice3.Checked = true;
                                            checkPressBTDevice3.Visible = true;
                                            checkTempBTDevice3.Checked = true;
                                            // checkTempBTDevice3 becomes ticked and visible,
                                            // matching checkPressBTDevice3 above.
                                            checkTempBTDevice3.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice3.Visible = true;
                                            rectBattBackDevice3.Visible = true;
                                            rectBattDevice3.Visible = true;
                                            rectBattPosDevice3.Visible = true;
                                            labelBattBTDevice3.Visible = true;
                                            // Memory shapes, shown only in this branch.
                                            rectMemBackDevice3.Visible = true;
                                            rectMemDevice3.Visible = true;
                                            labelMemBTDevice3.Visible = true;
                                            break;
                                        // Relabels the button only.
                                        case 4:
                                            buttonBTDevice3.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status; the button is disabled below.
                                        default:
                                            buttonBTDevice3.Text = "Unknown Device";
                                            // Stays disabled across later calls, since no branch
                                            // re-enables it.
                                            buttonBTDevice3.Enabled = false;
                                            break;
                                    }

                                    // Reached for each available slot 2 device, unless something
                                    // above threw.
                                    panelBTDevice3.Visible = true;
                                    break;
                                // Slot 3 drives the controls ending in 4, with the same rules as
                                // before.
                                case 3: //**************************************************Device4 ********
                                    // Shown before the status check, so every available slot 3
                                    // device shows its name.
                                    labelDeviceName4.Text = BluetoothClassic.btDevices[device].deviceName;
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        case 0:
                                            // Clock label made visible before parsing, so it can
                                            // remain visible with stale text if the parse fails.
                                            buttonBTDevice4.Text = "View Guage";
                                            labelClockBTDevice4.Visible = true;
                                            // Same field offsets as the other slots. A blank field
                                            // throws FormatException, because Convert.ToInt32 on
                                            // an empty or all-space string does not return 0.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            labelClockBTDevice4.Visible = true;
                                            labelClockBTDevice4.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Total at offset 102 and used at offset 127 give the
                                            // ratio computed next.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Caps the displayed level at 0 rather than letting it
                                            // exceed 1 when used passes total.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // NaN from a zero-over-zero ratio fails this test and
                                            // hides the bar.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice4.Visible = true;
                                                rectBattDevice4.Visible = true;
                                                rectBattPosDevice4.Visible = true;

                                                // With a back width of 86 and a level of 0.75 the
                                                // fill is 80 × 0.75 = 60.
                                                rectBattDevice4.Width = (int)((rectBattBackDevice4.Width - 6) * batt_level);
                                                // Colour switch at the same 0.05 boundary as every
                                                // slot.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice4.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice4.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice4.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice4.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice4.Visible = true;
                                                // Percentage text with one decimal, e.g. 0.333
                                                // becomes "33.3 %".
                                                labelBattBTDevice4.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice4.Visible = true;
                                            // Same diagnostics layout; a count wider than int
                                            // range in the last field throws OverflowException.
                                            labelMemBTDevice4.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            // Dock Fill, as in the other status 0 branches.
                                            labelMemBTDevice4.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 for slot 3.
                                        case 3:
                                            buttonBTDevice4.Text = "Pause PSG";
                                            checkPressBTDevice4.Checked = true;
                                            checkPressBTDevice4.Visible = true;
                                            checkTempBTDevice4.Checked = true;
                                            checkTempBTDevice4.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice4.Visible = true;
                                            // Battery shapes shown with their existing width and
                                            // colours, since status 3 computes no level.
                                            rectBattBackDevice4.Visible = true;
                                            rectBattDevice4.Visible = true;
                                            rectBattPosDevice4.Visible = true;
                                            labelBattBTDevice4.Visible = true;
                                            rectMemBackDevice4.Visible = true;
                                            rectMemDevice4.Visible = true;
                                            labelMemBTDevice4.Visible = true;
                                            break;
                                        // Caption only; the panel is still shown after the switch.
                                        case 4:
                                            buttonBTDevice4.Text = "PSG Not Logging";
                                            break;
                                        // Every status outside 0, 3 and 4.
                                        default:
                                            buttonBTDevice4.Text = "Unknown Device";
                                            // Disabled with no matching re-enable in this method.
                                            buttonBTDevice4.Enabled = false;
                                            break;
                                    }
                                    // Panel for slot 3.
                                    panelBTDevice4.Visible = true;
                                    break;
                                // Slot 4 drives the controls ending in 5.
                                case 4://**************************************************Device5 ********
                                    // Device name first, independent of status.
                                    labelDeviceName5.Text = BluetoothClassic.btDevices[device].deviceName;
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        // Status 0 for slot 4; the only branch here that reads
                                        // setup_dat.
                                        case 0:
                                            buttonBTDevice5.Text = "View Guage";
                                            labelClockBTDevice5.Visible = true;
                                            // Year, month, day, hour, minute and second from
                                            // offsets 150, 147, 144, 163, 166 and 169. Hour "07",
                                            // minute "30" and second "15" give 07:30:15.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            labelClockBTDevice5.Visible = true;
                                            labelClockBTDevice5.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Used count from offset 127 of this device's setup
                                            // text.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Forces 0 when used exceeds total; otherwise the
                                            // ratio is used/total.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Passes for any level at most 1, which non-negative
                                            // counts always produce unless both are zero.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice5.Visible = true;
                                                rectBattDevice5.Visible = true;
                                                rectBattPosDevice5.Visible = true;

                                                // Back width 156 and level 0.2 give (156 − 6) × 0.2
                                                // = 30.
                                                rectBattDevice5.Width = (int)((rectBattBackDevice5.Width - 6) * batt_level);
                                                // The first colour is applied strictly below 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice5.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice5.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    // Second colour, for 0.05 and above.
                                                    rectBattDevice5.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice5.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice5.Visible = true;
                                                // Level 0.5 shows as "50.0 %".
                                                labelBattBTDevice5.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice5.Visible = true;
                                            // The four diagnostic fields of slot 4. Only the last
                                            // one is parsed, so non-digit text in the other three
                                            // is shown as is.
                                            labelMemBTDevice5.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice5.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 for slot 4; check boxes ticked, indicator
                                        // controls revealed.
                                        case 3:
                                            buttonBTDevice5.Text = "Pause PSG";
                                            checkPressBTDevice5.Checked = true;
                                            // checkPressBTDevice5 is ticked before it is shown, as
                                            // is its temperature counterpart below.
                                            checkPressBTDevice5.Visible = true;
                                            checkTempBTDevice5.Checked = true;
                                            checkTempBTDevice5.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice5.Visible = true;
                                            rectBattBackDevice5.Visible = true;
                                            rectBattDevice5.Visible = true;
                                            rectBattPosDevice5.Visible = true;
                                            labelBattBTDevice5.Visible = true;
                                            // Memory back and fill shapes, revealed only here.
                                            rectMemBackDevice5.Visible = true;
                                            rectMemDevice5.Visible = true;
                                            labelMemBTDevice5.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice5.Text = "PSG Not Logging";
                                            break;
                                        default:
                                            buttonBTDevice5.Text = "Unknown Device";
                                            // Disables this button; it stays disabled for later
                                            // calls.
                                            buttonBTDevice5.Enabled = false;
                                            break;
                                    }
                                    // Panel for slot 4, shown for every status.
                                    panelBTDevice5.Visible = true;
                                    break;
                                // Slot 5 drives the controls ending in 6 with the same status
                                // handling.
                                case 5:
                                    // Name before status.
                                    labelDeviceName6.Text = BluetoothClassic.btDevices[device].deviceName;
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        // Status 0 for slot 5.
                                        case 0:
                                            buttonBTDevice6.Text = "View Guage";
                                            labelClockBTDevice6.Visible = true;
                                            // Same date and time layout. The second field at 169
                                            // is passed straight to the constructor, so "60"
                                            // throws.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            labelClockBTDevice6.Visible = true;
                                            labelClockBTDevice6.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Used count; Total_cycles from offset 102 was read
                                            // just before.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Same cap to 0 when used exceeds total.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Bar block guard, skipped only for NaN or a ratio
                                            // above 1.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice6.Visible = true;
                                                rectBattDevice6.Visible = true;
                                                rectBattPosDevice6.Visible = true;

                                                // Back width 66 and level 0.9 give 60 × 0.9 = 54.
                                                rectBattDevice6.Width = (int)((rectBattBackDevice6.Width - 6) * batt_level);
                                                // Level 0.03 takes the first colour; 0.06 takes the
                                                // second.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice6.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice6.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice6.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice6.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice6.Visible = true;
                                                // Level 0.9 shows "90.0 %".
                                                labelBattBTDevice6.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice6.Visible = true;
                                            // Diagnostics for slot 5, needing at least 305
                                            // characters in setup_dat.
                                            labelMemBTDevice6.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            // Fills the parent container.
                                            labelMemBTDevice6.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 for slot 5.
                                        case 3:
                                            buttonBTDevice6.Text = "Pause PSG";
                                            checkPressBTDevice6.Checked = true;
                                            checkPressBTDevice6.Visible = true;
                                            checkTempBTDevice6.Checked = true;
                                            checkTempBTDevice6.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice6.Visible = true;
                                            rectBattBackDevice6.Visible = true;
                                            rectBattDevice6.Visible = true;
                                            rectBattPosDevice6.Visible = true;
                                            // Battery label shown without new text in this branch.
                                            labelBattBTDevice6.Visible = true;
                                            rectMemBackDevice6.Visible = true;
                                            rectMemDevice6.Visible = true;
                                            labelMemBTDevice6.Visible = true;
                                            break;
                                        // Caption only for status 4.
                                        case 4:
                                            buttonBTDevice6.Text = "PSG Not Logging";
                                            break;
                                        default:
                                            // Unrecognised status disables the button.
                                            buttonBTDevice6.Text = "Unknown Device";
                                            buttonBTDevice6.Enabled = false;
                                            break;
                                    }
                                    // Panel for slot 5.
                                    panelBTDevice6.Visible = true;
                                    break;
                                // Slot 6 drives the controls ending in 7.
                                case 6:
                                    // Name before status.
                                    labelDeviceName7.Text = BluetoothClassic.btDevices[device].deviceName;
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice7.Text = "View Guage";
                                            labelClockBTDevice7.Visible = true;
                                            // Same six fields, same offsets. A month "00" throws
                                            // ArgumentOutOfRangeException.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            labelClockBTDevice7.Visible = true;
                                            labelClockBTDevice7.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Used count at offset 127.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Guard on the computed level, as in every slot.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice7.Visible = true;
                                                rectBattDevice7.Visible = true;
                                                rectBattPosDevice7.Visible = true;

                                                // Back width 126 and level 0.5 give 120 × 0.5 = 60.
                                                rectBattDevice7.Width = (int)((rectBattBackDevice7.Width - 6) * batt_level);
                                                // Colour threshold at 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice7.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice7.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice7.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice7.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice7.Visible = true;
                                                // Level 0.01 shows "1.0 %" next to a bar in the
                                                // first colour.
                                                labelBattBTDevice7.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice7.Visible = true;
                                            // Diagnostics for slot 6.
                                            labelMemBTDevice7.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice7.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 for slot 6.
                                        case 3:
                                            buttonBTDevice7.Text = "Pause PSG";
                                            checkPressBTDevice7.Checked = true;
                                            checkPressBTDevice7.Visible = true;
                                            checkTempBTDevice7.Checked = true;
                                            checkTempBTDevice7.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice7.Visible = true;
                                            rectBattBackDevice7.Visible = true;
                                            rectBattDevice7.Visible = true;
                                            rectBattPosDevice7.Visible = true;
                                            labelBattBTDevice7.Visible = true;
                                            // Memory back shape revealed only for status 3.
                                            rectMemBackDevice7.Visible = true;
                                            rectMemDevice7.Visible = true;
                                            labelMemBTDevice7.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice7.Text = "PSG Not Logging";
                                            break;
                                        default:
                                            // Disabled for an unrecognised status.
                                            buttonBTDevice7.Text = "Unknown Device";
                                            buttonBTDevice7.Enabled = false;
                                            break;
                                    }
                                    // Panel for slot 6.
                                    panelBTDevice7.Visible = true;
                                    break;
                                // Slot 7 drives the controls ending in 8, the last slot this
                                // switch handles.
                                case 7:
                                    // Name before status.
                                    labelDeviceName8.Text = BluetoothClassic.btDevices[device].deviceName;
                                    switch (BluetoothClassic.btDevices[device].deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice8.Text = "View Guage";
                                            labelClockBTDevice8.Visible = true;
                                            // Same date and time fields as every slot.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(169, 2)));
                                            labelClockBTDevice8.Visible = true;
                                            labelClockBTDevice8.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(102, 8));
                                            // Used count at offset 127 for slot 7.
                                            int Used_cycles = Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Forces 0 when used exceeds total.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Guard for the bar block.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice8.Visible = true;
                                                rectBattDevice8.Visible = true;
                                                rectBattPosDevice8.Visible = true;

                                                // Back width 36 and level 0.4 give 30 × 0.4 = 12.
                                                rectBattDevice8.Width = (int)((rectBattBackDevice8.Width - 6) * batt_level);
                                                // Same 0.05 colour threshold.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice8.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice8.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice8.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice8.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice8.Visible = true;
                                                // Level 0.4 shows "40.0 %".
                                                labelBattBTDevice8.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice8.Visible = true;
                                            // Diagnostics for slot 7.
                                            labelMemBTDevice8.Text = "Diagnostics->\nMAC: " + BluetoothClassic.btDevices[device].setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothClassic.btDevices[device].setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothClassic.btDevices[device].setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothClassic.btDevices[device].setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice8.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 for slot 7.
                                        case 3:
                                            buttonBTDevice8.Text = "Pause PSG";
                                            checkPressBTDevice8.Checked = true;
                                            checkPressBTDevice8.Visible = true;
                                            checkTempBTDevice8.Checked = true;
                                            checkTempBTDevice8.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice8.Visible = true;
                                            rectBattBackDevice8.Visible = true;
                                            rectBattDevice8.Visible = true;
                                            rectBattPosDevice8.Visible = true;
                                            labelBattBTDevice8.Visible = true;
                                            // Memory back shape for slot 7, status 3 only.
                                            rectMemBackDevice8.Visible = true;
                                            rectMemDevice8.Visible = true;
                                            labelMemBTDevice8.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice8.Text = "PSG Not Logging";
                                            break;
                                        default:
                                            // Unrecognised status.
                                            buttonBTDevice8.Text = "Unknown Device";
                                            buttonBTDevice8.Enabled = false;
                                            break;
                                    }
                                    // Panel for slot 7. This is the last slot the classic path
                                    // fills.
                                    panelBTDevice8.Visible = true;
                                    break;
                            }
                        }
                    }
                }
                else //use bluetooth service
                {
                    // The service path loops to btDevices.Count rather than a fixed 8. An empty
                    // list shows no device panels, yet the code after the loops still runs.
                    // Indices 8 and above match no case and are ignored.
                    for (device = 0; device < BluetoothService.btDevices.Count; device++)
                    {
                        // Unavailable entries are skipped and keep any earlier panel state, as on
                        // the classic path.
                        if (BluetoothService.btDevices[device].available)
                        {
                            // Same index-to-controls mapping as the classic switch. Entry 0 fills
                            // the controls ending in 1.
                            switch (device)
                            {
                                // Service slot 0. The name comes from the list entry, but the
                                // status and setup text come from its service member.
                                case 0: //**************************************************Device1 ********
                                    // deviceName is read from the entry itself, so it is written
                                    // even if the service member is missing.
                                    labelDeviceName1.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status is read through the service member. A null service
                                    // member throws NullReferenceException, which ends in the
                                    // catch after the name is already written.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        // Status 0 reads service.setup_dat with the same offsets
                                        // as the classic path.
                                        case 0:
                                            // Caption set before parsing.
                                            buttonBTDevice1.Text = "View Gauge";
                                            // Year 150, month 147, day 144, hour 163, minute 166,
                                            // second 169, all taken from service.setup_dat.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            // As for classic slot 0, the clock label becomes
                                            // visible only after a successful parse.
                                            labelClockBTDevice1.Visible = true;
                                            labelClockBTDevice1.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count at offset 127 of service.setup_dat.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Used above total gives 0; otherwise the ratio is
                                            // used/total in double.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Skips the bar only for NaN or a ratio above 1.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice1.Visible = true;
                                                rectBattDevice1.Visible = true;
                                                rectBattPosDevice1.Visible = true;

                                                // Back width 106 and level 0.6 give 100 × 0.6 = 60.
                                                rectBattDevice1.Width = (int)((rectBattBackDevice1.Width - 6) * batt_level);
                                                // First colour strictly below 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice1.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice1.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice1.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice1.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice1.Visible = true;
                                                // Level 0.6 shows "60.0 %".
                                                labelBattBTDevice1.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice1.Visible = true;
                                            // Same diagnostics layout as the classic path, read
                                            // from service.setup_dat.
                                            labelMemBTDevice1.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            // Fills the parent container.
                                            labelMemBTDevice1.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3 from the service member; shows controls without
                                        // writing values.
                                        case 3:
                                            buttonBTDevice1.Text = "Pause PSG";
                                            checkPressBTDevice1.Checked = true;
                                            checkPressBTDevice1.Visible = true;
                                            checkTempBTDevice1.Checked = true;
                                            checkTempBTDevice1.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice1.Visible = true;
                                            rectBattBackDevice1.Visible = true;
                                            rectBattDevice1.Visible = true;
                                            rectBattPosDevice1.Visible = true;
                                            labelBattBTDevice1.Visible = true;
                                            rectMemBackDevice1.Visible = true;
                                            rectMemDevice1.Visible = true;
                                            labelMemBTDevice1.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice1.Text = "PSG Not Logging";
                                            break;
                                        // Any other service status.
                                        default:
                                            buttonBTDevice1.Text = "Unknown Device";
                                            // Disabled here and never re-enabled by this method.
                                            buttonBTDevice1.Enabled = false;
                                            break;
                                    }
                                    // Panel for service slot 0.
                                    panelBTDevice1.Visible = true;
                                    break;
                                // Service slot 1 drives the controls ending in 2.
                                case 1: //**************************************************Device2 ********
                                    // Name from the list entry.
                                    labelDeviceName2.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status from the service member.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        case 0:
                                            // Clock label shown before the parse for this slot.
                                            buttonBTDevice2.Text = "View Guage";
                                            labelClockBTDevice2.Visible = true;
                                            // Same six fixed-offset fields.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            labelClockBTDevice2.Visible = true;
                                            labelClockBTDevice2.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count from service.setup_dat.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Cap to 0 when used exceeds total.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice2.Visible = true;
                                                rectBattDevice2.Visible = true;
                                                rectBattPosDevice2.Visible = true;

                                                // Back width 46 and level 0.25 give 40 × 0.25 = 10.
                                                rectBattDevice2.Width = (int)((rectBattBackDevice2.Width - 6) * batt_level);
                                                // Threshold 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice2.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice2.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice2.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice2.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice2.Visible = true;
                                                // Level 0.25 shows "25.0 %".
                                                labelBattBTDevice2.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice2.Visible = true;
                                            // Diagnostics for service slot 1.
                                            labelMemBTDevice2.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice2.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3.
                                        case 3:
                                            buttonBTDevice2.Text = "Pause PSG";
                                            checkPressBTDevice2.Checked = true;
                                            checkPressBTDevice2.Visible = true;
                                            checkTempBTDevice2.Checked = true;
                                            checkTempBTDevice2.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice2.Visible = true;
                                            rectBattBackDevice2.Visible = true;
                                            rectBattDevice2.Visible = true;
                                            rectBattPosDevice2.Visible = true;
                                            labelBattBTDevice2.Visible = true;
                                            // Memory shapes, status 3 only.
                                            rectMemBackDevice2.Visible = true;
                                            rectMemDevice2.Visible = true;
                                            labelMemBTDevice2.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice2.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status.
                                        default:
                                            buttonBTDevice2.Text = "Unknown Device";
                                            buttonBTDevice2.Enabled = false;
                                            break;
                                    }
                                    // Panel for service slot 1.
                                    panelBTDevice2.Visible = true;
                                    break;
                                // Service slot 2 drives the controls ending in 3.
                                case 2: //**************************************************Device3 ********
                                    // Name from the entry.
                                    labelDeviceName3.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status from the service member.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice3.Text = "View Guage";
                                            labelClockBTDevice3.Visible = true;
                                            // Same fixed-offset date and time fields.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            labelClockBTDevice3.Visible = true;
                                            labelClockBTDevice3.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count at offset 127.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Cap to 0 when used exceeds total.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Bar guard.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice3.Visible = true;
                                                rectBattDevice3.Visible = true;
                                                rectBattPosDevice3.Visible = true;

                                                // Back width 86 and level 0.05 give 80 × 0.05 = 4,
                                                // drawn in the second colour because 0.05 is not
                                                // below the threshold.
                                                rectBattDevice3.Width = (int)((rectBattBackDevice3.Width - 6) * batt_level);
                                                // Threshold 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice3.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice3.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice3.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice3.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice3.Visible = true;
                                                // Percentage text.
                                                labelBattBTDevice3.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice3.Visible = true;
                                            // Diagnostics for service slot 2.
                                            labelMemBTDevice3.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice3.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3.
                                        case 3:
                                            buttonBTDevice3.Text = "Pause PSG";
                                            checkPressBTDevice3.Checked = true;
                                            checkPressBTDevice3.Visible = true;
                                            checkTempBTDevice3.Checked = true;
                                            checkTempBTDevice3.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice3.Visible = true;
                                            rectBattBackDevice3.Visible = true;
                                            rectBattDevice3.Visible = true;
                                            rectBattPosDevice3.Visible = true;
                                            labelBattBTDevice3.Visible = true;
                                            // Memory shapes.
                                            rectMemBackDevice3.Visible = true;
                                            rectMemDevice3.Visible = true;
                                            labelMemBTDevice3.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice3.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status.
                                        default:
                                            buttonBTDevice3.Text = "Unknown Device";
                                            buttonBTDevice3.Enabled = false;
                                            break;
                                    }

                                    // Panel for service slot 2.
                                    panelBTDevice3.Visible = true;
                                    break;
                                // Service slot 3 drives the controls ending in 4.
                                case 3: //**************************************************Device4 ********
                                    // Name from the entry.
                                    labelDeviceName4.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status from the service member.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice4.Text = "View Guage";
                                            labelClockBTDevice4.Visible = true;
                                            // Same date and time fields.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            labelClockBTDevice4.Visible = true;
                                            labelClockBTDevice4.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Cap to 0.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Bar guard.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice4.Visible = true;
                                                rectBattDevice4.Visible = true;
                                                rectBattPosDevice4.Visible = true;

                                                // Back width 106 and level 1.0 give the full 100.
                                                rectBattDevice4.Width = (int)((rectBattBackDevice4.Width - 6) * batt_level);
                                                // Threshold 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice4.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice4.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice4.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice4.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice4.Visible = true;
                                                // Level 1.0 shows "100.0 %".
                                                labelBattBTDevice4.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice4.Visible = true;
                                            // Diagnostics for service slot 3.
                                            labelMemBTDevice4.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice4.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3.
                                        case 3:
                                            buttonBTDevice4.Text = "Pause PSG";
                                            checkPressBTDevice4.Checked = true;
                                            checkPressBTDevice4.Visible = true;
                                            checkTempBTDevice4.Checked = true;
                                            checkTempBTDevice4.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice4.Visible = true;
                                            rectBattBackDevice4.Visible = true;
                                            rectBattDevice4.Visible = true;
                                            rectBattPosDevice4.Visible = true;
                                            labelBattBTDevice4.Visible = true;
                                            // Memory shapes.
                                            rectMemBackDevice4.Visible = true;
                                            rectMemDevice4.Visible = true;
                                            labelMemBTDevice4.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice4.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status.
                                        default:
                                            buttonBTDevice4.Text = "Unknown Device";
                                            buttonBTDevice4.Enabled = false;
                                            break;
                                    }
                                    // Panel for service slot 3.
                                    panelBTDevice4.Visible = true;
                                    break;
                                // Service slot 4 drives the controls ending in 5.
                                case 4://**************************************************Device5 ********
                                    // Name from the entry.
                                    labelDeviceName5.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status from the service member.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice5.Text = "View Guage";
                                            labelClockBTDevice5.Visible = true;
                                            // Same date and time fields.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            labelClockBTDevice5.Visible = true;
                                            labelClockBTDevice5.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Cap to 0.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Bar guard.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice5.Visible = true;
                                                rectBattDevice5.Visible = true;
                                                rectBattPosDevice5.Visible = true;

                                                // Back width 76 and level 0.3 give 70 × 0.3 = 21.
                                                rectBattDevice5.Width = (int)((rectBattBackDevice5.Width - 6) * batt_level);
                                                // Threshold 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice5.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice5.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice5.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice5.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice5.Visible = true;
                                                // Level 0.3 shows "30.0 %".
                                                labelBattBTDevice5.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice5.Visible = true;
                                            // Diagnostics for service slot 4.
                                            labelMemBTDevice5.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice5.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3.
                                        case 3:
                                            buttonBTDevice5.Text = "Pause PSG";
                                            checkPressBTDevice5.Checked = true;
                                            checkPressBTDevice5.Visible = true;
                                            checkTempBTDevice5.Checked = true;
                                            checkTempBTDevice5.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice5.Visible = true;
                                            rectBattBackDevice5.Visible = true;
                                            rectBattDevice5.Visible = true;
                                            rectBattPosDevice5.Visible = true;
                                            labelBattBTDevice5.Visible = true;
                                            // Memory shapes.
                                            rectMemBackDevice5.Visible = true;
                                            rectMemDevice5.Visible = true;
                                            labelMemBTDevice5.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice5.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status.
                                        default:
                                            buttonBTDevice5.Text = "Unknown Device";
                                            buttonBTDevice5.Enabled = false;
                                            break;
                                    }
                                    // Panel for service slot 4.
                                    panelBTDevice5.Visible = true;
                                    break;
                                // Service slot 5 drives the controls ending in 6.
                                case 5:
                                    // Name from the entry.
                                    labelDeviceName6.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status from the service member.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice6.Text = "View Guage";
                                            labelClockBTDevice6.Visible = true;
                                            // Same date and time fields.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            labelClockBTDevice6.Visible = true;
                                            labelClockBTDevice6.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Cap to 0.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Bar guard.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice6.Visible = true;
                                                rectBattDevice6.Visible = true;
                                                rectBattPosDevice6.Visible = true;

                                                // Back width 96 and level 0.5 give 90 × 0.5 = 45.
                                                rectBattDevice6.Width = (int)((rectBattBackDevice6.Width - 6) * batt_level);
                                                // Threshold 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice6.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice6.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice6.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice6.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice6.Visible = true;
                                                // Percentage text.
                                                labelBattBTDevice6.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice6.Visible = true;
                                            // Diagnostics for service slot 5.
                                            labelMemBTDevice6.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice6.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3.
                                        case 3:
                                            buttonBTDevice6.Text = "Pause PSG";
                                            checkPressBTDevice6.Checked = true;
                                            checkPressBTDevice6.Visible = true;
                                            checkTempBTDevice6.Checked = true;
                                            checkTempBTDevice6.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice6.Visible = true;
                                            rectBattBackDevice6.Visible = true;
                                            rectBattDevice6.Visible = true;
                                            rectBattPosDevice6.Visible = true;
                                            labelBattBTDevice6.Visible = true;
                                            // Memory shapes.
                                            rectMemBackDevice6.Visible = true;
                                            rectMemDevice6.Visible = true;
                                            labelMemBTDevice6.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice6.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status.
                                        default:
                                            buttonBTDevice6.Text = "Unknown Device";
                                            buttonBTDevice6.Enabled = false;
                                            break;
                                    }
                                    // Panel for service slot 5.
                                    panelBTDevice6.Visible = true;
                                    break;
                                // Service slot 6 drives the controls ending in 7.
                                case 6:
                                    // Name from the entry.
                                    labelDeviceName7.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status from the service member.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice7.Text = "View Guage";
                                            labelClockBTDevice7.Visible = true;
                                            // Same date and time fields.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            labelClockBTDevice7.Visible = true;
                                            labelClockBTDevice7.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Cap to 0.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Bar guard.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice7.Visible = true;
                                                rectBattDevice7.Visible = true;
                                                rectBattPosDevice7.Visible = true;

                                                // Back width 56 and level 0.02 give 50 × 0.02 = 1,
                                                // drawn in the first colour.
                                                rectBattDevice7.Width = (int)((rectBattBackDevice7.Width - 6) * batt_level);
                                                // Threshold 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice7.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice7.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice7.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice7.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice7.Visible = true;
                                                // Level 0.02 shows "2.0 %".
                                                labelBattBTDevice7.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice7.Visible = true;
                                            // Diagnostics for service slot 6.
                                            labelMemBTDevice7.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice7.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3.
                                        case 3:
                                            buttonBTDevice7.Text = "Pause PSG";
                                            checkPressBTDevice7.Checked = true;
                                            checkPressBTDevice7.Visible = true;
                                            checkTempBTDevice7.Checked = true;
                                            checkTempBTDevice7.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice7.Visible = true;
                                            rectBattBackDevice7.Visible = true;
                                            rectBattDevice7.Visible = true;
                                            rectBattPosDevice7.Visible = true;
                                            labelBattBTDevice7.Visible = true;
                                            // Memory shapes.
                                            rectMemBackDevice7.Visible = true;
                                            rectMemDevice7.Visible = true;
                                            labelMemBTDevice7.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice7.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status.
                                        default:
                                            buttonBTDevice7.Text = "Unknown Device";
                                            buttonBTDevice7.Enabled = false;
                                            break;
                                    }
                                    // Panel for service slot 6.
                                    panelBTDevice7.Visible = true;
                                    break;
                                // Service slot 7 drives the controls ending in 8; entries past
                                // this index are not shown.
                                case 7:
                                    // Name from the entry.
                                    labelDeviceName8.Text = BluetoothService.btDevices[device].deviceName;
                                    // Status from the service member.
                                    switch (BluetoothService.btDevices[device].service.deviceStatus)
                                    {
                                        case 0:
                                            buttonBTDevice8.Text = "View Guage";
                                            labelClockBTDevice8.Visible = true;
                                            // Same date and time fields.
                                            DateTime sensorTime = new DateTime(Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(150, 4)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(147, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(144, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(163, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(166, 2)), Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(169, 2)));
                                            labelClockBTDevice8.Visible = true;
                                            labelClockBTDevice8.Text = sensorTime.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                            //show battery
                                            int Total_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(102, 8));
                                            // Used count.
                                            int Used_cycles = Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(127, 8));
                                            Double batt_level = 0;
                                            // Cap to 0.
                                            if (Used_cycles > Total_cycles) batt_level = 0;
                                            else batt_level = (Used_cycles * 1.00) / (Total_cycles * 1.00);
                                            // Bar guard.
                                            if (batt_level <= 1)
                                            {
                                                rectBattBackDevice8.Visible = true;
                                                rectBattDevice8.Visible = true;
                                                rectBattPosDevice8.Visible = true;

                                                // Back width 106 and level 0.333 give 33.3, which
                                                // the cast reduces to 33.
                                                rectBattDevice8.Width = (int)((rectBattBackDevice8.Width - 6) * batt_level);
                                                // Threshold 0.05.
                                                if (batt_level < 0.05)
                                                {
                                                    rectBattDevice8.BackColor = Color.FromArgb(180, 0, 0);
                                                    rectBattDevice8.BorderColor = Color.FromArgb(180, 0, 0);
                                                }
                                                else
                                                {
                                                    rectBattDevice8.BackColor = Color.FromArgb(200, 200, 167);
                                                    rectBattDevice8.BorderColor = Color.FromArgb(200, 200, 167);
                                                }
                                                labelBattBTDevice8.Visible = true;
                                                // Level 0.333 shows "33.3 %".
                                                labelBattBTDevice8.Text = batt_level.ToString("0.0 %");
                                            }

                                            //show PSG info
                                            labelMemBTDevice8.Visible = true;
                                            // Diagnostics for service slot 7.
                                            labelMemBTDevice8.Text = "Diagnostics->\nMAC: " + BluetoothService.btDevices[device].service.setup_dat.Substring(217, 12) + "\nMemory: " + BluetoothService.btDevices[device].service.setup_dat.Substring(270, 2) + "\nTimer: " + BluetoothService.btDevices[device].service.setup_dat.Substring(282, 2) + "\nResets: " + Convert.ToInt32(BluetoothService.btDevices[device].service.setup_dat.Substring(295, 10)).ToString("0");
                                            labelMemBTDevice8.Dock = DockStyle.Fill;
                                            break;
                                        // Status 3.
                                        case 3:
                                            buttonBTDevice8.Text = "Pause PSG";
                                            checkPressBTDevice8.Checked = true;
                                            checkPressBTDevice8.Visible = true;
                                            checkTempBTDevice8.Checked = true;
                                            checkTempBTDevice8.Visible = true;

                                            //show battery and memory
                                            labelClockBTDevice8.Visible = true;
                                            rectBattBackDevice8.Visible = true;
                                            rectBattDevice8.Visible = true;
                                            rectBattPosDevice8.Visible = true;
                                            labelBattBTDevice8.Visible = true;
                                            // Memory shapes.
                                            rectMemBackDevice8.Visible = true;
                                            rectMemDevice8.Visible = true;
                                            labelMemBTDevice8.Visible = true;
                                            break;
                                        // Caption only.
                                        case 4:
                                            buttonBTDevice8.Text = "PSG Not Logging";
                                            break;
                                        // Unrecognised status.
                                        default:
                                            buttonBTDevice8.Text = "Unknown Device";
                                            buttonBTDevice8.Enabled = false;
                                            break;
                                    }
                                    // Panel for service slot 7.
                                    panelBTDevice8.Visible = true;
                                    break;
                            }
                        }
                    }
                }
                // Runs after both device paths. The title is rebuilt from the current
                // MainForm.p_unit through get_pressure_str on every call, and ChartAreas[0] must
                // exist on chartBTLive.
                chartBTLive.ChartAreas[0].AxisY.Title = "Pressure in " + MainForm.get_pressure_str(MainForm.p_unit);
                // The temperature title goes on the secondary AxisY2, the pressure title on the
                // primary AxisY, using MainForm.t_unit.
                chartBTLive.ChartAreas[0].AxisY2.Title = "Temperature in " + MainForm.get_temperature_str(MainForm.t_unit);
                // The saved live plot duration from application settings goes into the text box
                // before the click handler is called, so the handler runs with the stored value
                // already in place.
                textPlotDuration.Text = Settings.Default.settingLivePlotDuration.ToString();
                // The handler is called directly, with a plain new object as sender and empty
                // EventArgs, so its code must not rely on the sender being a control.
                buttonLivePlotDuration_Click(new object(), new EventArgs());

                //show bluetooth panel
                ShowIcon = false;
                // Title-bar options are set before maximizing. Minimize is turned off, while
                // maximize and a sizable border let the user restore and resize the live view.
                MinimizeBox = false;
                MaximizeBox = true;
                // A sizable border is set before the state change below, so the maximized window
                // can later be resized.
                FormBorderStyle = FormBorderStyle.Sizable;
                // The live panel becomes visible only after every device panel has been filled.
                panelBluetoothLive.Visible = true;
                // Maximized last among the layout steps, after the border and box settings it
                // depends on.
                WindowState = FormWindowState.Maximized;
                // Starting the timer is the final step, so its ticks begin only once the panels,
                // axis titles and plot duration are set. An exception earlier skips this, leaving
                // btLiveTimer in its previous state.
                btLiveTimer.Enabled = true;
            }
            catch (Exception e)
            {
                // Shows the exception message with the method name in the caption. The method then
                // returns normally, so callers cannot tell that the load stopped part-way.
                MessageBox.Show(e.Message, "Error - loadBluetoothLive :(");
            }
        }
    }
}
