/*
 * Finishes background jobs started from the main form: replacing a device program, importing a KC3
 * file, copying bootload files and applying a calibration. Each job takes a WaitForm. When it runs
 * off the UI thread, it sends message boxes and the clearing of labelCurrentStatus back through
 * Invoke or BeginInvoke, then queues Close and Dispose on the wait form. Six small wrappers fill
 * in a target folder, program name, subject builder and success text for replace_exe. replace_exe
 * writes the new bytes, then mails the old and new product versions.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AxAcroPDFLib;
using System.IO;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.Net.Mail;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {

        // Builds the mail subject from the gauge configuration.
        private static string dat_config_subject()
        {
            // Int64 parsing strips leading zeros, so a ten-character field "0000001234" becomes
            // "1234". A line that is too short or not numeric throws, and replace_exe catches that
            // after the program has already been written.
            return dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
        }

        /// <summary>
        /// Takes five characters from index 11 of entry 1 and ten characters from index 9 of entry
        /// 12, with the number's leading zeros removed the same way.
        /// </summary>
        private static string sab_setup_subject()
        {
            return sab_setup[1].Substring(11, 5) + " - " + Convert.ToInt64(sab_setup[12].Substring(9, 10)).ToString();
        }

        /// <summary>
        /// Takes three characters from index 12 of entry 1 and ten characters from index 9 of entry
        /// 15.
        /// </summary>
        private static string bt_setup_subject()
        {
            return bt_setup[1].Substring(12, 3) + " - " + Convert.ToInt64(bt_setup[15].Substring(9, 10)).ToString();
        }

        /// <summary>
        /// The four gauge wrappers share the dat_config subject and success text and differ only in
        /// folder and program name.
        /// </summary>
        private void replace_kos_exe(BinaryReader exeinput, string file_name, WaitForm wt)
        {
            replace_exe(exeinput, file_name, kos_gauge, "KOS.EXE", dat_config_subject, "Dashboard Lite Updated.", wt);
        }

        private void replace_kc3c_exe(BinaryReader exeinput, string file_name, WaitForm wt)
        {
            replace_exe(exeinput, file_name, kc3c_gauge, "KC3C.EXE", dat_config_subject, "Dashboard Lite Updated.", wt);
        }

        private void replace_kc3b_exe(BinaryReader exeinput, string file_name, WaitForm wt)
        {
            replace_exe(exeinput, file_name, kc3b_gauge, "KC3B.EXE", dat_config_subject, "Dashboard Lite Updated.", wt);
        }

        private void replace_kc3_exe(BinaryReader exeinput, string file_name, WaitForm wt)
        {
            replace_exe(exeinput, file_name, kc3_gauge, "KC3.EXE", dat_config_subject, "Dashboard Lite Updated.", wt);
        }

        /// <summary>
        /// Uses the sab_setup subject instead of dat_config.
        /// </summary>
        private void replace_sab_exe(BinaryReader exeinput, string file_name, WaitForm wt)
        {
            replace_exe(exeinput, file_name, sab_device, "SAB.EXE", sab_setup_subject, "SAB.EXE Updated.", wt);
        }

        private void replace_bt_con_exe(BinaryReader exeinput, string file_name, WaitForm wt)
        {
            replace_exe(exeinput, file_name, bt_con, "BT_CON.EXE", bt_setup_subject, "BT_CON.EXE Updated.", wt);
        }

        // Writes the new program over the device's copy and mails the version change.
        private void replace_exe(BinaryReader exeinput, string file_name, string target_dir, string exe_name, Func<string> make_subject, string success_msg, WaitForm wt)
        {
            try
            {
                // The folder is joined by plain concatenation, so target_dir must already end with
                // a separator.
                string target = target_dir + exe_name;
                // The old version is read before the file is overwritten. When no file exists it
                // is empty, and the mail reads "update from  to ...".
                string old_version = File.Exists(target) ? FileVersionInfo.GetVersionInfo(target).ProductVersion : "";

                // The stream length is cast to int, so this reads the whole stream in one call.
                byte[] data = exeinput.ReadBytes((int)exeinput.BaseStream.Length);
                BinaryWriter writer = new BinaryWriter(File.Create(target));
                writer.Write(data);
                writer.Close();

                // The new version comes from the source path file_name, not from the copy just
                // written.
                string body = exe_name + " update from " + old_version + " to " + FileVersionInfo.GetVersionInfo(file_name).ProductVersion;
                Application.DoEvents();

                // The subject is built after writing, so a failure here keeps the new program but
                // sends no mail.
                string subject = make_subject();
                send_mail(subject, body);

                // The success box appears only outside automatic updates and only when this runs
                // off the UI thread. Invoke waits for it: on Mono a box still open when the wait form
                // closes leaves the wait form's ShowDialog hanging.
                if (!autoup && InvokeRequired)
                    Invoke(new Action(() => MessageBox.Show(success_msg, "Success :)")));
            }
            catch (Exception ex)
            {
                // The error box, like the success box, is shown only when running off the UI
                // thread.
                if (InvokeRequired)
                    Invoke(new Action(() => MessageBox.Show(ex.Message, "Error - replace_exe :(")));
            }

            if (InvokeRequired)
                BeginInvoke(new Action(() => labelCurrentStatus.Text = ""));

            // Close is queued before Dispose on the wait form's thread. When this runs on that
            // thread, nothing closes the wait form.
            if (wt.InvokeRequired)
            {
                wt.BeginInvoke(new Action(() => wt.Close()));
                wt.BeginInvoke(new Action(() => wt.Dispose()));
            }
        }

        private void import_kc3_file(string filename, string[] fields, WaitForm wt)
        {
            try
            {
                // upload_kc3 takes the wait form before the fields, unlike this method.
                upload_kc3(filename, wt, fields);
            }
            catch (Exception ex)
            {
                // BeginInvoke does not wait for the box, so the status clear and wait-form close
                // follow at once.
                if (InvokeRequired)
                    BeginInvoke(new Action(() => MessageBox.Show(ex.Message, "Error - import_data :(")));
            }

            if (InvokeRequired)
                BeginInvoke(new Action(() => labelCurrentStatus.Text = ""));

            if (wt.InvokeRequired)
            {
                wt.BeginInvoke(new Action(() => wt.Close()));
                wt.BeginInvoke(new Action(() => wt.Dispose()));
            }
        }

        // Copies the job files into the bootload folder, numbering after the highest existing one.
        private void copy_bootload_files(List<string> job_list, WaitForm wt)
        {
            List<string> existing = new List<string>();

            try
            {
                // The root of the working directory's drive, for example "C:\\".
                string drive = Path.GetPathRoot(Directory.GetCurrentDirectory());
                // Matches every name starting with "Bootload (" in the drive's KC3 Data folder.
                existing.AddRange(Directory.GetFiles(drive + "KC3 Data\\", "Bootload (*"));

                int offset = 0;

                if (existing.Count != 0)
                {
                    for (int i = 0; i < existing.Count; i++)
                    {
                        try
                        {
                            // "Bootload (7).KC3" yields "7". Names without a parenthesised number
                            // throw and are skipped by the empty catch.
                            string number = existing[i].Split('(')[1].Split(')')[0];
                            int value = Convert.ToInt32(number);
                            if (value > offset)
                                offset = value;
                        }
                        catch
                        {
                        }
                    }
                }

                for (int i = 0; i < job_list.Count; i++)
                {
                    try
                    {
                        // With a highest existing number of 7, two jobs become "Bootload (8).KC3"
                        // and "Bootload (9).KC3". A failed copy is skipped and leaves a gap in the
                        // numbering.
                        string target = Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data\\Bootload (" + (offset + i + 1) + ").KC3";
                        File.Copy(job_list[i], target);
                        // Setting only Archive replaces any other attributes the copied file
                        // carried.
                        File.SetAttributes(target, FileAttributes.Archive);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            // Reached even when the folder is missing, because that failure is swallowed by the
            // outer catch.
            if (InvokeRequired)
                BeginInvoke(new Action(() => labelCurrentStatus.Text = ""));

            if (wt.InvokeRequired)
            {
                wt.BeginInvoke(new Action(() => wt.Close()));
                wt.BeginInvoke(new Action(() => wt.Dispose()));
            }
        }

        private void apply_calibration(long caluid, DataTable dt, int calc_ind, string cal_str, WaitForm wt)
        {
            // dt needs at least one row with a fourth column. The calculation index is passed as
            // text.
            calculate_values(caluid, dt.Rows[0].ItemArray[3].ToString(), calc_ind.ToString(), cal_str);

            if (wt.InvokeRequired)
            {
                wt.BeginInvoke(new Action(() => wt.Close()));
                wt.BeginInvoke(new Action(() => wt.Dispose()));
            }
        }
   }
}
