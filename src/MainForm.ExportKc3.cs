/*
 * Builds a KC3 export for one job on a background thread and writes it to the path held by
 * saveExportFile. If a ready-made .KC3 file for the job exists under "KC3 Data" at the drive root,
 * it is copied to that path. Otherwise the job, config and calibration rows are read from
 * database.db and the job's raw samples from its own SQLite file. From these the method writes a
 * 2048-byte text header and then binary timestamp and sample records, with 8 bytes per record for
 * 'P' hardware and 10 bytes otherwise. It then reopens the file and appends the well text from the
 * form, split into records that end in 0x0D.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.SQLite;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using AxAcroPDFLib;
using Dashboard_Professional.Properties;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;


namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {

        #region ASCII
        #endregion

        /// <summary>
        /// Expects jobuid to match a row in jobtable whose config and calibration ids also exist,
        /// because every later step reads Rows[0] of each table without checking it. The calling
        /// thread stays blocked until the export thread ends.
        /// </summary>
        public void export_kc3(String jobuid)
        {
            // The wait form is created on the calling thread, so the worker has to close it
            // through BeginInvoke at the end.
            WaitForm wt = new WaitForm("Loading", "Exporting, please wait.");
            wt.Show();
            //filling in kc3 fields (read here: the worker cannot read the text boxes while this thread spins below)
            String destval = textWellName.Text + Convert.ToChar(219) + textUWI.Text + Convert.ToChar(219) + textField.Text + Convert.ToChar(219) + textFormation.Text + Convert.ToChar(219) + textCompany.Text + Convert.ToChar(219) + textSurveyType.Text + Convert.ToChar(219) + textGaugePosition.Text + Convert.ToChar(220);
            //new thread for operations
            Thread thr1 = new Thread(() =>
            {
                // All working state is local to the worker lambda. The header and data passes
                // share only the config row, the reopened file and destval, which is captured from
                // the enclosing method.
                SQLiteConnection dbCon;
                SQLiteCommand cmd;
                SQLiteDataReader reader;
                DataTable maindt;
                SQLiteDataReader reader2;
                DataTable confdt;
                SQLiteDataReader reader3;
                DataTable caldt;
                Boolean ntwk;
                String headerString;
                String dateString;
                int x;
                DataTable filetable;
                int SampleRate;
                // Working copies of the ten-row variable sample plan from config columns 18-27
                // (rates) and 28-37 (counts). The counts are decremented as samples are laid out.
                int[] SampleRateArray = new int[10];
                int[] NumberOfSamplesArray = new int[10];
                // Despite its name, this counts every byte written so far, header included, so it
                // always equals the current file offset. The 65536-byte block checks depend on
                // that.
                int numOfSamples = 0;
                StreamWriter itsdWriter;
                Byte[] result;
                byte[] bytes;
                DateTime startDate;
                DateTime currentDate;
                int SRI;
                int i;

                // Any exception in the copy or build path lands in the catch below. The status
                // reset and wait-form close still run after it.
                try
                {
                    // The path is built by plain concatenation, so cur_dir must already end with a
                    // directory separator.
                    dbCon = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    dbCon.Open();
                    cmd = new SQLiteCommand(dbCon);
                    //get job data
                    cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                    // jobuid is bound as a parameter and not spliced into the SQL text.
                    cmd.Parameters.AddWithValue("@jobuid", jobuid);
                    reader = cmd.ExecuteReader();
                    maindt = new DataTable();
                    maindt.Load(reader);
                    reader.Close();
                    reader.Dispose();
                    //see if kc3 file exists
                    if (File.Exists(System.IO.Path.GetPathRoot(System.IO.Directory.GetCurrentDirectory()) + "KC3 Data\\" + maindt.Rows[0].ItemArray[5].ToString() + ".KC3"))
                    {
                        // A stored KC3 file named after job column 5 is copied over the
                        // destination (overwrite true), and the whole rebuild below is skipped.
                        File.Copy(System.IO.Path.GetPathRoot(System.IO.Directory.GetCurrentDirectory()) + "KC3 Data\\" + maindt.Rows[0].ItemArray[5].ToString() + ".KC3", saveExportFile.FileName, true);
                    }
                    else
                    {
                        // A non-empty job column 39 only triggers a warning, because the rebuilt
                        // file has no GPS section. The box is shown from the worker thread, so the
                        // export pauses until it is dismissed.
                        if (maindt.Rows[0].ItemArray[39].ToString() != "")
                        {
                            MessageBox.Show("Exported KC3 file will not contain GPS data.", "Warning!");
                        }
                        //get config data
                        cmd.CommandText = "select * from configtable where configuid = @configuid";
                        // The command object is reused, so the @jobuid parameter has to be removed
                        // before @configuid is bound.
                        cmd.Parameters.Clear();
                        // Job column 1 is the config id and column 2 (below) is the calibration
                        // id.
                        cmd.Parameters.AddWithValue("@configuid", maindt.Rows[0].ItemArray[1]);
                        reader2 = cmd.ExecuteReader();
                        confdt = new DataTable();
                        confdt.Load(reader2);
                        reader2.Close();
                        reader2.Dispose();
                        //get calib data
                        cmd.CommandText = "select * from caltable where calibuid = @calibuid";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@calibuid", maindt.Rows[0].ItemArray[2]);
                        reader3 = cmd.ExecuteReader();
                        caldt = new DataTable();
                        caldt.Load(reader3);
                        reader3.Close();
                        reader3.Dispose();

                        // The main database is released before the long file-writing phase. The
                        // raw-data database is opened later with a new connection.
                        dbCon.Close();
                        dbCon.Dispose();
                        cmd.Dispose();

                        //build file
                        if (confdt.Rows[0].ItemArray[2].ToString()[0] == 'P')
                        {
                            // A hardware string starting with 'P' selects the 8-byte record layout
                            // below, and any other value selects the 10-byte layout.
                            ntwk = true;
                        }
                        else
                        {
                            ntwk = false;
                        }

                        //build header
                        headerString = "[\0DO NOT SAVE FILE\0]\r\n";

                        // Header lines are "NAME = value" joined by CRLF. The whole string is
                        // later cut to exactly 2048 ASCII bytes.
                        headerString = headerString + "GAUGE SERIAL = \"" + confdt.Rows[0].ItemArray[1] + "\"\r\n";
                        headerString = headerString + "SELECTED HARDWARE = " + confdt.Rows[0].ItemArray[2] + "\r\n";
                        headerString = headerString + "FIRMWARE = " + confdt.Rows[0].ItemArray[3] + "\r\n";

                        // Config column 4 holds time and date separated by a space: the part
                        // before the first space becomes the time line and the part after it
                        // becomes the date line.
                        headerString = headerString + "JOB TRIGGER TIME [HH:MM:SS] = " + confdt.Rows[0].ItemArray[4].ToString().Split(' ')[0] + "\r\n";
                        headerString = headerString + "JOB TRIGGER DATE [DD/MM/YYYY] = " + confdt.Rows[0].ItemArray[4].ToString().Split(' ')[1] + "\r\n";
                        // Integer fields are zero-padded to fixed widths with custom formats, for
                        // example 30 becomes "00030".
                        headerString = headerString + "FIXED SAMPLE RATE = " + Convert.ToInt32(confdt.Rows[0].ItemArray[5]).ToString("00000") + "\r\n";
                        headerString = headerString + "PRESSURE TRIGGER START = " + Convert.ToInt32(confdt.Rows[0].ItemArray[6]).ToString("00000") + "\r\n";
                        headerString = headerString + "PRESSURE TRIGGER STOP = " + Convert.ToInt32(confdt.Rows[0].ItemArray[7]).ToString("00000") + "\r\n";
                        headerString = headerString + "CREATE JOB = " + confdt.Rows[0].ItemArray[8] + "\r\n";

                        // Writes the ten rate/count pairs. For example, rate 5 and count 120
                        // become "00005, 0000120".
                        headerString = headerString + "VARIABLE\r\n";
                        headerString = headerString + "SAMPLE RATE,NUMBER OF SAMPLES\r\n";
                        for (x = 0; x < 10; x++)
                        {
                            // The rate comes from column 18+x and the count from column 28+x, the
                            // same columns that fill SampleRateArray and NumberOfSamplesArray
                            // later.
                            headerString = headerString + Convert.ToInt32(confdt.Rows[0].ItemArray[18 + x]).ToString("00000") + ", " + Convert.ToInt32(confdt.Rows[0].ItemArray[28 + x]).ToString("0000000") + "\r\n";
                        }

                        // Calibration coefficients are printed in scientific notation with an
                        // explicit sign. Negative values use "0.000000E+00", which yields e.g.
                        // "-1.500000E+00". Zero or positive values get a literal '+' prefix, e.g.
                        // "+1.500000E+00".
                        headerString = headerString + "\r\n[CALIBRATION DATA]\r\n";
                        headerString = headerString + "CALIB ID = " + caldt.Rows[0].ItemArray[1] + "\r\n";
                        // Pressure coefficients 0-9 come from calibration columns 14-23. They use
                        // two spaces before '=' so that they line up with the two-digit indices
                        // 10-14 in the next loop.
                        for (x = 0; x < 10; x++)
                        {
                            if (Convert.ToDouble(caldt.Rows[0].ItemArray[14 + x]) < 0)
                            {
                                headerString = headerString + "PRESS COEFF[" + x + "]  = " + Convert.ToDouble(caldt.Rows[0].ItemArray[14 + x]).ToString("0.000000E+00") + "\r\n";
                            }
                            else
                            {
                                headerString = headerString + "PRESS COEFF[" + x + "]  = " + Convert.ToDouble(caldt.Rows[0].ItemArray[14 + x]).ToString("+0.000000E+00") + "\r\n";
                            }
                        }
                        // Pressure coefficients 10-14 come from columns 24-28, so the 15 pressure
                        // coefficients occupy columns 14-28 in a row.
                        for (x = 10; x < 15; x++)
                        {
                            if (Convert.ToDouble(caldt.Rows[0].ItemArray[14 + x]) < 0)
                            {
                                headerString = headerString + "PRESS COEFF[" + x + "] = " + Convert.ToDouble(caldt.Rows[0].ItemArray[14 + x]).ToString("0.000000E+00") + "\r\n";
                            }
                            else
                            {
                                headerString = headerString + "PRESS COEFF[" + x + "] = " + Convert.ToDouble(caldt.Rows[0].ItemArray[14 + x]).ToString("+0.000000E+00") + "\r\n";
                            }
                        }
                        // Temperature coefficients 0-9 follow directly in columns 29-38.
                        for (x = 0; x < 10; x++)
                        {
                            if (Convert.ToDouble(caldt.Rows[0].ItemArray[29 + x]) < 0)
                            {
                                headerString = headerString + "TEMP COEFF[" + x + "] = " + Convert.ToDouble(caldt.Rows[0].ItemArray[29 + x]).ToString("0.000000E+00") + "\r\n";
                            }
                            else
                            {
                                headerString = headerString + "TEMP COEFF[" + x + "] = " + Convert.ToDouble(caldt.Rows[0].ItemArray[29 + x]).ToString("+0.000000E+00") + "\r\n";
                            }
                        }
                        // Calibration column 2 is written as stored. Columns 3-13 supply the
                        // limits, offsets and scalings below.
                        headerString = headerString + "CALIB DATE = " + caldt.Rows[0].ItemArray[2] + "\r\n";
                        headerString = headerString + "MAX PRESSURE = " + Convert.ToInt32(caldt.Rows[0].ItemArray[3]).ToString("00000") + "\r\n";
                        headerString = headerString + "MIN PRESSURE = " + Convert.ToDouble(caldt.Rows[0].ItemArray[4]).ToString("00000") + "\r\n";

                        // The temperature limits use the same sign rule as the coefficients, but
                        // as whole numbers. For example, -5 gives "-005" and 85 gives "+085".
                        if (Convert.ToInt32(caldt.Rows[0].ItemArray[5]) < 0)
                        {
                            headerString = headerString + "MAX TEMPERATURE = " + Convert.ToInt32(caldt.Rows[0].ItemArray[5]).ToString("000") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "MAX TEMPERATURE = " + Convert.ToInt32(caldt.Rows[0].ItemArray[5]).ToString("+000") + "\r\n";
                        }
                        if (Convert.ToInt32(caldt.Rows[0].ItemArray[6]) < 0)
                        {
                            headerString = headerString + "MIN TEMPERATURE = " + Convert.ToInt32(caldt.Rows[0].ItemArray[6]).ToString("000") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "MIN TEMPERATURE = " + Convert.ToInt32(caldt.Rows[0].ItemArray[6]).ToString("+000") + "\r\n";
                        }
                        if (Convert.ToDouble(caldt.Rows[0].ItemArray[7]) < 0)
                        {
                            headerString = headerString + "PRESSURE OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[7]).ToString("0.000000E+00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "PRESSURE OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[7]).ToString("+0.000000E+00") + "\r\n";
                        }
                        if (Convert.ToDouble(caldt.Rows[0].ItemArray[8]) < 0)
                        {
                            headerString = headerString + "TEMPERATURE OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[8]).ToString("0.000000E+00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "TEMPERATURE OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[8]).ToString("+0.000000E+00") + "\r\n";
                        }
                        if (Convert.ToDouble(caldt.Rows[0].ItemArray[9]) < 0)
                        {
                            headerString = headerString + "PRESSURE COUNT OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[9]).ToString("0.000000E+00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "PRESSURE COUNT OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[9]).ToString("+0.000000E+00") + "\r\n";
                        }
                        if (Convert.ToDouble(caldt.Rows[0].ItemArray[10]) < 0)
                        {
                            headerString = headerString + "TEMPERATURE COUNT OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[10]).ToString("0.000000E+00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "TEMPERATURE COUNT OFFSET = " + Convert.ToDouble(caldt.Rows[0].ItemArray[10]).ToString("+0.000000E+00") + "\r\n";
                        }
                        if (Convert.ToDouble(caldt.Rows[0].ItemArray[11]) < 0)
                        {
                            headerString = headerString + "PRESSURE SCALING = " + Convert.ToDouble(caldt.Rows[0].ItemArray[11]).ToString("0.000000E+00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "PRESSURE SCALING = " + Convert.ToDouble(caldt.Rows[0].ItemArray[11]).ToString("+0.000000E+00") + "\r\n";
                        }
                        if (Convert.ToDouble(caldt.Rows[0].ItemArray[12]) < 0)
                        {
                            headerString = headerString + "TEMPERATURE SCALING = " + Convert.ToDouble(caldt.Rows[0].ItemArray[12]).ToString("0.000000E+00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "TEMPERATURE SCALING = " + Convert.ToDouble(caldt.Rows[0].ItemArray[12]).ToString("+0.000000E+00") + "\r\n";
                        }
                        // The RTD block reads its offset from column 13 and its four coefficients
                        // from columns 39-42.
                        headerString = headerString + "\r\nRTD OFFSET VALUE = " + Convert.ToInt32(caldt.Rows[0].ItemArray[13]).ToString("00000") + "\r\n";
                        for (x = 0; x < 4; x++)
                        {
                            if (Convert.ToDouble(caldt.Rows[0].ItemArray[39 + x]) < 0)
                            {
                                headerString = headerString + "RTD COEFF[" + x + "] = " + Convert.ToDouble(caldt.Rows[0].ItemArray[39 + x]).ToString("0.000000E+00") + "\r\n";
                            }
                            else
                            {
                                headerString = headerString + "RTD COEFF[" + x + "] = " + Convert.ToDouble(caldt.Rows[0].ItemArray[39 + x]).ToString("+0.000000E+00") + "\r\n";
                            }
                        }

                        // This line and the battery level line use eight-digit zero padding, for
                        // example 2400000 becomes "02400000".
                        headerString = headerString + "\r\nBATT LEVEL MAX[uAH] = " + Convert.ToInt32(confdt.Rows[0].ItemArray[9]).ToString("00000000") + "\r\n";

                        // The current-state section takes battery, readings, logging flag and
                        // clock from config columns 10-17.
                        headerString = headerString + "\r\n[CURRENT INF]\r\n";

                        headerString = headerString + "\r\nBATTERY LEVEL[uAH] = " + Convert.ToInt32(confdt.Rows[0].ItemArray[10]).ToString("00000000") + "\r\n";
                        // Fixed-point readings also carry an explicit sign. For example, 1234.5
                        // with "+000000.00" gives "+001234.50".
                        if (Convert.ToDouble(confdt.Rows[0].ItemArray[11]) < 0)
                        {
                            headerString = headerString + "PRESSURE[psi] = " + Convert.ToDouble(confdt.Rows[0].ItemArray[11]).ToString("000000.00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "PRESSURE[psi] = " + Convert.ToDouble(confdt.Rows[0].ItemArray[11]).ToString("+000000.00") + "\r\n";
                        }
                        if (Convert.ToDouble(confdt.Rows[0].ItemArray[12]) < 0)
                        {
                            headerString = headerString + "TEMP[C] = " + Convert.ToDouble(confdt.Rows[0].ItemArray[12]).ToString("000.00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "TEMP[C] = " + Convert.ToDouble(confdt.Rows[0].ItemArray[12]).ToString("+000.00") + "\r\n";
                        }
                        if (Convert.ToDouble(confdt.Rows[0].ItemArray[13]) < 0)
                        {
                            headerString = headerString + "RTD[C] = " + Convert.ToDouble(confdt.Rows[0].ItemArray[13]).ToString("000.00") + "\r\n";
                        }
                        else
                        {
                            headerString = headerString + "RTD[C] = " + Convert.ToDouble(confdt.Rows[0].ItemArray[13]).ToString("+000.00") + "\r\n";
                        }
                        // Column 14 is written as a whole number with format "0", with no padding.
                        headerString = headerString + "LOGGING = " + Convert.ToInt32(confdt.Rows[0].ItemArray[14]).ToString("0") + "\r\n";

                        try
                        {
                            // The stored clock value is parsed with the current culture and
                            // re-emitted as "dd/MM/yyyy HH:mm:ss" so that it can be split into
                            // time and date.
                            dateString = DateTime.Parse(confdt.Rows[0].ItemArray[15].ToString()).ToString("dd/MM/yyyy HH:mm:ss");
                        }
                        catch
                        {
                            // An unparsable or empty value falls back to a fixed date, so the
                            // header always gets both TIME and DATE lines.
                            dateString = "01/01/2000 00:00:00";
                        }

                        // After the split, index 1 is the time and index 0 is the date.
                        headerString = headerString + "\r\nTIME = " + dateString.Split(' ')[1] + "\r\n";
                        headerString = headerString + "DATE = " + dateString.Split(' ')[0] + "\r\n";
                        // Config columns 16 and 17 are written as ten-digit zero-padded integers,
                        // followed by the literal "00".
                        headerString = headerString + "\r\n" + Convert.ToInt64(confdt.Rows[0].ItemArray[16]).ToString("0000000000") + "\r\n";
                        headerString = headerString + Convert.ToInt64(confdt.Rows[0].ItemArray[17]).ToString("0000000000") + "\r\n";
                        headerString = headerString + "00\r\n";

                        //get data
                        dbCon = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + maindt.Rows[0].ItemArray[3]);
                        // The job's raw samples live in a separate SQLite file under data\, named
                        // by job column 3.
                        dbCon.Open();
                        cmd = new SQLiteCommand(dbCon);
                        // Rows are used in the order the query returns them. Column 1 is a time in
                        // seconds, and columns 2 and 3 are the two sample values packed into each
                        // record.
                        cmd.CommandText = "select * from rawtable";
                        reader = cmd.ExecuteReader();
                        filetable = new DataTable();
                        filetable.Load(reader);
                        reader.Close();
                        reader.Dispose();
                        dbCon.Close();
                        dbCon.Dispose();
                        cmd.Dispose();

                        // append is false, so an existing file at the destination is truncated.
                        itsdWriter = new StreamWriter(saveExportFile.FileName, false);
                        // ASCII encoding turns any non-ASCII header character into '?'.
                        result = System.Text.Encoding.ASCII.GetBytes(headerString);
                        // Exactly 2048 bytes are written through the base stream, so the binary
                        // data always starts at offset 2048. This is why numOfSamples starts at
                        // 2048 below.
                        itsdWriter.BaseStream.Write(result, 0, 2048);

                        // This fixed rate is the fallback step, in seconds, once the variable plan
                        // is used up.
                        SampleRate = Convert.ToInt32(confdt.Rows[0].ItemArray[5]);

                        // The counts are copied into a local array because the layout loop
                        // decrements them.
                        for (x = 0; x < 10; x++)
                        {
                            SampleRateArray[x] = Convert.ToInt32(confdt.Rows[0].ItemArray[18 + x]);
                            NumberOfSamplesArray[x] = Convert.ToInt32(confdt.Rows[0].ItemArray[28 + x]);
                        }

                        // Because startDate starts at the current time, the first row almost never
                        // matches it, so a timestamp record normally precedes the first sample.
                        startDate = DateTime.Now;
                        currentDate = startDate;
                        // This is the 8-byte layout. Each record's last byte marks its type: 0x05
                        // for a timestamp and 0x0A for a sample.
                        if (ntwk)
                        {
                            bytes = new byte[8];
                            // 2048 - 2048 leaves 0 mod 8, and 65536 is a multiple of 8, so the
                            // block checks line up with record boundaries.
                            numOfSamples = 2048;
                            // For each raw row, a timestamp record is written when needed, then
                            // one sample record, and then the expected time of the next row is
                            // predicted.
                            for (i = 0; i < filetable.Rows.Count; i++)
                            {
                                // Column 1 is whole seconds, and multiplying by 10,000,000 turns
                                // it into 100-nanosecond ticks for FromBinary.
                                currentDate = DateTime.FromBinary(Convert.ToInt64(filetable.Rows[i].ItemArray[1]) * 10000000);
                                // A new timestamp is written when the row's time differs from the
                                // predicted time, or when a new 65536-byte block starts. For
                                // example, at offset 65536 (2048 header bytes + 7936 records) the
                                // timestamp is forced even if the time matches.
                                if ((!currentDate.Equals(startDate)) || (numOfSamples % 65536 == 0))
                                {
                                    // Each date and time part is stored as packed BCD. Day 25
                                    // gives (2<<4)|5 = 0x25, and year 2023 gives 23, which becomes
                                    // 0x23.
                                    bytes[0] = Convert.ToByte((currentDate.Day / 10) << 4 | (currentDate.Day % 10));
                                    bytes[1] = Convert.ToByte((currentDate.Month / 10) << 4 | (currentDate.Month % 10));
                                    bytes[2] = Convert.ToByte(((currentDate.Year - 2000) / 10) << 4 | ((currentDate.Year - 2000) % 10));
                                    // 0x05 sits in the fourth and last bytes of a timestamp
                                    // record. The last byte is what marks the record type.
                                    bytes[3] = 0x5;
                                    bytes[4] = Convert.ToByte((currentDate.Hour / 10) << 4 | (currentDate.Hour % 10));
                                    bytes[5] = Convert.ToByte((currentDate.Minute / 10) << 4 | (currentDate.Minute % 10));
                                    bytes[6] = Convert.ToByte((currentDate.Second / 10) << 4 | (currentDate.Second % 10));
                                    bytes[7] = 0x5;

                                    // Records are written as raw bytes through the base stream,
                                    // past the StreamWriter's text layer.
                                    itsdWriter.BaseStream.Write(bytes, 0, 8);
                                    numOfSamples = numOfSamples + 8;

                                    // The written time becomes the base for the next prediction.
                                    startDate = currentDate;
                                }

                                // The low 24 bits of each value are stored big-endian. For
                                // example, 0x12345678 gives 0x34 0x56 0x78.
                                bytes[0] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[2]) >> 16) & (0xFF));
                                bytes[1] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[2]) >> 8) & (0xFF));
                                bytes[2] = Convert.ToByte(Convert.ToInt64(filetable.Rows[i].ItemArray[2]) & (0xFF));
                                bytes[3] = 0x0;
                                bytes[4] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[3]) >> 16) & (0xFF));
                                bytes[5] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[3]) >> 8) & (0xFF));
                                bytes[6] = Convert.ToByte(Convert.ToInt64(filetable.Rows[i].ItemArray[3]) & (0xFF));
                                // 0x0A closes every sample record in this layout.
                                bytes[7] = 0xA;

                                itsdWriter.BaseStream.Write(bytes, 0, 8);
                                numOfSamples = numOfSamples + 8;

                                //Code for finding the next sample
                                SRI = 10;
                                // ff sums all remaining variable counts. The loop walks indices 9
                                // down to 0, so SRI ends as the lowest index that still has a
                                // non-zero count.
                                int ff = 0;
                                for (x = 0; x < 10; x++)
                                {
                                    ff = ff + NumberOfSamplesArray[9 - x];
                                    if (NumberOfSamplesArray[9 - x] != 0)
                                    {
                                        SRI = 9 - x;
                                    }
                                }
                                // The fixed rate is used when no counts remain, or when exactly
                                // one sample remains in total. The count is not decremented in
                                // that case, so a lone remaining 1 stays and the fixed rate is
                                // used from then on. For example, counts {3,0,5} give SRI 0 and ff
                                // 8, so the step is SampleRateArray[0] and the counts become
                                // {2,0,5}.
                                if ((SRI == 10) || (ff == 1))
                                {
                                    // AddSeconds with the fixed rate advances the predicted time
                                    // of the next row.
                                    startDate = startDate.AddSeconds(SampleRate);
                                }
                                else
                                {
                                    // The rows of the variable plan are used up in order, lowest
                                    // index first. One count is consumed per sample.
                                    startDate = startDate.AddSeconds(SampleRateArray[SRI]);
                                    NumberOfSamplesArray[SRI]--;
                                }
                            }
                        }
                        else
                        {
                            // This is the 10-byte layout. The buffer holds a full record, and the
                            // same type bytes 0x05 and 0x0A are placed at positions 4/9 and 9
                            // respectively.
                            bytes = new byte[10];
                            // The offset starts at 2048, and an 8-byte 0xFF filler follows, so it
                            // becomes 2056. Since 65536 - 2056 = 63480 = 6348 × 10, the first
                            // block boundary falls exactly between records.
                            numOfSamples = 2048;
                            for (i = 0; i < 10; i++)
                                bytes[i] = 0xFF;
                            // Only 8 of the 10 0xFF bytes are written, and they form the lead-in
                            // before the first record.
                            itsdWriter.BaseStream.Write(bytes, 0, 8);
                            numOfSamples = numOfSamples + 8;

                            for (i = 0; i < filetable.Rows.Count; i++)
                            {
                                // At each 65536-byte boundary, six 0xFF bytes are inserted. Each
                                // later block then holds 65530 bytes of 10-byte records, so the
                                // next boundary also aligns (65542 + 6553 × 10 = 131072).
                                if (numOfSamples % 65536 == 0)
                                {
                                    //Add 6 bytes of 255 at the block boundary
                                    for (x = 0; x < 10; x++)
                                        bytes[x] = 0xFF;

                                    // After this, numOfSamples is 6 past the boundary. The check
                                    // below uses numOfSamples - 6 to detect that a block has just
                                    // started.
                                    itsdWriter.BaseStream.Write(bytes, 0, 6);
                                    numOfSamples = numOfSamples + 6;
                                }

                                // Time decoding is the same as in the 8-byte layout: seconds ×
                                // 10,000,000 ticks.
                                currentDate = DateTime.FromBinary(Convert.ToInt64(filetable.Rows[i].ItemArray[1]) * 10000000);
                                // A timestamp record is forced right after the block padding so
                                // that each block starts with a time.
                                if ((!currentDate.Equals(startDate)) || ((numOfSamples - 6) % 65536 == 0))
                                {
                                    bytes[0] = Convert.ToByte((currentDate.Day / 10) << 4 | (currentDate.Day % 10));
                                    bytes[1] = Convert.ToByte((currentDate.Month / 10) << 4 | (currentDate.Month % 10));
                                    bytes[2] = Convert.ToByte(((currentDate.Year - 2000) / 10) << 4 | ((currentDate.Year - 2000) % 10));
                                    // This layout places 0x30, 0x05 after the date and again after
                                    // the time, giving 10 bytes with 0x05 last.
                                    bytes[3] = 0x30;
                                    bytes[4] = 0x5;
                                    bytes[5] = Convert.ToByte((currentDate.Hour / 10) << 4 | (currentDate.Hour % 10));
                                    bytes[6] = Convert.ToByte((currentDate.Minute / 10) << 4 | (currentDate.Minute % 10));
                                    bytes[7] = Convert.ToByte((currentDate.Second / 10) << 4 | (currentDate.Second % 10));
                                    bytes[8] = 0x30;
                                    bytes[9] = 0x5;

                                    itsdWriter.BaseStream.Write(bytes, 0, 10);
                                    numOfSamples = numOfSamples + 10;

                                    startDate = currentDate;
                                }

                                // The full 32 bits of each value are stored big-endian. For
                                // example, 0x12345678 gives 0x12 0x34 0x56 0x78, followed by a
                                // 0x00 separator.
                                bytes[0] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[2]) >> 24) & (0xFF));
                                bytes[1] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[2]) >> 16) & (0xFF));
                                bytes[2] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[2]) >> 8) & (0xFF));
                                bytes[3] = Convert.ToByte(Convert.ToInt64(filetable.Rows[i].ItemArray[2]) & (0xFF));
                                bytes[4] = 0x0;
                                bytes[5] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[3]) >> 24) & (0xFF));
                                bytes[6] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[3]) >> 16) & (0xFF));
                                bytes[7] = Convert.ToByte((Convert.ToInt64(filetable.Rows[i].ItemArray[3]) >> 8) & (0xFF));
                                bytes[8] = Convert.ToByte(Convert.ToInt64(filetable.Rows[i].ItemArray[3]) & (0xFF));
                                // 0x0A is the type byte that closes a sample record.
                                bytes[9] = 0xA;

                                itsdWriter.BaseStream.Write(bytes, 0, 10);
                                numOfSamples = numOfSamples + 10;

                                //Code for finding the next sample
                                SRI = 10;
                                // This is the same next-sample prediction as in the 8-byte branch:
                                // the lowest non-empty plan row is used, and the fixed rate is
                                // used when the total remaining is 0 or 1.
                                int ff = 0;
                                for (x = 0; x < 10; x++)
                                {
                                    ff = ff + NumberOfSamplesArray[9 - x];
                                    if (NumberOfSamplesArray[9 - x] != 0)
                                    {
                                        SRI = 9 - x;
                                    }
                                }
                                // The fixed rate applies when the plan is used up or only one
                                // sample is left.
                                if ((SRI == 10) || (ff == 1))
                                {
                                    startDate = startDate.AddSeconds(SampleRate);
                                }
                                else
                                {
                                    startDate = startDate.AddSeconds(SampleRateArray[SRI]);
                                    NumberOfSamplesArray[SRI]--;
                                }
                            }
                        }

                        // The writer has to be closed before the file is reopened below, so that
                        // all data is on disk and the file is not held open twice.
                        itsdWriter.Close();
                        itsdWriter.Dispose();

                        // File.Open with FileMode.Open gives read and write access. Only
                        // BaseStream is used, for seeking, reading and in-place byte writes.
                        StreamWriter kc3Writer = new StreamWriter(File.Open(saveExportFile.FileName, FileMode.Open));
                        // All note positions are measured back from this original end of the file.
                        long fileend = kc3Writer.BaseStream.Length;
                        long goCounter = 1;
                        bool go = true;
                        // The byte at offset 64 of the header is compared with 'P' to choose the
                        // record width for the backward scan and the note records.
                        kc3Writer.BaseStream.Seek(64, SeekOrigin.Begin);
                        // ReadByte returns an int, and the cast keeps its low 8 bits.
                        var firstByte = (byte)kc3Writer.BaseStream.ReadByte();
                        int kc3Skip;
                        if (firstByte == 'P')
                        {
                            kc3Skip = 8;
                        }
                        else
                        {
                            kc3Skip = 10;
                        }
                        // The scan walks back one record at a time over records whose last byte
                        // has low nibble 0xD, which is the terminator the note writer uses. It
                        // stops at the first record that ends otherwise. A fresh file ends in
                        // 0x0A, 0x05 or 0xFF, so the first read already stops it.
                        while (go)
                        {
                            // goCounter is the distance back from the end, and starts at 1, which
                            // is the file's last byte.
                            kc3Writer.BaseStream.Seek(fileend - goCounter, SeekOrigin.Begin);
                            var readB = (byte)kc3Writer.BaseStream.ReadByte();
                            // A sample ends in 0x0A (10), a timestamp in 0x05 (5) and a note in
                            // 0x0D (13). Only 13 continues the scan.
                            if (readB % 16 != 13) // see if byte is a sample
                            {
                                go = false;
                            }
                            // The step is taken even on the stopping pass, which is why it is
                            // undone after the loop.
                            goCounter = goCounter + kc3Skip;
                            // When the step crosses a 65536-byte block start, the six padding
                            // bytes are stepped over as well.
                            if ((fileend - goCounter - 6) % 65536 == 0)
                            {
                                goCounter = goCounter + 6;
                            }
                        }
                        // After this, fileend - goCounter is the last byte of the last non-note
                        // record. With goCounter 1, notes start at fileend, just past the data.
                        goCounter = goCounter - kc3Skip;

                        // insert notes start
                        int kc3Count = 1;
                        // destval is written one byte per char. The (Byte) cast keeps the low 8
                        // bits, so separators 219 and 220 are stored as single bytes.
                        for (i = 0; i < destval.Length; i++)
                        {
                            // Write positions are relative to the last data byte, and kc3Count
                            // starts at 1, so the first note byte lands just after it.
                            kc3Writer.BaseStream.Seek(fileend - goCounter + kc3Count, SeekOrigin.Begin);
                            kc3Writer.BaseStream.WriteByte((Byte)destval[i]);
                            kc3Count = kc3Count + 1;
                            // Each note record holds kc3Skip - 1 text bytes followed by 0x0D. With
                            // kc3Skip 8, text goes to relative offsets 1-7 and 0x0D to offset 8,
                            // then text goes to 9-15 and 0x0D to 16.
                            if (kc3Count % kc3Skip == 0)
                            {
                                kc3Writer.BaseStream.Seek(fileend - goCounter + kc3Count, SeekOrigin.Begin);
                                // 0x0D is the record end the backward scan looks for.
                                kc3Writer.BaseStream.WriteByte(0xD);
                                // Only the 10-byte layout has the six-byte padding at block
                                // boundaries.
                                if (kc3Skip == 10)
                                {
                                    if ((fileend - goCounter + kc3Count) % 65536 == 0)
                                    {
                                        // Lowering goCounter by 6 moves every following write 6
                                        // bytes further along, which leaves the block gap before
                                        // the next record.
                                        goCounter = goCounter - 6; // adjust to account for extra empty bytes
                                    }
                                }
                                kc3Count = kc3Count + 1;
                            }
                        }
                        // The last partial record is filled with spaces until it is complete. For
                        // example, 10 chars with kc3Skip 8 leave 3 chars in the second record,
                        // then 4 spaces and 0x0D at offset 16.
                        while (((kc3Count - 1) % kc3Skip) != 0)
                        {
                            kc3Writer.BaseStream.Seek(fileend - goCounter + kc3Count, SeekOrigin.Begin);
                            // Spaces pad the record to full width so that its 0x0D lands in the
                            // record's last byte.
                            kc3Writer.BaseStream.WriteByte((Byte)' ');
                            kc3Count = kc3Count + 1;
                            if (kc3Count % kc3Skip == 0)
                            {
                                kc3Writer.BaseStream.Seek(fileend - goCounter + kc3Count, SeekOrigin.Begin);
                                // This closes the padded record. kc3Count - 1 is then a multiple
                                // of kc3Skip, which ends the loop.
                                kc3Writer.BaseStream.WriteByte(0xD);
                                kc3Count++;
                            }
                        }
                        // insert notes end
                        kc3Writer.Close();
                        // Disposing the writer also releases the file stream that wraps the file.
                        kc3Writer.Dispose();

                        // These tables only exist on the build path. maindt is used by both paths
                        // and is disposed after this block.
                        filetable.Dispose();
                        confdt.Dispose();
                        caldt.Dispose();
                    }
                    // Reached after either the copy or the full build.
                    maindt.Dispose();
                    // Opens Explorer with the exported file selected (Windows only). Shell returns
                    // without waiting.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) Interaction.Shell("explorer.exe /n, /select, \"" + saveExportFile.FileName + "\"", AppWinStyle.NormalFocus, false, -1);
                }
                catch (Exception ex)
                {
                    // Any failure in reading, building or writing ends up here. The message is
                    // posted to the UI thread and only appears once the calling thread leaves its
                    // wait loop.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke((Action)(() => MessageBox.Show(ex.Message, "Error - export_kc3 :(")));
                    }
                }

                // This runs after success or failure and is queued on the form's thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((Action)(() => labelCurrentStatus.Text = ""));
                }

                // Close and Dispose are posted in that order to the wait form's own thread.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke((Action)(() => wt.Close()));
                    wt.BeginInvoke((Action)(() => wt.Dispose()));
                }
            });
            // The export runs on a new thread, but the caller does not go on until it ends.
            thr1.Start();

            // The calling thread spins here until the worker finishes. Its BeginInvoke callbacks
            // (error box, status reset, wait-form close) run only after this method returns.
            while (thr1.IsAlive)
            {
            }
        }

    }
}
