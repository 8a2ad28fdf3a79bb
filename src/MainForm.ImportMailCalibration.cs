/*
 * Converts gauge and honeypot data files into the ASCII import panel or the database, and manages
 * calibrations and dataset resets. Each long task runs on a background thread with the culture set
 * to enCI, while a modal WaitForm blocks the UI. After ShowDialog returns, the caller aborts the
 * thread if it is still alive. Honeypot archives become a text file that import_data sends on to
 * the ASCII panel. That panel's preview, delimiter radios and apply button then work on
 * openImportFile.FileName, date_frmt and time_frmt. Calibration changes copy a job row in the
 * SQLite database.db under cur_dir, recalculate it, then refresh the main grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

using iTextSharp.text;
using iTextSharp.text.pdf;

using ICSharpCode.SharpZipLib.Zip;

using Dashboard_Professional.Properties;

using Microsoft.VisualBasic;

namespace Dashboard_Professional
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Imports the first entry of a zipped honeypot archive as 12-byte records. The work runs on a
    /// background thread while a modal WaitForm blocks the UI. It fills fields_out and data_out,
    /// sets date_frmt and time_frmt from the file, and opens the ASCII import panel on them.
    /// </summary>
    private void upload_hpdata(string filename)
    {
      FileStream hpdata = new FileStream(filename, FileMode.Open, FileAccess.Read);
      ZipInputStream zipInStream = new ZipInputStream(hpdata);
      ZipEntry theEntry = zipInStream.GetNextEntry();

      // strt_date and end_date are tick counts taken from the first and the latest valid record.
      // While both are zero, the next valid record is treated as the first one.
      long strt_date = 0, end_date = 0;
      // time_set records that the header and first record were read. err_flag stops the header
      // lines from being built after a failed checksum search.
      bool time_set=false, err_flag = false;

      // Each 12-byte record gets one slot in data_out, and c holds the whole stream. Slots that
      // are never filled stay null and add nothing when the array is concatenated later.
      string[] data_out = new string[zipInStream.Length / 12];
      string[] fields_out = new string[9];
      const int bufferSize = 8;
      byte[] buffer = new byte[bufferSize];
      byte[] c = new byte[zipInStream.Length];
      string jobId = null;

      labelCurrentStatus.Text = "Importing honeypot data file please wait...";

      WaitForm wt = new WaitForm("Importing honeypot data file...",0);
      // The worker fills c, finds the last record that passes the checksum, and formats every
      // record up to it. It writes into locals captured from the enclosing method, which reads
      // them after ShowDialog returns.
      Thread t1 = new Thread(delegate()
      {
        try
        {
          // j counts the bytes copied into c so far. After the read loop, j is the number of bytes
          // actually read.
          int size, j=0, fd_size =0, i;

          do
          {
            // Reads in 8-byte chunks until Read returns 0, appending each chunk to c at position
            // j.
            size = zipInStream.Read(buffer, 0, buffer.Length);

            for(i = 0;i<size;i++)
              c[j++] = buffer[i];
          }
          while (size > 0);

          // Runs at i = 11, 23, 35…, the last byte of each 12-byte record. It compares CRC32 of
          // that byte with Adler32 of the 11 bytes after it, when all 11 were read. On a match fd_size becomes that
          // record's end offset, and the last match wins. For example, a match at i = 23 sets
          // fd_size = 24.
          for (i = 0; i < j; i++)
          {
            ICSharpCode.SharpZipLib.Checksum.Adler32 checker = new ICSharpCode.SharpZipLib.Checksum.Adler32();
            ICSharpCode.SharpZipLib.Checksum.Crc32 cr = new ICSharpCode.SharpZipLib.Checksum.Crc32();

            // d_size is the end offset of the record that contains i. For example, i = 11 gives 12
            // * (0 + 1) = 12.
            int d_size = 12 * ((i / 12) + 1);

            // True only when i and i + 1 fall in different 12-byte records, that is when i is the
            // last byte of a record.
            if ((i / 12) != ((i + 1) / 12))
            {
              if (d_size + 11 <= j)
              {
                cr.Update(c[i]);

                checker.Update(c[i + 1]);
                checker.Update(c[i + 2]);
                checker.Update(c[i + 3]);
                checker.Update(c[i + 4]);
                checker.Update(c[i + 5]);
                checker.Update(c[i + 6]);
                checker.Update(c[i + 7]);
                checker.Update(c[i + 8]);
                checker.Update(c[i + 9]);
                checker.Update(c[i + 10]);
                checker.Update(c[i + 11]);

                if (cr.Value == checker.Value)
                  fd_size = 12 * ((i / 12) + 1);
              }
            }
          }

          // fd_size stays 0 when no record passed the checksum, and then the file is reported as
          // corrupted.
          if (fd_size > 0)
          {
            for (i = 0; i < fd_size; i += 12)
            {
              // Bytes 10 and 11 of each record are read as a UInt16. On big-endian hosts they are
              // reversed, so the value is always little-endian.
              byte[] a = new byte[2];

              a[0] = c[i + 10];
              a[1] = c[i + 11];

              if (!BitConverter.IsLittleEndian)
                Array.Reverse(a);
              // A record whose last two bytes are 0xFFFF is skipped entirely. It gets no output
              // line and does not move end_date.
              if (BitConverter.ToUInt16(a, 0) != 0xFFFF)
              {
                // The first valid record, whatever its offset, is stored in data_out[0]. It also
                // fixes strt_date.
                if (strt_date == 0 && end_date == 0)
                {
                  if (!time_set)
                  {
                    // The header fields are read from the start of the byte buffer. These reads
                    // happen only once, guarded by time_set.
                    MemoryStream ms = new MemoryStream(c);
                    BinaryReader br = new BinaryReader(ms);

                    // The gauge name is 64 bytes from offset 14, decoded as UTF-16 and converted
                    // to ASCII, then appended after the TOOLTOP= key.
                    ms.Seek(14, SeekOrigin.Begin);
                    fields_out[0] = "TOOLTOP="; // gauge_name
                    byte[] dt = new byte[64];
                    dt=br.ReadBytes(64);
                    fields_out[0] += Encoding.ASCII.GetString(Encoding.Convert(Encoding.Unicode, Encoding.ASCII, dt));

                    ms.Seek(0, SeekOrigin.Begin);
                    // date_frmt and time_frmt are each one character, read in turn from the start
                    // of the stream.
                    date_frmt = (new System.IO.BinaryReader(ms)).ReadChar().ToString();
                    time_frmt = (new System.IO.BinaryReader(ms)).ReadChar().ToString();

                    // These replacements map letters to .NET custom format letters. Lower-case 'm'
                    // means minutes in .NET, so the date letter becomes 'M' for month.
                    date_frmt = date_frmt.Replace('m', 'M');
                    date_frmt = date_frmt.Replace('D', 'd');
                    time_frmt = time_frmt.Replace('H', 'h');

                    time_set = true;

                    br.Close();
                    ms.Close();

                    // Bytes 0 to 7 are a little-endian 64-bit tick count. They are written out in
                    // reverse as hex and parsed back. For example, bytes 01 00 00 00 00 00 00 00
                    // give "0000000000000001", which is 1.
                    strt_date = long.Parse(c[i + 7].ToString("X2") + c[i + 6].ToString("X2") + c[i + 5].ToString("X2") + c[i + 4].ToString("X2") + c[i + 3].ToString("X2") + c[i + 2].ToString("X2") + c[i + 1].ToString("X2") + c[i + 0].ToString("X2"), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // Starting end_date at strt_date gives the first record an elapsed time of 0
                    // seconds.
                    end_date = strt_date;

                    a = new byte[2];

                    a[0] = c[i + 10];
                    a[1] = c[i + 11];

                    if (!BitConverter.IsLittleEndian)
                      Array.Reverse(a);

                    byte[] b = new byte[2];
                    b[0] = c[i + 8];
                    b[1] = c[i + 9];

                    if (!BitConverter.IsLittleEndian)
                      Array.Reverse(b);

                    // The output line holds several fields in order. First comes bytes 0 to 3 as 8
                    // hex digits, then bytes 4 and 5 as 4 hex digits, then bytes 6 and 7 as 4 hex
                    // digits. Next are the UInt16 values of bytes 8–9 and 10–11, and last
                    // Marshal.SizeOf(long), which is 8.
                    data_out[0] = c[i + 3].ToString("X2") + c[i + 2].ToString("X2") + c[i + 1].ToString("X2") + c[i + 0].ToString("X2") + "," + c[i + 5].ToString("X2") + c[i + 4].ToString("X2") + "," + c[i + 7].ToString("X2") + c[i + 6].ToString("X2") + "," + BitConverter.ToUInt16(b, 0).ToString() + "," + BitConverter.ToUInt16(a, 0).ToString() + "," + Marshal.SizeOf(typeof(long)) + "\r\n";
                    // Elapsed seconds are prefixed as the first column. A tick is 100 ns, so a
                    // difference of 50,000,000 ticks gives "5".
                    data_out[0] = TimeSpan.FromTicks(end_date - strt_date).TotalSeconds.ToString() + "," + data_out[0];
                  }
                }
                else
                {
                  // Each later valid record updates end_date. After the loop, end_date holds the
                  // tick count of the last valid record up to fd_size.
                  end_date = long.Parse(c[i + 7].ToString("X2") + c[i + 6].ToString("X2") + c[i + 5].ToString("X2") + c[i + 4].ToString("X2") + c[i + 3].ToString("X2") + c[i + 2].ToString("X2") + c[i + 1].ToString("X2") + c[i + 0].ToString("X2"), System.Globalization.NumberStyles.AllowHexSpecifier);

                  a = new byte[2];

                  a[0] = c[i + 10];
                  a[1] = c[i + 11];

                  if (!BitConverter.IsLittleEndian)
                    Array.Reverse(a);

                  byte[] b = new byte[2];
                  b[0] = c[i + 8];
                  b[1] = c[i + 9];

                  if (!BitConverter.IsLittleEndian)
                    Array.Reverse(b);

                  // The slot is the record's own index i / 12, so skipped 0xFFFF records leave
                  // null gaps in data_out.
                  data_out[i / 12] = c[i + 3].ToString("X2") + c[i + 2].ToString("X2") + c[i + 1].ToString("X2") + c[i + 0].ToString("X2") + "," + c[i + 5].ToString("X2") + c[i + 4].ToString("X2") + "," + c[i + 7].ToString("X2") + c[i + 6].ToString("X2") + "," + BitConverter.ToUInt16(b, 0).ToString() + "," + BitConverter.ToUInt16(a, 0).ToString() + "," + Marshal.SizeOf(typeof(long)) + "\r\n";
                  // Elapsed time is measured from the first valid record, not from the previous
                  // one.
                  data_out[i / 12] = TimeSpan.FromTicks(end_date - strt_date).TotalSeconds.ToString() + "," + data_out[i / 12];
                }
              }
            }
          }
          else
          {
            MessageBox.Show("Hpdata file corupted.","Error :(");
            err_flag = true;
          }

          // time_set is still false when every record up to fd_size was marked 0xFFFF. That case
          // is reported as corrupted too, even if the checksum search succeeded.
          if (time_set == false)
          {
            MessageBox.Show("Hpdata file corupted.","Error :(");
            err_flag = true;
          }
          else if (!err_flag)
          {
            // The ticks are added to midnight on 0001-01-01 and formatted with the file's own
            // formats. TOD and TIMEOFFSET use the first record's time, and TIMECHECK uses the last
            // one's.
            fields_out[1] = "TOD=" + (DateTime.Parse("01/01/0001 00:00:00").AddTicks(strt_date)).ToString(date_frmt + " " + time_frmt);
            fields_out[2] = "TIMECHECK=" + (DateTime.Parse("01/01/0001 00:00:00").AddTicks(end_date)).ToString(date_frmt + " " + time_frmt);
            fields_out[3] = "TIMEOFFSET=0"+" " + (DateTime.Parse("01/01/0001 00:00:00").AddTicks(strt_date)).ToString(date_frmt + " " + time_frmt);
            fields_out[4] = "UNITS=2";//make hard coded bcz, Honeypot is always on PSI
            // Setting fields_out[5] is what tells the code after ShowDialog that the import
            // succeeded. Slots 6 to 8 are never set and are dropped as nulls.
            fields_out[5] = "[ASCII DATA]";
          }
 
        }
        catch (Exception ex)
        {
          // Any exception, such as an index past the end of c, is only reported. fields_out[5]
          // then stays null, so no text file is written.
          MessageBox.Show(ex.Message + "\n\nClosing Application.");
        }

        while (!wt.InvokeRequired) Thread.Sleep(10);
        // Closing the wait form has to go through Invoke because the form belongs to the UI
        // thread. This ends ShowDialog in the caller.
        wt.Invoke(new MethodInvoker(wt.Close));
      });
      // Under enCI, the Parse of the fixed date string and the number formatting run with that
      // culture on the worker.
      t1.CurrentCulture = MainForm.enCI;
      t1.CurrentUICulture = MainForm.enCI;
      t1.IsBackground = true;

      t1.Start();
      // ShowDialog blocks here until the worker closes the form, so the code after it sees the
      // finished arrays.
      wt.ShowDialog();

      // The thread is aborted only if it is still running after the dialog was closed some other
      // way.
      if (t1.IsAlive)t1.Abort();

      // The header lines and records become a text file that the ASCII import panel reads.
      if (fields_out[5] != null)
      {
        // The text file sits in cur_dir with the archive's base name. For example, "job7.hp-data"
        // becomes cur_dir + "job7.txt".
        string txt = cur_dir + Path.GetFileNameWithoutExtension(filename) + ".txt";
        // The header lines come first, one per line, then the record lines, each of which already
        // ends in CRLF.
        File.WriteAllText(txt, string.Join("\r\n", fields_out.Where(f => f != null)) + "\r\n" + string.Concat(data_out));
        // The preview in textLinesToParse_TextChanged reads openImportFile.FileName. It has to be
        // set before import_data, which reaches that preview through its non-matching extension
        // branch.
        openImportFile.FileName = txt;
        import_data(txt);
      }
    }
    private void import_data(string filename)
    {      
      // Dispatch is by extension, ignoring case. KC3 goes to the database, .hp-data and .dat to
      // their converters, and anything else to the ASCII panel.
      if (filename.ToUpper().EndsWith(".KC3"))
      {
        // populate_fields runs first so the text boxes hold values for this file. The eight boxes
        // are then copied into plain strings on the UI thread for the worker.
        populate_fields(filename);

        string[] fields = new string[8];

        fields[0] = textWellName.Text;
        fields[1] = textUWI.Text;
        fields[2] = textField.Text;
        fields[3] = textFormation.Text;
        fields[4] = textCompany.Text;
        fields[5] = textSurveyType.Text;
        fields[6] = textGaugePosition.Text;
        fields[7] = textNotes.Text;

        labelCurrentStatus.Text = "Importing data to database. Please wait...";

        WaitForm wt = new WaitForm("Importing data to database...",0);
        Thread t1 = new Thread(delegate()
        {
          // The worker receives wt as well as the file and fields. Only the worker code and the
          // abort after ShowDialog end the wait form's run.
          import_kc3_file(filename,fields,wt);
        });
        t1.CurrentCulture = MainForm.enCI;
        t1.CurrentUICulture = MainForm.enCI;
        t1.IsBackground = true;

        // The import starts once the wait form is up: one that ended before could not close it.
        wt.Shown += delegate { t1.Start(); };
        wt.ShowDialog();

        if (t1.IsAlive) t1.Abort();
      }
      else if (filename.ToUpper().EndsWith(".HP-DATA"))
      {
        upload_hpdata(filename);
      }
      else if (filename.ToUpper().EndsWith(".DAT"))
      {
        upload_dat(filename);
      }
      else
      {
        // Other files open the ASCII panel alone. The side menu is disabled and the export buttons
        // show their grey images until Cancel restores them.
        panelGauge.Visible = false;
        panelDatabase.Visible = false;
        panelASCII.Visible = true;
        panelCalibration.Visible = false;
        panelSettings.Visible = false;
        panelReport.Visible = false;
        splitMenu.Panel1.Enabled = false;

        buttonExport.BackgroundImage = Resources.ExportASCii_GreyOnWhilte_512x512;
        buttonExportKC3.BackgroundImage = Resources.ExportKC3_GreyOnWhilte_512x512;

        // The preview is filled by calling the text-changed handler directly. It reads
        // openImportFile.FileName, which the caller must have set.
        textLinesToParse_TextChanged(new Object(), new EventArgs());
      }      
    }

    /// <summary>
    /// Returns "" on success and the exception's message on any failure, so callers test for an
    /// empty string rather than catching.
    /// </summary>
    private string send_mail(string subject, string body)
    {      
      try
      {
        // A block of machine and environment values is appended to the caller's body under a
        // [SYSTEM INFO] heading.
        body = body + "\n[SYSTEM INFO]\n";
          body = body + "\nSoftware Version = " + (new AboutForm()).AssemblyVersion;
          body = body + "\nUserName = " + System.Environment.UserName;
          body = body + "\nMachineName = " + System.Environment.MachineName;
          body = body + "\nUserDomainName = " + System.Environment.UserDomainName;
          body = body + "\nOSVersion = " + System.Environment.OSVersion.ToString();
          body = body + "\nIs64BitOperatingSystem = " + System.Environment.Is64BitOperatingSystem.ToString();
          body = body + "\nCurrent Directory = " + System.Environment.CurrentDirectory; ;
          body = body + "\nTick Count = " + System.Environment.TickCount; ;
          body = body + "\nWorking Set = " + System.Environment.WorkingSet; ;
        body = body + "\n";

        // The sender and the recipient are the same address. The message goes out over SMTP on
        // port 587 with SSL and explicit credentials.
        MailAddress fromAddress = new MailAddress("usage@mail.example", "Me");
        MailAddress toAddress = new MailAddress("usage@mail.example", "Me");
        SmtpClient smtp = new SmtpClient
        {
          Host = "smtp.gmail.com",
          Port = 587,
          EnableSsl = true,
          DeliveryMethod = SmtpDeliveryMethod.Network,          
          UseDefaultCredentials = false,
          Credentials = new NetworkCredential(fromAddress.Address, "SMTP_PASSWORD")
        };
        using (var message = new MailMessage(fromAddress, toAddress)
        {
          Subject = subject,
          Body = body
        })
        {
          smtp.Send(message);
        }
        return "";        
      }
      catch (Exception ex)
      {
        return ex.Message;
      }
    }

    private void backup_data()
    {
      try
      {
        // Each list entry is a gauge prefix followed by one item of listGaugeData.
        List<string> job_list = new List<string>();
        for (int i = 0; i < listGaugeData.Items.Count; i++)
        {
          // Only the first non-null gauge field is used, in the order psg, t2g, kos, kc3c, kc3b,
          // kc3. For example, with psg_gauge "P" and item "job1" the entry is "Pjob1". With all
          // six null the list stays empty.
          if (psg_gauge != null)
            job_list.Add(psg_gauge + listGaugeData.Items[i].ToString());
          else if (t2g_gauge != null)
            job_list.Add(t2g_gauge + listGaugeData.Items[i].ToString());
          else if (kos_gauge != null)
            job_list.Add(kos_gauge + listGaugeData.Items[i].ToString());
          else if (kc3c_gauge != null)
            job_list.Add(kc3c_gauge + listGaugeData.Items[i].ToString());
          else if (kc3b_gauge != null)
            job_list.Add(kc3b_gauge + listGaugeData.Items[i].ToString());
          else if (kc3_gauge != null)
            job_list.Add(kc3_gauge + listGaugeData.Items[i].ToString());
        }

        // Nothing is copied, and no wait form appears, when the list is empty.
        if (job_list.Count > 0)
        {
          labelCurrentStatus.Text = "Backing up data. Please wait...";
          WaitForm wt = new WaitForm("Backing up gauge data...",0);
          Thread t1 = new Thread(delegate()
          {
            copy_bootload_files(job_list, wt);
          });
          t1.CurrentCulture = MainForm.enCI;
          t1.CurrentUICulture = MainForm.enCI;
          t1.IsBackground = true;

          // The copy starts once the wait form is up: a copy that ended before could not close it.
          wt.Shown += delegate { t1.Start(); };
          wt.ShowDialog();

          if (t1.IsAlive) t1.Abort();
        }
      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.Message, "Error :(");
      }
    }

    private void dataGridViewCalibration_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        // Column 0 must be non-empty and column 2 holds the calibuid. A null cell makes ToString
        // throw, which the catch reports.
        if (dataGridViewCalibration.SelectedRows.Count != 0)
        {
          if (dataGridViewCalibration.SelectedRows[0].Cells[0].Value.ToString() != "")
          {
            SQLiteConnection m_dbConnection;

            m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
            m_dbConnection.Open();

            SQLiteCommand command = new SQLiteCommand(m_dbConnection);
            DataTable data_tbl = new DataTable();

            // The lookup is by calibuid, and Rows[0] throws if no row matches. The message is then
            // shown and the text box keeps its old text.
            command.CommandText = "select * from caltable where calibuid = @calibuid";
            command.Parameters.AddWithValue("@calibuid", dataGridViewCalibration.SelectedRows[0].Cells[2].Value.ToString());

            SQLiteDataReader reader = command.ExecuteReader();
            data_tbl.Load(reader);
            reader.Close();
            reader.Dispose();

            // Reads columns by position. Column 43 holds the gauge name and columns 1 to 13 the
            // scalar settings, so caltable must have at least 44 columns.
            textCalibration.Text = "Gauge Name -> " + data_tbl.Rows[0].ItemArray[43].ToString();
            textCalibration.Text += "\nCalibration ID -> " + data_tbl.Rows[0].ItemArray[1].ToString();
            textCalibration.Text += "\nCalibration date -> " + data_tbl.Rows[0].ItemArray[2].ToString();
            textCalibration.Text += "\nMaximum Pressure -> " + data_tbl.Rows[0].ItemArray[3].ToString();
            textCalibration.Text += "\nMinimum Pressure -> " + data_tbl.Rows[0].ItemArray[4].ToString();
            textCalibration.Text += "\nMaximum Temperature -> " + data_tbl.Rows[0].ItemArray[5].ToString();
            textCalibration.Text += "\nMinimum Temperature -> " + data_tbl.Rows[0].ItemArray[6].ToString();
            textCalibration.Text += "\nPressure Offset -> " + data_tbl.Rows[0].ItemArray[7].ToString();
            textCalibration.Text += "\nTemperature Offset -> " + data_tbl.Rows[0].ItemArray[8].ToString();
            textCalibration.Text += "\nPC Offset -> " + data_tbl.Rows[0].ItemArray[9].ToString();
            textCalibration.Text += "\nTC Offset -> " + data_tbl.Rows[0].ItemArray[10].ToString();
            textCalibration.Text += "\nPressure Scaling -> " + data_tbl.Rows[0].ItemArray[11].ToString();
            textCalibration.Text += "\nTemperature Scaling -> " + data_tbl.Rows[0].ItemArray[12].ToString();
            textCalibration.Text += "\nRTDOffset -> " + data_tbl.Rows[0].ItemArray[13].ToString();                       
            // Coefficients follow the scalars in three runs. PCoeff[0..14] are columns 14–28,
            // TCoeff[0..9] are 29–38, and RTDCoeff[0..3] are 39–42.
            for (int i = 0; i < 15; i++)  textCalibration.Text += "\nPCoeff[" + i.ToString() + "] -> " + data_tbl.Rows[0].ItemArray[i + 14].ToString();
            for (int i = 0; i < 10; i++)  textCalibration.Text += "\nTCoeff[" + i.ToString() + "] -> " + data_tbl.Rows[0].ItemArray[i + 29].ToString();
            for (int i = 0; i <  4; i++) textCalibration.Text += "\nRTDCoeff[" + i.ToString() + "] -> " + data_tbl.Rows[0].ItemArray[i + 39].ToString();

            m_dbConnection.Close();
            m_dbConnection.Dispose();
            command.Dispose();
            data_tbl.Dispose();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }
    /// <summary>
    /// Copies the selected dataset's job row with the chosen calibration and a new calc_ind. It
    /// then recalculates through apply_calibration and shows the newest job.
    /// </summary>
    private void buttonCalApply_Click(object sender, EventArgs e)
    {
      TreeNode clstr = treeViewDB.SelectedNode;
      if (clstr != null && dataGridViewCalibration.SelectedRows.Count != 0)
      {
        // Datasets are the root nodes, so the selection is walked up to its root. The root's index
        // then selects the jobuid in main_tree_array.
        while (clstr.Level != 0)
          clstr = clstr.Parent;

        string filename = clstr.Text + "_CAL"; 

        filename = Interaction.InputBox("Enter new filename : ", "New dataset will be created!", filename, -1, -1);

        // An empty name, including the one returned when the input box is cancelled, skips the
        // whole apply.
        if (filename != "")
        {
          try
          {
            labelCurrentStatus.Text = "Applying new calibration. Please Wait...";
            // Every file in the data folder is named by its number. The new dataset's calc_ind is
            // one past the highest.
            string[] file_name = new string[Directory.GetFiles(cur_dir + "data").Count()];
            int[] lt_int = new int[Directory.GetFiles(cur_dir + "data").Count()];
            string ret=null;

            file_name = Directory.GetFiles(cur_dir + "data");
            for (int i = 0; i < file_name.Count(); i++)
            {
              // The file name is the file number. A name that is not a plain integer throws,
              // which aborts the whole apply.
              lt_int[i] = Convert.ToInt32(Path.GetFileName(file_name[i]));
            }

            int calc_ind;DataTable dt; string cal_str;

            // For example, files named 3 and 7 give calc_ind 8. An empty folder gives 0.
            if (lt_int.Count() != 0) calc_ind = lt_int.Max() + 1; else calc_ind = 0;

            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
            m_dbConnection.Open();

            SQLiteCommand command = new SQLiteCommand(m_dbConnection);
            command.CommandText = "select * from jobtable where jobuid = @jobuid";
            command.Parameters.AddWithValue("@jobuid", main_tree_array[clstr.Index]);

            SQLiteDataReader reader = command.ExecuteReader();
            dt = new DataTable();
            dt.Load(reader);
            reader.Close();
            reader.Dispose();

            command.Parameters.Clear();
            command.CommandText = "select selectedhw from configtable where configuid = @configuid";
            // Column 1 of the job row is its configuid. The config's selectedhw value is passed to
            // apply_calibration as cal_str.
            command.Parameters.AddWithValue("@configuid", dt.Rows[0].ItemArray[1].ToString());
            reader = command.ExecuteReader();
            DataTable dt1 = new DataTable();
            dt1.Load(reader);
            reader.Close();
            reader.Dispose();

            cal_str = dt1.Rows[0].ItemArray[0].ToString();

            command.Parameters.Clear();
            command.CommandText = "begin transaction";
            command.ExecuteNonQuery();

            // The new row copies the source job by column position. Four values are replaced:
            // calibuid comes from the selected calibration, calc_ind is new, job_name is the
            // entered name, and date_ret is the current time.
            command.CommandText = "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, notes, toolsn, date_start, date_end) values(" +
                    "@configuid, @calibuid, @raw_ind, @calc_ind, @job_name, @job_size, @date_ret, @wellname, @uwi, @field, @formation, @oil_company, @survey_type, @gauge_pos, @notes, @toolsn, @date_start, @date_end)";
            command.Parameters.AddWithValue("@configuid", dt.Rows[0].ItemArray[1].ToString());
            command.Parameters.AddWithValue("@calibuid", dataGridViewCalibration.SelectedRows[0].Cells[2].Value.ToString());
            command.Parameters.AddWithValue("@raw_ind", dt.Rows[0].ItemArray[3].ToString());
            command.Parameters.AddWithValue("@calc_ind", calc_ind.ToString());
            command.Parameters.AddWithValue("@job_name", filename);
            command.Parameters.AddWithValue("@job_size", dt.Rows[0].ItemArray[6].ToString());
            // date_ret is now in ticks, which makes this row the newest when the job list is read
            // back after the recalculation.
            command.Parameters.AddWithValue("@date_ret", DateTime.Now.Ticks.ToString());
            command.Parameters.AddWithValue("@wellname", dt.Rows[0].ItemArray[8].ToString());
            command.Parameters.AddWithValue("@uwi", dt.Rows[0].ItemArray[9].ToString());
            command.Parameters.AddWithValue("@field", dt.Rows[0].ItemArray[10].ToString());
            command.Parameters.AddWithValue("@formation", dt.Rows[0].ItemArray[11].ToString());
            command.Parameters.AddWithValue("@oil_company", dt.Rows[0].ItemArray[12].ToString());
            command.Parameters.AddWithValue("@survey_type", dt.Rows[0].ItemArray[13].ToString());
            command.Parameters.AddWithValue("@gauge_pos", dt.Rows[0].ItemArray[14].ToString());
            command.Parameters.AddWithValue("@notes", dt.Rows[0].ItemArray[16].ToString());
            command.Parameters.AddWithValue("@toolsn", dt.Rows[0].ItemArray[17].ToString());
            command.Parameters.AddWithValue("@date_start", dt.Rows[0].ItemArray[18].ToString());
            command.Parameters.AddWithValue("@date_end", dt.Rows[0].ItemArray[19].ToString());

            command.ExecuteNonQuery();
            command.Parameters.Clear();
            command.CommandText = "commit";
            command.ExecuteNonQuery();

            m_dbConnection.Close();
            command.Dispose();
            dt.Dispose();
            dt1.Dispose();


            // The selected calibration's ID, as a number, is what apply_calibration applies.
            long newid = Convert.ToInt64(dataGridViewCalibration.SelectedRows[0].Cells[2].Value.ToString());
            WaitForm wt = new WaitForm("Changing Calibration...",0);
            Thread t1 = new Thread(delegate()
            {
              apply_calibration(newid, dt, calc_ind, cal_str, wt);
            });
            t1.CurrentCulture = MainForm.enCI;
            t1.CurrentUICulture = MainForm.enCI;
            t1.IsBackground = true;

            // The worker is started only once the wait form is shown, so it cannot finish before
            // the form exists.
            wt.Shown += delegate { t1.Start(); };
            wt.ShowDialog();

            if (t1.IsAlive) t1.Abort();

            labelCurrentStatus.Text = "";

            SQLiteConnection m_dbConnection2 = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
            m_dbConnection2.Open();

            SQLiteCommand command2 = new SQLiteCommand(m_dbConnection2);
            // Picks the job with the highest date_ret, sorted as lower-cased text. Its jobuid is
            // what update_maingrid displays.
            command2.CommandText = "select jobuid from (select * from jobtable order by lower(date_ret) desc)";

            DataTable data_tbl = new DataTable();
            SQLiteDataReader reader2 = command2.ExecuteReader();
            data_tbl.Load(reader2);
            reader2.Close();
            reader2.Dispose();

            ret = data_tbl.Rows[0].ItemArray[0].ToString();
            data_tbl.Dispose();

            m_dbConnection2.Close();
            command2.Dispose();
            m_dbConnection2.Dispose();
            update_maingrid(ret);

            // Reuses the Cancel handler to return from the calibration panel to the database view.
            buttonCalCancel_Click(sender, e);
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, "Error :(");
          }
        }
      }
      else
      {
        MessageBox.Show("Please Select DataSet(s) to be used.");
      }
    }
    private void buttonCalCancel_Click(object sender, EventArgs e)
    {
      // Restores the database view, re-enables the side menu and gives the export buttons their
      // red images again.
      panelGauge.Visible = false;
      panelDatabase.Visible = true;
      panelASCII.Visible = false;
      panelCalibration.Visible = false;
      panelSettings.Visible = false;
      panelReport.Visible = false;
      splitMenu.Panel1.Enabled = true;

      buttonExport.BackgroundImage = Resources.ExportASCii_RedOnWhilte_512x512;
      buttonExportKC3.BackgroundImage = Resources.ExportKC3_RedOnWhilte_512x512;
    }
    private void buttonCalDelete_Click(object sender, EventArgs e)
    {
      try
      {
        if (dataGridViewCalibration.SelectedRows.Count != 0)
        {
          if (dataGridViewCalibration.SelectedRows[0].Cells[0].Value.ToString() != "")
          {
            string job_count;

            SQLiteConnection m_dbConnection;

            m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
            m_dbConnection.Open();

            SQLiteCommand command = new SQLiteCommand(m_dbConnection);
            // A calibration is deleted only when no job refers to it. Otherwise a message is shown
            // and nothing changes.
            command.CommandText = "select count(*) from jobtable where calibuid = @calibuid";
            command.Parameters.AddWithValue("@calibuid", dataGridViewCalibration.SelectedRows[0].Cells[2].Value.ToString());

            job_count = command.ExecuteScalar().ToString();
            if (job_count == "0")
            {
              command.Parameters.Clear();
              // The single delete runs inside an explicit transaction on the same command, so the
              // parameters are cleared and added again for it.
              command.CommandText = "begin transaction";
              command.ExecuteNonQuery();
              command.CommandText = "delete from caltable where calibuid = @calibuid";
              command.Parameters.AddWithValue("@calibuid", dataGridViewCalibration.SelectedRows[0].Cells[2].Value.ToString());
              command.ExecuteNonQuery();
              command.Parameters.Clear();
              command.CommandText = "commit";
              command.ExecuteNonQuery();

              DataTable data_tbl = new DataTable();

              // After a delete the grid is reloaded with the same query as the Change Calibration
              // menu. Rows with maxpress 0 are left out.
              command.CommandText = "select * from (select gaugesn as 'Gauge Name', calibdate as 'Calib. Date', calibuid as 'ID' from caltable where maxpress != 0) order by lower('Gauge SN') ";

              SQLiteDataReader reader = command.ExecuteReader();
              data_tbl.Load(reader);
              reader.Close();
              reader.Dispose();
              dataGridViewCalibration.DataSource = null;
              dataGridViewCalibration.DataSource = data_tbl;

              data_tbl.Dispose();
            }
            else MessageBox.Show("Calibration cannot be deleted cause its in use.");

            m_dbConnection.Close();
            command.Dispose();
            m_dbConnection.Dispose();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error :(");
      }
    }
    private void toolStripMenuItemChangeCal_Click(object sender, EventArgs e)
    {
      SQLiteConnection m_dbConnection;
      try
      {
        #region change_cal
        // The calibration list is loaded even when no dataset is selected. The panel itself opens
        // only when one is selected.
        m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
        m_dbConnection.Open();

        SQLiteCommand command = new SQLiteCommand(m_dbConnection);
        DataTable data_tbl = new DataTable();

        command.CommandText = "select * from (select gaugesn as 'Gauge Name', calibdate as 'Calib. Date', calibuid as 'ID' from caltable where maxpress != 0) order by lower('Gauge SN') ";

        SQLiteDataReader reader = command.ExecuteReader();
        data_tbl.Load(reader);
        reader.Close();
        reader.Dispose();
        dataGridViewCalibration.DataSource = null;
        dataGridViewCalibration.DataSource = data_tbl;

        m_dbConnection.Close();
        command.Dispose();
        m_dbConnection.Dispose();
        data_tbl.Dispose();

        #endregion
        TreeNode clstr = treeViewDB.SelectedNode;
        if (clstr != null)
        {

          while (clstr.Level != 0)
            clstr = clstr.Parent;

          #region change_datasettings

          // A failed job lookup is reported on its own, and the panel still opens, just without a
          // preselected row.
          try
          {
            m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
            m_dbConnection.Open();
            
            command = new SQLiteCommand(m_dbConnection);
            command.CommandText = "select * from jobtable where jobuid = @jobuid";
            command.Parameters.AddWithValue("@jobuid", main_tree_array[clstr.Index]);
            
            reader = command.ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(reader);         
            reader.Close();
            reader.Dispose();

            dataGridViewCalibration.ClearSelection();
            // Selects the grid row whose ID in column 2 equals the job's calibuid in column 2 of
            // its row. This way the panel opens on the calibration the dataset uses now.
            for (int i = 0; i < dataGridViewCalibration.Rows.Count; i++) 
              if (dataGridViewCalibration.Rows[i].Cells[2].Value.ToString() == dt.Rows[0].ItemArray[2].ToString())
              {
                dataGridViewCalibration.CurrentCell = dataGridViewCalibration.Rows[i].Cells[0];
                dataGridViewCalibration.Rows[i].Selected = true;
              }

            m_dbConnection.Close();
            command.Dispose();
            m_dbConnection.Dispose();
            dt.Dispose();            
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message);
          }
          #endregion
          panelGauge.Visible = false;
          panelDatabase.Visible = false;
          panelASCII.Visible = false;
          panelCalibration.Visible = true;
          panelSettings.Visible = false;
          panelReport.Visible = false;
          splitMenu.Panel1.Enabled = false;

          buttonExport.BackgroundImage = Resources.ExportASCii_GreyOnWhilte_512x512;
          buttonExportKC3.BackgroundImage = Resources.ExportKC3_GreyOnWhilte_512x512;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error :(");
      }
    }
    private void toolStripMenuItemNoSmooth_Click(object sender, EventArgs e)
    {
      // no_smooth is set and never cleared here, and the same calibration flow then runs.
      no_smooth = true;
      toolStripMenuItemChangeCal_Click(sender,e);
    }
    private void resetDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TreeNode clstr = treeViewDB.SelectedNode;
      if (clstr != null)
      {
        while (clstr.Level != 0)
          clstr = clstr.Parent;

        // The jobuid is read on the UI thread, before the worker starts, because it comes from the
        // tree's selected root node.
        string juid = main_tree_array[clstr.Index];

        if (MessageBox.Show("Are you sure you want to reset dataset?", "Warning!", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          WaitForm wt = new WaitForm("Resetting dataset...",0);
          Thread t1 = new Thread(delegate()
          {
            Param_Calc res = new Param_Calc();
            res.juid = juid;
            new ResetDataWorker { job = res, form = this, wt = wt }.Run();
            // The worker cannot touch controls, so the grid refresh with the reset's result is
            // posted to the UI thread through BeginInvoke.
            this.BeginInvoke((Action)(() => { update_maingrid((string)res.ret); }));
          });
          t1.CurrentCulture = MainForm.enCI;
          t1.CurrentUICulture = MainForm.enCI;
          t1.IsBackground = true;

          wt.Shown += delegate { t1.Start(); };
          wt.ShowDialog();

          if (t1.IsAlive) t1.Abort();
        }
      }
    }
    private void textLinesToParse_TextChanged(object sender, EventArgs e)
    {
      try
      {
        
        // An empty box leaves the preview as it was. This lets the box be cleared while a new
        // number is typed.
        if (textLinesToParse.Text != "")
        {
          int lines;
          try
          {
            // A value that is not an integer falls back to 100. Writing "100" into the box raises
            // TextChanged again, and that pass parses cleanly.
            lines = Convert.ToInt32(textLinesToParse.Text);
          }
          catch
          {
            lines = 100;
            textLinesToParse.Text = "100";
          }
          // The file is opened with FileShare.Read, so another reader can keep it open at the same
          // time.
          StreamReader file = new System.IO.StreamReader(File.Open(openImportFile.FileName, FileMode.Open, FileAccess.Read, FileShare.Read));
          string line = "";
          int i = 0;

          // Reads at most the given number of lines, or fewer at the end of the file, each
          // followed by CRLF.
          while (file.EndOfStream != true && i < lines)
          {
            line = line + file.ReadLine() + "\r\n";
            i++;
          }

          file.Close();

          textASCIIPreview.Text = line;

          // The header count and delimiter choice are reset on every preview. The grid is rebuilt
          // only when a delimiter radio is checked again.
          asc_header = 0;

          // uncheck all radio buttons
          radioASCIIComma.Checked = false;
          radioASCIISpace.Checked = false;
          radioASCIITab.Checked = false;
          radioASCIISemicolon.Checked = false;

          // The picker uses date_frmt and time_frmt, so formats taken from a honeypot file carry
          // over into the ASCII import.
          dateTimePickerASCII.CustomFormat = date_frmt + " " + time_frmt;
          dateTimePickerASCII.Value = new DateTime(2000, 1, 1, 0,0,0);

          labelASCIIAtmPress.Text = "Atmospheric (" + get_pressure_str(p_unit).Remove(get_pressure_str(p_unit).Length-3,3) + "):";
          // The atmospheric field defaults to 14 passed through convert_pressure for the current
          // pressure unit p_unit.
          textASCIIAtmPress.Text = convert_pressure(14,0, p_unit).ToString();
        }
      }
      catch (Exception ex)
      { MessageBox.Show(ex.Message, "Error: textLinesToParse_TextChanged :("); }
    }
    private void radioASCIIComma_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged also fires on unchecking, so only the radio that became checked rebuilds
      // the grid. The codes are 0 comma, 1 space, 2 tab and 3 semicolon.
      if (radioASCIIComma.Checked)
      {
        asc_update_dgv(0);
      }
    }
    private void radioASCIISpace_CheckedChanged(object sender, EventArgs e)
    {
      if (radioASCIISpace.Checked)
      {
        asc_update_dgv(1);
      }
    }
    private void radioASCIITab_CheckedChanged(object sender, EventArgs e)
    {
      if (radioASCIITab.Checked)
      {
        asc_update_dgv(2);
      }
    }
    private void radioASCIISemicolon_CheckedChanged(object sender, EventArgs e)
    {
      if (radioASCIISemicolon.Checked)
      {
        asc_update_dgv(3);
      }
    }
    private void buttonASCIIApply_Click(object sender, EventArgs e)
    {
      labelCurrentStatus.Text = "Importing ASCII file. please wait...";

      WaitForm wt = new WaitForm("Importing ASCII file...",0);
      Thread t1 = new Thread(delegate()
      {
        // sender and e are passed through to the import on the worker, which closes wt.
        openTextDataButton_Click(sender,e,wt);
      });
      t1.CurrentCulture = MainForm.enCI;
      t1.CurrentUICulture = MainForm.enCI;
      t1.IsBackground = true;

      // Same pattern as the other imports: the worker is started once the wait form is shown, and
      // aborted if it outlives the dialog.
      wt.Shown += delegate { t1.Start(); };
      wt.ShowDialog();
      if (t1.IsAlive) t1.Abort();      
    }
    private void buttonASCIICancel_Click(object sender, EventArgs e)
    {
      // Clearing asc_header and the ASCII grid means a later import starts from an empty parse
      // before the database view is restored.
      asc_header = 0;
      dataGridViewASCII.Rows.Clear();
      dataGridViewASCII.Columns.Clear();

      panelGauge.Visible = false;
      panelDatabase.Visible = true;
      panelASCII.Visible = false;
      panelCalibration.Visible = false;
      panelSettings.Visible = false;
      panelReport.Visible = false;
      splitMenu.Panel1.Enabled = true;

      buttonExport.BackgroundImage = Resources.ExportASCii_RedOnWhilte_512x512;
      buttonExportKC3.BackgroundImage = Resources.ExportKC3_RedOnWhilte_512x512;
    }
  }
}
