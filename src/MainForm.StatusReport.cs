/*
 * Gathers a connected device's configuration and diagnostics into one text report and sends it
 * through send_mail, with a subject that identifies the unit. At most one source is used, tested
 * in order: the drive-mounted gauges psg, t2g, kos, kc3c, kc3b and kc3, then sab_device, then
 * bt_con, then a Bluetooth gauge. Each drive branch deletes BOOT.HEX and waits until the drive
 * path exists. It then reads CONFIG.DAT into dat_config, reads HW_DIAG.TXT and, for psg and t2g
 * only, SETUP.DAT, and queues new_gauge on the UI thread. The sab and bt branches use setup arrays
 * already in memory, and the Bluetooth branch uses strings held by the Bluetooth stack. The wait
 * form is closed and gauge_test reset at the end, whatever happened.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using InTheHand.Net;
using InTheHand.Net.Sockets;

using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Net.Mail;
using System.Net.Mime;
using System.Reflection;
using System.Timers;
using System.Security.Cryptography;
using System.Security;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Expects to run on a worker thread alongside wt, because it blocks with Thread.Sleep and
        /// a wait loop and reaches the form and wt through BeginInvoke when InvokeRequired is true.
        /// Nothing is sent if no device field is set and bluetooth_gauge is false.
        /// </summary>
        private void sendReport(WaitForm wt)
        {
            try
            {
                // File names are appended directly to psg_gauge, so it must end in a path
                // separator; for example, "E:\" gives "E:\CONFIG.DAT".
                if (psg_gauge != null)
                {
                    string backup_content = "";

                    // gauge_test stays true while the gauge files are read and is cleared before
                    // mailing. It is cleared again at the end, so an exception here cannot leave
                    // it set.
                    gauge_test = true;
                    File.Delete(psg_gauge + "BOOT.HEX");
                    // After BOOT.HEX is deleted, the thread sleeps one second and then spins until
                    // the gauge path exists. There is no timeout, so it stays in that loop for as
                    // long as the path is absent.
                    Thread.Sleep(1000);
                    while (!Directory.Exists(psg_gauge)) ;

                    StreamReader cfg = new StreamReader(psg_gauge + "CONFIG.DAT");
                    int n = 0;
                    // Each CONFIG.DAT line goes into dat_config by index and into the report
                    // followed by "\n". The subject needs at least 83 lines, and entries beyond
                    // the lines read keep their earlier values.
                    while (!cfg.EndOfStream)
                    {
                        dat_config[n] = cfg.ReadLine();
                        backup_content = backup_content + dat_config[n] + "\n";
                        n++;
                    }
                    cfg.Close();

                    // diag is local and holds at most 100 lines. A longer HW_DIAG.TXT throws
                    // IndexOutOfRangeException, which the catch reports.
                    string[] diag = new string[100];
                    StreamReader hw = new StreamReader(psg_gauge + "HW_DIAG.TXT");
                    backup_content = backup_content + "\n";
                    n = 0;
                    while (!hw.EndOfStream)
                    {
                        diag[n] = hw.ReadLine();
                        backup_content = backup_content + diag[n] + "\n";
                        n++;
                    }
                    hw.Close();

                    // SETUP.DAT is read only in the psg and t2g branches; its lines also refill
                    // psg_setup here.
                    StreamReader setup = new StreamReader(psg_gauge + "SETUP.DAT");
                    backup_content = backup_content + "\n";
                    n = 0;
                    while (!setup.EndOfStream)
                    {
                        psg_setup[n] = setup.ReadLine();
                        backup_content = backup_content + psg_setup[n] + "\n";
                        n++;
                    }
                    setup.Close();

                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    // Two AboutForm instances are created just to read the product name and
                    // version, which are written as the product name followed by " v" and the
                    // version.
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    // BeginInvoke does not wait, so new_gauge may still be running on the UI
                    // thread while the mail is being sent.
                    if (InvokeRequired)
                        BeginInvoke(new Action(() => new_gauge()));

                    gauge_test = false;
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string email_output = send_mail(dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString(), backup_content);

                    // A non-empty result from send_mail is treated as an error and shown as it is.
                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (t2g_gauge != null)
                {
                    // Same steps as the psg branch, except that the SETUP.DAT lines go into
                    // t2g_setup.
                    string backup_content = "";

                    gauge_test = true;
                    File.Delete(t2g_gauge + "BOOT.HEX");
                    Thread.Sleep(1000);
                    while (!Directory.Exists(t2g_gauge)) ;

                    StreamReader cfg = new StreamReader(t2g_gauge + "CONFIG.DAT");
                    int n = 0;
                    while (!cfg.EndOfStream)
                    {
                        dat_config[n] = cfg.ReadLine();
                        backup_content = backup_content + dat_config[n] + "\n";
                        n++;
                    }
                    cfg.Close();

                    string[] diag = new string[100];
                    StreamReader hw = new StreamReader(t2g_gauge + "HW_DIAG.TXT");
                    backup_content = backup_content + "\n";
                    n = 0;
                    while (!hw.EndOfStream)
                    {
                        diag[n] = hw.ReadLine();
                        backup_content = backup_content + diag[n] + "\n";
                        n++;
                    }
                    hw.Close();

                    StreamReader setup = new StreamReader(t2g_gauge + "SETUP.DAT");
                    backup_content = backup_content + "\n";
                    n = 0;
                    while (!setup.EndOfStream)
                    {
                        t2g_setup[n] = setup.ReadLine();
                        backup_content = backup_content + t2g_setup[n] + "\n";
                        n++;
                    }
                    setup.Close();

                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    if (InvokeRequired)
                        BeginInvoke(new Action(() => new_gauge()));

                    gauge_test = false;
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string email_output = send_mail(dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString(), backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (kos_gauge != null)
                {
                    // The kos, kc3c and kc3b branches follow the same steps but read no SETUP.DAT,
                    // so their report holds only CONFIG.DAT, HW_DIAG.TXT and the software line.
                    string backup_content = "";

                    gauge_test = true;
                    File.Delete(kos_gauge + "BOOT.HEX");
                    Thread.Sleep(1000);
                    while (!Directory.Exists(kos_gauge)) ;

                    StreamReader cfg = new StreamReader(kos_gauge + "CONFIG.DAT");
                    int n = 0;
                    while (!cfg.EndOfStream)
                    {
                        dat_config[n] = cfg.ReadLine();
                        backup_content = backup_content + dat_config[n] + "\n";
                        n++;
                    }
                    cfg.Close();

                    string[] diag = new string[100];
                    StreamReader hw = new StreamReader(kos_gauge + "HW_DIAG.TXT");
                    backup_content = backup_content + "\n";
                    n = 0;
                    while (!hw.EndOfStream)
                    {
                        diag[n] = hw.ReadLine();
                        backup_content = backup_content + diag[n] + "\n";
                        n++;
                    }
                    hw.Close();

                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    if (InvokeRequired)
                        BeginInvoke(new Action(() => new_gauge()));

                    gauge_test = false;
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string email_output = send_mail(dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString(), backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (kc3c_gauge != null)
                {
                    // Matches the kos branch apart from the path field it reads.
                    string backup_content = "";

                    gauge_test = true;
                    File.Delete(kc3c_gauge + "BOOT.HEX");
                    Thread.Sleep(1000);
                    while (!Directory.Exists(kc3c_gauge)) ;

                    StreamReader cfg = new StreamReader(kc3c_gauge + "CONFIG.DAT");
                    int n = 0;
                    while (!cfg.EndOfStream)
                    {
                        dat_config[n] = cfg.ReadLine();
                        backup_content = backup_content + dat_config[n] + "\n";
                        n++;
                    }
                    cfg.Close();

                    string[] diag = new string[100];
                    StreamReader hw = new StreamReader(kc3c_gauge + "HW_DIAG.TXT");
                    backup_content = backup_content + "\n";
                    n = 0;
                    while (!hw.EndOfStream)
                    {
                        diag[n] = hw.ReadLine();
                        backup_content = backup_content + diag[n] + "\n";
                        n++;
                    }
                    hw.Close();

                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    if (InvokeRequired)
                        BeginInvoke(new Action(() => new_gauge()));

                    gauge_test = false;
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string email_output = send_mail(dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString(), backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (kc3b_gauge != null)
                {
                    // Matches the kos branch apart from the path field it reads.
                    string backup_content = "";

                    gauge_test = true;
                    File.Delete(kc3b_gauge + "BOOT.HEX");
                    Thread.Sleep(1000);
                    while (!Directory.Exists(kc3b_gauge)) ;

                    StreamReader cfg = new StreamReader(kc3b_gauge + "CONFIG.DAT");
                    int n = 0;
                    while (!cfg.EndOfStream)
                    {
                        dat_config[n] = cfg.ReadLine();
                        backup_content = backup_content + dat_config[n] + "\n";
                        n++;
                    }
                    cfg.Close();

                    string[] diag = new string[100];
                    StreamReader hw = new StreamReader(kc3b_gauge + "HW_DIAG.TXT");
                    backup_content = backup_content + "\n";
                    n = 0;
                    while (!hw.EndOfStream)
                    {
                        diag[n] = hw.ReadLine();
                        backup_content = backup_content + diag[n] + "\n";
                        n++;
                    }
                    hw.Close();

                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    if (InvokeRequired)
                        BeginInvoke(new Action(() => new_gauge()));

                    gauge_test = false;
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string email_output = send_mail(dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString(), backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (kc3_gauge != null)
                {
                    string backup_content = "";

                    gauge_test = true;
                    File.Delete(kc3_gauge + "BOOT.HEX");
                    Thread.Sleep(1000);
                    while (!Directory.Exists(kc3_gauge)) ;

                    StreamReader cfg = new StreamReader(kc3_gauge + "CONFIG.DAT");
                    int n = 0;
                    while (!cfg.EndOfStream)
                    {
                        dat_config[n] = cfg.ReadLine();
                        backup_content = backup_content + dat_config[n] + "\n";
                        n++;
                    }
                    cfg.Close();

                    string[] diag = new string[100];
                    StreamReader hw = new StreamReader(kc3_gauge + "HW_DIAG.TXT");
                    // Only this drive branch puts a "[HW_DIAG]" header line before the diagnostic
                    // lines.
                    backup_content = backup_content + "\n[HW_DIAG]\n";
                    n = 0;
                    while (!hw.EndOfStream)
                    {
                        diag[n] = hw.ReadLine();
                        backup_content = backup_content + diag[n] + "\n";
                        n++;
                    }
                    hw.Close();

                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    if (InvokeRequired)
                        BeginInvoke(new Action(() => new_gauge()));

                    gauge_test = false;
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string email_output = send_mail(dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString(), backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (sab_device != null)
                {
                    // The sab_device and bt_con branches use setup lines already held in memory,
                    // so nothing is read from a drive, gauge_test is untouched and new_gauge is
                    // not queued.
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string backup_content = "";
                    string user_id;

                    user_id = sab_setup[1].Substring(11, 5) + " - " + Convert.ToInt64(sab_setup[12].Substring(9, 10)).ToString();

                    // Only the first 20 entries are scanned and null ones are skipped, so missing
                    // lines add no blank lines to the report.
                    for (int n = 0; n < 20; n++)
                    {
                        if (sab_setup[n] != null)
                            backup_content = backup_content + sab_setup[n] + "\n";
                    }
                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    string email_output = send_mail(user_id, backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (bt_con != null)
                {
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Sending report...")));

                    string backup_content = "";
                    string user_id;

                    user_id = bt_setup[1].Substring(12, 3) + " - " + Convert.ToInt64(bt_setup[15].Substring(9, 10)).ToString();

                    for (int n = 0; n < 20; n++)
                    {
                        if (bt_setup[n] != null)
                            backup_content = backup_content + bt_setup[n] + "\n";
                    }
                    backup_content = backup_content + "\n";
                    backup_content = backup_content + "[SOFTWARE]\n";
                    backup_content = backup_content + new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion) + "\n";

                    string email_output = send_mail(user_id, backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
                else if (bluetooth_gauge)
                {
                    string backup_content = "";

                    // The character at index 22 of dat_config[2] picks the sections. B and D send
                    // cur_con then hw_diag, C puts psg_setup between them, and any other value
                    // adds a "[HW_DIAG]" header before hw_diag. dat_config is not reread in this
                    // branch, so it holds whatever the form last loaded.
                    switch (dat_config[2].Substring(22,1))
                    {
                        case "B":
                            // btDongleState 2 selects the static BluetoothClassic state; any other
                            // value uses the service of the device at btPausedHandle, as in
                            // save_kc3_backup.
                            if (btDongleState == 2)
                            {
                                backup_content += BluetoothClassic.cur_con;
                                backup_content += BluetoothClassic.hw_diag;
                            }
                            else
                            {
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.cur_con;
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.hw_diag;
                            }
                            break;
                        case "C":
                            if (btDongleState == 2)
                            {
                                backup_content += BluetoothClassic.cur_con;
                                backup_content += BluetoothClassic.psg_setup;
                                backup_content += BluetoothClassic.hw_diag;
                            }
                            else
                            {
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.cur_con;
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.psg_setup;
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.hw_diag;
                            }
                            break;
                        case "D":
                            if (btDongleState == 2)
                            {
                                backup_content += BluetoothClassic.cur_con;
                                backup_content += BluetoothClassic.hw_diag;
                            }
                            else
                            {
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.cur_con;
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.hw_diag;
                            }
                            break;
                        default:
                            if (btDongleState == 2)
                            {
                                backup_content += BluetoothClassic.cur_con;
                                backup_content += "\n[HW_DIAG]\n" + BluetoothClassic.hw_diag;
                            }
                            else
                            {
                                backup_content += BluetoothService.btDevices[btPausedHandle].service.cur_con;
                                backup_content += "\n[HW_DIAG]\n" + BluetoothService.btDevices[btPausedHandle].service.hw_diag;
                            }
                            break;
                    }

                    // This branch adds no [SOFTWARE] section, and its progress text differs from
                    // the other branches.
                    if (wt.InvokeRequired)
                        wt.BeginInvoke(new Action(() => wt.update_text("Backing up configuration online...")));

                    // The subject is built from dat_config in the same way as in the drive
                    // branches, so the same index and number-format rules apply.
                    string email_output = send_mail(dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString(), backup_content);

                    if (email_output != "")
                    {
                        MessageBox.Show(email_output, "Error :(");
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box is shown on the UI thread (Invoke waits for it: on Mono a box still
                // open when the wait form closes leaves its ShowDialog hanging); the cleanup below runs
                // afterwards.
                if (this.InvokeRequired)
                    this.Invoke(new Action(() => MessageBox.Show(ex.Message, "Error - sendReport :(")));
            }
            // Runs after success and after a caught error, so an exception in a drive branch never
            // leaves gauge_test true.
            gauge_test = false;
            if (this.InvokeRequired)
                this.BeginInvoke(new Action(() => this.labelCurrentStatus.Text = ""));

            // Close and Dispose are queued separately, and BeginInvoke keeps their order on the UI
            // thread, so the form is closed before it is disposed.
            if (wt.InvokeRequired)
            {
                wt.BeginInvoke(new Action(() => wt.Close()));
                wt.BeginInvoke(new Action(() => wt.Dispose()));
            }
        }
    }
}
