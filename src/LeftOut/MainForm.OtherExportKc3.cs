// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.ExportAscii.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- another product's export_kc3 (kept: MainForm.ExportKc3.cs)
        /// <summary>
        /// Runs on a background thread. It writes every job to its own CSV in the export folder,
        /// zips the folder, hands the zip to the e-mail form, and then empties the folder.
        /// </summary>
        private void export_kc3(string jobuid)
        {
            Thread th;

            // The status label is set on the calling thread before the worker starts; the wait
            // form is only shown, modally, once the worker is running.
            labelCurrentStatus.Text = "Exporting dataset please wait...";
            WaitForm wf = new WaitForm("Exporting dataset...", 0);

            // Every step of the export runs inside this worker's try block, so a failure anywhere
            // skips the zip, the e-mail and the clean-up of the export folder, and is reported
            // through context instead.
            th = new Thread(() =>
            {
                

                try
                {
                    // export file to csv

                    SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    // The main database stays open for the whole loop: g runs from 1 to the job
                    // count, and job g's samples are read from data\g.kc3.
                    m_dbConnection.Open();
                    SQLiteCommand m_sqlCmd = new SQLiteCommand(m_dbConnection);
                    m_sqlCmd.CommandText = "select count(*) from jobtable";
                    int job_count = System.Convert.ToInt32(m_sqlCmd.ExecuteScalar());


                    for (int g = 1; g <= job_count; g++)
                    {
                        // export file to csv

                        SQLiteConnection dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + g + ".kc3");
                        dbConnection.Open();
                        SQLiteCommand sqlCmd = new SQLiteCommand(dbConnection);


                        m_sqlCmd.CommandText = "select repuid from repjobtable where jobuid = " + g;
                        SQLiteDataReader reader11 = m_sqlCmd.ExecuteReader();
                        DataTable reptable = new DataTable();
                        reptable.Load(reader11);
                        reader11.Close();
                        reptable.Dispose();


                        // This first filetime is the origin of the elapsed-time column below. For
                        // example, a row with filetime 1000 and an origin of 940 is written as
                        // elapsed 60.
                        m_sqlCmd.CommandText = "select filetime from calctable where suid = 1";
                        SQLiteDataReader reader3 = m_sqlCmd.ExecuteReader();
                        DataTable job = new DataTable();
                        job.Load(reader3);
                        reader3.Close();
                        reader3.Dispose();

                        m_sqlCmd.CommandText = "select * from jobtable where jobuid = " + g;
                        m_sqlCmd.ExecuteNonQuery();
                        SQLiteDataReader reader2 = m_sqlCmd.ExecuteReader();
                        DataTable job2 = new DataTable();
                        job2.Load(reader2);
                        reader2.Close();
                        reader2.Dispose();

                        // The calibration row is looked up by the value in column 2 of the job
                        // row.
                        m_sqlCmd.CommandText = "select calibpress from caltable where calib = '" + job2.Rows[0].ItemArray[2].ToString() + "'";
                        m_sqlCmd.ExecuteNonQuery();
                        SQLiteDataReader reader10 = m_sqlCmd.ExecuteReader();
                        DataTable calib = new DataTable();
                        calib.Load(reader10);
                        reader10.Close();
                        reader10.Dispose();


                        // The Depth column is added to the header and the select only when this
                        // data file has a depth table; it is then read as column 5 of each row.
                        sqlCmd.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";

                        bool exists;

                        if (System.Convert.ToInt32(sqlCmd.ExecuteScalar()) != 0) exists = true;
                        else exists = false;


                        int num_rows;
                        int k = 0;

                        sqlCmd.CommandText = "select count(*) from calctable";
                        num_rows = System.Convert.ToInt32(sqlCmd.ExecuteScalar());

                        string dir_bak = @"C:\ProgramData\Contoso Gauges\Dashboard\Export\";
                        if (!Directory.Exists(dir_bak))
                            Directory.CreateDirectory(dir_bak);

                        // The CSV is named by column 9 of the job row and overwritten, not
                        // appended to, so two jobs with the same value there leave only the later
                        // file.
                        StreamWriter sw = new StreamWriter(@"C:\ProgramData\Contoso Gauges\Dashboard\Export\" + job2.Rows[0].ItemArray[9].ToString() + ".csv", false);

                        int row_count2 = 0;

                        string line;

                        line = "Filetime (seconds),Date,Time,Elapsed Time (sec),Pressure (psi),Temperature (degF)";
                        if (exists) line = line + ",Depth";
                        sw.WriteLine(line);

                        // Rows are read in suid windows of at most 500000. For example, 1,200,000
                        // rows are read as (0,500000], (500000,1000000] and (1000000,1200000], and
                        // the loop stops once row_count2 reaches num_rows. With 0 rows, one empty
                        // window is read and the loop ends.
                        do
                        {
                            row_count2 = num_rows;

                            if ((row_count2 - k) > 500000)
                            {
                                row_count2 = k + 500000;
                            }

                            DataTable tbl = new DataTable();
                            sqlCmd.CommandText = "select filetime, pressure, temperature, rtd, datetime";
                            if (exists) sqlCmd.CommandText = sqlCmd.CommandText + ", depth";
                            sqlCmd.CommandText = sqlCmd.CommandText + " from calctable where suid > " + k + " and suid <= " + row_count2;
                            SQLiteDataReader reader = sqlCmd.ExecuteReader();
                            tbl.Load(reader);
                            reader.Close();
                            reader.Dispose();

                            for (int i = 0; i < tbl.Rows.Count; i++)
                            {
                                // Filetime holds whole seconds; multiplied by TicksPerSecond it
                                // becomes the tick count that FromBinary turns into a date, so the
                                // milliseconds part of the time is always 000.
                                line = System.Convert.ToInt64(tbl.Rows[i].ItemArray[0].ToString()).ToString();
                                line = line + "," + DateTime.FromBinary(System.Convert.ToInt64(tbl.Rows[i].ItemArray[0].ToString()) * (long)TimeSpan.TicksPerSecond).ToString("MM/dd/yyyy");
                                line = line + "," + DateTime.FromBinary(System.Convert.ToInt64(tbl.Rows[i].ItemArray[0].ToString()) * (long)TimeSpan.TicksPerSecond).ToString("HH:mm:ss:fff");
                                line = line + "," + (System.Convert.ToInt64(tbl.Rows[i].ItemArray[0].ToString()) - System.Convert.ToInt64(job.Rows[0].ItemArray[0])).ToString();
                                line = line + "," + System.Convert.ToDouble(tbl.Rows[i].ItemArray[1].ToString()).ToString("0.00");
                                // The stored temperature is converted from Celsius to Fahrenheit;
                                // for example, 20 becomes 68.00.
                                line = line + "," + (System.Convert.ToDouble(tbl.Rows[i].ItemArray[2].ToString()) * 1.8 + 32.0).ToString("0.00");

                                if (exists) line = line + "," + System.Convert.ToDouble(tbl.Rows[i].ItemArray[5].ToString()).ToString("0.0");
                                sw.WriteLine(line);
                            }

                            tbl.Dispose();
                            // The next window starts just above the last suid read.
                            k = row_count2;

                        } while (row_count2 < num_rows);

                        reptable.Dispose();
                        dbConnection.Close();
                        dbConnection.Dispose();
                        sqlCmd.Dispose();
                        sw.Close();
                    }

                    m_sqlCmd.Dispose();
                    m_dbConnection.Close();
                    m_dbConnection.Dispose();





                    // Slashes and colons in the timestamp are replaced so the zip name is a valid
                    // file name in the temp folder.
                    string reportfile = System.IO.Path.GetTempPath() + "\\" + "export-" + DateTime.Now.ToString("G").Replace("/", "-").Replace(":", "-") + ".zip";

                    FastZip fz = new FastZip();
                    fz.CreateEmptyDirectories = false;
                    // Only files directly in the export folder are zipped; subfolders are not
                    // included.
                    fz.CreateZip(reportfile, @"C:\ProgramData\Contoso Gauges\Dashboard\Export\", false, "");




                    // The e-mail form runs modally on this worker, so the folder below is cleared
                    // only after that dialog closes.
                    string filename = saveEmailLogFile(reportfile);
                    EmailForm o_eform = new EmailForm(filename);
                    o_eform.Focus();
                    o_eform.BringToFront();
                    o_eform.ShowDialog();


                    // The export folder is deleted and made again, so the next export starts empty
                    // and does not zip this run's CSVs.
                    Directory.Delete(@"C:\ProgramData\Contoso Gauges\Dashboard\Export\", true);
                    Directory.CreateDirectory(@"C:\ProgramData\Contoso Gauges\Dashboard\Export\");
                }
                catch (Exception es)
                {
                    // The error report is posted to the UI thread: if an ExportForm is open it is
                    // reset first, and then the message is shown.
                    context.Post(delegate
                    {
                        if (Application.OpenForms.OfType<ExportForm>().Any())
                        {
                            ExportForm of = (ExportForm)Application.OpenForms["ExportForm"];
                            of.reset_form();
                        }
                        MessageBox.Show(es.Message, "Error :(");
                    }, null);
                }



                // Disposing the wait form on its own thread ends the ShowDialog call that is
                // holding the caller; this is skipped if the form's window was never made.
                if (wf.IsHandleCreated) wf.Invoke(new System.Action(() => wf.Dispose()));
            });


            // The worker uses MainForm.enCI, so the "0.00" numbers are written with a decimal
            // point, and the zip name's timestamp follows that culture.
            th.CurrentCulture = MainForm.enCI;
            th.CurrentUICulture = MainForm.enCI;
            th.IsBackground = true;
            th.Start();
            // This blocks the caller until the worker disposes the wait form or the user closes
            // it.
            wf.ShowDialog();

            // If the dialog closed while the worker was still running, the worker is stopped here.
            if (th.IsAlive) th.Abort();
        }
    }
}
