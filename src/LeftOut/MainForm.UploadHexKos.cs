// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.SyncAndHexUpload.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- repeat of KosUpload.UploadKosFiles (MainForm.UploadWorkers.cs), which KOS_Lang.drawload runs: this copy restores the KOS program as KOSWIN.EXE, while upload_hex reads and replace_kos_exe writes KOS.EXE; its LogError exists nowhere
        /// <summary>
        /// Same sequence for kos_gauge without a SETUP.DAT: BOOT.HEX, then CONFIG.DAT, then
        /// KOSWIN.EXE.
        /// </summary>
        private void upload_hex_kos(string kosexe_file, string hex_file)
        {
            // Becomes true only when all three writes and send_mail have finished without
            // throwing.
            bool success = false;
            // Substring(16, 3) takes the characters at positions 16 to 18 of the second config
            // entry. A shorter entry throws here, before the worker starts, so the exception
            // reaches the caller.
            string body = "Upload from " + dat_config[1].ToString().Substring(16, 3) + " to ";
            WaitForm wt = new WaitForm();
            // The file work runs on a new thread while ShowDialog below blocks the calling thread
            // until the worker closes the dialog.
            new Thread(delegate ()
            {
                try
                {
                    // All three inputs are read completely into memory before anything is created
                    // on the gauge, so a read failure leaves the gauge's files as they were.
                    byte[] array = new byte[hexinput.BaseStream.Length];
                    array = hexinput.ReadBytes((int)hexinput.BaseStream.Length);
                    byte[] array2 = new byte[configinput.BaseStream.Length];
                    array2 = configinput.ReadBytes((int)configinput.BaseStream.Length);
                    byte[] array3 = new byte[kosexeinput.BaseStream.Length];
                    array3 = kosexeinput.ReadBytes((int)kosexeinput.BaseStream.Length);
                    // The volume label is read before the writes and again after them, so the mail
                    // body reads like "Upload from ABC to LABEL1 to LABEL2".
                    body = body + new DriveInfo(kos_gauge).VolumeLabel + " to ";
                    // gauge_test is true from the BOOT.HEX write until KOSWIN.EXE is written. A
                    // failure while writing BOOT.HEX is swallowed, and the steps below still run.
                    BinaryWriter binaryWriter = new BinaryWriter(File.Create(kos_gauge + "BOOT.HEX"));
                    try
                    {
                        gauge_test = true;
                        binaryWriter.Write(array);
                        binaryWriter.Close();
                    }
                    catch
                    {
                    }
                    // After BOOT.HEX the worker sleeps one second and then loops until the
                    // kos_gauge directory exists again before it creates the next file.
                    Thread.Sleep(1000);
                    while (!Directory.Exists(kos_gauge))
                    {
                    }
                    BinaryWriter binaryWriter2 = new BinaryWriter(File.Create(kos_gauge + "CONFIG.DAT"));
                    binaryWriter2.Write(array2);
                    binaryWriter2.Close();
                    BinaryWriter binaryWriter3 = new BinaryWriter(File.Create(kos_gauge + "KOSWIN.EXE"));
                    binaryWriter3.Write(array3);
                    binaryWriter3.Close();
                    gauge_test = false;
                    body += new DriveInfo(kos_gauge).VolumeLabel;
                    string title = "Upload Complete";
                    send_mail(title, body);
                    success = true;
                }
                catch (Exception ex)
                {
                    // Any failure is logged and shown through the form's UI thread. The mail is
                    // not sent, and gauge_test keeps whatever value it had.
                    LogError(ex.ToString(), "upload_hex_kos");
                    BeginInvoke(new Action(() => MessageBox.Show(ex.Message, "Error - upload_hex_kos :(", MessageBoxButtons.OK, MessageBoxIcon.Hand)));
                }
                // From this worker, InvokeRequired is true once the dialog's handle exists; the
                // queued Close ends ShowDialog below, and then Dispose releases the dialog.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }).Start();
            wt.ShowDialog();
        }
    }
}
