/*
 * Two workers reread a connected gauge's data into the form's shared arrays (dat_config,
 * psg_setup, psg_hw, t2g_setup) and then queue new_gauge on the form's thread. For a drive path, a
 * worker deletes BOOT.HEX, waits for the folder to be visible, and reads CONFIG.DAT plus any
 * further files that gauge type has. For Bluetooth, it starts a stack delete job, polls a busy
 * flag while relaying status text to the WaitForm, and splits the returned strings into the same
 * arrays. Both expect to run off the UI thread. If called on it, InvokeRequired is false, so
 * new_gauge, the label clear and the WaitForm close are never queued.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Worker of the single-job delete: reloads the gauge's configuration, setup and hardware
        /// diagnostics into the shared arrays, then closes the handler's wt. Only the first
        /// non-null path is used, in the order psg, t2g, kos, kc3c, kc3b, kc3. Bluetooth is used
        /// only when all of them are null and bluetooth_gauge is set.
        /// </summary>
        internal void listGaugeThread(WaitForm wt)
        {
            ((Action)(() =>
            {
                // The lambda around this block is invoked in place, not started on another thread,
                // so the worker returns only after the whole reload has finished. Every
                // update to a control below goes through BeginInvoke and is made only when
                // InvokeRequired is true.
                try
                {
                    // Paths are built by plain string concatenation, so each gauge field must end
                    // with a directory separator. A psg_gauge of "E:\" gives "E:\BOOT.HEX", while
                    // "E:" would give the drive-relative "E:BOOT.HEX".
                    if (psg_gauge != null)
                    {
                        // gauge_test stays true until the reset after the catch, even when a read
                        // below throws. The Bluetooth branch never sets it.
                        gauge_test = true;
                        // File.Delete raises no error when BOOT.HEX is already absent. It throws
                        // when the folder itself is missing, and that lands in the catch below.
                        File.Delete(psg_gauge + "BOOT.HEX");
                        // A fixed one-second pause comes before the folder check.
                        Thread.Sleep(1000);
                        // The empty loop re-checks Directory.Exists with no delay between checks,
                        // so reading CONFIG.DAT starts only once the folder can be seen again.
                        do
                        {
                        } while (!Directory.Exists(psg_gauge));
                        // Lines fill dat_config from index 0 upward. Entries past the last line
                        // read keep their earlier contents: after a 40-line file and then a
                        // 30-line file, indexes 30 to 39 still hold the older lines. A file longer
                        // than the array throws IndexOutOfRangeException into the catch.
                        StreamReader sr = new StreamReader(psg_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                        // The counter i is reset before each file, so SETUP.DAT fills psg_setup
                        // from its own index 0 and does not continue where CONFIG.DAT stopped.
                        StreamReader sr2 = new StreamReader(psg_gauge + "SETUP.DAT");
                        i = 0;
                        while (sr2.EndOfStream == false)
                        {
                            psg_setup[i] = sr2.ReadLine();
                            i++;
                        }
                        sr2.Close();
                        // HW_DIAG.TXT is read only on this PSG path. Every other drive-connected
                        // type leaves psg_hw as an earlier load left it.
                        StreamReader sr3 = new StreamReader(psg_gauge + "HW_DIAG.TXT");
                        i = 0;
                        while (sr3.EndOfStream == false)
                        {
                            psg_hw[i] = sr3.ReadLine();
                            i++;
                        }
                        sr3.Close();
                    }
                    else if (t2g_gauge != null)
                    {
                        // The T2G branch takes the same delete, pause and wait steps as PSG but
                        // reads just two files. Its SETUP.DAT goes into t2g_setup rather than
                        // psg_setup.
                        gauge_test = true;
                        File.Delete(t2g_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(t2g_gauge));
                        StreamReader sr = new StreamReader(t2g_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                        // With i reset to 0, a T2G setup of 12 lines writes t2g_setup[0] through
                        // t2g_setup[11].
                        StreamReader sr2 = new StreamReader(t2g_gauge + "SETUP.DAT");
                        i = 0;
                        while (sr2.EndOfStream == false)
                        {
                            t2g_setup[i] = sr2.ReadLine();
                            i++;
                        }
                        sr2.Close();
                    }
                    else if (kos_gauge != null)
                    {
                        // KOS reads only CONFIG.DAT, so its setup and hardware arrays are not
                        // touched by this worker.
                        gauge_test = true;
                        File.Delete(kos_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kos_gauge));
                        StreamReader sr = new StreamReader(kos_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (kc3c_gauge != null)
                    {
                        // KC3C follows the same three steps as KOS and likewise reloads dat_config
                        // alone.
                        gauge_test = true;
                        File.Delete(kc3c_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kc3c_gauge));
                        StreamReader sr = new StreamReader(kc3c_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (kc3b_gauge != null)
                    {
                        // KC3B is handled exactly like KC3C, just with its own path field.
                        gauge_test = true;
                        File.Delete(kc3b_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kc3b_gauge));
                        StreamReader sr = new StreamReader(kc3b_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (kc3_gauge != null)
                    {
                        // KC3 is the last drive path checked; it is reached only when the five
                        // fields above are all null.
                        gauge_test = true;
                        File.Delete(kc3_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kc3_gauge));
                        StreamReader sr = new StreamReader(kc3_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (bluetooth_gauge)
                    {
                        // A btDongleState of 2 selects the static BluetoothClassic members. Any
                        // other value uses the per-device service object held in
                        // BluetoothService.btDevices.
                        if (btDongleState == 2)
                        {
                            // The status text is captured before the job starts, so only texts
                            // that appear afterwards are sent to the wait form.
                            string currentStringMSG = BluetoothClassic.btStatusString;
                            // busy is raised before btStackDelete is called, so the wait loop
                            // below cannot exit on a false value left over from an earlier job.
                            // The loop ends only when busy reads false again.
                            BluetoothClassic.btDevices[btPausedHandle].busy = true;
                            // The device slot is indexed with btPausedHandle, but btStackDelete
                            // receives btPausedHandle + 1. With a handle of 3, slot 3 is flagged
                            // and 4 is passed.
                            BluetoothClassic.btStackDelete(btPausedHandle + 1);
                            // Polls every 5 ms. wt receives a new text only when btStatusString
                            // differs from the last one sent, so an unchanged status causes no UI
                            // calls.
                            while (BluetoothClassic.btDevices[btPausedHandle].busy)
                            {
                                if (currentStringMSG != BluetoothClassic.btStatusString)
                                {
                                    currentStringMSG = BluetoothClassic.btStatusString;
                                    if (wt.InvokeRequired)
                                    {
                                        // The lambda reads btStatusString again when it runs on
                                        // the wait form's thread, so it shows the newest text
                                        // rather than the value that triggered it.
                                        wt.BeginInvoke((Action)(() => wt.update_text(BluetoothClassic.btStatusString)));
                                    }
                                }
                                Thread.Sleep(5);
                            }
                            // The string is split on "\r\n" with empty parts kept, and the split
                            // is redone on each pass. A cur_con of "A\r\nB\r\n" gives "A", "B" and
                            // "", so dat_config[0] through dat_config[2] are written, the last
                            // with an empty string.
                            for (int i = 0; i < BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                dat_config[i] = BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            // psg_setup is refilled from the returned setup text by the same split
                            // and index rules, whatever the gauge type.
                            for (int i = 0; i < BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_setup[i] = BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            // hw_diag feeds psg_hw the same way, so a Bluetooth reload always
                            // rewrites all three arrays.
                            for (int i = 0; i < BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_hw[i] = BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                        }
                        else
                        {
                            // The service path mirrors the classic one. It takes status from
                            // BluetoothService but flags, calls and reads the results from the
                            // service of the device at btPausedHandle, with no + 1 offset.
                            string currentStringMSG = BluetoothService.btStatusString;
                            BluetoothService.btDevices[btPausedHandle].service.busy = true;
                            BluetoothService.btDevices[btPausedHandle].service.btStackDelete();
                            // The same 5 ms polling and change-only status forwarding as the
                            // classic branch; only the busy flag's owner differs.
                            while (BluetoothService.btDevices[btPausedHandle].service.busy)
                            {
                                if (currentStringMSG != BluetoothService.btStatusString)
                                {
                                    currentStringMSG = BluetoothService.btStatusString;
                                    if (wt.InvokeRequired)
                                    {
                                        wt.BeginInvoke((Action)(() => wt.update_text(BluetoothService.btStatusString)));
                                    }
                                }
                                Thread.Sleep(5);
                            }
                            // Results come from that same service object's cur_con, psg_setup and
                            // hw_diag strings, split exactly as in the classic branch.
                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                dat_config[i] = BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_setup[i] = BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_hw[i] = BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                        }
                    }
                    // new_gauge is queued only when the try ends without an exception. That
                    // includes the case where no branch matched because every path was null and
                    // bluetooth_gauge was false.
                    if (InvokeRequired)
                    {
                        BeginInvoke((Action)(() => new_gauge()));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the branches above ends here. The message is shown only
                    // when InvokeRequired is true, and the cleanup after the catch still runs. Invoke
                    // waits for the box: on Mono a box still open when the wait form closes leaves its
                    // ShowDialog hanging.
                    if (InvokeRequired)
                    {
                        // The title names the handler that started this worker, which tells the
                        // two workers' errors apart.
                        Invoke((Action)(() => MessageBox.Show(ex.Message, "Error - deleteToolStripMenuItem_Click :(")));
                    }
                }
                // This runs after both success and a caught error, so the next job starts with
                // gauge_test false.
                gauge_test = false;
                if (InvokeRequired)
                {
                    // The label clear is queued after new_gauge on the form's thread, so it runs
                    // after the rebuild request.
                    BeginInvoke((Action)(() => labelCurrentStatus.Text = ""));
                }
                // The wait form is shut down even when the reload failed, so the user is never
                // left on it after an error.
                if (wt.InvokeRequired)
                {
                    // Close and Dispose are queued as two calls, in that order, on the wait form's
                    // thread. Close must run first, since the form cannot be used after Dispose.
                    wt.BeginInvoke((Action)(() => wt.Close()));
                    wt.BeginInvoke((Action)(() => wt.Dispose()));
                }
            }))();
        }

        /// <summary>
        /// Worker of Delete all. For drive-connected gauges this does exactly what listGaugeThread
        /// does, including the same BOOT.HEX delete. Only the Bluetooth branch differs, calling
        /// btStackDeleteAll instead of btStackDelete. Keep the two workers in step when changing
        /// either one.
        /// </summary>
        private void listGaugeThreadAll(WaitForm wt)
        {
            ((Action)(() =>
            {
                // Both the try and the first-match order over the gauge fields mirror
                // listGaugeThread, so a change to one branch there needs the same change here.
                try
                {
                    // A path such as "E:\" gives "E:\BOOT.HEX" here too, so the separator rule for
                    // the fields holds in this worker as well.
                    if (psg_gauge != null)
                    {
                        // gauge_test is raised for drive gauges only and lowered after the catch,
                        // exactly as in the single delete.
                        gauge_test = true;
                        // The same BOOT.HEX delete as listGaugeThread. For drive gauges, Delete
                        // all does no extra clearing in this method.
                        File.Delete(psg_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        // After the fixed one-second pause, this loop polls with no delay until
                        // the folder is visible again.
                        do
                        {
                        } while (!Directory.Exists(psg_gauge));
                        // Lines fill dat_config from 0 upward; shorter files leave older entries
                        // above their last line.
                        StreamReader sr = new StreamReader(psg_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                        // i restarts at 0 so psg_setup and psg_hw each fill from their own first
                        // index.
                        StreamReader sr2 = new StreamReader(psg_gauge + "SETUP.DAT");
                        i = 0;
                        while (sr2.EndOfStream == false)
                        {
                            psg_setup[i] = sr2.ReadLine();
                            i++;
                        }
                        sr2.Close();
                        StreamReader sr3 = new StreamReader(psg_gauge + "HW_DIAG.TXT");
                        i = 0;
                        while (sr3.EndOfStream == false)
                        {
                            psg_hw[i] = sr3.ReadLine();
                            i++;
                        }
                        sr3.Close();
                    }
                    else if (t2g_gauge != null)
                    {
                        // T2G reads CONFIG.DAT and SETUP.DAT, with the setup lines going into
                        // t2g_setup.
                        gauge_test = true;
                        File.Delete(t2g_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(t2g_gauge));
                        StreamReader sr = new StreamReader(t2g_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                        StreamReader sr2 = new StreamReader(t2g_gauge + "SETUP.DAT");
                        i = 0;
                        while (sr2.EndOfStream == false)
                        {
                            t2g_setup[i] = sr2.ReadLine();
                            i++;
                        }
                        sr2.Close();
                    }
                    else if (kos_gauge != null)
                    {
                        // KOS, KC3C, KC3B and KC3 reload only dat_config, as in the single delete.
                        gauge_test = true;
                        File.Delete(kos_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kos_gauge));
                        StreamReader sr = new StreamReader(kos_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (kc3c_gauge != null)
                    {
                        gauge_test = true;
                        File.Delete(kc3c_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kc3c_gauge));
                        StreamReader sr = new StreamReader(kc3c_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (kc3b_gauge != null)
                    {
                        gauge_test = true;
                        File.Delete(kc3b_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kc3b_gauge));
                        StreamReader sr = new StreamReader(kc3b_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (kc3_gauge != null)
                    {
                        gauge_test = true;
                        File.Delete(kc3_gauge + "BOOT.HEX");
                        Thread.Sleep(1000);
                        do
                        {
                        } while (!Directory.Exists(kc3_gauge));
                        StreamReader sr = new StreamReader(kc3_gauge + "CONFIG.DAT");
                        int i = 0;
                        while (sr.EndOfStream == false)
                        {
                            dat_config[i] = sr.ReadLine();
                            i++;
                        }
                        sr.Close();
                    }
                    else if (bluetooth_gauge)
                    {
                        // The dongle-state test chooses the classic or the service path just as in
                        // listGaugeThread.
                        if (btDongleState == 2)
                        {
                            string currentStringMSG = BluetoothClassic.btStatusString;
                            // busy is set before the call, so the wait below cannot end on a stale
                            // false.
                            BluetoothClassic.btDevices[btPausedHandle].busy = true;
                            // This is the only change from the single delete: btStackDeleteAll,
                            // still given btPausedHandle + 1 while slot btPausedHandle is flagged.
                            BluetoothClassic.btStackDeleteAll(btPausedHandle + 1);
                            // This loop polls every 5 ms and forwards only changed status text to
                            // wt.
                            while (BluetoothClassic.btDevices[btPausedHandle].busy)
                            {
                                if (currentStringMSG != BluetoothClassic.btStatusString)
                                {
                                    currentStringMSG = BluetoothClassic.btStatusString;
                                    if (wt.InvokeRequired)
                                    {
                                        wt.BeginInvoke((Action)(() => wt.update_text(BluetoothClassic.btStatusString)));
                                    }
                                }
                                Thread.Sleep(5);
                            }
                            // Splitting keeps empty parts, so a trailing "\r\n" adds one empty
                            // entry to dat_config.
                            for (int i = 0; i < BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                dat_config[i] = BluetoothClassic.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            for (int i = 0; i < BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_setup[i] = BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            for (int i = 0; i < BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_hw[i] = BluetoothClassic.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                        }
                        else
                        {
                            string currentStringMSG = BluetoothService.btStatusString;
                            BluetoothService.btDevices[btPausedHandle].service.busy = true;
                            // On the service path, the all-delete call also takes no handle; it
                            // acts on the service object it is called on.
                            BluetoothService.btDevices[btPausedHandle].service.btStackDeleteAll();
                            // This waits for that service's busy flag to drop before reading its
                            // strings.
                            while (BluetoothService.btDevices[btPausedHandle].service.busy)
                            {
                                if (currentStringMSG != BluetoothService.btStatusString)
                                {
                                    currentStringMSG = BluetoothService.btStatusString;
                                    if (wt.InvokeRequired)
                                    {
                                        wt.BeginInvoke((Action)(() => wt.update_text(BluetoothService.btStatusString)));
                                    }
                                }
                                Thread.Sleep(5);
                            }
                            // The results are read from the same device service that ran the job.
                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                dat_config[i] = BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_setup[i] = BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                            {
                                psg_hw[i] = BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                        }
                    }
                    // The rebuild is queued only when no exception was thrown, including when
                    // nothing matched.
                    if (InvokeRequired)
                    {
                        BeginInvoke((Action)(() => new_gauge()));
                    }
                }
                catch (Exception ex)
                {
                    if (InvokeRequired)
                    {
                        // Invoke blocks this worker until the message box is closed, so the
                        // cleanup below waits for the user.
                        Invoke((Action)(() => MessageBox.Show(ex.Message, "Error - deleteAllToolStripMenuItem_Click :(")));
                    }
                }
                // gauge_test is lowered on both the success path and the caught-error path.
                gauge_test = false;
                if (InvokeRequired)
                {
                    // The label is cleared after the queued new_gauge has run.
                    BeginInvoke((Action)(() => labelCurrentStatus.Text = ""));
                }
                if (wt.InvokeRequired)
                {
                    // Close is queued before Dispose on the wait form's thread, matching the
                    // single-delete worker.
                    wt.BeginInvoke((Action)(() => wt.Close()));
                    wt.BeginInvoke((Action)(() => wt.Dispose()));
                }
            }))();
        }

    }
}
