/*
 * Compares a connected gauge or controller with version lists kept in a backup folder under
 * cur_dir, and offers to update its firmware and the program on its drive. The installed firmware
 * version comes from the device drive's volume label, and the installed program version comes from
 * the product version of the executable on that drive. The newer versions are read from text files
 * that hold a version string at fixed line indices. When a newer version is found and the user
 * answers Yes, upload_hex is called with a backup HEX file or replace_exe with a backup
 * executable. The shared autoup flag records that a firmware upload was accepted so the unplug
 * prompt can be shown, and any exception becomes a returned message instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dashboard_Professional {
    public partial class MainForm : Form {
        /// <summary>
        /// Returns null when the check completes and the exception message otherwise, so callers
        /// test the result for null rather than catching. Only the first non-null field in the
        /// order psg_gauge, t2g_gauge, kos_gauge, kc3c_gauge, kc3b_gauge, kc3_gauge picks a gauge
        /// branch, and the t2g and kos branches do nothing. The controller block further down is a
        /// separate if, so it runs after any gauge branch unless sab_device is set.
        /// </summary>
        public String check_latest()
        {
            try
            {
                // Cleared on entry so that only an upload accepted during this call leads to the
                // unplug prompt.
                autoup = false;
                if (psg_gauge != null)
                {
                    // The device path must end in a separator, because file names are appended to
                    // it directly further down.
                    String ver = (new DriveInfo(psg_gauge)).VolumeLabel;

                    // Split('v')[1] is the text between the first and second 'v' of the label,
                    // e.g. a label "Xv3.1.2" gives "3.1.2". A label with no 'v' makes index 1 out
                    // of range, and the catch returns that message.
                    String papa = ver.Split('v')[1];
                    List<String> prog0 = new List<String>();
                    // Both list files must exist, or the constructor throws and the method returns
                    // that message.
                    StreamReader sss = new StreamReader(cur_dir + @"backup\PSGupload.txt");
                    StreamReader sss1 = new StreamReader(cur_dir + @"backup\PSGNewupload.txt");
                    // coco is the zero-based index of the line being read from PSGupload.txt.
                    Int32 coco = 0;
                    while (!sss.EndOfStream)
                    {
                        // Indices 2 and 3 may be taken from the other list. sss1 is read only at
                        // these two indices, so prog0[2] and prog0[3] receive the first and second
                        // lines of PSGNewupload.txt.
                        if (coco == 2 || coco == 3)
                        {
                            // With an installed firmware major above 2, e.g. 3.0.0, the new list
                            // supplies the entries. The matching PSGupload.txt line is still read
                            // and thrown away, so both readers stay in step with coco.
                            if (Convert.ToInt32(papa.Split('.')[0]) > 2)
                            {
                                prog0.Add(sss1.ReadLine());
                                sss.ReadLine();
                            }
                            else
                                prog0.Add(sss.ReadLine());
                        }
                        else
                            prog0.Add(sss.ReadLine());
                        // After the loop prog0 holds one entry per line of PSGupload.txt, so a
                        // list shorter than four lines leaves prog0[3] missing and the comparisons
                        // below throw.
                        coco++;
                    }
                    sss1.Close();
                    sss1.Dispose();
                    sss.Close();
                    sss.Dispose();

                    // Characters 20 to 22 of the third configuration line choose the firmware
                    // type, and only P0C gets a firmware check on this gauge. A line shorter than
                    // 23 characters throws into the catch.
                    if (dat_config[2].Substring(20, 3) == "P0C")
                    {
                        // The same major-above-2 split as in the read loop: those gauges are
                        // compared with the new list's entry and get PSGNewPiezo.HEX, the others
                        // get PSGPiezo.HEX.
                        if (Convert.ToInt32(papa.Split('.')[0]) > 2)
                        {
                            // Tests whether prog0[3] is newer than papa as major.minor.patch.
                            // Because && binds tighter than ||, it reads: major greater, or minor
                            // greater with major not smaller, or patch greater with minor and
                            // major not smaller. E.g. 3.1.6 against 3.1.5 is true by the patch
                            // clause, while 3.0.9 against 3.1.0 is false because minor 0 is below
                            // 1. A part that is missing or not an integer throws only when its
                            // clause is evaluated.
                            if (Convert.ToInt32(prog0[3].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[3].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[3].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[3].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                            {


                                // Answering No leaves autoup false and nothing is uploaded.
                                if (MessageBox.Show("New gauge firmware (v" + prog0[3] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    autoup = true;
                                    // autoup is set before the call and shows that a firmware
                                    // upload was accepted, which triggers the unplug prompt at the
                                    // end of this branch.
                                    upload_hex(cur_dir + @"backup\PSGNewPiezo.HEX");
                                }
                            }

                        }
                        else
                        {
                            // The same three-part newer test as above, here against the old list's
                            // entry.
                            if (Convert.ToInt32(prog0[3].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[3].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[3].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[3].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                            {
                                if (MessageBox.Show("New gauge firmware (v" + prog0[3] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    autoup = true;
                                    upload_hex(cur_dir + @"backup\PSGPiezo.HEX");
                                }
                            }
                        }

                    }

                    // The program check runs only when prog0[3] has a major above 3, or a patch
                    // above 6 with minor and major not below the installed firmware's. It does not
                    // depend on the configuration code, so it can run even when no firmware check
                    // was made.
                    if (Convert.ToInt32(prog0[3].Split('.')[0]) > 3 || Convert.ToInt32(prog0[3].Split('.')[2]) > 6 && (Convert.ToInt32(prog0[3].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                    {
                        String ver1 = null;
                        try
                        {
                            // Any exception while reading the version resource, e.g. PSG.EXE
                            // absent from the drive, is swallowed and leaves ver1 null.
                            ver1 = System.Diagnostics.FileVersionInfo.GetVersionInfo(psg_gauge + "PSG.EXE").ProductVersion;
                        }
                        catch
                        {

                        }
                        // Testing ver1 == null first short-circuits the rest, so Split is never
                        // called on null, and a null version is treated as out of date. Otherwise
                        // prog0[1] is compared with the first three dot-separated parts of the
                        // product version using the same newer test.
                        if (ver1 == null || Convert.ToInt32(prog0[1].Split('.')[0]) > Convert.ToInt32(ver1.Split('.')[0]) || (Convert.ToInt32(prog0[1].Split('.')[1]) > Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[1].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])) || (Convert.ToInt32(prog0[1].Split('.')[2]) > Convert.ToInt32(ver1.Split('.')[2])) && (Convert.ToInt32(prog0[1].Split('.')[1]) >= Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[1].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])))
                        {


                            // When ver1 is null, the concatenation makes the dialog title just
                            // "Current Version ".
                            if (MessageBox.Show("New gauge software (Dashboard Lite(PSG) v" + prog0[1] + ") available. Would you like to upload to gauge?", "Current Version " + ver1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // autoup is not set here, so replacing only the program does not
                                // produce the unplug prompt.
                                replace_exe(cur_dir + @"backup\PSG.EXE");
                            }
                        }
                    }
                    // The prompt appears only when a firmware upload was accepted in this branch.
                    if (autoup)
                            MessageBox.Show("Done. Please unplug and replug usb.");
                }
                else if (t2g_gauge != null)
                {

                }
                else if (kos_gauge != null)
                {

                }
                else if (kc3c_gauge != null)
                {
                    // The kc3c list is read whole, with no line substitution, and indices 1, 3 and
                    // 5 are used.
                    List<String> prog0 = new List<String>();
                    StreamReader sss = new StreamReader(cur_dir + @"backup\kc3cupload.txt");
                    while (!sss.EndOfStream)
                    {
                        prog0.Add(sss.ReadLine());
                    }
                    sss.Close();
                    sss.Dispose();
                    // In this branch the list file is read before the drive label, so a missing
                    // list throws before the drive is queried.
                    String ver = (new DriveInfo(kc3c_gauge)).VolumeLabel;
                    String papa = ver.Split('v')[1];

                    // P0D compares prog0[3] and offers KC3CPiezo.HEX, and Q0D compares prog0[5]
                    // and offers KC3CQuartz.HEX. Any other code skips the firmware check.
                    if (dat_config[2].Substring(20, 3) == "P0D")
                    {
                        // The same three-part newer test, with prog0[3] as the candidate and papa
                        // as the installed version.
                        if (Convert.ToInt32(prog0[3].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[3].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[3].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[3].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                        {
                            if (MessageBox.Show("New gauge firmware (v" + prog0[3] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                autoup = true;
                                upload_hex(cur_dir + @"backup\KC3CPiezo.HEX");
                            }

                        }
                    }
                    if (dat_config[2].Substring(20, 3) == "Q0D")
                    {
                        // The same test against prog0[5], the entry for the Q0D firmware type.
                        if (Convert.ToInt32(prog0[5].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[5].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[5].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[5].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[5].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[5].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                        {
                            if (MessageBox.Show("New gauge firmware (v" + prog0[5] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                autoup = true;
                                upload_hex(cur_dir + @"backup\KC3CQuartz.HEX");
                            }

                        }
                    }
                    // Unlike the psg branch, this program check always runs once the firmware
                    // check is done.
                    String ver1 = null;
                    try
                    {
                        ver1 = System.Diagnostics.FileVersionInfo.GetVersionInfo(kc3c_gauge + "KC3C.EXE").ProductVersion;
                    }
                    catch
                    {

                    }
                    // The null-first test again, comparing prog0[1] with the three leading parts
                    // of the KC3C.EXE product version.
                    if (ver1 == null || Convert.ToInt32(prog0[1].Split('.')[0]) > Convert.ToInt32(ver1.Split('.')[0]) || (Convert.ToInt32(prog0[1].Split('.')[1]) > Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[1].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])) || (Convert.ToInt32(prog0[1].Split('.')[2]) > Convert.ToInt32(ver1.Split('.')[2])) && (Convert.ToInt32(prog0[1].Split('.')[1]) >= Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[1].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])))
                    {


                        if (MessageBox.Show("New gauge software (Dashboard Lite(KC3C) v" + prog0[1] + ") available. Would you like to upload to gauge?", "Current Version " + ver1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            replace_exe(cur_dir + @"backup\KC3C.EXE");
                        }
                    }
                    // As in the psg branch, only an accepted firmware upload brings up the prompt.
                    if (autoup)
                            MessageBox.Show("Done. Please unplug and replug usb.");

                }
                else if (kc3b_gauge != null)
                {
                    // Follows the kc3c pattern with a single firmware type.
                    List<String> prog0 = new List<String>();
                    StreamReader sss = new StreamReader(cur_dir + @"backup\kc3bupload.txt");
                    while (!sss.EndOfStream)
                    {
                        prog0.Add(sss.ReadLine());
                    }
                    sss.Close();
                    sss.Dispose();
                    String ver = (new DriveInfo(kc3b_gauge)).VolumeLabel;
                    String papa = ver.Split('v')[1];

                    // Only configuration code P0B gets a firmware check, against prog0[3] and
                    // KC3BPiezo.HEX.
                    if (dat_config[2].Substring(20, 3) == "P0B")
                    {
                        if (Convert.ToInt32(prog0[3].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[3].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[3].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[3].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                        {
                            if (MessageBox.Show("New gauge firmware (v" + prog0[3] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                autoup = true;
                                upload_hex(cur_dir + @"backup\KC3BPiezo.HEX");
                            }

                        }
                    }
                    // A failed lookup of KC3B.EXE leaves ver1 null, which offers the program as
                    // out of date.
                    String ver1 = null;
                    try
                    {
                        ver1 = System.Diagnostics.FileVersionInfo.GetVersionInfo(kc3b_gauge + "KC3B.EXE").ProductVersion;
                    }
                    catch
                    {

                    }
                    // Compares prog0[1] with the KC3B.EXE product version using the same
                    // null-first, three-part test.
                    if (ver1 == null || Convert.ToInt32(prog0[1].Split('.')[0]) > Convert.ToInt32(ver1.Split('.')[0]) || (Convert.ToInt32(prog0[1].Split('.')[1]) > Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[1].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])) || (Convert.ToInt32(prog0[1].Split('.')[2]) > Convert.ToInt32(ver1.Split('.')[2])) && (Convert.ToInt32(prog0[1].Split('.')[1]) >= Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[1].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])))
                    {


                        if (MessageBox.Show("New gauge software (Dashboard Lite(KC3B) v" + prog0[1] + ") available. Would you like to upload to gauge?", "Current Version " + ver1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            replace_exe(cur_dir + @"backup\KC3B.EXE");
                        }
                    }
                    if (autoup)
                            MessageBox.Show("Done. Please unplug and replug usb.");

                }
                else if (kc3_gauge != null)
                {
                    // In dashupload.txt the program version sits at index 3 instead of 1, and the
                    // firmware entries are at indices 5, 7, 9 and 11.
                    List<String> prog0 = new List<String>();
                    StreamReader sss = new StreamReader(cur_dir + @"backup\dashupload.txt");
                    while (!sss.EndOfStream)
                    {
                        prog0.Add(sss.ReadLine());
                    }
                    sss.Close();
                    sss.Dispose();
                    String ver = (new DriveInfo(kc3_gauge)).VolumeLabel;
                    String papa = ver.Split('v')[1];

                    // Each configuration code maps to one list index and one HEX file: P00 to 5
                    // and Piezo.HEX, P0L to 7 and Wellhead.HEX, Q00 to 9 and Quartz.HEX, QR0 to 11
                    // and QuartzRTD.HEX. The codes are compared one after another, so a code
                    // matching none of them skips the firmware check.
                    if (dat_config[2].Substring(20, 3) == "P00")
                    {
                        if (Convert.ToInt32(prog0[5].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[5].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[5].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[5].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[5].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[5].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                        {
                            if (MessageBox.Show("New gauge firmware (v" + prog0[5] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                autoup = true;
                                upload_hex(cur_dir + @"backup\Piezo.HEX");
                            }
                        }
                    }
                    // The entry at index 7 is used only for P0L, so a shorter list causes no error
                    // unless this code is configured.
                    if (dat_config[2].Substring(20, 3) == "P0L")
                    {
                        if (Convert.ToInt32(prog0[7].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[7].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[7].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[7].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[7].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[7].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                        {
                            if (MessageBox.Show("New gauge firmware (v" + prog0[7] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                autoup = true;
                                upload_hex(cur_dir + @"backup\Wellhead.HEX");
                            }

                        }
                    }
                    // The entry at index 9 is compared here for configuration Q00.
                    if (dat_config[2].Substring(20, 3) == "Q00")
                    {
                        if (Convert.ToInt32(prog0[9].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[9].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[9].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[9].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[9].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[9].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                        {
                            if (MessageBox.Show("New gauge firmware (v" + prog0[9] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                autoup = true;
                                upload_hex(cur_dir + @"backup\Quartz.HEX");
                            }

                        }
                    }
                    // QR0 uses the last entry read, index 11, so dashupload.txt needs at least
                    // twelve lines for this code.
                    if (dat_config[2].Substring(20, 3) == "QR0")
                    {
                        if (Convert.ToInt32(prog0[11].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[11].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[11].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])) || (Convert.ToInt32(prog0[11].Split('.')[2]) > Convert.ToInt32(papa.Split('.')[2])) && (Convert.ToInt32(prog0[11].Split('.')[1]) >= Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[11].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                        {
                            if (MessageBox.Show("New gauge firmware (v" + prog0[11] + ") available. Would you like to upload to gauge?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                autoup = true;
                                upload_hex(cur_dir + @"backup\QuartzRTD.HEX");
                            }

                        }
                    }
                    String ver1 = null;
                    try
                    {
                        // A failure to read KC3.EXE's version is swallowed and leaves ver1 null.
                        ver1 = System.Diagnostics.FileVersionInfo.GetVersionInfo(kc3_gauge + "KC3.EXE").ProductVersion;
                    }
                    catch
                    {

                    }
                    // The candidate here is prog0[3], the program entry of this list, and the
                    // null-first, three-part test is the same as in the other branches.
                    if (ver1 == null || Convert.ToInt32(prog0[3].Split('.')[0]) > Convert.ToInt32(ver1.Split('.')[0]) || (Convert.ToInt32(prog0[3].Split('.')[1]) > Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])) || (Convert.ToInt32(prog0[3].Split('.')[2]) > Convert.ToInt32(ver1.Split('.')[2])) && (Convert.ToInt32(prog0[3].Split('.')[1]) >= Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])))
                    {


                        if (MessageBox.Show("New gauge software (Dashboard Lite v" + prog0[3] + ") available. Would you like to upload to gauge?", "Current Version " + ver1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            replace_exe(cur_dir + @"backup\KC3.EXE");
                        }
                    }
                    // Shown only if one of the four firmware uploads above was accepted.
                    if (autoup)
                            MessageBox.Show("Done. Please unplug and replug usb.");
                }
                // This check is independent of the gauge chain, so one call can examine both a
                // gauge and a controller. When sab_device is set, bt_con is not examined at all.
                if (sab_device != null)
                {
                    
                }
                else if (bt_con != null)
                {
                    // The controller list btupload.txt is read whole, and its index 1 and index 3
                    // entries are used.
                    List<String> prog0 = new List<String>();
                    StreamReader sss = new StreamReader(cur_dir + @"backup\btupload.txt");
                    while (!sss.EndOfStream)
                    {
                        prog0.Add(sss.ReadLine());
                    }
                    sss.Close();
                    sss.Dispose();
                    // The controller's firmware version is taken from its volume label with the
                    // same split on 'v'.
                    String ver = (new DriveInfo(bt_con)).VolumeLabel;
                    String papa = ver.Split('v')[1];
                    // Only major and minor are compared for the controller, so a third part is
                    // ignored. E.g. 1.2.9 against 1.2.0 is not offered, while 1.3.0 against 1.2.9
                    // is.
                    if (Convert.ToInt32(prog0[3].Split('.')[0]) > Convert.ToInt32(papa.Split('.')[0]) || (Convert.ToInt32(prog0[3].Split('.')[1]) > Convert.ToInt32(papa.Split('.')[1])) && (Convert.ToInt32(prog0[3].Split('.')[0]) >= Convert.ToInt32(papa.Split('.')[0])))
                    {
                        if (MessageBox.Show("New controller firmware (v" + prog0[3] + ") available. Would you like to upload to controller?", "Current Version " + papa, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            autoup = true;
                            upload_hex(cur_dir + @"backup\BTCON.HEX");
                        }
                    }
                    // A missing or unreadable BT_CON.EXE leaves ver1 null.
                    String ver1 = null;
                    try
                    {
                        ver1 = System.Diagnostics.FileVersionInfo.GetVersionInfo(bt_con + "BT_CON.EXE").ProductVersion;
                    }
                    catch
                    {

                    }
                    // The same two-part test for the program, and a null ver1 still offers the
                    // replacement.
                    if (ver1 == null || Convert.ToInt32(prog0[1].Split('.')[0]) > Convert.ToInt32(ver1.Split('.')[0]) || (Convert.ToInt32(prog0[1].Split('.')[1]) > Convert.ToInt32(ver1.Split('.')[1])) && (Convert.ToInt32(prog0[1].Split('.')[0]) >= Convert.ToInt32(ver1.Split('.')[0])))
                    {


                        if (MessageBox.Show("New controller software (BT_CON.EXE v" + prog0[1] + ") available. Would you like to upload to controller?", "Current Version " + ver1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            replace_exe(cur_dir + @"backup\BT_CON.EXE");
                        }
                    }
                    // The prompt depends on autoup, which this block sets when the controller
                    // upload is accepted.
                    if (autoup)
                            MessageBox.Show("Done. Please unplug and replug usb.");
                }
                // Cleared before the normal return so the flag holds no value between calls.
                autoup = false;
                return null;
            }
            catch (Exception e)
            {
                // The catch also clears autoup. Any exception ends the whole check, and devices
                // that come later are not examined. Causes include a missing list file, a short or
                // non-numeric version, a label without 'v', a short configuration line, or an
                // exception from upload_hex or replace_exe.
                autoup = false;
                return e.Message;
            }
        }
    }
}
