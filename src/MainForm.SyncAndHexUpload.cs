/*
 * Aligns two jobs of logged measurements in time, and copies firmware files to a gauge drive.
 * sync_data runs its work on a worker thread while a modal WaitForm is shown. On that thread it
 * resamples the first job's pressure and temperature onto the second job's timestamps inside the
 * first job's span, trims the second job to the same span, and writes both jobs' start and end
 * times back to jobtable. upload_hex and upload_hex_t2g first read the open BinaryReader fields
 * into memory. They then write BOOT.HEX, wait for the drive path to exist again, write the
 * remaining files and mail a summary built from dat_config and the setup lines. Each method shows
 * errors in a message box on the UI thread and closes its wait form through BeginInvoke.
 */
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using ICSharpCode.SharpZipLib.Zip;
using iTextSharp.text;
using Microsoft.VisualBasic.Devices;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        // Open files of a firmware upload, set by App_Lang/T2G_Lang.drawload for upload_hex and
        // upload_hex_t2g below.
        private BinaryReader hexinput, configinput, setupinput, psgexeinput, t2gexeinput;

        /// <summary>
        /// juid_s is the job whose samples are rebuilt and juid_m the job whose timestamps are
        /// used. Because wt.ShowDialog is modal, the call returns only after the worker closes the
        /// wait form, whether it finished or failed.
        /// </summary>
        private void sync_data(string juid_s, string juid_m)
        {
            // Created on the calling UI thread, so the worker can reach it only through
            // BeginInvoke.
            WaitForm wt = new WaitForm();
            new Thread(delegate ()
            {
                // Working values for the interpolation below: num is the slope, num2 the
                // intercept, num4 and num8 the bracketing times, num6 and num7 the bracketing
                // values, and num3 and num5 the resulting pressure and temperature.
                double num = 0.0;
                double num2 = 0.0;
                double num3 = 0.0;
                double num4 = 0.0;
                double num5 = 0.0;
                double num6 = 0.0;
                double num7 = 0.0;
                double num8 = 0.0;
                try
                {
                    // Holds juid_s's filetimes in the order they were read, index-aligned with the
                    // rows of dataTable3, so an index found in list also picks the matching sample
                    // row.
                    List<double> list = new List<double>();
                    SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    sqliteConnection.Open();
                    SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection);
                    // One command serves both job lookups; only the @jobuid parameter changes
                    // between them.
                    sqliteCommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    sqliteCommand.Parameters.AddWithValue("@jobuid", juid_s);
                    sqliteCommand.ExecuteNonQuery();
                    SQLiteDataReader reader = sqliteCommand.ExecuteReader();
                    DataTable dataTable = new DataTable();
                    // If no job row matches juid_s, Rows[0] below throws and the catch reports it
                    // before anything is changed.
                    dataTable.Load(reader);
                    reader.Close();
                    reader.Dispose();
                    sqliteCommand.Parameters.Clear();
                    sqliteCommand.Parameters.AddWithValue("@jobuid", juid_m);
                    sqliteCommand.ExecuteNonQuery();
                    SQLiteDataReader reader2 = sqliteCommand.ExecuteReader();
                    DataTable dataTable2 = new DataTable();
                    dataTable2.Load(reader2);
                    reader2.Close();
                    reader2.Dispose();
                    // Column 4 of a jobtable row names that job's own database file under data\.
                    // cur_dir is joined without a separator, so it must end with one.
                    SQLiteConnection sqliteConnection2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dataTable.Rows[0].ItemArray[4].ToString());
                    sqliteConnection2.Open();
                    SQLiteCommand sqliteCommand2 = new SQLiteCommand(sqliteConnection2);
                    // There is no ORDER BY, so the rows keep the order SQLite returns; the bracket
                    // search below needs these filetimes to ascend in that order.
                    sqliteCommand2.CommandText = "select filetime, pressure, temperature, rtd from calctable";
                    SQLiteDataReader reader3 = sqliteCommand2.ExecuteReader();
                    DataTable dataTable3 = new DataTable();
                    dataTable3.Load(reader3);
                    reader3.Close();
                    reader3.Dispose();
                    list.Clear();
                    // Rows[0] throws on an empty calctable, so juid_s needs at least one sample.
                    list.Add(Convert.ToInt64(dataTable3.Rows[0].ItemArray[0]));
                    for (int i = 1; i < dataTable3.Rows.Count; i++)
                    {
                        list.Add(Convert.ToInt64(dataTable3.Rows[i].ItemArray[0]));
                    }
                    sqliteConnection2.Close();
                    sqliteCommand2.Dispose();
                    long num9 = Convert.ToInt64(list[list.Count / 2]);
                    long num10 = Convert.ToInt64(list[Math.Min(list.Count / 2 + 20, list.Count - 1)]);
                    SQLiteConnection sqliteConnection3 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dataTable2.Rows[0].ItemArray[4].ToString());
                    sqliteConnection3.Open();
                    SQLiteCommand sqliteCommand3 = new SQLiteCommand(sqliteConnection3);
                    // Picks juid_m's timestamps that fall within juid_s's first and last sample;
                    // these become the times at which juid_s is resampled.
                    sqliteCommand3.CommandText = "select filetime from calctable where filetime >= @first and filetime <= @last";
                    sqliteCommand3.Parameters.AddWithValue("@first", dataTable3.Rows[0].ItemArray[0]);
                    sqliteCommand3.Parameters.AddWithValue("@last", list[list.Count - 1]);
                    SQLiteDataReader reader4 = sqliteCommand3.ExecuteReader();
                    DataTable dataTable4 = new DataTable();
                    dataTable4.Load(reader4);
                    reader4.Close();
                    reader4.Dispose();
                    // With 10 or fewer overlapping timestamps nothing is changed, and only the
                    // cleanup at the end runs. More than 10 also guarantees at least 10 inserted
                    // rows, so the first/last lookup after the commit finds two distinct rows.
                    if (dataTable4.Rows.Count > 10)
                    {
                        // A new connection to juid_s's database is opened because
                        // sqliteConnection2 is already closed. The old samples survive the drop in
                        // dataTable3 and list, which the loop reads.
                        SQLiteConnection sqliteConnection4 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dataTable.Rows[0].ItemArray[4].ToString());
                        sqliteConnection4.Open();
                        SQLiteCommand sqliteCommand4 = new SQLiteCommand(sqliteConnection4);
                        sqliteCommand4.CommandText = "begin transaction";
                        sqliteCommand4.ExecuteNonQuery();
                        sqliteCommand4.CommandText = "drop table calctable";
                        sqliteCommand4.ExecuteNonQuery();
                        sqliteCommand4.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text)";
                        sqliteCommand4.ExecuteNonQuery();
                        // Start index of each bracket search. The targets ascend, so each search
                        // resumes from the previous lower bracket instead of from 0.
                        int num11 = 0;
                        // Starts at 1, so row 0 of dataTable4 gets no output row.
                        for (int i = 1; i < dataTable4.Rows.Count; i++)
                        {
                            if (num11 < list.Count)
                            {
                                // Trace with list = [10, 20, 30, 40], t = 25 and a start of 0:
                                // num12 climbs to index 2 (30 > 25), and num13 climbs to 2, then
                                // falls to 1 (20 < 25). The shift further down gives num12 = 1 and
                                // num13 = 2, so the bracket is times 20 and 30.
                                int num12 = num11;
                                int num13 = num11;
                                if (list[num12] >= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]))
                                {
                                    // Moves num12 down to below t, and the next loop moves it up
                                    // to the first index whose time exceeds t, or to the last
                                    // index.
                                    while (list[num12] >= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]) && num12 != 0)
                                    {
                                        if (num12 - 1 >= 0)
                                        {
                                            num12--;
                                        }
                                    }
                                }
                                if (list[num12] <= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]))
                                {
                                    while (list[num12] <= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]) && num12 != list.Count - 1)
                                    {
                                        if (num12 + 1 < list.Count)
                                        {
                                            num12++;
                                        }
                                    }
                                }
                                // Moves num13 up past t, and the next loop moves it back down to
                                // the last index whose time is below t, or to index 0.
                                if (list[num13] <= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]))
                                {
                                    while (list[num13] <= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]) && num13 != list.Count - 1)
                                    {
                                        if (num13 + 1 < list.Count)
                                        {
                                            num13++;
                                        }
                                    }
                                }
                                if (list[num13] >= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]))
                                {
                                    while (list[num13] >= Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]) && num13 != 0)
                                    {
                                        if (num13 - 1 >= 0)
                                        {
                                            num13--;
                                        }
                                    }
                                }
                                // After this shift num12 is the last index with time ≤ t and num13
                                // the first with time ≥ t. With t = 20 in the trace above, both
                                // land on index 1, so an exact match selects that sample.
                                if (num12 - 1 >= 0)
                                {
                                    num12--;
                                }
                                if (num13 + 1 < list.Count)
                                {
                                    num13++;
                                }
                                // The next target resumes its search from this lower bracket.
                                num11 = num12;
                                sqliteCommand4.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@filetime, @pressure, @temperature, @rtd, @datetime)";
                                sqliteCommand4.Parameters.Clear();
                                // An exact timestamp match copies pressure, temperature and rtd of
                                // that juid_s row unchanged.
                                if (list[num12] == Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]))
                                {
                                    sqliteCommand4.Parameters.AddWithValue("@filetime", Convert.ToInt64(dataTable4.Rows[i].ItemArray[0]).ToString());
                                    sqliteCommand4.Parameters.AddWithValue("@pressure", dataTable3.Rows[num12].ItemArray[1].ToString());
                                    sqliteCommand4.Parameters.AddWithValue("@temperature", dataTable3.Rows[num12].ItemArray[2].ToString());
                                    sqliteCommand4.Parameters.AddWithValue("@rtd", dataTable3.Rows[num12].ItemArray[3].ToString());
                                    // filetime counts seconds. Multiplying by 10,000,000 gives
                                    // 100-ns ticks, and FromBinary reads a value with zero kind
                                    // bits as plain ticks; for example, filetime 5 becomes
                                    // 50,000,000 ticks.
                                    sqliteCommand4.Parameters.AddWithValue("@datetime", DateTime.FromBinary(Convert.ToInt64(dataTable4.Rows[i].ItemArray[0]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                                    sqliteCommand4.ExecuteNonQuery();
                                }
                                else
                                {
                                    // Linear interpolation between the bracketing samples.
                                    // Example: times 20 and 30 with pressures 100 and 200 and t =
                                    // 25 give slope 10, intercept 100 − 10×20 = −100, and pressure
                                    // 10×25 − 100 = 150. Temperature repeats this with column 2
                                    // over the same two times, and rtd is stored as 0.
                                    num4 = list[num12];
                                    num8 = list[num13];
                                    num6 = Convert.ToDouble(dataTable3.Rows[num12].ItemArray[1]);
                                    num7 = Convert.ToDouble(dataTable3.Rows[num13].ItemArray[1]);
                                    num = (num7 - num6) / (num8 - num4);
                                    num2 = num6 - num * num4;
                                    num3 = num * Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]) + num2;
                                    num6 = Convert.ToDouble(dataTable3.Rows[num12].ItemArray[2]);
                                    num7 = Convert.ToDouble(dataTable3.Rows[num13].ItemArray[2]);
                                    num = (num7 - num6) / (num8 - num4);
                                    num2 = num6 - num * num4;
                                    num5 = num * Convert.ToDouble(dataTable4.Rows[i].ItemArray[0]) + num2;
                                    sqliteCommand4.Parameters.AddWithValue("@filetime", Convert.ToInt64(dataTable4.Rows[i].ItemArray[0]).ToString());
                                    sqliteCommand4.Parameters.AddWithValue("@pressure", num3.ToString());
                                    sqliteCommand4.Parameters.AddWithValue("@temperature", num5.ToString());
                                    sqliteCommand4.Parameters.AddWithValue("@rtd", "0");
                                    sqliteCommand4.Parameters.AddWithValue("@datetime", DateTime.FromBinary(Convert.ToInt64(dataTable4.Rows[i].ItemArray[0]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                                    sqliteCommand4.ExecuteNonQuery();
                                }
                            }
                        }
                        // Until this commit the drop, create and inserts are pending in one
                        // transaction on sqliteConnection4.
                        sqliteCommand4.Parameters.Clear();
                        sqliteCommand4.CommandText = "commit";
                        sqliteCommand4.ExecuteNonQuery();
                        // The table was just dropped and recreated, so suids restart at 1 in
                        // insert order; suid 1 is the first new row and suid = count the last.
                        sqliteCommand4.CommandText = "select filetime from calctable where suid = 1 or suid = (select count(*) from calctable)";
                        SQLiteDataReader reader5 = sqliteCommand4.ExecuteReader();
                        DataTable dataTable5 = new DataTable();
                        dataTable5.Load(reader5);
                        reader5.Close();
                        reader5.Dispose();
                        // Row 0 is taken as the new start filetime and row 1 as the new end.
                        string text = dataTable5.Rows[0].ItemArray[0].ToString();
                        string text2 = dataTable5.Rows[1].ItemArray[0].ToString();
                        dataTable5.Dispose();
                        sqliteConnection3.Close();
                        sqliteCommand3.Dispose();
                        sqliteConnection4.Close();
                        sqliteCommand4.Dispose();
                        // jobtable keeps dates as tick counts in text, so seconds are multiplied
                        // by 10,000,000 again.
                        sqliteCommand.CommandText = "UPDATE jobtable SET date_start = @date where jobuid = @jobuid";
                        sqliteCommand.Parameters.Clear();
                        sqliteCommand.Parameters.AddWithValue("@date", (Convert.ToInt64(text) * 10000000L).ToString());
                        sqliteCommand.Parameters.AddWithValue("@jobuid", juid_s);
                        sqliteCommand.ExecuteNonQuery();
                        sqliteCommand.CommandText = "UPDATE jobtable SET date_end = @date where jobuid = @jobuid";
                        sqliteCommand.Parameters.Clear();
                        sqliteCommand.Parameters.AddWithValue("@date", (Convert.ToInt64(text2) * 10000000L).ToString());
                        sqliteCommand.Parameters.AddWithValue("@jobuid", juid_s);
                        sqliteCommand.ExecuteNonQuery();
                        // Reopens juid_m's database to cut its calctable down to the span just
                        // written for juid_s.
                        SQLiteConnection sqliteConnection5 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dataTable2.Rows[0].ItemArray[4].ToString());
                        sqliteConnection5.Open();
                        SQLiteCommand sqliteCommand5 = new SQLiteCommand(sqliteConnection5);
                        // select * yields suid, filetime, pressure, temperature, rtd and datetime
                        // in that order, which the copy loop indexes as 0 to 5. The bounds are
                        // juid_m's own filetimes, so at least those two rows match and dataTable6
                        // is never empty.
                        sqliteCommand5.CommandText = "select * from calctable where filetime >= @first and filetime <= @last";
                        sqliteCommand5.Parameters.AddWithValue("@first", Convert.ToInt64(text));
                        sqliteCommand5.Parameters.AddWithValue("@last", Convert.ToInt64(text2));
                        SQLiteDataReader reader6 = sqliteCommand5.ExecuteReader();
                        DataTable dataTable6 = new DataTable();
                        dataTable6.Load(reader6);
                        reader6.Close();
                        reader6.Dispose();
                        sqliteCommand5.Parameters.Clear();
                        sqliteCommand5.CommandText = "begin transaction";
                        sqliteCommand5.ExecuteNonQuery();
                        sqliteCommand5.CommandText = "drop table calctable";
                        sqliteCommand5.ExecuteNonQuery();
                        sqliteCommand5.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text)";
                        sqliteCommand5.ExecuteNonQuery();
                        // Copies columns 1 to 5 and leaves out suid, so the rebuilt table
                        // renumbers from 1. Samples outside the range are not reinserted and are
                        // gone after the commit.
                        for (int i = 0; i < dataTable6.Rows.Count; i++)
                        {
                            sqliteCommand5.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@filetime, @pressure, @temperature, @rtd, @datetime)";
                            sqliteCommand5.Parameters.Clear();
                            sqliteCommand5.Parameters.AddWithValue("@filetime", dataTable6.Rows[i].ItemArray[1].ToString());
                            sqliteCommand5.Parameters.AddWithValue("@pressure", dataTable6.Rows[i].ItemArray[2].ToString());
                            sqliteCommand5.Parameters.AddWithValue("@temperature", dataTable6.Rows[i].ItemArray[3].ToString());
                            sqliteCommand5.Parameters.AddWithValue("@rtd", dataTable6.Rows[i].ItemArray[4].ToString());
                            sqliteCommand5.Parameters.AddWithValue("@datetime", dataTable6.Rows[i].ItemArray[5].ToString());
                            sqliteCommand5.ExecuteNonQuery();
                        }
                        sqliteCommand5.Parameters.Clear();
                        sqliteCommand5.CommandText = "commit";
                        sqliteCommand5.ExecuteNonQuery();
                        sqliteConnection5.Close();
                        sqliteCommand5.Dispose();
                        // juid_m's start and end are its first and last kept rows, in the order
                        // the select returned them.
                        sqliteCommand.CommandText = "UPDATE jobtable SET date_start = @date where jobuid = @jobuid";
                        sqliteCommand.Parameters.Clear();
                        sqliteCommand.Parameters.AddWithValue("@date", (Convert.ToInt64(dataTable6.Rows[0].ItemArray[1]) * 10000000L).ToString());
                        sqliteCommand.Parameters.AddWithValue("@jobuid", juid_m);
                        sqliteCommand.ExecuteNonQuery();
                        sqliteCommand.CommandText = "UPDATE jobtable SET date_end = @date where jobuid = @jobuid";
                        sqliteCommand.Parameters.Clear();
                        sqliteCommand.Parameters.AddWithValue("@date", (Convert.ToInt64(dataTable6.Rows[dataTable6.Rows.Count - 1].ItemArray[1]) * 10000000L).ToString());
                        sqliteCommand.Parameters.AddWithValue("@jobuid", juid_m);
                        sqliteCommand.ExecuteNonQuery();
                        dataTable6.Dispose();
                    }
                    // Runs whether or not the >10 branch was taken, but not after an exception.
                    dataTable4.Dispose();
                    sqliteConnection.Close();
                    sqliteCommand.Dispose();
                    dataTable2.Dispose();
                    dataTable.Dispose();
                    dataTable3.Dispose();
                }
                catch (Exception ex)
                {
                    // An error stops the work at the failing step and is only reported. Changes
                    // already committed to either database stay in place. Invoke waits for the box:
                    // on Mono a box still open when the wait form closes leaves its ShowDialog hanging.
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() => MessageBox.Show(ex.Message, "Error - sync_data :(")));
                    }
                }
                // Close and then Dispose are queued in that order on the wait form's thread. Close
                // ends the ShowDialog call below.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }).Start();
            // Blocks the caller until the worker closes the form. The dialog's message loop keeps
            // processing the Invoke and BeginInvoke calls the worker sends.
            wt.ShowDialog();
        }

        /// <summary>
        /// Copies BOOT.HEX, CONFIG.DAT, SETUP.DAT and PSG.EXE from the hexinput, configinput,
        /// setupinput and psgexeinput readers to the gauge, then mails a summary. psg_gauge is used
        /// as a bare path prefix, so it must end with a separator. App_Lang.drawload runs it on its
        /// worker thread and wt is its wait form; returns whether all went through.
        /// </summary>
        private bool upload_hex(WaitForm wt)
        {
            // Set to true only as the last step of the try, after the mail has been sent.
            bool success = false;
            {
                try
                {
                    // Characters 16-18 of dat_config[1] identify the sender, so that line needs at
                    // least 19 characters.
                    string body = "From: " + dat_config[1].Substring(16, 3) + " - " + psg_setup[1][2] + " - " + psg_setup[2][2] + "\n";
                    // ReadBytes takes up to Length bytes from the reader's current position, so
                    // each reader must sit at its start to read the whole file. All four files are
                    // read before anything is written, so a failed read leaves the gauge
                    // untouched.
                    byte[] hexBytes = hexinput.ReadBytes((int)hexinput.BaseStream.Length);
                    byte[] configBytes = configinput.ReadBytes((int)configinput.BaseStream.Length);
                    byte[] setupBytes = setupinput.ReadBytes((int)setupinput.BaseStream.Length);
                    byte[] programBytes = psgexeinput.ReadBytes((int)psgexeinput.BaseStream.Length);
                    // The label read before BOOT.HEX is written becomes the "from" part of the
                    // mail body; the label read afterwards is appended after " to ".
                    body = body + new DriveInfo(psg_gauge).VolumeLabel + " to ";
                    BinaryWriter hexWriter = new BinaryWriter(File.Create(psg_gauge + "BOOT.HEX"));
                    try
                    {
                        // gauge_test stays true until PSG.EXE has been written; it is set back to
                        // false only on that path, so an exception in between leaves it true.
                        gauge_test = true;
                        hexWriter.Write(hexBytes);
                        // Errors from writing or closing BOOT.HEX are swallowed so the sequence
                        // goes on; the wait below covers the drive path going away.
                        hexWriter.Close();
                    }
                    catch
                    {
                    }
                    // After one second, spins without delay or timeout until the gauge path exists
                    // again.
                    Thread.Sleep(1000);
                    while (!Directory.Exists(psg_gauge))
                    {
                    }
                    BinaryWriter configWriter = new BinaryWriter(File.Create(psg_gauge + "CONFIG.DAT"));
                    configWriter.Write(configBytes);
                    configWriter.Close();
                    // Read after the boot file; it feeds the version check and ends the mail body.
                    string volumeLabel = new DriveInfo(psg_gauge).VolumeLabel;
                    // When isPSGv327() is false and isPSGv327(volumeLabel) is true, setupBytes is
                    // replaced by the gauge's own SETUP.DAT, then fixed byte offsets are
                    // overwritten from psg_setup. Afterwards the setupinput field holds a closed
                    // reader on the gauge file.
                    if (!isPSGv327() && isPSGv327(volumeLabel))
                    {
                        setupinput.Close();
                        setupinput = new BinaryReader(File.Open(psg_gauge + "SETUP.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
                        setupBytes = setupinput.ReadBytes((int)setupinput.BaseStream.Length);
                        setupinput.Close();
                        // Each setting is copied character by character from fixed columns of a
                        // psg_setup line and cast to byte. For example, the next loop copies
                        // characters 9–16 of psg_setup[4] to bytes 37–44.
                        setupBytes[32] = (byte)psg_setup[2][9];
                        setupBytes[34] = (byte)psg_setup[3][14];
                        for (int i = 0; i < 8; i++)
                        {
                            setupBytes[37 + i] = (byte)psg_setup[4][9 + i];
                        }
                        for (int j = 0; j < 8; j++)
                        {
                            setupBytes[47 + j] = (byte)psg_setup[5][10 + j];
                        }
                        for (int k = 0; k < 15; k++)
                        {
                            setupBytes[71 + k] = (byte)psg_setup[7][8 + k];
                        }
                        setupBytes[89] = (byte)psg_setup[9][9];
                        for (int l = 0; l < 4; l++)
                        {
                            setupBytes[91 + l] = (byte)psg_setup[8][7 + l];
                        }
                        for (int m = 0; m < 8; m++)
                        {
                            setupBytes[97 + m] = (byte)psg_setup[10][9 + m];
                        }
                        for (int n = 0; n < 8; n++)
                        {
                            setupBytes[107 + n] = (byte)psg_setup[11][10 + n];
                        }
                        setupBytes[124] = (byte)psg_setup[13][9];
                        for (int num = 0; num < 8; num++)
                        {
                            setupBytes[140 + num] = (byte)psg_setup[15][10 + num];
                        }
                        for (int num2 = 0; num2 < 5; num2++)
                        {
                            setupBytes[151 + num2] = (byte)psg_setup[16][9 + num2];
                        }
                        setupBytes[157] = (byte)psg_setup[17][11];
                        for (int num3 = 0; num3 < 5; num3++)
                        {
                            setupBytes[160 + num3] = (byte)psg_setup[18][9 + num3];
                        }
                        setupBytes[166] = (byte)psg_setup[19][11];
                        for (int num4 = 0; num4 < 5; num4++)
                        {
                            setupBytes[169 + num4] = (byte)psg_setup[20][9 + num4];
                        }
                        setupBytes[175] = (byte)psg_setup[21][11];
                        for (int num5 = 0; num5 < 5; num5++)
                        {
                            setupBytes[178 + num5] = (byte)psg_setup[22][11 + num5];
                        }
                        for (int num6 = 0; num6 < 8; num6++)
                        {
                            setupBytes[185 + num6] = (byte)psg_setup[23][9 + num6];
                        }
                        for (int num7 = 0; num7 < 3; num7++)
                        {
                            setupBytes[195 + num7] = (byte)psg_setup[24][11 + num7];
                        }
                        for (int num8 = 0; num8 < 20; num8++)
                        {
                            setupBytes[305 + num8] = (byte)psg_setup[26][13 + num8];
                        }
                        // psg_setup[30] must hold at least 108 characters for indices 8–107.
                        for (int num9 = 0; num9 < 100; num9++)
                        {
                            setupBytes[341 + num9] = (byte)psg_setup[30][8 + num9];
                        }
                        for (int num10 = 0; num10 < 30; num10++)
                        {
                            setupBytes[445 + num10] = (byte)psg_setup[31][8 + num10];
                        }
                        for (int num11 = 0; num11 < 30; num11++)
                        {
                            setupBytes[479 + num11] = (byte)psg_setup[32][12 + num11];
                        }
                        setupBytes[512] = (byte)psg_setup[35][11];
                        for (int num12 = 0; num12 < 15; num12++)
                        {
                            setupBytes[516 + num12] = (byte)psg_setup[33][8 + num12];
                        }
                        for (int num13 = 0; num13 < 15; num13++)
                        {
                            setupBytes[535 + num13] = (byte)psg_setup[34][8 + num13];
                        }
                        // The last index written is 554 + 14 = 568, so the gauge's SETUP.DAT must
                        // be at least 569 bytes.
                        for (int num14 = 0; num14 < 15; num14++)
                        {
                            setupBytes[554 + num14] = (byte)psg_setup[36][12 + num14];
                        }
                    }
                    // Writes either the bytes read from setupinput or the patched copy from the
                    // gauge.
                    BinaryWriter setupWriter = new BinaryWriter(File.Create(psg_gauge + "SETUP.DAT"));
                    setupWriter.Write(setupBytes);
                    setupWriter.Close();
                    BinaryWriter programWriter = new BinaryWriter(File.Create(psg_gauge + "PSG.EXE"));
                    programWriter.Write(programBytes);
                    programWriter.Close();
                    gauge_test = false;
                    body += volumeLabel;
                    string title = dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                    // An exception from send_mail also makes the method return false after every
                    // file has been written.
                    send_mail(title, body);
                    success = true;
                }
                catch (Exception ex)
                {
                    // Invoke waits until the message box is closed, so the wait form is closed
                    // only afterwards.
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() => MessageBox.Show(ex.Message, "Error - upload_hex :(")));
                    }
                }
                if (InvokeRequired)
                {
                    // Queued without waiting; it clears the status text on both success and
                    // failure.
                    BeginInvoke(new Action(() => labelCurrentStatus.Text = ""));
                }
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
            return success;
        }

        /// <summary>
        /// Same sequence as upload_hex, for the gauge at t2g_gauge and ending with TORTUGO.EXE, run
        /// by T2G_Lang.drawload. SETUP.DAT is always copied as read from setupinput, with no
        /// settings carried over.
        /// </summary>
        private bool upload_hex_t2g(WaitForm wt)
        {
            bool success = false;
            {
                try
                {
                    // The body is built from t2g_setup lines in place of psg_setup; otherwise it
                    // matches upload_hex.
                    string body = "From: " + dat_config[1].Substring(16, 3) + " - " + t2g_setup[1][2] + " - " + t2g_setup[2][2] + "\n";
                    byte[] hexBytes = hexinput.ReadBytes((int)hexinput.BaseStream.Length);
                    byte[] configBytes = configinput.ReadBytes((int)configinput.BaseStream.Length);
                    byte[] setupBytes = setupinput.ReadBytes((int)setupinput.BaseStream.Length);
                    byte[] programBytes = t2gexeinput.ReadBytes((int)t2gexeinput.BaseStream.Length);
                    // Label before the boot file, used as the "from" part of the mail body.
                    body = body + new DriveInfo(t2g_gauge).VolumeLabel + " to ";
                    BinaryWriter hexWriter = new BinaryWriter(File.Create(t2g_gauge + "BOOT.HEX"));
                    try
                    {
                        // As in upload_hex, gauge_test is set back to false only after TORTUGO.EXE
                        // has been written, and write errors on BOOT.HEX are swallowed.
                        gauge_test = true;
                        hexWriter.Write(hexBytes);
                        hexWriter.Close();
                    }
                    catch
                    {
                    }
                    Thread.Sleep(1000);
                    // Spins without delay or timeout until t2g_gauge exists again.
                    while (!Directory.Exists(t2g_gauge))
                    {
                    }
                    BinaryWriter configWriter = new BinaryWriter(File.Create(t2g_gauge + "CONFIG.DAT"));
                    configWriter.Write(configBytes);
                    configWriter.Close();
                    // No version check here; setupBytes is written as read from setupinput.
                    BinaryWriter setupWriter = new BinaryWriter(File.Create(t2g_gauge + "SETUP.DAT"));
                    setupWriter.Write(setupBytes);
                    setupWriter.Close();
                    BinaryWriter programWriter = new BinaryWriter(File.Create(t2g_gauge + "TORTUGO.EXE"));
                    programWriter.Write(programBytes);
                    programWriter.Close();
                    gauge_test = false;
                    // The "to" label is read after all four files have been written.
                    body += new DriveInfo(t2g_gauge).VolumeLabel;
                    // Same title as upload_hex, built from the same dat_config lines.
                    string title = dat_config[1].Substring(16, 3) + " - " + Convert.ToInt64(dat_config[81].Substring(0, 10)).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                    send_mail(title, body);
                    success = true;
                }
                catch (Exception ex)
                {
                    if (InvokeRequired)
                    {
                        // Errors are shown under the same caption as upload_hex.
                        Invoke(new Action(() => MessageBox.Show(ex.Message, "Error - upload_hex :(")));
                    }
                }
                if (InvokeRequired)
                {
                    // Clears the status text on both success and failure, without waiting.
                    BeginInvoke(new Action(() => labelCurrentStatus.Text = ""));
                }
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
            return success;
        }
    }
}
