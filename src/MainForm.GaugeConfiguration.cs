/*
 * Estimates how many days a gauge's battery and memory will last under the job settings on this
 * form. It also checks those settings, writes them into the shared dat_config line array, and
 * saves that array to the gauge. update_days reads fixed-column fields from the dat_config, psg_hw
 * and psg_setup strings, turns them into a free-memory figure and a daily battery cost, and steps
 * through simulated days until each budget runs out. set_configuration edits dat_config lines in
 * place and calls config_save only when every field is valid. config_save writes CONFIG.DAT on the
 * gauge's drive, or sends the text over Bluetooth on a worker thread behind a modal wait dialog.
 * The list handlers keep the job list's context menu and download/delete buttons in step with the
 * selection.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Dashboard_Professional
{
    /// <summary>
    /// This screen is used to set and config the job options (i.e. fixed rate, variable rate, or pressure trigger)
    /// </summary>
    public partial class MainForm : Form                                                // form class
    {
        #region Battery and Memory
        /// <summary>
        /// Update Battery and Memory days
        /// </summary>
        private void update_days()
        {            
            // The outer try covers the whole estimate. A failed parse, a string too short for a
            // Substring, or a bad index anywhere below ends in the catch, which puts "(N/A days)"
            // on both labels.
            try
            {
                // interval is the fixed sample period in seconds, taken from textFixedRate.
                // rowInterval and duration hold one variable-rate row at a time: its period and
                // its number of samples.
                int interval, rowInterval, duration, i;
                // count_val starts as the free memory and shrinks by logMem for each logged
                // sample. remainMem is the battery budget that each simulated day draws down.
                // count holds the variable-rate seconds not yet charged to the battery loop.
                double daysMem = 0.0, daysBatt = 0.0, remainMem = 0.0, logMem = 8.0, count_val = 0.0, AIOff = 0.0, count = 0.0;
                // These per-day battery terms keep their zero starting value unless the PSG-style
                // schedule parsing below sets them. A gauge that skips that parsing adds nothing
                // from them.
                double cycleSec = 0.0, azSec = 0.0, azCount = 0.0, azAdapCount = 0.0, msgResponses = 0.0;
                double conductBais = 0.0, conductSec = 0.0, conductCount = 0.0, prtcycleSec = 0.0;
                bool prtError = false;
                string fpRate;
                // Each logged sample uses 10 units of memory when qd_en is set and 8 otherwise.
                if (qd_en) logMem = 10.0;
                else logMem = 8.0;
                // Enabling RTD doubles the per-sample size, so 10 becomes 20 and 8 becomes 16.
                // Memory days halve to match.
                if (checkRTDEnable.Checked) logMem = logMem * 2.0;
                #region Bluetooth
                // A Bluetooth gauge reports used memory through the device objects. A drive gauge
                // gives free space through DriveInfo in the USB branch below.
                if (bluetooth_gauge)
                {
                    // This inner try swallows any Bluetooth lookup or parse failure. The values
                    // set so far are kept and the rest stay 0, so memory days can come out as 0
                    // while battery days are still computed.
                    try
                    {
                        // The -1 default matches neither logging state, so it would fall to the
                        // default case of the switch below.
                        int deviceStatus = -1;

                        // btDongleState 2 selects the BluetoothClassic device table. Any other
                        // value uses BluetoothService. The same choice is repeated at every device
                        // access in this file.
                        if (btDongleState == 2)
                            deviceStatus = BluetoothClassic.btDevices[btPausedHandle].deviceStatus;
                        else
                            deviceStatus = BluetoothService.btDevices[btPausedHandle].service.deviceStatus;

                        // Logging and LogSetup get the fixed capacity and the full schedule-based
                        // power terms. Every other state only picks a capacity, chosen from a type
                        // letter in dat_config[2].
                        switch (deviceStatus)
                        {
                            // Logging and LogSetup share one body, so both states are estimated
                            // the same way.
                            case (int)BTStatus.Logging:
                            case (int)BTStatus.LogSetup:

                                // Free memory is the fixed capacity constant minus the mem_used
                                // the device reports.
                                if (btDongleState == 2)
                                    count_val = (double)(134217728) - (double)BluetoothClassic.mem_used;
                                else
                                    count_val = (double)(134217728) - (double)BluetoothService.btDevices[btPausedHandle].service.mem_used;

                                // cycleSec is a flat battery cost charged once per simulated day.
                                // azSec is charged per sample. At a 60 s interval that is 86400 /
                                // 60 = 1440 samples × 3 = 4320 per day.
                                cycleSec = 3600;
                                azSec = 3;

                                // The adaptive term is added only when both hardware status lines
                                // show "OK" at these columns.
                                if (psg_hw[11].Substring(11, 2).Equals("OK") && psg_hw[13].Substring(6, 2).Equals("OK"))
                                {
                                    int fpCount = 1;

                                    // isPSGv327 picks the setup layout. That layout has values at
                                    // column 0 of lower line numbers. The other layout has them at
                                    // column 9 or 10, one or two lines further down.
                                    if (isPSGv327())
                                    {
                                        for (int x = 0; x < 8; x++)
                                            if (Convert.ToInt32(psg_setup[32 + x].Substring(0, 1)) == 2)
                                                fpCount++;
                                        fpRate = psg_setup[14].Substring(0, 5);
                                    }
                                    else
                                        fpRate = psg_setup[16].Substring(9, 5);

                                    // Samples per day × a per-sample constant × fpCount. For
                                    // example, fpRate "00600" with fpCount 2 gives 86400 / 600 =
                                    // 144, then 144 × 2166.67 ≈ 312000, then × 2 ≈ 624000 per day.
                                    azAdapCount = (86400.0 / Convert.ToInt32(fpRate)) * 2166.6666666666666666666666666667 * fpCount;
                                }

                                // fpRate is reused as a scratch string for every setup field read
                                // after this. Here it holds a one-character mode flag.
                                if (isPSGv327())
                                    fpRate = psg_setup[11].Substring(0, 1);
                                else
                                    fpRate = psg_setup[13].Substring(9, 1);

                                if (psg_hw[15].Substring(6, 2).Equals("OK") && Convert.ToInt32(fpRate) == 1)
                                {
                                    conductBais = 3333.3333333333333333333333333333;
                                }
                                // This block reads a daily start time, an end time and a mode,
                                // then derives the per-day conductSec cost from them.
                                if (psg_hw[10].Substring(12, 2).Equals("OK"))
                                {
                                    int comm1_mode = 0, start_daily, end_daily;

                                    if (isPSGv327())
                                        fpRate = psg_setup[8].Substring(0, 8);
                                    else
                                        fpRate = psg_setup[10].Substring(9, 8);
                                    // The code treats -1 from convertTimeToInt as a time it could
                                    // not use. Mode 3 below then skips its window calculation.
                                    start_daily = convertTimeToInt(fpRate);

                                    if (isPSGv327())
                                        fpRate = psg_setup[9].Substring(0, 8);
                                    else
                                        fpRate = psg_setup[11].Substring(10, 8);                                    
                                    end_daily = convertTimeToInt(fpRate);

                                    if (isPSGv327())
                                        fpRate = psg_setup[7].Substring(0, 1);
                                    else
                                        fpRate = psg_setup[9].Substring(9, 1);
                                    comm1_mode = Convert.ToInt32(fpRate);
                                    // Modes 1, 4 and 5 always cost a flat 66000 per day and set
                                    // prtError. Mode 3 scales with the daily window. Any other
                                    // mode leaves conductSec at 0.
                                    switch (comm1_mode)
                                    {
                                        case 1:
                                        case 4:
                                        case 5:
                                            conductSec = 66000;
                                            prtError = true;
                                            break;
                                        case 3:
                                            // If either time is -1, conductSec stays 0 and
                                            // prtError stays false.
                                            if (start_daily != -1 && end_daily != -1)
                                            {
                                                // A window whose start equals its end is costed the
                                                // same as modes 1, 4 and 5.
                                                if (start_daily == end_daily)
                                                {
                                                    conductSec = 66000;
                                                    prtError = true;
                                                }
                                                else if (end_daily > start_daily)
                                                {
                                                    // Times are seconds since midnight, as the 86400
                                                    // wrap shows. For 08:00 to 17:00: (61200 − 28800) /
                                                    // 3600 = 9 h, then 9 × 2750 = 24750, plus 33.33 ≈
                                                    // 24783.33.
                                                    conductSec = ((end_daily - start_daily) / 3600.0 * 2750.0) + 33.3333333333333333333333333333;
                                                }
                                                else
                                                {
                                                    // A window that crosses midnight adds the part
                                                    // before midnight. For 22:00 to 06:00: 21600 +
                                                    // (86400 − 79200) = 28800 s = 8 h, then 8 × 2750 =
                                                    // 22000, plus 33.33.
                                                    conductSec = ((end_daily + (86400 - start_daily)) / 3600.0 * 2750.0) + 33.3333333333333333333333333333;
                                                }
                                            }
                                            break;
                                    }
                                }
                                if (psg_hw[8].Substring(10, 2).Equals("OK"))
                                {
                                    if (isPSGv327())
                                        fpRate = psg_setup[2].Substring(0, 1);
                                    else
                                        fpRate = psg_setup[2].Substring(9, 1);
                                    // A mode of 0 or less leaves prtcycleSec and msgResponses at
                                    // 0.
                                    if (Convert.ToInt32(fpRate) > 0)
                                    {
                                        // These are separate variables from the first schedule's
                                        // start and end times, filled from other setup lines.
                                        int start_daily, end_daily;

                                        if (isPSGv327())
                                            fpRate = psg_setup[3].Substring(0, 8);
                                        else
                                            fpRate = psg_setup[4].Substring(9, 8);
                                        start_daily = convertTimeToInt(fpRate);

                                        if (isPSGv327())
                                            fpRate = psg_setup[4].Substring(0, 8);
                                        else
                                            fpRate = psg_setup[5].Substring(10, 8);
                                        end_daily = convertTimeToInt(fpRate);

                                        // This re-reads the same mode character tested just above,
                                        // so the switch sees the value that passed the > 0 check.
                                        if (isPSGv327())
                                            fpRate = psg_setup[2].Substring(0, 1);
                                        else
                                            fpRate = psg_setup[2].Substring(9, 1);
                                        // Modes 1 and 5 are flat. Modes 2 and 6 cost 800 per hour
                                        // of window, and mode 6 adds 1200 per hour to
                                        // msgResponses. Any other mode adds nothing.
                                        switch (Convert.ToInt32(fpRate))
                                        {
                                            case 1:
                                                prtcycleSec = 19200;
                                                break;
                                            case 5:
                                                prtcycleSec = 19200;
                                                msgResponses = 28800;
                                                break;
                                            case 2:
                                                // If either time is -1, nothing is added for mode 2.
                                                if (start_daily != -1 && end_daily != -1)
                                                {
                                                    if (start_daily == end_daily)
                                                    {
                                                        prtcycleSec = 19200;
                                                    }
                                                    else if (end_daily > start_daily)
                                                    {
                                                        // A 9-hour window gives 9 × 800 = 7200 per day.
                                                        prtcycleSec = ((end_daily - start_daily) / 3600.0 * 800.0);
                                                    }
                                                    else
                                                    {
                                                        // The overnight form uses the same wrap as the first
                                                        // schedule. For example, 20:00 to 04:00 is 8 h, so
                                                        // 6400.
                                                        prtcycleSec = ((end_daily + (86400 - start_daily)) / 3600.0 * 800.0);
                                                    }
                                                }
                                                break;
                                            case 6:
                                                // If either time is -1, mode 6 adds neither term.
                                                if (start_daily != -1 && end_daily != -1)
                                                {
                                                    if (start_daily == end_daily)
                                                    {
                                                        // An equal start and end is costed like mode 5.
                                                        prtcycleSec = 19200;
                                                        msgResponses = 28800;
                                                    }
                                                    else if (end_daily > start_daily)
                                                    {
                                                        // For a 9-hour window, prtcycleSec is 7200 and
                                                        // msgResponses is 9 × 1200 = 10800.
                                                        prtcycleSec = ((end_daily - start_daily) / 3600.0 * 800.0);
                                                        msgResponses = ((end_daily - start_daily) / 3600.0 * 1200.0);
                                                    }
                                                    else
                                                    {
                                                        // Overnight windows are wrapped through 86400 for
                                                        // both terms.
                                                        prtcycleSec = ((end_daily + (86400 - start_daily)) / 3600.0 * 800.0);
                                                        msgResponses = ((end_daily + (86400 - start_daily)) / 3600.0 * 1200.0);
                                                    }
                                                }
                                                break;
                                        }
                                    }

                                }
                                // This ends the Logging/LogSetup case. The per-day terms set above
                                // feed the battery loops.
                                break;
                            // When the device is not logging, only a capacity is chosen. cycleSec,
                            // azSec and the schedule terms stay 0, so those Bluetooth states use
                            // the fixed default costs in the battery loops.
                            default:
                                // The type letter is the character at index 22 of dat_config[2].
                                // T, B, C and D share the larger capacity, and any other letter
                                // gets the smaller one.
                                switch (dat_config[2].Substring(22, 1))
                                {
                                    case "T":
                                        if (btDongleState == 2)
                                            count_val = (double)(134217728) - (double)BluetoothClassic.mem_used;
                                        else
                                            count_val = (double)(134217728) - (double)BluetoothService.btDevices[btPausedHandle].service.mem_used;
                                        break;
                                    case "B":
                                        if (btDongleState == 2)
                                            count_val = (double)(134217728) - (double)BluetoothClassic.mem_used;
                                        else
                                            count_val = (double)(134217728) - (double)BluetoothService.btDevices[btPausedHandle].service.mem_used;
                                        break;
                                    case "C":
                                        if (btDongleState == 2)
                                            count_val = (double)(134217728) - (double)BluetoothClassic.mem_used;
                                        else
                                            count_val = (double)(134217728) - (double)BluetoothService.btDevices[btPausedHandle].service.mem_used;
                                        break;
                                    case "D":
                                        if (btDongleState == 2)
                                            count_val = (double)(134217728) - (double)BluetoothClassic.mem_used;
                                        else
                                            count_val = (double)(134217728) - (double)BluetoothService.btDevices[btPausedHandle].service.mem_used;
                                        break;
                                    // Any letter other than T, B, C or D uses the smaller capacity
                                    // constant.
                                    default:
                                        if (btDongleState == 2)
                                            count_val = (double)(33554432) - (double)BluetoothClassic.mem_used;
                                        else
                                            count_val = (double)(33554432) - (double)BluetoothService.btDevices[btPausedHandle].service.mem_used;
                                        break;
                                }
                                break;
                        }
                        
                    }
                    catch
                    {

                    }
                }
                #endregion
                #region USB
                else
                {
                    // The drive gauges are found by scanning every drive and comparing its root
                    // with the stored gauge paths.
                    DriveInfo[] drives = DriveInfo.GetDrives();

                    foreach (DriveInfo drive in drives)
                    {
                        // A try per drive means that a drive that cannot be read, or whose fields
                        // fail to parse, is skipped. The scan goes on with the next drive.
                        try
                        {
                            // The drive name is normalised to end with one separator. The stored
                            // psg_gauge path must end the same way to match, because the
                            // comparison is an exact string equality.
                            if (drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar == MainForm.psg_gauge)
                            {
                                // These are the same flat per-day and per-sample costs used for a
                                // logging Bluetooth device.
                                cycleSec = 3600;
                                azSec = 3;
                                // Free memory here is the drive's AvailableFreeSpace in bytes,
                                // used in place of capacity minus mem_used.
                                count_val = (double)drive.AvailableFreeSpace;

                                // This repeats the adaptive-rate calculation from the Bluetooth
                                // logging path, reading the same hardware and setup lines.
                                if (psg_hw[11].Substring(11, 2).Equals("OK") && psg_hw[13].Substring(6, 2).Equals("OK"))
                                {
                                    int fpCount = 1;
                                    if (isPSGv327())
                                    {
                                        for (int x = 0; x < 8; x++)
                                            if (Convert.ToInt32(psg_setup[32 + x].Substring(0, 1)) == 2)
                                                fpCount++;
                                        fpRate = psg_setup[14].Substring(0, 5);
                                    }
                                    else
                                        fpRate = psg_setup[16].Substring(9, 5);

                                    // The same rule applies: samples per day from the five-digit
                                    // rate, × constant, × fpCount.
                                    azAdapCount = (86400.0 / Convert.ToInt32(fpRate)) * 2166.6666666666666666666666666667 * fpCount;
                                }

                                if (isPSGv327())
                                    fpRate = psg_setup[11].Substring(0, 1);
                                else
                                    fpRate = psg_setup[13].Substring(9, 1);

                                // As on the Bluetooth path, this sets the one-time deduction
                                // applied before the daily loops.
                                if (psg_hw[15].Substring(6, 2).Equals("OK") && Convert.ToInt32(fpRate) == 1)
                                {
                                    conductBais = 3333.3333333333333333333333333333;
                                }

                                // This repeats the first schedule (conductSec and prtError) for a
                                // PSG drive.
                                if (psg_hw[10].Substring(12, 2).Equals("OK"))
                                {
                                    int comm1_mode, start_daily, end_daily;

                                    if (isPSGv327())
                                        fpRate = psg_setup[8].Substring(0, 8);
                                    else
                                        fpRate = psg_setup[10].Substring(9, 8);
                                    start_daily = convertTimeToInt(fpRate);

                                    if (isPSGv327())
                                        fpRate = psg_setup[9].Substring(0, 8);
                                    else
                                        fpRate = psg_setup[11].Substring(10, 8);
                                    end_daily = convertTimeToInt(fpRate);

                                    if (isPSGv327())
                                        fpRate = psg_setup[7].Substring(0, 1);
                                    else
                                        fpRate = psg_setup[9].Substring(9, 1);
                                    comm1_mode = Convert.ToInt32(fpRate);
                                    // Modes 1, 4 and 5 are flat; mode 3 is windowed; other modes
                                    // add nothing.
                                    switch (comm1_mode)
                                    {
                                        case 1:
                                        case 4:
                                        case 5:
                                            conductSec = 66000;
                                            prtError = true;
                                            break;
                                        case 3:
                                            if (start_daily != -1 && end_daily != -1)
                                            {
                                                if (start_daily == end_daily)
                                                {
                                                    conductSec = 66000;
                                                    prtError = true;
                                                }
                                                else if (end_daily > start_daily)
                                                {
                                                    // The same window-hours × 2750 + 33.33 formula as
                                                    // the Bluetooth branch.
                                                    conductSec = ((end_daily - start_daily) / 3600.0 * 2750.0) + 33.3333333333333333333333333333;
                                                }
                                                else
                                                {
                                                    // The wrapped window across midnight.
                                                    conductSec = ((end_daily + (86400 - start_daily)) / 3600.0 * 2750.0) + 33.3333333333333333333333333333;
                                                }
                                            }
                                            break;
                                    }
                                }
                                // This repeats the second schedule (prtcycleSec and msgResponses)
                                // for a PSG drive.
                                if (psg_hw[8].Substring(10, 2).Equals("OK"))
                                {
                                    if (isPSGv327())
                                        fpRate = psg_setup[2].Substring(0, 1);
                                    else
                                        fpRate = psg_setup[2].Substring(9, 1);
                                    if (Convert.ToInt32(fpRate) > 0)
                                    {
                                        int start_daily, end_daily;

                                        if (isPSGv327())
                                            fpRate = psg_setup[3].Substring(0, 8);
                                        else
                                            fpRate = psg_setup[4].Substring(9, 8);
                                        start_daily = convertTimeToInt(fpRate);

                                        if (isPSGv327())
                                            fpRate = psg_setup[4].Substring(0, 8);
                                        else
                                            fpRate = psg_setup[5].Substring(10, 8);
                                        end_daily = convertTimeToInt(fpRate);

                                        if (isPSGv327())
                                            fpRate = psg_setup[2].Substring(0, 1);
                                        else
                                            fpRate = psg_setup[2].Substring(9, 1);
                                        // Modes 1 and 5 are flat; 2 and 6 are windowed; mode 6
                                        // also sets msgResponses.
                                        switch (Convert.ToInt32(fpRate))
                                        {
                                            case 1:
                                                prtcycleSec = 19200;
                                                break;
                                            case 5:
                                                prtcycleSec = 19200;
                                                msgResponses = 28800;
                                                break;
                                            case 2:
                                                if (start_daily != -1 && end_daily != -1)
                                                {
                                                    if (start_daily == end_daily)
                                                    {
                                                        prtcycleSec = 19200;
                                                    }
                                                    else if (end_daily > start_daily)
                                                    {
                                                        // Window hours × 800.
                                                        prtcycleSec = ((end_daily - start_daily) / 3600.0 * 800.0);
                                                    }
                                                    else
                                                    {
                                                        // Wrapped window hours × 800.
                                                        prtcycleSec = ((end_daily + (86400 - start_daily)) / 3600.0 * 800.0);
                                                    }
                                                }
                                                break;
                                            case 6:
                                                if (start_daily != -1 && end_daily != -1)
                                                {
                                                    if (start_daily == end_daily)
                                                    {
                                                        prtcycleSec = 19200;
                                                        msgResponses = 28800;
                                                    }
                                                    else if (end_daily > start_daily)
                                                    {
                                                        // Window hours × 800 for prtcycleSec and × 1200 for
                                                        // msgResponses.
                                                        prtcycleSec = ((end_daily - start_daily) / 3600.0 * 800.0);
                                                        msgResponses = ((end_daily - start_daily) / 3600.0 * 1200.0);
                                                    }
                                                    else
                                                    {
                                                        // The wrapped forms of both terms.
                                                        prtcycleSec = ((end_daily + (86400 - start_daily)) / 3600.0 * 800.0);
                                                        msgResponses = ((end_daily + (86400 - start_daily)) / 3600.0 * 1200.0);
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                            else if (drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar == MainForm.t2g_gauge)
                                count_val = (double)drive.AvailableFreeSpace;
                            else if (drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar == MainForm.kos_gauge)
                                count_val = (double)drive.AvailableFreeSpace;
                            else if (drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar == MainForm.kc3c_gauge)
                            {
                                // AIOff is read from dat_config[53] from column 18 to the end. Its
                                // value picks the daily cost tier in the kc3c battery branches.
                                AIOff = Convert.ToDouble(dat_config[53].Substring(18));
                                // Other drive gauges only set free memory. Their daily battery
                                // costs are fixed constants in the loops below.
                                count_val = (double)drive.AvailableFreeSpace;
                            }
                            else if (drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar == MainForm.kc3b_gauge)
                                count_val = (double)drive.AvailableFreeSpace;
                            else if (drive.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar == MainForm.kc3_gauge)
                                count_val = (double)drive.AvailableFreeSpace;
                        }
                        catch
                        {
                        }
                    }
                }
                #endregion

                // The starting battery budget comes from dat_config[72] from column 21.
                remainMem = Convert.ToDouble(dat_config[72].Substring(21));
                if (Convert.ToDouble(dat_config[72].Substring(21)) > Convert.ToDouble(dat_config[68].Substring(22)))
                    remainMem = 0;
                else
                    remainMem = Convert.ToDouble(dat_config[72].Substring(21));

                // A fixed-rate box that is not numeric throws here, and the outer catch shows N/A.
                interval = System.Convert.ToInt32(this.textFixedRate.Text);
                daysMem = 0.0;
                daysBatt = 0.0;
                count = 0;

                // The one-time deductions for a PSG drive: conductBais, plus 33.33 when prtError
                // was set by the first schedule.
                if (MainForm.psg_gauge != null)
                {
                    remainMem = remainMem - conductBais;
                    if (prtError)
                        remainMem = remainMem - 33.3333333333333333333333333333;
                }
                // A logging Bluetooth device gets the same one-time deductions. In any other
                // Bluetooth state nothing is taken here.
                if (bluetooth_gauge)
                {
                    int deviceStatus = -1;

                    if (btDongleState == 2)
                        deviceStatus = BluetoothClassic.btDevices[btPausedHandle].deviceStatus;
                    else
                        deviceStatus = BluetoothService.btDevices[btPausedHandle].service.deviceStatus;

                        switch (deviceStatus)
                        {
                            case (int)BTStatus.Logging:
                            case (int)BTStatus.LogSetup:
                                remainMem = remainMem - conductBais;
                                if (prtError)
                                    remainMem = remainMem - 33.3333333333333333333333333333;
                                break;
                            default:
                                break;
                        }
                }

                // In variable-rate mode each grid row, in order, uses memory and battery first.
                // Whatever is left is then spent at the fixed interval by the code after this
                // block.
                if (this.radioVariableRate.Checked == true)
                {
                    // Every grid row is visited. A row with an empty interval cell converts to 0
                    // and is skipped by the zero check below.
                    for (i = 0; i < this.dgvVariableRate.Rows.Count; i++)
                    {
                        // Column 0 is the row's sample period in seconds.
                        rowInterval = System.Convert.ToInt32(this.dgvVariableRate.Rows[i].Cells[0].Value);
                        // Column 1 is hours, turned into a sample count and truncated by the int
                        // cast. For example, 2 h at 60 s gives 7200 / 60 = 120 samples.
                        duration = (int)((System.Convert.ToDouble(this.dgvVariableRate.Rows[i].Cells[1].Value) * 3600) / rowInterval);

                        // Rows with zero samples or a zero period add neither memory nor battery
                        // time.
                        if (duration != 0 && rowInterval != 0)
                        {
                            // Once memory is used up, later rows stop adding memory days but still
                            // add battery seconds.
                            if (count_val > 0.0)
                            {
                                // If the row needs more than the memory left, only what fits is
                                // counted. For example, 800 left at logMem 8 is 100 samples × 60 s
                                // = 6000 s ≈ 0.07 days. Memory is then marked full.
                                if ((rowInterval != 0) && ((count_val - (duration * logMem)) < 0))
                                {
                                    daysMem = daysMem + ((count_val / logMem) * rowInterval) / 86400;
                                    count_val = 0.0;
                                }
                                else
                                {
                                    // The whole row fits. For example, 120 samples × 8 takes 960
                                    // from memory.
                                    count_val = count_val - (duration * logMem);
                                    // 120 samples × 60 s = 7200 s, so 0.083 days are added.
                                    daysMem = daysMem + ((duration * rowInterval) / 86400.0);
                                }
                            }
                            // This adds the seconds the row covers. The loop below charges one
                            // simulated day for each 86400 of them.
                            count = count + (rowInterval * duration);

                            // Each pass charges one day at this row's period, even when fewer than
                            // 86400 seconds are left. count can end below zero, and that shortfall
                            // is carried into the next row's total.
                            while (remainMem > 0 && count > 0)
                            {
                                // The gauge kind is picked in a fixed order: psg, t2g, kos, kc3c,
                                // kc3b, kc3, then Bluetooth. The first path that is set decides
                                // the cost.
                                if (MainForm.psg_gauge != null)
                                {
                                    // A day costs the flat and schedule terms plus the per-sample
                                    // term. For example, 3600 + 0 + 0 + 0 + 0 and 1440 samples × 3
                                    // comes to 7920.
                                    remainMem = remainMem - (cycleSec + conductSec + azAdapCount + prtcycleSec + msgResponses);                                                                
                                    remainMem = remainMem - (86400.0 / rowInterval * azSec);
                                    daysBatt = daysBatt + 1;
                                    count = count - 86400;
                                }
                                else if (MainForm.t2g_gauge != null)
                                {
                                    // t2g costs a flat 3400 per day plus 0.95 per sample.
                                    remainMem = remainMem - 3400.0;                                    
                                    remainMem = remainMem - (86400.0 / rowInterval * 0.95);
                                    daysBatt = daysBatt + 1;
                                    count = count - 86400;
                                }
                                else if (MainForm.kos_gauge != null)
                                {
                                    remainMem = remainMem - 3400.0;
                                    // An 'R' at index 21 of dat_config[2] raises the per-sample
                                    // cost from 0.95 to 1.20.
                                    if (dat_config[2].Substring(21, 1).Equals("R"))
                                        remainMem = remainMem - (86400.0 / rowInterval * 1.20);
                                    else
                                        remainMem = remainMem - (86400.0 / rowInterval * 0.95);
                                    daysBatt = daysBatt + 1;
                                    count = count - 86400;
                                }
                                else if (MainForm.kc3c_gauge != null)
                                {
                                    // The daily flat cost rises in steps with AIOff: above 170 it
                                    // is 9120, above 160 it is 6720, above 145 it is 5160,
                                    // otherwise 3000. For example, AIOff 165 gives 6720.
                                    if (AIOff > 170)
                                        remainMem = remainMem - 9120;
                                    else if (AIOff > 160)
                                        remainMem = remainMem - 6720;
                                    else if (AIOff > 145)
                                        remainMem = remainMem - 5160.0;
                                    else
                                        remainMem = remainMem - 3000.0;
                                    remainMem = remainMem - (86400.0 / rowInterval * 0.95);
                                    daysBatt = daysBatt + 1;
                                    count = count - 86400;
                                }
                                else if (MainForm.kc3b_gauge != null)
                                {
                                    // kc3b uses the same flat cost and 'R' rule as kos.
                                    remainMem = remainMem - 3400.0;
                                    if (dat_config[2].Substring(21, 1).Equals("R"))
                                        remainMem = remainMem - (86400.0 / rowInterval * 1.20);
                                    else
                                        remainMem = remainMem - (86400.0 / rowInterval * 0.95);
                                    daysBatt = daysBatt + 1;
                                    count = count - 86400;
                                }
                                else if (MainForm.kc3_gauge != null)
                                {
                                    // kc3 costs a flat 3360 per day plus 0.9375 per sample.
                                    remainMem = remainMem - 3360.0;                                    
                                    remainMem = remainMem - (86400.0 / rowInterval * 0.9375);
                                    daysBatt = daysBatt + 1;
                                    count = count - 86400;
                                }
                                else if (bluetooth_gauge)
                                {
                                    // The device state is looked up again on every pass, so each
                                    // day is costed from the state the device reports at that
                                    // moment.
                                    int deviceStatus = -1;

                                    if (btDongleState == 2)
                                        deviceStatus = BluetoothClassic.btDevices[btPausedHandle].deviceStatus;
                                    else
                                        deviceStatus = BluetoothService.btDevices[btPausedHandle].service.deviceStatus;
                                    
                                    // A logging Bluetooth device is costed like a PSG drive. Any
                                    // other state uses the kc3 constants.
                                    switch(deviceStatus)
                                    {
                                        case (int)BTStatus.Logging:
                                        case (int)BTStatus.LogSetup:
                                            remainMem = remainMem - (cycleSec + conductSec + azAdapCount + prtcycleSec + msgResponses);
                                            remainMem = remainMem - (86400.0 / rowInterval * azSec);
                                            daysBatt = daysBatt + 1;
                                            count = count - 86400;
                                            break;
                                        default:
                                            remainMem = remainMem - 3360.0;
                                            remainMem = remainMem - (86400.0 / rowInterval * 0.9375);
                                            daysBatt = daysBatt + 1;
                                            count = count - 86400;
                                            break;
                                    }
                                }
                                else
                                    remainMem = 0;
                            }
                        }
                    }
                }
                // Any memory still free is filled at the fixed interval. For example, 1,000,000 /
                // 8 = 125000 samples × 30 s = 3,750,000 s ≈ 43.4 days.
                if (count_val > 0.0)
                    daysMem = daysMem + ((count_val / logMem) * interval) / 86400;
                // This spends the remaining battery one day per pass at the fixed interval. For
                // example, a budget of 100000 at 7920 per day still has 4960 left after 12 passes,
                // goes negative on the 13th, and counts 13 days.
                while (remainMem > 0)
                {
                    // The gauge kind is chosen in the same priority order as the variable-rate
                    // loop, using interval in place of rowInterval.
                    if (MainForm.psg_gauge != null)
                    {
                        // The PSG daily cost uses the schedule terms worked out above.
                        remainMem = remainMem - (cycleSec + conductSec + azAdapCount + prtcycleSec + msgResponses);
                        remainMem = remainMem - (86400.0 / interval * azSec);
                        daysBatt = daysBatt + 1;
                    }
                    else if (MainForm.t2g_gauge != null)
                    {
                        // The t2g constants.
                        remainMem = remainMem - 3400.0;
                        remainMem = remainMem - (86400.0 / interval * 0.95);                        
                        daysBatt = daysBatt + 1;
                    }
                    else if (MainForm.kos_gauge != null)
                    {
                        remainMem = remainMem - 3400.0;
                        // The kos 'R' rule for the per-sample cost.
                        if (dat_config[2].Substring(21, 1).Equals("R"))
                            remainMem = remainMem - (86400.0 / interval * 1.20);
                        else
                            remainMem = remainMem - (86400.0 / interval * 0.95);
                        daysBatt = daysBatt + 1;
                    }
                    else if (MainForm.kc3c_gauge != null)
                    {
                        // The same AIOff tiers as in the variable-rate loop.
                        if (AIOff > 170)
                            remainMem = remainMem - 9120;
                        else if (AIOff > 160)
                            remainMem = remainMem - 6720;
                        else if (AIOff > 145)
                            remainMem = remainMem - 5160.0;
                        else
                            remainMem = remainMem - 3000.0;
                        remainMem = remainMem - (86400.0 / interval * 0.95);
                        daysBatt = daysBatt + 1;
                    }
                    else if (MainForm.kc3b_gauge != null)
                    {
                        // The kc3b constants with the 'R' rule.
                        remainMem = remainMem - 3400.0;
                        if (dat_config[2].Substring(21, 1).Equals("R"))
                            remainMem = remainMem - (86400.0 / interval * 1.20);
                        else
                            remainMem = remainMem - (86400.0 / interval * 0.95);                        
                        daysBatt = daysBatt + 1;
                    }
                    else if (MainForm.kc3_gauge != null)
                    {
                        // The kc3 constants.
                        remainMem = remainMem - 3360.0;
                        remainMem = remainMem - (86400.0 / interval * 0.9375);
                        daysBatt = daysBatt + 1;
                    }
                    else if (bluetooth_gauge)
                    {
                        // The Bluetooth device state is re-read on each simulated day.
                        int deviceStatus = -1;

                        if (btDongleState == 2)
                            deviceStatus = BluetoothClassic.btDevices[btPausedHandle].deviceStatus;
                        else
                            deviceStatus = BluetoothService.btDevices[btPausedHandle].service.deviceStatus;
                        
                        // A logging device uses the PSG-style cost; any other state uses the kc3
                        // constants.
                        switch (deviceStatus)
                        {                            
                            case (int)BTStatus.Logging:
                            case (int)BTStatus.LogSetup:
                                remainMem = remainMem - (cycleSec + conductSec + azAdapCount + prtcycleSec + msgResponses);
                                remainMem = remainMem - (86400.0 / interval * azSec);
                                daysBatt = daysBatt + 1;
                                break;
                            default:
                                remainMem = remainMem - 3360.0;
                                remainMem = remainMem - (86400.0 / interval * 0.9375);
                                daysBatt = daysBatt + 1;
                                break;
                        }
                    }
                    else
                        remainMem = 0;
                }

                // Both figures are shown rounded to whole days in parentheses.
                labelBatteryDays.Text = "(" + daysBatt.ToString("0") + " days)";
                labelMemoryDays.Text = "(" + daysMem.ToString("0") + " days)";
            }
            catch
            {
                // Both labels show N/A together, even when only one of the two estimates failed.
                labelBatteryDays.Text = "(N/A days)";
                labelMemoryDays.Text = "(N/A days)";
            }
        }
        #endregion
        #region Enabling and disabling Main form controls for config/ job reset
        /// <summary>
        /// This function is used to enable or disable GUI control.
        /// </summary>
        /// <param name="enabled_state">Trigger to enable or disable GUI</param>
        private void enable_controls(bool enabled_state)
        {
            // Every job-setting input is locked or unlocked together. The program button is
            // switched separately by enable_program.
            this.radioFixedRate.Enabled = enabled_state;
            this.radioVariableRate.Enabled = enabled_state;
            this.textFixedRate.Enabled = enabled_state;
            this.textOverrunRate.Enabled = enabled_state;
            this.dgvVariableRate.Enabled = enabled_state;            
            this.textPressureTrigger.Enabled = enabled_state;
            this.comboGaugePressUnit.Enabled = enabled_state;
            this.comboGaugeTempUnit.Enabled = enabled_state;
            this.checkRTDEnable.Enabled = enabled_state;
        }
        /// <summary>
        /// This function is used to set the program button to a save or print look.
        /// </summary>
        /// <param name="enabled_state">If button is to be programed or printer</param>
        private void enable_program(bool enabled_state)
        {
            //Change the button color when enabled in program mode
            if (enabled_state == true)
            {
                // true shows the save image and the "Program" label.
                buttonProgram.BackgroundImage = Properties.Resources.Save_RedOnWhite_512x512;
                labelProgram.Text = "Program";
            }
            else
            {
                // false shows the print image and the "Print" label. set_configuration switches to
                // this after a save.
                buttonProgram.BackgroundImage = Properties.Resources.Print_RedOnWhite_512x512;
                labelProgram.Text = "Print";
            }
        }
        #endregion
        #region Set configuration for Job config
        /// <summary>
        /// Returns true only when a gauge is present, every field is valid and config_save has been
        /// reached. Lines for valid fields are written into dat_config even when another field
        /// fails and false is returned. A config_save error is reported by config_save itself and
        /// does not change the result.
        /// </summary>
        private bool set_configuration()
        {
            // conversion is the error flag. Each invalid field sets it, and checking goes on so
            // that every problem gets its own message box.
            bool conversion = false;

            // With no drive gauge path set and no Bluetooth gauge, nothing is validated or saved.
            if (MainForm.psg_gauge != null || MainForm.t2g_gauge != null ||
                MainForm.kos_gauge != null || MainForm.kc3c_gauge != null ||
                MainForm.kc3b_gauge != null || MainForm.kc3_gauge != null ||
                bluetooth_gauge)
            {
                try
                {
                    if ((System.Convert.ToInt32(this.textFixedRate.Text) > 0) && (System.Convert.ToInt32(this.textFixedRate.Text) < 65536))
                    {
                        dat_config[6] = dat_config[6].Substring(0, 20) + (System.Convert.ToInt32(this.textFixedRate.Text)).ToString("00000");
                    }
                    else
                    {
                        MessageBox.Show("Fixed rate/ Overrun must be between 1 - 65535 seconds.", "Program error");
                        conversion = true;
                    }

                    if (this.radioVariableRate.Checked == true)
                    {
                        // error_rate records the period of a rejected row for the message below.
                        int conversion_rate, conversion_duration;
                        int error_rate = 0;

                        if (this.dgvVariableRate.Rows.Count < 12)
                        {
                            // Count − 1 leaves out the blank new row at the end of the grid.
                            for (int i = 0; i < (this.dgvVariableRate.Rows.Count - 1); i++)
                            {
                                conversion_rate = System.Convert.ToInt32(this.dgvVariableRate.Rows[i].Cells[0].Value);
                                // Hours are turned into a sample count. Convert.ToInt32 rounds to
                                // the nearest whole number, so 1.5 h at 60 s gives 90.
                                conversion_duration = System.Convert.ToInt32((System.Convert.ToDouble(this.dgvVariableRate.Rows[i].Cells[1].Value) * 3600) / conversion_rate);
                                // A valid row is stored as a five-digit period and a seven-digit
                                // count, for example "00060, 0000090".
                                if (conversion_rate > 0 && conversion_rate < 65536 &&
                                    conversion_duration > 0 && conversion_duration < 10000000)                                
                                    dat_config[12 + i] = conversion_rate.ToString("00000") + ", " + conversion_duration.ToString("0000000");
                                else
                                {
                                    // Only the last rejected row's period is kept, so the message
                                    // quotes that row's limits.
                                    error_rate = conversion_rate;
                                    conversion = true;
                                }
                            }
                            for (int i = (this.dgvVariableRate.Rows.Count - 1); i < 10; i++)
                                dat_config[12 + i] = "00000, 0000000";
                            
                            if (conversion)
                                MessageBox.Show("Variable rate must be between 1 - 65535 seconds.\nDuration period must be between " + error_rate + " Secs. - " + ((error_rate * 10000000) / 3600.0).ToString("0.00") + "Hrs.");
                        }
                        else
                        {
                            MessageBox.Show("Variable rate array must be 10 or less.");
                            this.textFixedRate.Text = "30";
                            conversion = true;
                        }
                    }
                    else
                    {
                        // In fixed-rate mode all ten slots are zeroed and the grid is emptied, so
                        // no stale rows remain.
                        for (int i = 0; i < 10; i++)
                            dat_config[12 + i] = "00000, 0000000";
                        this.dgvVariableRate.Rows.Clear();
                    }

                    if (MainForm.cur_press_trig > 29.0 &&
                        MainForm.cur_press_trig < (System.Convert.ToInt32(dat_config[51].Substring(15))))
                    {
                        dat_config[7] = dat_config[7].Substring(0, 25) + 
                            MainForm.cur_press_trig.ToString("00000");
                    }
                    else
                    {
                        // Both limits are converted into the selected unit and formatted with
                        // settingDecimal places. For example, with settingDecimal 2 the pattern is
                        // "0.".PadRight(4, '0') = "0.00".
                        MessageBox.Show("Invalid pressure trigger must be between " +
                        convert_pressure(30.0, MainForm.gauge_press, this.comboGaugePressUnit.SelectedIndex).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) +
                        " (" + get_pressure_str(this.comboGaugePressUnit.SelectedIndex) + ") - " +
                        convert_pressure(System.Convert.ToDouble(dat_config[51].Substring(15)), MainForm.gauge_press, this.comboGaugePressUnit.SelectedIndex).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) +
                         " (" + get_pressure_str(this.comboGaugePressUnit.SelectedIndex) + ").");
                        // The text box is reset to the lower limit, converted into the selected
                        // unit.
                        this.textPressureTrigger.Text = convert_pressure(30.0, MainForm.gauge_press, this.comboGaugePressUnit.SelectedIndex).ToString();
                        conversion = true;
                    }
                    // The start-time and start-date fields are zeroed.
                    dat_config[4] = dat_config[4].Substring(0, 30) + "00:00:00";
                    dat_config[5] = dat_config[5].Substring(0, 32) + "00/00/0000";
                    if ((MainForm.psg_gauge != null || (bluetooth_gauge && dat_config[2].Substring(22, 1).Equals("C"))) && psg_hw[5].Substring(6, 2).Equals("OK"))
                    {
                        if (checkRTDEnable.Checked)
                            dat_config[62] = dat_config[62].Substring(0, 19) + "00001";
                        else
                            dat_config[62] = dat_config[62].Substring(0, 19) + "00000";
                    }
                    if (this.comboGaugePressUnit.SelectedIndex > 7)
                    {
                        dat_config[24] = dat_config[24].Substring(0, 16) + "G";
                        dat_config[83] = String.Format("{0:0}", this.comboGaugePressUnit.SelectedIndex - 8) + String.Format("{0:0}", this.comboGaugeTempUnit.SelectedIndex);
                    }
                    else
                    {
                        dat_config[24] = dat_config[24].Substring(0, 16) + "A";
                        dat_config[83] = String.Format("{0:0}", this.comboGaugePressUnit.SelectedIndex) + String.Format("{0:0}", this.comboGaugeTempUnit.SelectedIndex);
                    }
                    // The configuration is saved only when no field failed.
                    if (conversion == false)
                    {
                        if (!bluetooth_gauge)
                        {
                            dat_config[3] = "FIRMWARE = ";

                            // The PSG label is appended by its own if statement. The t2g … kc3
                            // chain that follows appends at most one more label.
                            if (MainForm.psg_gauge != null)
                                dat_config[3] += Path.GetFileName(new DriveInfo(MainForm.psg_gauge).VolumeLabel).Substring(0, 11);
                            if (MainForm.t2g_gauge != null)
                                dat_config[3] += Path.GetFileName(new DriveInfo(MainForm.t2g_gauge).VolumeLabel).Substring(0, 11);
                            else if (MainForm.kos_gauge != null)
                                dat_config[3] += Path.GetFileName(new DriveInfo(MainForm.kos_gauge).VolumeLabel).Substring(0, 11);
                            else if (MainForm.kc3c_gauge != null)
                                dat_config[3] += Path.GetFileName(new DriveInfo(MainForm.kc3c_gauge).VolumeLabel).Substring(0, 11);
                            else if (MainForm.kc3b_gauge != null)
                                dat_config[3] += Path.GetFileName(new DriveInfo(MainForm.kc3b_gauge).VolumeLabel).Substring(0, 11);
                            else if (MainForm.kc3_gauge != null)
                                dat_config[3] += Path.GetFileName(new DriveInfo(MainForm.kc3_gauge).VolumeLabel).Substring(0, 11);                            
                        }

                        // This writes dat_config to the gauge, then switches the button to its
                        // print look.
                        config_save();

                        enable_program(false);

                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception errorsetconfig)
                {
                    // Any exception from validation or the label lookup is shown, and the job is
                    // not reported as programmed.
                    MessageBox.Show(errorsetconfig.Message);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Sends the first 84 dat_config lines to whichever gauge is connected, checked in the same
        /// priority order as in update_days. A drive gauge gets its existing CONFIG.DAT
        /// overwritten. A Bluetooth gauge is sent the text on a worker thread.
        /// </summary>
        private void config_save()
        {
            // save the CONFIG.DAT
            try
            {
                // The loop counter is shared by every branch.
                int i;
                if (MainForm.psg_gauge != null)
                {                    
                    // If CONFIG.DAT is not already on the drive, nothing is written and no message
                    // is shown.
                    if (File.Exists(MainForm.psg_gauge + "CONFIG.DAT"))
                    {
                        // append is false, so the file is replaced. Each of the 84 lines is
                        // written with CRLF. A dat_config shorter than 84 entries throws, and the
                        // catch below shows the error.
                        StreamWriter config = new StreamWriter(MainForm.psg_gauge + "CONFIG.DAT", false);

                        for (i = 0; i < 84; i++)
                        {
                            config.Write(dat_config[i] + "\r\n");
                        }
                        config.Close();
                    }
                }
                else if (MainForm.t2g_gauge != null)
                {                    
                    // The t2g drive gets the same existing-file check and overwrite.
                    if (File.Exists(MainForm.t2g_gauge + "CONFIG.DAT"))
                    {
                        StreamWriter config = new StreamWriter(MainForm.t2g_gauge + "CONFIG.DAT", false);

                        for (i = 0; i < 84; i++)
                        {
                            config.Write(dat_config[i] + "\r\n");
                        }
                        config.Close();
                    }
                }
                else if (MainForm.kos_gauge != null)
                {                    
                    // The kos drive gets the same existing-file check and overwrite.
                    if (File.Exists(MainForm.kos_gauge + "CONFIG.DAT"))
                    {
                        StreamWriter config = new StreamWriter(MainForm.kos_gauge + "CONFIG.DAT", false);

                        for (i = 0; i < 84; i++)
                        {
                            config.Write(dat_config[i] + "\r\n");
                        }
                        config.Close();
                    }
                }
                else if (MainForm.kc3c_gauge != null)
                {                    
                    // The kc3c drive gets the same existing-file check and overwrite.
                    if (File.Exists(MainForm.kc3c_gauge + "CONFIG.DAT"))
                    {
                        StreamWriter config = new StreamWriter(MainForm.kc3c_gauge + "CONFIG.DAT", false);

                        for (i = 0; i < 84; i++)
                        {
                            config.Write(dat_config[i] + "\r\n");
                        }
                        config.Close();
                    }
                }
                else if (MainForm.kc3b_gauge != null)
                {                    
                    // The kc3b drive gets the same existing-file check and overwrite.
                    if (File.Exists(MainForm.kc3b_gauge + "CONFIG.DAT"))
                    {
                        StreamWriter config = new StreamWriter(MainForm.kc3b_gauge + "CONFIG.DAT", false);

                        for (i = 0; i < 84; i++)
                        {
                            config.Write(dat_config[i] + "\r\n");
                        }
                        config.Close();
                    }
                }
                else if (MainForm.kc3_gauge != null)
                {                    
                    // The kc3 drive gets the same existing-file check and overwrite.
                    if (File.Exists(MainForm.kc3_gauge + "CONFIG.DAT"))
                    {
                        StreamWriter config = new StreamWriter(MainForm.kc3_gauge + "CONFIG.DAT", false);

                        for (i = 0; i < 84; i++)
                        {
                            config.Write(dat_config[i] + "\r\n");
                        }
                        config.Close();
                    }
                }
                else if (bluetooth_gauge)
                {
                    #region Thread to save configuration
                    // thread_result is captured by the lambda and written on the worker thread.
                    int thread_result;
                    Thread setConfigThread;

                    if (btDongleState == 2)
                    {
                        // On Classic, the text goes into the single static cur_con. The service
                        // path uses the selected device's own cur_con.
                        BluetoothClassic.cur_con = "";
                        for (i = 0; i < 84; i++)
                        {
                            BluetoothClassic.cur_con += dat_config[i];
                            BluetoothClassic.cur_con += "\r\n";
                        }
                    }
                    else
                    {
                        // The text is built into cur_con before the thread starts, so setCONFIG
                        // can read it from there.
                        BluetoothService.btDevices[btPausedHandle].service.cur_con = "";
                        for (i = 0; i < 84; i++)
                        {
                            BluetoothService.btDevices[btPausedHandle].service.cur_con += dat_config[i];
                            BluetoothService.btDevices[btPausedHandle].service.cur_con += "\r\n";
                        }
                    }

                    // The modal wait dialog blocks the form until the worker closes it.
                    WaitForm wait = new WaitForm("Saving Configuration...", (int)WaitForm.DialogType.DIALOG_VALUE_FULLMARQUEE);
                    // The worker calls setCONFIG. A result of 1 queues quickDeviceInit as the
                    // device's pending action. Any other result queues nothing.
                    setConfigThread = new Thread(() =>
                    {
                        if (btDongleState == 2)
                            thread_result = BluetoothClassic.btDevices[btPausedHandle].setCONFIG();
                        else
                            thread_result = BluetoothService.btDevices[btPausedHandle].service.setCONFIG();

                        if (thread_result == 1)
                        {
                            if (btDongleState == 2)
                                BluetoothClassic.btDevices[btPausedHandle].pendingAction = (int)BTAction.quickDeviceInit;
                            else
                                BluetoothService.btDevices[btPausedHandle].service.pendingAction = (int)BTAction.quickDeviceInit;
                        }

                        // The close call is marshalled to the dialog's thread once ShowDialog has
                        // made its window. When it runs, ShowDialog below returns.
                        BTThreadIO.closeWait(wait); //close dialog - button program
                    });
                    // The worker runs under the enCI culture in place of whatever culture the
                    // thread would otherwise have.
                    setConfigThread.CurrentCulture = enCI;
                    setConfigThread.CurrentUICulture = enCI;
                    // As a background thread, it does not keep the process alive if the
                    // application exits.
                    setConfigThread.IsBackground = true;
                    setConfigThread.Start();
                    // ShowDialog returns when the worker's closeWait runs or when the user closes
                    // the dialog.
                    wait.ShowDialog();
                    // If the dialog closed before the worker finished, the worker is aborted.
                    if (setConfigThread.IsAlive)
                        setConfigThread.Abort();
                    
                    // The device's busy flag is cleared after the attempt, whatever its outcome.
                    if (btDongleState == 2)
                    {
                        if (BluetoothClassic.btDevices[btPausedHandle].busy)
                            BluetoothClassic.btDevices[btPausedHandle].busy = false;
                    }
                    else
                    {
                        if (BluetoothService.btDevices[btPausedHandle].service.busy)
                            BluetoothService.btDevices[btPausedHandle].service.busy = false;
                    }
                    #endregion
                }
            }
            catch (System.Exception saveError)
            {
                // Save errors are only shown here. set_configuration still goes on to return true.
                MessageBox.Show(saveError.Message);
            }
        }
        #endregion
        #region Data Table Events

        /// <summary>
        /// A mouse press selects the item under the pointer. Over empty space IndexFromPoint
        /// returns -1, which clears the selection and disables the context menu.
        /// </summary>
        private void listGaugeData_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Setting SelectedIndex here also raises SelectedIndexChanged, which updates the
                // download and delete buttons.
                listGaugeData.SelectedIndex = listGaugeData.IndexFromPoint(e.Location);
                if (listGaugeData.SelectedIndex == -1)
                {
                    contextGaugeData.Enabled = false;
                }
                else
                {
                    contextGaugeData.Enabled = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// A double-click on a selected item runs the same download handler as the context menu,
        /// with placeholder sender and arguments.
        /// </summary>
        private void listGaugeData_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            if (listGaugeData.SelectedIndex != -1)
                downloadToolStripMenuItem_Click(new Object(), new EventArgs());
        }
        /// <summary>
        /// With no selection, download and delete are disabled and shown grey. With a selection,
        /// they are enabled and shown red.
        /// </summary>
        private void listGaugeData_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listGaugeData.SelectedIndex == -1)
                {
                    buttonDownloadJob.BackgroundImage = Properties.Resources.Download_Grey_512x512;
                    buttonDownloadJob.Enabled = false;
                    buttonDeleteJob.BackgroundImage = Properties.Resources.Delete_GreyOnWhite_512x512;
                    buttonDeleteJob.Enabled = false;
                }
                else
                {
                    buttonDownloadJob.BackgroundImage = Properties.Resources.Download_Red_512x512;
                    buttonDownloadJob.Enabled = true;
                    buttonDeleteJob.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
                    buttonDeleteJob.Enabled = true;
                }
            }
            catch (Exception errorDataGridViewSelected)
            {
                // A failure is shown with the handler's name in the caption.
                MessageBox.Show(errorDataGridViewSelected.Message, "Error - listGaugeData_SelectedIndexChanged :(");
            }
        }
        #endregion
    }
}
