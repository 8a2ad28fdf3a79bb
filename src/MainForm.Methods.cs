/*
 * Saves a backup of a gauge's KC3 data file in a "KC3 Data" folder at the root of the current
 * drive, writes a record built from seven fields into the end of that file, and passes the result
 * to upload_kc3. For a Bluetooth gauge the file is first downloaded straight to that path. That
 * download goes through the static BluetoothClassic state when btDongleState is 2 and through the
 * paused device's BluetoothService otherwise. For any other gauge, file_download is copied there
 * instead. The record is written in fixed-size chunks, each ending in a carriage-return byte,
 * starting just after the byte found by a backward scan. Progress reaches the WaitForm through
 * BeginInvoke, and the wait form is closed whether or not an error occurred.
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
using System.Timers;
using System.Security.Cryptography;
using System.Security;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Expects to run on a worker thread, because it blocks while polling a download and
        /// reaches the form and wt only through BeginInvoke when InvokeRequired is true. fields
        /// must hold at least seven entries.
        /// </summary>
        void save_kc3_backup(string fileName, WaitForm wt, string[] fields)
        {
            try
            {
                Directory.CreateDirectory(Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data");
                if (bluetooth_gauge)
                {
                    if (btDongleState == 2)
                    {
                        string progress_mode = BluetoothClassic.btStatusString;
                        BluetoothClassic.cur_job_pos = BluetoothClassic.job_names.IndexOf(file_download);
                        // The root of the current directory's drive; for example "D:\App" gives
                        // "D:\KC3 Data\name.KC3".
                        BluetoothClassic.fileName = Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data\\" + fileName + ".KC3";
                        // busy is raised before the download starts, so the wait loop below cannot
                        // see a stale false and return at once. The loop ends only when busy turns
                        // false again, and only a changed status string is forwarded to wt.
                        BluetoothClassic.btDevices[btPausedHandle].busy = true;
                        BluetoothClassic.btStackDownload(btPausedHandle + 1);

                        while (BluetoothClassic.btDevices[btPausedHandle].busy) // Do nothing else while waiting for packets
                        {
                            if (progress_mode != BluetoothClassic.btStatusString)
                            {
                                progress_mode = BluetoothClassic.btStatusString;
                                if (wt.InvokeRequired)
                                    wt.BeginInvoke(new Action(() => wt.update_text(BluetoothClassic.btStatusString)));
                            }

                            Thread.Sleep(5);
                        }
                    }
                    else
                    {
                        string progress_mode = BluetoothService.btStatusString;
                        BluetoothService.btDevices[btPausedHandle].service.cur_job_pos = BluetoothService.btDevices[btPausedHandle].service.job_names.IndexOf(file_download);
                        BluetoothService.btDevices[btPausedHandle].service.fileName = Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data\\" + fileName + ".KC3";
                        BluetoothService.btDevices[btPausedHandle].service.busy = true;
                        BluetoothService.btDevices[btPausedHandle].service.btStackDownload();

                        while (BluetoothService.btDevices[btPausedHandle].service.busy) // Do nothing else while waiting for packets
                        {
                            if (progress_mode != BluetoothService.btStatusString)
                            {
                                progress_mode = BluetoothService.btStatusString;
                                if (wt.InvokeRequired)
                                    wt.BeginInvoke(new Action(() => wt.update_text(BluetoothService.btStatusString)));
                            }

                            Thread.Sleep(5);
                        }
                    }
                }

                if (wt.InvokeRequired)
                    wt.BeginInvoke(new Action(() => wt.update_text("Creating backup...")));

                // Joins fields[0] to fields[6] with character 219 between them and ends with
                // character 220. For example, the single letters A to G give a 14-character
                // string.
                string output = fields[0] + (char)219 + fields[1] + (char)219 + fields[2] + (char)219 + fields[3] + (char)219 + fields[4] + (char)219 + fields[5] + (char)219 + fields[6] + (char)220;

                // Without Bluetooth the source file is copied into place. File.Copy throws if a
                // backup of that name already exists, and that ends in the catch below.
                if (!bluetooth_gauge)
                    File.Copy(file_download, Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data\\" + fileName + ".KC3");

                File.SetAttributes(Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data\\" + fileName + ".KC3", FileAttributes.Archive);

                StreamWriter st = new StreamWriter(File.Open(Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data\\" + fileName + ".KC3", FileMode.Open));

                long data_size = st.BaseStream.Length;
                long count = 1;
                bool testing = true;
                int interval_size;

                // The byte at offset 0x40 sets the chunk size: 8 when it is 0x50, otherwise 10.
                st.BaseStream.Seek(0x40, SeekOrigin.Begin);
                if ((byte)st.BaseStream.ReadByte() == 0x50)
                    interval_size = 8;
                else
                    interval_size = 10;

                // Walks back from the last byte in steps of interval_size while each checked byte
                // has a low nibble of 13, skipping 6 extra bytes at a 0x10000 boundary. For
                // example, with 1000 bytes and chunks of 10, byte 999 passes and byte 989 fails.
                // At that point count is 21.
                while (testing)
                {
                    st.BaseStream.Seek(data_size - count, SeekOrigin.Begin);
                    if (((byte)st.BaseStream.ReadByte() % 0x10) != 13)
                        testing = false;

                    count += interval_size;

                    if ((data_size - count - 5) % 0x10000 == 0)
                        count += 6;
                }
                // Undoes the final step, so data_size - count is the failing byte (count 11 gives
                // 989 in the example), and writing starts one byte after it, at 990.
                count -= interval_size;

                // Write in the string
                int occ = 1;
                for (int x = 0; x < output.Length; x++)
                {
                    // occ starts at 1, so with chunks of 10 the characters go to offsets +1 to +9,
                    // a 13 goes to +10, and the next chunk starts at +11. Each chunk therefore
                    // holds interval_size - 1 characters, and the (byte) cast keeps only the low 8
                    // bits of each character.
                    st.BaseStream.Seek(data_size - count + occ, SeekOrigin.Begin);
                    st.BaseStream.WriteByte((byte)output[x]);
                    occ++;

                    if (occ % interval_size == 0)
                    {
                        st.BaseStream.Seek(data_size - count + occ, SeekOrigin.Begin);
                        st.BaseStream.WriteByte(13);

                        // With 10-byte chunks, if the next write position is a multiple of
                        // 0x10000, count shrinks by 6 so writing resumes 6 bytes further on,
                        // matching the skip in the backward scan.
                        if (((interval_size == 0xA) && (((data_size - count) + occ + 1) % 0x10000) == 0))
                            count -= 6;

                        occ++;
                    }
                }

                // Pads the last chunk with spaces and ends it with 13, so the record always fills
                // whole chunks. If the text already ended exactly on a chunk, nothing is added.
                while ((occ - 1) % interval_size != 0)
                {
                    st.BaseStream.Seek(data_size - count + occ, SeekOrigin.Begin);
                    st.BaseStream.WriteByte(32);
                    occ++;

                    if ((occ % interval_size) == 0)
                    {
                        st.BaseStream.Seek(data_size - count + occ, SeekOrigin.Begin);
                        st.BaseStream.WriteByte(13);
                        occ++;
                    }
                }

                st.Close();
                st.Dispose();

                this.upload_kc3(Path.GetPathRoot(Directory.GetCurrentDirectory()) + "KC3 Data\\" + fileName + ".KC3", wt, fields);
            }
            catch (Exception ex)
            {
                if (InvokeRequired)
                    BeginInvoke(new Action(() => MessageBox.Show(ex.Message, "Error - buttonEdit_Click :(")));
            }
            // This cleanup sits outside the try, so the status label is cleared and the wait form
            // closed after both success and failure.
            if (this.InvokeRequired)
                this.BeginInvoke(new Action(() => this.labelCurrentStatus.Text = ""));

            if (wt.InvokeRequired)
            {
                wt.BeginInvoke(new Action(() => wt.Close()));
                wt.BeginInvoke(new Action(() => wt.Dispose()));
            }
        }
    }
}
