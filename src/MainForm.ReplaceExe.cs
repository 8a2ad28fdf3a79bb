/*
 * Uploads a chosen EXE file to whichever gauge, device or controller is currently connected.
 * replace_exe opens the file for reading, picks the first non-null connection field in a fixed
 * order, and checks the file length against that target's size limit. It then runs the matching
 * replace routine on a background thread while a modal WaitForm blocks the UI thread. The PSG and
 * Tortugo targets go through PsgExeUpdate and TortugoExeUpdate objects built from the reader, this
 * form and the file name; the others call replace_*_exe methods of this form with the reader, file
 * name and wait form. Any exception thrown along the way is reported in a message box.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Resources;
using Microsoft.VisualBasic.PowerPacks;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SQLite;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using AxAcroPDFLib;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dashboard_Professional
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs on the UI thread: it sets labelCurrentStatus.Text and shows dialogs directly, and
        /// it returns only after the wait dialog closes.
        /// </summary>
        private void replace_exe(string file_name)
        {
            // file_path is used only to open the file; the worker routines receive the original
            // file_name.
            var file_path = file_name;
            // A missing or unreadable file makes File.Open throw, which jumps to the catch below,
            // so no branch runs and no thread is started.
            try
            {
                //Open EXE file.
                var exeinput = new BinaryReader(File.Open(file_path, FileMode.Open, FileAccess.Read, FileShare.Read));

                // The else-if chain picks one target even if several connection fields are set, in
                // this order: psg_gauge, t2g_gauge, kos_gauge, kc3c_gauge, kc3b_gauge, kc3_gauge,
                // sab_device, bt_con. For example, with both psg_gauge and kc3_gauge set, only the
                // PSG upload runs.
                if (psg_gauge != null)
                {
                    // The PSG limit is 524288 bytes (512 KiB), compared against the opened
                    // stream's length. A 400000-byte file passes here, but the same file would
                    // fail the 327680-byte check on the KOS or KC3 family branches. An empty file
                    // (length 0) passes every limit.
                    if (exeinput.BaseStream.Length <= 524288)
                    {
                        //Send to gauge.
                        labelCurrentStatus.Text = "Uploading Dashboard Lite to gauge. Please wait...";

                        WaitForm WaitFormObject = new WaitForm("Uploading Dashboard Lite to gauge...", 0);
                        // The worker thread captures exeinput and WaitFormObject from this scope.
                        // The reader is opened once above and handed to whichever device's
                        // replace runs.
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            new PsgExeUpdate { input = new ExeInput { exeinput = exeinput }, target = new ExeUpdateTarget { owner = this, file_name = file_name }, wt = WaitFormObject }.Replace();
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        // Both culture settings are applied before Start, so the worker runs with
                        // enCI from its first instruction.
                        UploadThread.CurrentUICulture = enCI;

                        // As a background thread, the worker does not keep the process alive if
                        // the application exits during an upload.
                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        // ShowDialog blocks this method until the wait form closes. The worker
                        // closes it when the replace is done.
                        WaitFormObject.ShowDialog();
                        // If the dialog returns while the worker is still running, the thread is
                        // aborted here. That way the reader is not closed underneath a running
                        // upload.
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        // An oversized file starts no upload and no thread. The reader is still
                        // closed after the chain.
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }
                }
                else if (t2g_gauge != null)
                {
                    // The T2G branch uses the same 524288-byte limit as PSG; only the update
                    // object differs.
                    if (exeinput.BaseStream.Length <= 524288)
                    {
                        //Send to gauge.
                        labelCurrentStatus.Text = "Uploading Dashboard Lite to gauge. Please wait...";

                        WaitForm WaitFormObject = new WaitForm("Uploading Dashboard Lite to gauge...", 0);
                        // Same pattern as the PSG branch: the lambda captures this branch's
                        // exeinput, file_name and WaitFormObject.
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            new TortugoExeUpdate { input = new ExeInput { exeinput = exeinput }, target = new ExeUpdateTarget { owner = this, file_name = file_name }, wt = WaitFormObject }.Replace();
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        UploadThread.CurrentUICulture = enCI;

                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        // Modal until the wait form is closed, as in the PSG branch.
                        WaitFormObject.ShowDialog();
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }
                }
                else if (kos_gauge != null)
                {
                    // KOS and the three KC3 variants share a smaller 327680-byte (320 KiB) limit.
                    // A 400000-byte file is therefore rejected here with the size message.
                    if (exeinput.BaseStream.Length <= 327680)
                    {
                        //Send to gauge.
                        labelCurrentStatus.Text = "Uploading Dashboard Lite to gauge. Please wait...";

                        WaitForm WaitFormObject = new WaitForm("Uploading Dashboard Lite to gauge...", 0);
                        // Unlike the PSG and T2G branches, this worker calls a replace method on
                        // this form directly, passing the shared reader, the file name and the
                        // wait form.
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            replace_kos_exe(exeinput, file_name, WaitFormObject);
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        UploadThread.CurrentUICulture = enCI;

                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        WaitFormObject.ShowDialog();
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }
                }
                else if (kc3c_gauge != null)
                {
                    // Same 327680-byte limit as KOS, with the KC3C-specific replace method.
                    if (exeinput.BaseStream.Length <= 327680)
                    {
                        //Send to gauge.
                        labelCurrentStatus.Text = "Uploading Dashboard Lite to gauge. Please wait...";

                        WaitForm WaitFormObject = new WaitForm("Uploading Dashboard Lite to gauge...", 0);
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            replace_kc3c_exe(exeinput, file_name, WaitFormObject);
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        UploadThread.CurrentUICulture = enCI;

                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        WaitFormObject.ShowDialog();
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }
                }
                else if (kc3b_gauge != null)
                {
                    // Same 327680-byte limit, with the KC3B-specific replace method.
                    if (exeinput.BaseStream.Length <= 327680)
                    {
                        //Send to gauge.
                        labelCurrentStatus.Text = "Uploading Dashboard Lite to gauge. Please wait...";

                        WaitForm WaitFormObject = new WaitForm("Uploading Dashboard Lite to gauge...", 0);
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            replace_kc3b_exe(exeinput, file_name, WaitFormObject);
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        UploadThread.CurrentUICulture = enCI;

                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        WaitFormObject.ShowDialog();
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }
                }
                else if (kc3_gauge != null)
                {
                    // kc3_gauge is checked after kc3c_gauge and kc3b_gauge, so it is reached only
                    // when both of those are null.
                    if (exeinput.BaseStream.Length <= 327680)
                    {
                        //Send to gauge.
                        labelCurrentStatus.Text = "Uploading Dashboard lite to gauge. Please wait...";

                        WaitForm WaitFormObject = new WaitForm("Uploading Dashboard lite to gauge...", 0);
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            replace_kc3_exe(exeinput, file_name, WaitFormObject);
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        UploadThread.CurrentUICulture = enCI;

                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        WaitFormObject.ShowDialog();
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }
                }
                else if (sab_device != null)
                {
                    // The SAB device and the BT_CON controller have the smallest limit, 65536
                    // bytes (64 KiB). A 70000-byte file passes every gauge branch but fails here.
                    if (exeinput.BaseStream.Length <= 65536)
                    {
                        //Send to device.
                        labelCurrentStatus.Text = "Uploading SAB.EXE to device. Please wait...";

                        // The status and wait texts here name SAB.EXE rather than the gauge upload
                        // text used by the branches above.
                        WaitForm WaitFormObject = new WaitForm("Uploading SAB.EXE to device...", 0);
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            replace_sab_exe(exeinput, file_name, WaitFormObject);
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        UploadThread.CurrentUICulture = enCI;

                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        WaitFormObject.ShowDialog();
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }
                }
                else if(bt_con != null)
                {
                    // bt_con is checked last, so its upload runs only when no gauge and no SAB
                    // device is set.
                    if (exeinput.BaseStream.Length <= 65536)
                    {
                        //Send to controller.
                        labelCurrentStatus.Text = "Uploading BT_CON.EXE to controller. Please wait...";

                        WaitForm WaitFormObject = new WaitForm("Uploading BT_CON.EXE to controller...", 0);
                        // Same worker pattern; replace_bt_con_exe receives the shared reader, the
                        // file name and this branch's wait form.
                        Thread UploadThread = new Thread(delegate()
                        {
                            //Write.
                            replace_bt_con_exe(exeinput, file_name, WaitFormObject);
                        });
                        // Set culture for thread to en-US
                        UploadThread.CurrentCulture = enCI;
                        UploadThread.CurrentUICulture = enCI;

                        UploadThread.IsBackground = true;
                        UploadThread.Start();
                        WaitFormObject.ShowDialog();
                        if (UploadThread.IsAlive)
                        {
                            UploadThread.Abort();
                        }
                    }
                    else
                    {
                        MessageBox.Show("EXE file size incorrect.", "Error :(");
                    }                
                }
                else
                {
                    // Reached when every connection field is null. The file has already been
                    // opened and is closed just below.
                    MessageBox.Show("No tool connected.", "Error :(");
                }

                // The reader is closed only after the dialog has returned and any live upload
                // thread has been aborted. Closing it earlier would pull the stream out from under
                // the replace while it still reads.
                exeinput.Close();
            }
            catch (Exception e)
            {
                //Error occured.
                MessageBox.Show(e.Message);
            }
        }
	}
}
