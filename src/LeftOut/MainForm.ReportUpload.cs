// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.GaugeJobs.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- another product's report upload (reports.example, filePeek, ThreadedClient...); the gauge status report is sendReport(WaitForm) in MainForm.StatusReport.cs
        private void sendReport()
        {
            // The worker runs in the lambda below while the calling thread waits in wt.ShowDialog.
            // The worker ends that wait through wt.CloseProgressDialog on each of its return
            // paths, which lets ShowDialog return and the method finish.
            Thread t;
            // The dialog starts at 0 and keeps the same status text throughout. Only the number
            // passed to UpdateProgressStatus changes.
            WaitForm wt = new WaitForm("Acquiring data...", 0);

            // The label is set on the calling thread before the worker starts. Inside the worker,
            // the form is touched only through Invoke, but its MessageBox calls run on the worker
            // itself.
            labelCurrentStatus.Text = "Sending report please wait...";
            t = new Thread(() =>
            {
                // This outer try has an empty catch. An exception that gets past the inner
                // handlers is dropped without a message and without the CloseProgressDialog call
                // at the end.
                try
                {
                    // general_all collects header lines and curve_all one list of space-split
                    // fields per survey. nameValueCollection gathers the form fields that
                    // UploadValues posts further down.
                    List<String> general_all = new List<String> { };
                    List<List<String>> curve_all = new List<List<String>> { };
                    List<List<String>> report_all = new List<List<String>> { };
                    NameValueCollection nameValueCollection = new NameValueCollection();

                    #region Send Sample Email Reports
                    try
                    {
                        // Only cur_unit 0 produces a report. Any other value goes to the warning
                        // in the else branch, which closes the dialog and returns before anything
                        // is sent.
                        if (cur_unit == 0)
                        {
                            #region Variable Configuration
                            // Indexes 0 to 71 of dat_config are copied, so general_all holds 72
                            // entries before the survey offsets below are computed from it. A
                            // shorter array throws, and the catch below shows the message.
                            for (int i = 0; i < 72; i++)
                            {
                                general_all.Add(dat_config[i]);
                            }

                            // The first non-null path, in the order psg, t2g, kos, kc3c, kc3b,
                            // kc3, becomes listGaugePath. Set replaces any earlier value, and with
                            // all six null the key is never added.
                            if (psg_gauge != null)
                            {
                                nameValueCollection.Set("listGaugePath", psg_gauge);
                            }
                            else if (t2g_gauge != null)
                            {
                                nameValueCollection.Set("listGaugePath", t2g_gauge);
                            }
                            else if (kos_gauge != null)
                            {
                                nameValueCollection.Set("listGaugePath", kos_gauge);
                            }
                            else if (kc3c_gauge != null)
                            {
                                nameValueCollection.Set("listGaugePath", kc3c_gauge);
                            }
                            else if (kc3b_gauge != null)
                            {
                                nameValueCollection.Set("listGaugePath", kc3b_gauge);
                            }
                            else if (kc3_gauge != null)
                            {
                                nameValueCollection.Set("listGaugePath", kc3_gauge);
                            }
                            #endregion

                            #region Get Survey Data
                            // survey starts at 1 and the loop stops once it reaches
                            // comboSurveyType.Items.Count. A list of 4 items reads surveys 1 to 3,
                            // and a list of 0 or 1 item reads none.
                            for (int survey = 1; survey < int.MaxValue; survey++)
                            {
                                if (survey < comboSurveyType.Items.Count)
                                {
                                    // The offset is dat_config[72].Length, plus each general_all
                                    // line's length with the notes length added once per line,
                                    // plus 89 bytes per survey. With 72 lines of 900 characters in
                                    // total, notes of 10 and dat_config[72] of 9, survey 2 seeks
                                    // to 9 + 900 + 720 + 178 = 1807.
                                    filePeek(false).Seek(dat_config[72].Length + general_all.Sum(s => s.Length + textNotes.Text.Length) + (89 * (survey)), System.IO.SeekOrigin.Begin);
                                    StringBuilder stringBuilder1 = new StringBuilder();
                                    // c runs from 1 to 45, so 45 single bytes are read. Each byte
                                    // becomes one char directly, with no text encoding applied.
                                    for (int c = 1; c < 46; c++)
                                        stringBuilder1.Append(Convert.ToChar(filePeek(false).ReadByte()));
                                    // This second seek goes to (71 + general_all.Count) *
                                    // (dat_config[72].Length + 1) + 89 * survey. With 72 lines and
                                    // dat_config[72] of length 9, survey 1 lands at 143 * 10 + 89
                                    // = 1519.
                                    filePeek(false).Seek((71 + general_all.Count) * (dat_config[72].Length + 1) + (89 * (survey)), System.IO.SeekOrigin.Begin);
                                    // Trim strips leading and trailing NUL, '*', newline and space
                                    // characters before the split on single spaces. Doubled spaces
                                    // inside the text still produce empty fields.
                                    curve_all.Add(stringBuilder1.ToString().Trim('\0', '*', '\n', ' ').Split(' ').ToList());

                                    for (int survey_count = 0; curve_all.Count - 1 > survey; survey_count++)
                                        curve_all.Add(read_survey_line(filePeek(false), false, 0, 0, 7).Split(' ').ToList());
                                }
                                else break;
                            }
                            #endregion

                            #region Get General Data
                            // dat_config[190] picks the branch. A value starting with
                            // "Application:" becomes a temporary .kc3 path and leads to the server
                            // branch, and any other value becomes empty and leads to local
                            // parsing. A null stays null, so filePath.Equals throws and the catch
                            // below reports it.
                            string filePath = dat_config[190];

                            if (filePath != null)
                            {
                                if (filePath.StartsWith("Application:"))
                                    filePath = Path.GetTempPath() + "email" + dateSystemTask() + Path.GetRandomFileName().Replace(".", "") + ".kc3";
                                else
                                    filePath = "";
                            }

                            if (filePath.Equals(""))
                            {
                                #region Get Pulse Gradient Data
                                List<String> pressure_main = new List<String> { };

                                // The pulse gradient block starts at dat_config[1].Length * 2 +
                                // 11. Its report_step1 lines are read one after another by
                                // read_pressure_step_line.
                                filePeek(false).Seek(dat_config[1].Length * 2 + 11, System.IO.SeekOrigin.Begin);

                                for (int i = 0; i < report_step1; i++)
                                    pressure_main.Add(read_pressure_step_line(filePeek(false)));

                                // Only when six or more lines were read is the fifth entry
                                // overwritten with the fourth.
                                if (pressure_main.Count > 5)
                                    pressure_main[4] = pressure_main[3];
                                #endregion

                                #region Pressure Step Data
                                List<String> pressure_all = new List<String> { };

                                // Pressure steps start at dat_config[1].Length * 2 + 16 +
                                // report_step1 * 3. That is five bytes past the pulse base plus
                                // three bytes per pulse gradient line.
                                filePeek(false).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3), System.IO.SeekOrigin.Begin);

                                // step_line advances by 3 per pass. Each pass samples two flag
                                // bytes, turns each into "0" when zero and "1" otherwise, and
                                // appends the pair to the step line it reads.
                                for (int step_line = 1; step_line < int.MaxValue; step_line += 3)
                                {
                                    // The first flag is the byte at the current position. On the
                                    // first pass that is the start offset set above.
                                    string zero = ((filePeek(false).ReadByte() == 0) ? "0" : "1");
                                    // The second flag sits 74 bytes past base + step_line, so for
                                    // step_line 1 it is at base + 75.
                                    filePeek(false).Seek((dat_config[1].Length * 2 + 16 + (report_step1 * 3)) + step_line + 74, System.IO.SeekOrigin.Begin);
                                    string first = ((filePeek(false).ReadByte() == 0) ? "0" : "1");
                                    string zeroFirst = zero + first;

                                    // This seek uses 15 instead of 16, so it lands one byte before
                                    // the second flag (base + 74 on the first pass), and
                                    // read_pressure_step_line starts reading there.
                                    filePeek(false).Seek((dat_config[1].Length * 2 + 15 + (report_step1 * 3)) + step_line + 74, System.IO.SeekOrigin.Begin);
                                    pressure_all.Add(read_pressure_step_line(filePeek(false)) + zeroFirst);

                                    // Once the stream is within two bytes of its end, the line
                                    // just read is dropped and the loop ends. Otherwise the loop
                                    // ends once report_step2 lines are kept. With report_step2 at
                                    // 0 or below, only the end-of-stream test stops it, because
                                    // the count is at least 1 after each Add.
                                    if (filePeek(false).Position >= filePeek(false).Length - 2) { pressure_all.RemoveAt(pressure_all.Count - 1); break; }
                                    if (pressure_all.Count == report_step2) break;
                                }
                                #endregion

                                #region Temperature Step Data
                                List<String> temperature_all = new List<String> { };

                                // The temperature start depends on where the pressure loop left
                                // the stream. At 150 bytes before the end it uses the base, at 148
                                // before it adds 2, exactly at the end it subtracts 2, and
                                // anywhere else it uses the base. The base is the pressure start
                                // plus 7 bytes per pressure step.
                                if (filePeek(false).Position == filePeek(false).Length - 150)
                                    filePeek(false).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7), System.IO.SeekOrigin.Begin);
                                else if (filePeek(false).Position == filePeek(false).Length - 148)
                                    filePeek(false).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7) + 2, System.IO.SeekOrigin.Begin);
                                else if (filePeek(false).Position == filePeek(false).Length)
                                    filePeek(false).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7) - 2, System.IO.SeekOrigin.Begin);
                                else
                                    filePeek(false).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7), System.IO.SeekOrigin.Begin);

                                // This uses the same two-flag sampling as the pressure loop. The
                                // difference is that the line is read from base + step_line + 73,
                                // one byte before the second flag at + 74, and the loop stops at
                                // report_step3 lines.
                                for (int step_line = 1; step_line < int.MaxValue; step_line += 3)
                                {
                                    string zero = ((filePeek(false).ReadByte() == 0) ? "0" : "1");
                                    filePeek(false).Seek((dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7)) + step_line + 74, System.IO.SeekOrigin.Begin);
                                    string first = ((filePeek(false).ReadByte() == 0) ? "0" : "1");
                                    string zeroFirst = zero + first;

                                    filePeek(false).Seek((dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7)) + step_line + 73, System.IO.SeekOrigin.Begin);
                                    temperature_all.Add(read_pressure_step_line(filePeek(false)) + zeroFirst);

                                    if (filePeek(false).Position >= filePeek(false).Length - 2) { temperature_all.RemoveAt(temperature_all.Count - 1); break; }
                                    // The same end-of-stream rule drops the last line read, so at
                                    // most report_step3 temperature lines are kept.
                                    if (temperature_all.Count == report_step3) break;
                                }
                                #endregion

                                // step_report holds the pulse lines, then the pressure steps, then
                                // the temperature steps. The two counts inserted next go in front
                                // of them.
                                List<String> step_report = new List<String> { };

                                step_report.AddRange(pressure_main);
                                step_report.AddRange(pressure_all);
                                step_report.AddRange(temperature_all);

                                // The first header value is report_step1 when report_step1 is 0 or
                                // does not divide the list size, and report_step2 otherwise. With
                                // report_step1 of 5, a list of 21 gets 5 and a list of 20 gets
                                // report_step2. Checking for 0 first keeps the modulo from
                                // dividing by zero.
                                if ((report_step1 == 0) || ((step_report.Count % report_step1) != 0))
                                    step_report.Insert(0, report_step1.ToString());
                                else step_report.Insert(0, report_step2.ToString());
                                // report_step3 goes second, so the step data starts at index 2.
                                step_report.Insert(1, report_step3.ToString());

                                #region Populate Data
                                // Fields are named general_all1, general_all2 and so on, counting
                                // from one. Adding a collection copies its one entry, and because
                                // Add on an existing key appends a comma-separated value, a
                                // repeated name would merge rather than replace.
                                for (int i = 0; i < general_all.Count; i++)
                                {
                                    NameValueCollection nameGeneral = new NameValueCollection();
                                    nameGeneral.Set("general_all" + (i + 1), general_all[i]);
                                    nameValueCollection.Add(nameGeneral);
                                }

                                // Curve fields are named by survey and then field, both counting
                                // from one, so the third field of the second survey becomes
                                // curve_all2-3.
                                for (int i = 0; i < curve_all.Count; i++)
                                {
                                    for (int j = 0; j < curve_all[i].Count; j++)
                                    {
                                        NameValueCollection nameCurve = new NameValueCollection();
                                        nameCurve.Set("curve_all" + (i + 1) + "-" + (j + 1), curve_all[i][j]);
                                        nameValueCollection.Add(nameCurve);
                                    }
                                }

                                // A report_all field for each step is set and added once per inner
                                // element of report_all. How often each step_report value is
                                // posted therefore depends on what report_all holds.
                                for (int i = 0; i < step_report.Count; i++)
                                {
                                    NameValueCollection nameReport = new NameValueCollection();
                                    for (int j = 0; j < report_all.Count; j++)
                                    {
                                        for (int k = 0; k < report_all[j].Count; k++)
                                        {
                                            nameReport.Set("report_all" + (i + 1), step_report[i]);
                                            nameValueCollection.Add(nameReport);
                                        }
                                    }
                                }
                                #endregion
                            }
                            else if (ThreadedClient.TcpClientConnected("reports.example", 8005, 1))
                            {
                                // This branch runs only when ThreadedClient.TcpClientConnected
                                // reports the server reachable on port 8005. It extends
                                // general_all from file_data, writes an upload file, and then
                                // reads the local sheets into the form.
                                for (int general_lines = 0; general_lines < file_data.Count; general_lines++)
                                {
                                    // Ordinary lines are appended only at indexes at or past
                                    // general_all.Count, so the first 72 are skipped because
                                    // general_all already holds 72 entries. Each addition raises
                                    // that threshold, which means a line that adds two entries
                                    // makes the next index fail the test.
                                    if (!file_data[general_lines].StartsWith("#GENERAL") && !file_data[general_lines].StartsWith("UNIT INFO"))
                                    {
                                        if (general_lines >= general_all.Count)
                                        {
                                            // A #DEVICE ADDR line is added whole and again as the
                                            // trimmed text after its first colon, so "#DEVICE
                                            // ADDR: 5A" adds the line and then "5A". A line with
                                            // no colon throws, and the catch below reports it.
                                            if (file_data[general_lines].StartsWith("#DEVICE ADDR"))
                                            {
                                                general_all.Add(file_data[general_lines]);
                                                general_all.Add(((file_data[general_lines])).Split(':')[1].Trim());
                                            }
                                            else
                                                general_all.Add(file_data[general_lines] + ((cur_unit == 2) ? " Metric" : " English"));
                                        }
                                    }
                                    else if (file_data[general_lines].StartsWith("#REPORTS"))
                                    {
                                        general_lines = general_all.Count;
                                        break;
                                    }
                                    else if (general_lines > 57)
                                    {
                                        // Header lines starting with #GENERAL or UNIT INFO are
                                        // kept only past index 57.
                                        general_all.Add(file_data[general_lines]);
                                    }
                                }

                                // filePath becomes a relative name under an Uploads folder. It is
                                // made from dateSystemTask() and the 11 characters of
                                // GetRandomFileName with its dot removed, plus a .txt extension.
                                filePath = "Uploads/autobackup-" + dateSystemTask() + Path.GetRandomFileName().Replace(".", "") + ".txt";

                                // file_data is replaced with a new list rather than cleared. It
                                // then holds general_all, the first survey's fields, a marker line
                                // chosen by cur_unit, and main_step_reports. An empty curve_all
                                // makes curve_all[0] throw into the catch.
                                file_data = new List<String> { };

                                file_data.AddRange(general_all);
                                file_data.AddRange(curve_all[0]);
                                file_data.Add(((cur_unit == 2) ? "#REPORTS" : "UNIT INFO"));
                                file_data.AddRange(main_step_reports);

                                // The file goes to cur_dir + Databackups/pdf_files/Uploads/.
                                // StreamWriter creates the file but not its folders, so a missing
                                // Uploads folder throws into the catch below.
                                using (StreamWriter outputFile = new StreamWriter(cur_dir + "Databackups/pdf_files/" + filePath))
                                {
                                    for (int j = 0; j < file_data.Count; j++)
                                    {
                                        outputFile.WriteLine(file_data[j]);
                                    }
                                }

                                ThreadedClient tcpClient = new ThreadedClient();
                                // The using block above has already closed the writer, so the file
                                // is complete on disk when its full path and port 8005 are passed
                                // here.
                                tcpClient.GetDataFromServer("reports.example", cur_dir + "Databackups/pdf_files/" + filePath, 8005);

                                #region Populate Data
                                List<String> str_temp;
                                int column = sheet_general.ColumnCount;

                                // temp_name keeps the relative upload name.
                                temp_name = filePath;

                                str = convert_reports_unit(str, MainForm.cur_unit);
                                // dataQuery is asked for as many values as sheet_general has
                                // columns, and they become database1 to databaseN. These use Add
                                // rather than Set, so a repeated name appends.
                                str_temp = dataQuery("SELECT * FROM sheet_general", column);

                                for (int i = 0; i < column; i++)
                                    nameValueCollection.Add("database" + (i + 1), str_temp[i]);

                                for (int i = 0; i < curve_all.Count; i++)
                                {
                                    // The table is sheet_curve for the survey whose number,
                                    // counting from one, equals curve_count, and sheet_curve_N
                                    // otherwise. With curve_count 3, surveys 1 and 2 read
                                    // sheet_curve_1 and sheet_curve_2, and survey 3 reads
                                    // sheet_curve.
                                    str_temp = dataQuery("SELECT * FROM sheet_curve" + ((i + 1) == curve_count ? "" : ("_" + (i + 1))), curve_all[i].Count);

                                    for (int j = 0; j < curve_all[i].Count; j++)
                                    {
                                        NameValueCollection nameCurve = new NameValueCollection();
                                        // Each curve field takes the value at the same index from
                                        // the query result, so the result must hold at least as
                                        // many values as that survey has fields.
                                        nameCurve.Set("curve_all" + (i + 1) + "-" + (j + 1), str_temp[j]);
                                        nameValueCollection.Add(nameCurve);
                                    }
                                }

                                // The sheet_report query asks for report_width_count values for
                                // each entry of main_step_reports.
                                str_temp = dataQuery("SELECT * FROM sheet_report", report_width_count * main_step_reports.Count);
                                #endregion
                            }
                            else
                            {
                                // The server check failed. The user is told, the dialog is closed
                                // so the calling thread's ShowDialog returns, and nothing is
                                // posted.
                                MessageBox.Show("There was a problem getting server information!", ":(");
                                wt.CloseProgressDialog();
                                return;
                            }
                            #endregion
                        }
                        else
                        {
                            // Closing the dialog before returning is what lets the calling thread
                            // leave ShowDialog.
                            MessageBox.Show("This function is only available in Imperial Units...", "Warning");
                            wt.CloseProgressDialog();
                            return;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any failure while gathering data lands here. The message is shown from
                        // the worker, the form is shown again through Invoke on the UI thread, and
                        // the dialog is closed, so no upload follows a partial collection.
                        MessageBox.Show(exc.Message, "Error :(");
                        Invoke(new MethodInvoker(delegate { this.Show(); }));
                        wt.CloseProgressDialog();
                        return;
                    }
                    #endregion

                    #region Send Email Reports
                    #region Add Email Options
                    // These four options are appended after all data fields, and emailSpecial is
                    // sent with an empty value.
                    nameValueCollection.Add("email_operator", Properties.Settings.Default.settingEmailOperator);
                    nameValueCollection.Add("company", Properties.Settings.Default.settingCompanyID);
                    nameValueCollection.Add("emailCheck", "email");
                    nameValueCollection.Add("emailSpecial", "");

                    wt.UpdateProgressStatus("Acquiring data...", 10);
                    #endregion

                    #region Connection to Server
                    // The progress values from 10 to 90 are fixed points along the way and do not
                    // measure the transfer.
                    wt.UpdateProgressStatus("Acquiring data...", 20);
                    try
                    {
                        WebClient sendEmail = new WebClient();

                        wt.UpdateProgressStatus("Acquiring data...", 30);

                        // UploadValues sends the collection as a form POST and blocks the worker
                        // until the response arrives. A network or HTTP error throws into the
                        // catch below.
                        byte[] response = sendEmail.UploadValues("http://reports.example/dp_pdf_connivence/connivence.php", nameValueCollection);
                        string result = System.Text.Encoding.UTF8.GetString(response);

                        wt.UpdateProgressStatus("Acquiring data...", 40);

                        // Any response containing the substring "success", matched
                        // case-sensitively, counts as sent. Any other response text is shown to
                        // the user inside the failure message.
                        if (result.Contains("success"))
                        {
                            Invoke(new MethodInvoker(delegate { this.Show(); }));
                            MessageBox.Show("Logs were sent successfully.", "Success");
                        }
                        else
                        {
                            Invoke(new MethodInvoker(delegate { this.Show(); }));
                            MessageBox.Show("Unable to send reports," + Environment.NewLine + result + ".", ":(");
                        }

                        wt.UpdateProgressStatus("Acquiring data...", 80);
                    }
                    catch (Exception exc)
                    {
                        // Only the inner exception one level down is shown, and a missing one
                        // leaves that part empty.
                        MessageBox.Show("Error Message:\n" + exc.Message + Environment.NewLine + Environment.NewLine +
                                        "Inner Exception:\n" + ((exc.InnerException != null) ? exc.InnerException.Message : ""), ":(");
                        Invoke(new MethodInvoker(delegate { this.Show(); }));
                        wt.CloseProgressDialog();
                        return;
                    }

                    wt.UpdateProgressStatus("Acquiring data...", 90);
                    #endregion

                    #region Send Special Deliveries
                    // The mail step runs after the upload whether or not the response reported
                    // success. A failure here only shows a message and does not stop the dialog
                    // from closing.
                    try
                    {
                        Server svr = new Server();
                        // The attachment path is cur_dir + files/Survey_ plus the selected list
                        // item's name without extension, plus .pdf. A null SelectedItem throws
                        // into the catch.
                        Result serverResult = svr.SendMail((cur_dir + "files/Survey_" + Path.GetFileNameWithoutExtension(listGaugeData.SelectedItem.ToString()) + ".pdf"),
                                                            Properties.Settings.Default.settingsEmailMainUser, Properties.Settings.Default.settingsEmailMainPassword,
                                                            Properties.Settings.Default.settingsEmailMainRecipient, "UID " + file_download, "", "no-reply@reports.example",
                                                            Path.GetFileNameWithoutExtension(file_download) + " PDF Log", "");
                    }
                    catch (Exception loc)
                    {
                        Invoke(new MethodInvoker(delegate { this.Show(); }));
                        MessageBox.Show(loc.Message, ":(");
                    }
                    #endregion
                    #endregion

                    // On the normal path, this close ends the calling thread's ShowDialog.
                    wt.CloseProgressDialog();
                }
                catch { }
            });
            // The culture is set before Start, so parsing and formatting inside the worker, such
            // as Convert.ToInt32 and the ToString calls, follow enCI rather than the machine's
            // culture.
            t.CurrentCulture = enCI;
            t.CurrentUICulture = enCI;
            // As a background thread, the worker ends with the process instead of keeping it open.
            t.IsBackground = true;
            t.Start();
            // ShowDialog holds the calling thread in a modal loop until the dialog closes. That
            // loop still processes the worker's Invoke calls.
            wt.ShowDialog();
            // Once the dialog has closed, a worker that is still running is aborted, so closing
            // the dialog early stops the upload.
            if (t.IsAlive) t.Abort();
        }
        // ---- online backup at the top of downloadToolStripMenuItem_Click (a statement, not a member): another product's server upload (reports.example, filePeek, ThreadedClient...), only behind settingBackupConfig, which nothing sets
            if ((listGaugeData.SelectedIndex == (listGaugeData.Items.Count - 1)) && Properties.Settings.Default.settingBackupConfig)
            {
                // The pattern is the same as in sendReport: the worker below builds a backup while
                // the calling thread waits in wt.ShowDialog.
                Thread t;
                WaitForm wt = new WaitForm("Acquiring data...", 0);

                #region Back Up Configuration
                labelCurrentStatus.Text = "Backing up configuration online...";
                t = new Thread(() =>
                {
                    try
                    {
                        #region Check Internet Connection
                        // A ping with a one-second timeout decides whether the network is
                        // reachable, and any exception from Ping counts as unreachable. An
                        // unreachable result only shows a message at the end.
                        bool isReachable;
                        try { isReachable = new Ping().Send("www.google.com", 1000).Status == IPStatus.Success; }
                        catch { isReachable = false; }
                        #endregion

                        if (isReachable)
                        {
                            #region Back Up Configuration
                            try
                            {
                                // backupFilePath swaps .kc3 for -tempback.kc3 in the selected
                                // item's name, so Well7.kc3 becomes
                                // Databackups/autobackups/Well7-tempback.kc3, later written under
                                // cur_dir + settings//. Replace acts on every .kc3 in the name,
                                // not just the extension.
                                string filePath, bluetooth_name
                                    , backupFilePath = "Databackups/autobackups/" + listGaugeData.SelectedItem.ToString().Replace(".kc3", "-tempback.kc3");
                                bool zip;
                                NameValueCollection nameValueCollection = new NameValueCollection();
                                List<String> general_all = new List<String> { };
                                List<List<String>> curve_all = new List<List<String>> { };
                                List<List<String>> report_all = new List<List<String>> { };

                                // zip is true when a psg or t2g gauge is set. It is passed to
                                // every filePeek call in the file branch.
                                zip = false;
                                if ((psg_gauge != null) || (t2g_gauge != null)) zip = true;

                                wt.UpdateProgressStatus("Acquiring data...", 0);

                                // A Bluetooth gauge is named by settingDeviceName when that is not
                                // empty. Otherwise it is named by serial plus name, taken from
                                // BluetoothClassic when btDongleState is 2 or from the paused
                                // device in BluetoothService.btDevices, and trimmed.
                                if (bluetooth_gauge)
                                {
                                    filePath = "bluetooth";
                                    bluetooth_name = ((!Properties.Settings.Default.settingDeviceName.Equals("")) ? Properties.Settings.Default.settingDeviceName :
                                                (((btDongleState == 2) ? BluetoothClassic.gauge_sn : BluetoothService.btDevices[btPausedHandle].service.gauge_sn) +
                                                        ((btDongleState == 2) ? BluetoothClassic.gauge_name : BluetoothService.btDevices[btPausedHandle].service.gauge_name)).Trim());
                                    // The path joins np(cur_dir), Databackups/bluetooth/, the
                                    // date, the device name, the gauge serial and the file name,
                                    // separated by spaces. Backslashes become forward slashes
                                    // before .kc3 is appended.
                                    nameValueCollection.Add("listGaugePath", (np(cur_dir) + "Databackups/" + filePath + "/" + dateSystem() + " " + bluetooth_name + " " + textGagueSN.Text.Trim() + " " +
                                                                                    textFileName.Text.Trim()).Replace("\\", "/") + ".kc3");
                                }
                                else filePath = Path.GetFileName(filePath = listGaugeData.SelectedItem.ToString()).Trim();
                                // listGaugeItem is "bluetooth" for a Bluetooth gauge and the
                                // trimmed file name of the selected item otherwise.
                                nameValueCollection.Add("listGaugeItem", filePath);

                                #region Get Appended Data
                                // Lines from index 74 onward are collected until the first one
                                // starting with #, and setting general_lines to the length ends
                                // the loop. A null entry before that throws into the silent catch,
                                // which ends the backup.
                                for (int general_lines = 74; general_lines < dat_config.Length; general_lines++)
                                {
                                    if (!dat_config[general_lines].StartsWith("#"))
                                        general_all.Add(dat_config[general_lines]);
                                    else
                                        general_lines = dat_config.Length;
                                }
                                #endregion

                                if (bluetooth_gauge)
                                {
                                    // The Bluetooth path posts the collection, treats the response
                                    // bytes as a .kc3 template, and then splices the device's live
                                    // data into it.
                                    filePath = "";
                                    WebClient webClient = new WebClient();
                                    // The temp name varies only with dateSystemTask().
                                    // FileMode.CreateNew throws if that file already exists, which
                                    // ends the backup through the silent catch.
                                    string webTempPath = Path.GetTempPath() + "backup" + dateSystemTask() + ".kc3";

                                    wt.UpdateProgressStatus("Acquiring data...", 5);

                                    byte[] response = webClient.UploadValues("http://reports.example/dp_pdf_backups/convert_to_pdf.php", nameValueCollection);
                                    string result = System.Text.Encoding.UTF8.GetString(response);

                                    wt.UpdateProgressStatus("Acquiring data...", 10);

                                    FileStream fs = new FileStream(webTempPath, System.IO.FileMode.CreateNew);
                                    fs.Write(response, 0, (int)response.Length);
                                    fs.Close();

                                    string[] tempback_data = File.ReadAllLines(webTempPath);
                                    // count is the index of the template's last line, and it is
                                    // used at the end to copy the trailing lines.
                                    int count = tempback_data.Length - 1, tempback_count = 0;
                                    // The output array starts with room for the survey count plus
                                    // 5, but the scan below replaces it with one sized from
                                    // dat_config. The gradient arrays get six spare slots beyond
                                    // the device's counts.
                                    string[] cs = new string[((btDongleState == 2) ? BluetoothClassic.data.Count : BluetoothService.btDevices[btPausedHandle].service.data.Count) + 5];
                                    string[] curvedata3 = new string[((btDongleState == 2) ? BluetoothClassic.data.Count : BluetoothService.btDevices[btPausedHandle].service.data.Count)];
                                    string[] pgradients3 = new string[((btDongleState == 2) ? BluetoothClassic.pressure_gradients.Count : BluetoothService.btDevices[btPausedHandle].service.pressure_gradients.Count) + 6];
                                    string[] tgradients3 = new string[((btDongleState == 2) ? BluetoothClassic.temperature_gradients.Count : BluetoothService.btDevices[btPausedHandle].service.temperature_gradients.Count) + 6];

                                    // This scan sets tempback_count to the last index before the
                                    // first #SurveyPoints entry and resizes cs to tempback_count +
                                    // 6, so a marker at index 80 gives tempback_count 79 and 85
                                    // slots. Without a marker, cs keeps its earlier size and
                                    // tempback_count ends at the last index.
                                    for (int j = 0; j < dat_config.Length; j++)
                                        if ((dat_config[j] != null) && dat_config[j].Contains("#SurveyPoints"))
                                        { j = dat_config.Length; cs = new string[tempback_count + 6]; }
                                        else tempback_count = j;
                                    // The survey lines and both gradient lists are copied from one
                                    // source chosen by btDongleState, so all their counts come
                                    // from the same device.
                                    for (int j = 0; j < ((btDongleState == 2) ? BluetoothClassic.data.Count : BluetoothService.btDevices[btPausedHandle].service.data.Count); j++)
                                        curvedata3[j] = ((btDongleState == 2) ? BluetoothClassic.data[j] : BluetoothService.btDevices[btPausedHandle].service.data[j]);
                                    for (int j = 0; j < ((btDongleState == 2) ? BluetoothClassic.pressure_gradients.Count : BluetoothService.btDevices[btPausedHandle].service.pressure_gradients.Count); j++)
                                        pgradients3[j] = ((btDongleState == 2) ? BluetoothClassic.pressure_gradients[j] : BluetoothService.btDevices[btPausedHandle].service.pressure_gradients[j]);
                                    for (int j = 0; j < ((btDongleState == 2) ? BluetoothClassic.temperature_gradients.Count : BluetoothService.btDevices[btPausedHandle].service.temperature_gradients.Count); j++)
                                        tgradients3[j] = ((btDongleState == 2) ? BluetoothClassic.temperature_gradients[j] : BluetoothService.btDevices[btPausedHandle].service.temperature_gradients[j]);

                                    wt.UpdateProgressStatus("Acquiring data...", 25);

                                    int count2 = 0;
                                    // Template lines are copied in order, with #SurveyCnt:
                                    // rewritten to the device's survey count. At the #SurveyPoints
                                    // line, dat_config values from tempback_count + 3 are paired
                                    // two at a time into the slots starting three below the
                                    // marker, and the copy stops there.
                                    for (int j = 0; j < tempback_data.Length; j++)
                                    {
                                        cs[j] = tempback_data[j];
                                        if (cs[j].StartsWith("#SurveyCnt: ")) cs[j] = "#SurveyCnt: " + ((btDongleState == 2) ? BluetoothClassic.data.Count : BluetoothService.btDevices[btPausedHandle].service.data.Count);
                                        if (tempback_data[j].Contains("#SurveyPoints"))
                                        {
                                            count2 = 0;
                                            for (int i = tempback_count + 3; i < dat_config.Length; i += 2)
                                            {
                                                // Each slot holds "a,b" from two neighbouring
                                                // dat_config entries, and an odd last entry leaves
                                                // just "a,".
                                                cs[j + count2 + 3] = dat_config[i].ToString() + ',';
                                                if (i < (dat_config.Length - 1))
                                                {
                                                    cs[j + count2 + 3] = cs[j + count2 + 3] + dat_config[i + 1].ToString();
                                                    // These three replaces swap " * " and " x " by way
                                                    // of an intermediate token, so "2 x 3" becomes "2 *
                                                    // 3" and the reverse. The token has to come first,
                                                    // or both forms would end up the same.
                                                    cs[j + count2 + 3] = cs[j + count2 + 3].Replace(" * ", "0xdeadbeaf");
                                                    cs[j + count2 + 3] = cs[j + count2 + 3].Replace(" x ", " * ");
                                                    cs[j + count2 + 3] = cs[j + count2 + 3].Replace("0xdeadbeaf", " x "); 
                                                }
                                                count2++;
                                            }
                                            j = tempback_data.Length;
                                        }
                                    }

                                    wt.UpdateProgressStatus("Acquiring data...", 50);

                                    // Survey lines are placed right after the survey points,
                                    // starting at j + count2 + 3, where count2 is the number of
                                    // pairs written above.
                                    for (int j = 0; j < curvedata3.Length; j++)
                                    {
                                        int spaceIndex = 1; string temp = "";
                                        while (curvedata3[j][curvedata3[j].Length - spaceIndex] != ' ') spaceIndex++;
                                        // The while loop above walks back from the end to the last
                                        // space. temp takes the characters after it, and they are
                                        // appended again after the string is cut there, so "a 12"
                                        // gives spaceIndex 3, temp "12" and "a 12". A line without
                                        // a space drives the index below zero and throws.
                                        for (int i = curvedata3[j].Length - spaceIndex + 1; i < curvedata3[j].Length; i++) temp += curvedata3[j][i];
                                        cs[j + count2 + 3] = curvedata3[j].Remove((curvedata3[j].Length - spaceIndex + 1)) + temp;
                                    }

                                    wt.UpdateProgressStatus("Acquiring data...", 60);

                                    // Pressure gradients go after the survey lines. The copy stops
                                    // after index Length - 4, so a 10-slot array copies indices 0
                                    // to 6.
                                    if (pgradients3.Length > 0)
                                        for (int j = 0; j < pgradients3.Length; j++)
                                        {
                                            cs[j + (count2 + 3) + curvedata3.Length] = pgradients3[j];
                                            if (j == pgradients3.Length - 4) j = pgradients3.Length;
                                        }
                                    // Temperature gradients start after the full pressure array,
                                    // spare slots included, and use the same Length - 4 cut-off.
                                    if (tgradients3.Length > 0)
                                        for (int j = 0; j < tgradients3.Length; j++)
                                        {
                                            cs[j + (count2 + 3) + curvedata3.Length + pgradients3.Length] = tgradients3[j];
                                            if (j == tgradients3.Length - 4) j = tgradients3.Length;
                                        }

                                    wt.UpdateProgressStatus("Acquiring data...", 70);

                                    count2 = 0;
                                    for (int i = count - 2; i < tempback_data.Length; i++)
                                    {
                                        cs[count2 + count - 2 + curvedata3.Length + pgradients3.Length + tgradients3.Length + 3] = tempback_data[i];
                                        count2++;
                                    }

                                    wt.UpdateProgressStatus("Acquiring data...", 80);

                                    // Each pass removes one trailing null or empty entry while i
                                    // stays below the shrinking length. For example, 10 entries
                                    // ending in 3 empties end at 7.
                                    for (int i = 0; i < cs.Length; i++)
                                        if ((cs[cs.Length - 1] == null) || (cs[cs.Length - 1] == "")) Array.Resize<string>(ref cs, cs.Length - 1);

                                    // Any earlier backup is deleted first, with errors ignored.
                                    // WriteAllLines then writes one entry per line, and a null
                                    // entry is written as an empty line.
                                    try { File.Delete(cur_dir + "settings//" + backupFilePath); } catch { }
                                    System.IO.File.WriteAllLines(cur_dir + "settings//" + backupFilePath, cs);

                                    wt.UpdateProgressStatus("Acquiring data...", 90);

                                    // The downloaded template is removed once the backup is
                                    // written.
                                    try { File.Delete(webTempPath); } catch { }
                                }
                                else
                                {
                                    // The file branch reads the gauge file through filePeek(zip)
                                    // and rebuilds the backup from the temp-folder copy of the
                                    // selected item.
                                    wt.UpdateProgressStatus("Acquiring data...", 10);

                                    #region Variable Configuration
                                    // The path order matches sendReport, but Add appends here
                                    // instead of replacing.
                                    if (psg_gauge != null)
                                    {
                                        nameValueCollection.Add("listGaugePath", psg_gauge);
                                    }
                                    else if (t2g_gauge != null)
                                    {
                                        nameValueCollection.Add("listGaugePath", t2g_gauge);
                                    }
                                    else if (kos_gauge != null)
                                    {
                                        nameValueCollection.Add("listGaugePath", kos_gauge);
                                    }
                                    else if (kc3c_gauge != null)
                                    {
                                        nameValueCollection.Add("listGaugePath", kc3c_gauge);
                                    }
                                    else if (kc3b_gauge != null)
                                    {
                                        nameValueCollection.Add("listGaugePath", kc3b_gauge);
                                    }
                                    else if (kc3_gauge != null)
                                    {
                                        nameValueCollection.Add("listGaugePath", kc3_gauge);
                                    }
                                    #endregion

                                    wt.UpdateProgressStatus("Acquiring data...", 20);

                                    #region Get Survey Data
                                    // The survey offsets read general_all here, while it holds
                                    // only the lines gathered from index 74. The config lines are
                                    // added below, after these seeks.
                                    for (int survey = 1; survey < int.MaxValue; survey++)
                                    {
                                        if (survey < comboSurveyType.Items.Count)
                                        {
                                            filePeek(zip).Seek(dat_config[72].Length + general_all.Sum(s => s.Length + textNotes.Text.Length) + (89 * (survey)), System.IO.SeekOrigin.Begin);
                                            StringBuilder stringBuilder1 = new StringBuilder();
                                            for (int c = 1; c < 46; c++)
                                                stringBuilder1.Append(Convert.ToChar(filePeek(zip).ReadByte()));
                                            filePeek(zip).Seek((71 + general_all.Count) * (dat_config[72].Length + 1) + (89 * (survey)), System.IO.SeekOrigin.Begin);
                                            curve_all.Add(stringBuilder1.ToString().Trim('\0', '*', '\n', ' ').Split(' ').ToList());

                                            for (int survey_count = 0; curve_all.Count - 1 > survey; survey_count++)
                                                curve_all.Add(read_survey_line(filePeek(zip), false, 0, 0, 7).Split(' ').ToList());
                                        }
                                        else break;
                                    }
                                    #endregion

                                    #region Get General Data
                                    // Indexes 1 to 72 of dat_config are appended after the
                                    // gathered lines here, whereas sendReport copies 0 to 71 into
                                    // an empty list.
                                    for (int i = 1; i < 73; i++)
                                    {
                                        general_all.Add(dat_config[i]);
                                    }

                                    // dat_config[64] picks the branch the same way dat_config[190]
                                    // does in sendReport. "Application:" leads to the server
                                    // branch, anything else leads to local parsing, and null
                                    // throws into the silent catch.
                                    filePath = dat_config[64];
                                    if (filePath != null)
                                    {
                                        if (filePath.StartsWith("Application:")) filePath = Path.GetTempPath() + "backup" + dateSystemTask() + Path.GetRandomFileName().Replace(".", "") + ".kc3";

                                        else filePath = "";
                                    }

                                    if (filePath.Equals(""))
                                    {
                                        #region Get Pulse Gradient Data
                                        // The pulse, pressure and temperature reads repeat
                                        // sendReport's offsets and stop rules, with filePeek(zip)
                                        // in place of filePeek(false).
                                        List<String> pressure_main = new List<String> { };

                                        filePeek(zip).Seek(dat_config[1].Length * 2 + 11, System.IO.SeekOrigin.Begin);

                                        for (int i = 0; i < report_step1; i++)
                                            pressure_main.Add(read_pressure_step_line(filePeek(zip)));

                                        if (pressure_main.Count > 5)
                                            pressure_main[4] = pressure_main[3];
                                        #endregion

                                        #region Pressure Step Data
                                        List<String> pressure_all = new List<String> { };

                                        filePeek(zip).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3), System.IO.SeekOrigin.Begin);

                                        for (int step_line = 1; step_line < int.MaxValue; step_line += 3)
                                        {
                                            string zero = ((filePeek(zip).ReadByte() == 0) ? "0" : "1");
                                            filePeek(zip).Seek((dat_config[1].Length * 2 + 16 + (report_step1 * 3)) + step_line + 74, System.IO.SeekOrigin.Begin);
                                            string first = ((filePeek(zip).ReadByte() == 0) ? "0" : "1");
                                            string zeroFirst = zero + first;

                                            filePeek(zip).Seek((dat_config[1].Length * 2 + 15 + (report_step1 * 3)) + step_line + 74, System.IO.SeekOrigin.Begin);
                                            pressure_all.Add(read_pressure_step_line(filePeek(zip)) + zeroFirst);

                                            if (filePeek(zip).Position >= filePeek(zip).Length - 2) { pressure_all.RemoveAt(pressure_all.Count - 1); break; }
                                            if (pressure_all.Count == report_step2) break;
                                        }
                                        #endregion

                                        #region Temperature Step Data
                                        List<String> temperature_all = new List<String> { };

                                        // The choice of temperature start depends on the position
                                        // the pressure loop left, measured against the stream
                                        // length, exactly as in sendReport.
                                        if (filePeek(zip).Position == filePeek(zip).Length - 150)
                                            filePeek(zip).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7), System.IO.SeekOrigin.Begin);
                                        else if (filePeek(zip).Position == filePeek(zip).Length - 148)
                                            filePeek(zip).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7) + 2, System.IO.SeekOrigin.Begin);
                                        else if (filePeek(zip).Position == filePeek(zip).Length)
                                            filePeek(zip).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7) - 2, System.IO.SeekOrigin.Begin);
                                        else
                                            filePeek(zip).Seek(dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7), System.IO.SeekOrigin.Begin);

                                        for (int step_line = 1; step_line < int.MaxValue; step_line += 3)
                                        {
                                            string zero = ((filePeek(zip).ReadByte() == 0) ? "0" : "1");
                                            filePeek(zip).Seek((dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7)) + step_line + 74, System.IO.SeekOrigin.Begin);
                                            string first = ((filePeek(zip).ReadByte() == 0) ? "0" : "1");
                                            string zeroFirst = zero + first;

                                            filePeek(zip).Seek((dat_config[1].Length * 2 + 16 + (report_step1 * 3) + (report_step2 * 7)) + step_line + 73, System.IO.SeekOrigin.Begin);
                                            temperature_all.Add(read_pressure_step_line(filePeek(zip)) + zeroFirst);

                                            if (filePeek(zip).Position >= filePeek(zip).Length - 2) { temperature_all.RemoveAt(temperature_all.Count - 1); break; }
                                            if (temperature_all.Count == report_step3) break;
                                        }
                                        #endregion

                                        // The step list and its two header values are built the
                                        // same way as in sendReport.
                                        List<String> step_report = new List<String> { };

                                        step_report.AddRange(pressure_main);
                                        step_report.AddRange(pressure_all);
                                        step_report.AddRange(temperature_all);

                                        if ((report_step1 == 0) || ((step_report.Count % report_step1) != 0))
                                            step_report.Insert(0, report_step1.ToString());
                                        else step_report.Insert(0, report_step2.ToString());
                                        step_report.Insert(1, report_step3.ToString());

                                        wt.UpdateProgressStatus("Acquiring data...", 40);

                                        #region Populate Data
                                        // The form field names follow sendReport's scheme, and the
                                        // progress values between them are fixed steps.
                                        for (int i = 0; i < general_all.Count; i++)
                                        {
                                            NameValueCollection nameGeneral = new NameValueCollection();
                                            nameGeneral.Set("general_all" + (i + 1), general_all[i]);
                                            nameValueCollection.Add(nameGeneral);
                                        }

                                        wt.UpdateProgressStatus("Acquiring data...", 45);

                                        for (int i = 0; i < curve_all.Count; i++)
                                        {
                                            for (int j = 0; j < curve_all[i].Count; j++)
                                            {
                                                NameValueCollection nameCurve = new NameValueCollection();
                                                nameCurve.Set("curve_all" + (i + 1) + "-" + (j + 1), curve_all[i][j]);
                                                nameValueCollection.Add(nameCurve);
                                            }
                                        }

                                        wt.UpdateProgressStatus("Acquiring data...", 50);

                                        for (int i = 0; i < step_report.Count; i++)
                                        {
                                            NameValueCollection nameReport = new NameValueCollection();
                                            for (int j = 0; j < report_all.Count; j++)
                                            {
                                                for (int k = 0; k < report_all[j].Count; k++)
                                                {
                                                    nameReport.Set("report_all" + (i + 1), step_report[i]);
                                                    nameValueCollection.Add(nameReport);
                                                }
                                            }
                                        }
                                        #endregion

                                        // cs is the selected item's file from the system temp
                                        // folder. It is read again below as temp_backup, and if it
                                        // is missing the catch ends the backup silently.
                                        string[] cs = File.ReadAllLines(Path.GetTempPath() + (listGaugeData.SelectedItem.ToString()));
                                        // There is one output line per survey, and one per kept
                                        // pulse line and per kept temperature line.
                                        string[] curvedata3 = new string[curve_all.Count];
                                        string[] pgradients3 = new string[pressure_main.Count];
                                        string[] tgradients3 = new string[temperature_all.Count];

                                        for (int j = 0; j < curve_all.Count; j++)
                                        {
                                            // Fields are taken in groups of eight ending at
                                            // indexes 7, 15 and so on, and each group overwrites
                                            // the line, so only the last full group remains. The
                                            // prefix is label8.Text from character 12, title-cased
                                            // when cur_unit is 3, followed by fields 1, 6, 0, 7,
                                            // 5, 2 and 4 of the group, then 60 times field 3, so a
                                            // "2" there becomes 120.
                                            for (int i = 7; i < curve_all[j].Count; i += 8)
                                                curvedata3[j] = ((MainForm.cur_unit == 3) ? MainForm.enCI.TextInfo.ToTitleCase(((label8.Text).Substring(12)).ToLower()) : label8.Text.Substring(12)) + " " +
                                                                                    curve_all[j][i - 6] + " " + curve_all[j][i - 1] + " " +
                                                                                    curve_all[j][i - 7] + " " + curve_all[j][i] + " " + curve_all[j][i - 2] + " " +
                                                                                    curve_all[j][i - 5] + " " + curve_all[j][i - 3] + " " + (60 * Convert.ToInt32(curve_all[j][i - 4]));
                                        }

                                        for (int i = 0; i < pressure_main.Count; i++)
                                        {
                                            string str = pressure_main[i];
                                            try
                                            {
                                                // Trailing zeros are trimmed only while
                                                // masterStorageToolStripMenuItem is checked, and
                                                // never for index 4. Because zeroIndex grows while
                                                // the string shrinks, "1.500" loses one zero and
                                                // stops at "1.50". An exception, such as on an empty
                                                // string, keeps whatever was trimmed so far.
                                                if (masterStorageToolStripMenuItem.Checked)
                                                    if (i != 4)
                                                    {
                                                        int zeroIndex = 1;
                                                        while (str[str.Length - zeroIndex] == '0')
                                                        {
                                                            str = str.Remove((str.Length - zeroIndex), 1);
                                                            zeroIndex++;
                                                        }
                                                    }
                                            }
                                            catch { }
                                            pgradients3[i] = str;
                                        }

                                        for (int i = 0; i < temperature_all.Count; i++)
                                        {
                                            // Temperature lines are trimmed under the same rule.
                                            string str = temperature_all[i];
                                            try
                                            {
                                                if (masterStorageToolStripMenuItem.Checked)
                                                    if (i != 4)
                                                    {
                                                        int zeroIndex = 1;
                                                        while (str[str.Length - zeroIndex] == '0')
                                                        {
                                                            str = str.Remove((str.Length - zeroIndex), 1);
                                                            zeroIndex++;
                                                        }
                                                    }
                                            }
                                            catch { }
                                            tgradients3[i] = str;
                                        }
                                        
                                        string[] temp_backup = File.ReadAllLines(Path.GetTempPath() + (listGaugeData.SelectedItem.ToString()));
                                        // main_backup has room for the template, all survey and
                                        // gradient lines, plus three more.
                                        string[] main_backup = new string[curvedata3.Length + pgradients3.Length + tgradients3.Length + temp_backup.Length + 3];
                                        int count2 = 0;
                                        // As in the Bluetooth branch, the template is copied up to
                                        // #SurveyPoints with #SurveyCnt: rewritten. Here the
                                        // survey point pairs start at index curve_all[0].Count of
                                        // dat_config.
                                        for (int j = 0; j < temp_backup.Length; j++)
                                        {
                                            main_backup[j] = temp_backup[j];
                                            if (main_backup[j].StartsWith("#SurveyCnt: ")) main_backup[j] = "#SurveyCnt: " + curvedata3.Length;
                                            if (temp_backup[j].Contains("#SurveyPoints"))
                                            {
                                                count2 = 0;
                                                for (int i = curve_all[0].Count; i < dat_config.Length; i += 2)
                                                {
                                                    main_backup[j + count2 + 3] = dat_config[i].ToString() + ',';
                                                    if (i < (dat_config.Length - 1))
                                                    {
                                                        main_backup[j + count2 + 3] = main_backup[j + count2 + 3] + dat_config[i + 1].ToString();
                                                        // This is the same swap of " * " and " x " through
                                                        // an intermediate token as above.
                                                        main_backup[j + count2 + 3] = main_backup[j + count2 + 3].Replace(" * ", "0xdeadbeaf");
                                                        main_backup[j + count2 + 3] = main_backup[j + count2 + 3].Replace(" x ", " * ");
                                                        main_backup[j + count2 + 3] = main_backup[j + count2 + 3].Replace("0xdeadbeaf", " x ");
                                                    }
                                                    count2++;
                                                }
                                                j = temp_backup.Length;
                                            }
                                        }

                                        // count finds the last space in cs[1] and rebuilds that
                                        // line into main_backup[2]. The same count also sets where
                                        // the tail copy at the end starts, so "x 12" gives count 3
                                        // and a tail starting at index 1.
                                        int count = 1; string temp = "";
                                        while (cs[1][cs[1].Length - count] != ' ') count++;
                                        for (int i = cs[1].Length - count + 1; i < cs[1].Length; i++) temp += cs[1][i];
                                        main_backup[2] = cs[1].Remove((cs[1].Length - count + 1)) + temp;

                                        for (int j = 0; j < curvedata3.Length; j++)
                                        {
                                            main_backup[j + curve_all.Count + 3] = curvedata3[j];
                                            // Each survey line, from slot curve_all.Count + 3 on,
                                            // keeps only the text after its first '-'. With no
                                            // '-', IndexOf gives -1 and the whole line is kept.
                                            main_backup[j + curve_all.Count + 3] = main_backup[j + curve_all.Count + 3].Substring(main_backup[j + curve_all.Count + 3].IndexOf('-') + 1);
                                        }

                                        // A non-empty pressure gradient is copied after the survey
                                        // lines up to index Length - 4. An empty one hands over to
                                        // a scan of cs starting at j, bounded by the
                                        // #GradientFlags line and the template end, after which j
                                        // is moved past the array to end the loop.
                                        if (pgradients3.Length > 0)
                                            for (int j = 0; j < pgradients3.Length; j++)
                                            {
                                                if (!((pgradients3[j] == null) || (pgradients3[j] == "")))
                                                {
                                                    main_backup[j + (curve_all.Count + 3) + curvedata3.Length] = pgradients3[j];
                                                    if (j == pgradients3.Length - 4) j = pgradients3.Length + 1;
                                                }
                                                else
                                                {
                                                    for (int k = j; j < pgradients3.Length; k++)
                                                    {
                                                        for (; (k - 1 != temp_backup.Length - 1) && (!cs[k - 1].StartsWith("#GradientFlags")); k++)
                                                        {
                                                            if ((!((pgradients3[j] == null) || (pgradients3[j] == ""))) && (!cs[k].StartsWith("#TGradient")))
                                                            {
                                                                main_backup[j + (curve_all.Count + 3) + curvedata3.Length] = cs[k];
                                                                j++;
                                                            }
                                                            else if (cs[k].StartsWith("#TGradient"))
                                                                k = pgradients3.Length;

                                                        }
                                                        k = pgradients3.Length;
                                                    }
                                                    j = pgradients3.Length;
                                                }
                                            }
                                        // Temperature gradients follow the same scheme, placed
                                        // after the full pressure array, with the scan stopping at
                                        // the line after #GradientFlags.
                                        if (tgradients3.Length > 0)
                                            for (int j = 0; j < tgradients3.Length; j++)
                                            {
                                                if (!((tgradients3[j] == null) || (tgradients3[j] == "")))
                                                {
                                                    main_backup[j + (curve_all.Count + 3) + curvedata3.Length + pgradients3.Length] = tgradients3[j];
                                                    if (j == tgradients3.Length - 4) j = tgradients3.Length;
                                                }
                                                else
                                                {
                                                    for (int k = j; j < tgradients3.Length; k++)
                                                    {
                                                        for (; (k != temp_backup.Length - 1) ; k++)
                                                        {
                                                            if ((!((tgradients3[j] == null) || (tgradients3[j] == ""))) && (!cs[k - 1].StartsWith("#GradientFlags")))
                                                            {
                                                                main_backup[j + (curve_all.Count + 3) + curvedata3.Length + pgradients3.Length] = cs[k];
                                                                j++;
                                                            }
                                                            else if (cs[k - 1].StartsWith("#GradientFlags"))
                                                                k = tgradients3.Length;

                                                        }
                                                        k = tgradients3.Length;
                                                    }
                                                    j = tgradients3.Length;
                                                }
                                            }

                                        count2 = 0;
                                        // Here count - 2 comes from the space scan of cs[1], not
                                        // from the template length, so changing that scan moves
                                        // this copy.
                                        for (int i = count - 2; i < temp_backup.Length; i++)
                                        {
                                            main_backup[count2 + count - 2 + curvedata3.Length + pgradients3.Length + tgradients3.Length + 3] = temp_backup[i];
                                            count2++;
                                        }

                                        // The trailing trim is the same as in the Bluetooth
                                        // branch.
                                        for (int i = 0; i < main_backup.Length; i++)
                                            if ((main_backup[main_backup.Length - 1] == null) || (main_backup[main_backup.Length - 1] == "")) Array.Resize<string>(ref main_backup, main_backup.Length - 1);

                                        // File.Delete does nothing for a missing file but throws
                                        // for a missing folder. It is not wrapped here, so a
                                        // missing settings folder ends the backup through the
                                        // silent catch.
                                        File.Delete(cur_dir + "settings//" + backupFilePath);
                                        File.WriteAllLines(cur_dir + "settings//" + backupFilePath, main_backup);
                                    }
                                    else if (ThreadedClient.TcpClientConnected("reports.example", 8005, 1))
                                    {
                                        // This server branch matches the one in sendReport, except
                                        // that a #DEVICE ADDR line is added only once.
                                        for (int general_lines = 0; general_lines < file_data.Count; general_lines++)
                                        {
                                            if (!file_data[general_lines].StartsWith("#GENERAL") && !file_data[general_lines].StartsWith("UNIT INFO"))
                                            {
                                                if (general_lines >= general_all.Count)
                                                {
                                                    if (file_data[general_lines].StartsWith("#DEVICE ADDR"))
                                                        general_all.Add(file_data[general_lines]);
                                                    else
                                                        general_all.Add(file_data[general_lines] + ((cur_unit == 2) ? " Metric" : " English"));
                                                }
                                            }
                                            else if (file_data[general_lines].StartsWith("#REPORTS"))
                                            {
                                                general_lines = general_all.Count;
                                                break;
                                            }
                                            else if (general_lines > 57)
                                            {
                                                general_all.Add(file_data[general_lines]);
                                            }
                                        }

                                        filePath = "Uploads/autobackup-" + dateSystemTask() + Path.GetRandomFileName().Replace(".", "") + ".txt";

                                        wt.UpdateProgressStatus("Acquiring data...", 50);

                                        file_data = new List<String> { };

                                        file_data.AddRange(general_all);
                                        file_data.AddRange(curve_all[0]);
                                        file_data.Add(((cur_unit == 2) ? "#REPORTS" : "UNIT INFO"));
                                        file_data.AddRange(main_step_reports);

                                        // The upload file is written and closed before its path is
                                        // passed to GetDataFromServer.
                                        using (StreamWriter outputFile = new StreamWriter(cur_dir + "Databackups/pdf_files/" + filePath))
                                        {
                                            for (int j = 0; j < file_data.Count; j++)
                                            {
                                                outputFile.WriteLine(file_data[j]);
                                            }
                                        }

                                        wt.UpdateProgressStatus("Acquiring data...", 60);

                                        ThreadedClient tcpClient = new ThreadedClient();
                                        tcpClient.GetDataFromServer("reports.example", cur_dir + "Databackups/pdf_files/" + filePath, 8005);

                                        wt.UpdateProgressStatus("Acquiring data...", 70);

                                        #region Populate Data
                                        List<String> str_temp;
                                        int column = sheet_general.ColumnCount;

                                        // temp_name keeps the relative upload name, and the rename
                                        // at the end turns it into the PDF source name.
                                        temp_name = filePath;

                                        str = convert_reports_unit(str, MainForm.cur_unit);
                                        str_temp = dataQuery("SELECT * FROM sheet_general", column);

                                        for (int i = 0; i < column; i++)
                                            nameValueCollection.Add("database" + (i + 1), str_temp[i]);

                                        for (int i = 0; i < curve_all.Count; i++)
                                        {
                                            // The table choice matches sendReport: sheet_curve for
                                            // the survey numbered curve_count, and sheet_curve_N
                                            // for the others.
                                            str_temp = dataQuery("SELECT * FROM sheet_curve" + ((i + 1) == curve_count ? "" : ("_" + (i + 1))), curve_all[i].Count);

                                            for (int j = 0; j < curve_all[i].Count; j++)
                                            {
                                                NameValueCollection nameCurve = new NameValueCollection();
                                                nameCurve.Set("curve_all" + (i + 1) + "-" + (j + 1), str_temp[j]);
                                                nameValueCollection.Add(nameCurve);
                                            }
                                        }

                                        str_temp = dataQuery("SELECT * FROM sheet_report", report_width_count * main_step_reports.Count);
                                        #endregion

                                        wt.UpdateProgressStatus("Acquiring data...", 80);

                                        wt.UpdateProgressStatus("Acquiring data...", 90);

                                        // The old PDF under pdf/ is removed, and the one named
                                        // from temp_name plus Sample2 takes its place. With
                                        // temp_name "Uploads/autobackup-X.txt", the source is
                                        // pdf/autobackup-XSample2.pdf. Both errors are ignored, so
                                        // a missing source leaves no PDF under that name.
                                        try { File.Delete(cur_dir + "pdf/" + file_download); } catch { }
                                        try { File.Move((cur_dir + "pdf/" + Path.GetFileNameWithoutExtension(temp_name) + "Sample2" + ".pdf"), (cur_dir + "pdf/" + file_download)); } catch { }
                                    }
                                    #endregion
                                }
                            }
                            catch
                            {

                            }
                            #endregion
                        }
                        else
                        {
                            // When the ping fails, showing the form and showing the message both
                            // run on the UI thread through Invoke.
                            Invoke(new MethodInvoker(delegate
                            {
                                this.Show();
                                MessageBox.Show("Internet connection has failed, cannot backup configuration to server...", ":(");
                            }));
                        }
                    }
                    catch { }
                });
                // As in sendReport, the culture is set before Start, the thread runs in the
                // background, the calling thread waits modally, and a worker still running is
                // aborted once the dialog closes.
                t.CurrentCulture = enCI;
                t.CurrentUICulture = enCI;
                t.IsBackground = true;
                t.Start();
                wt.ShowDialog();
                if (t.IsAlive) t.Abort();
                #endregion
            }
    }
}
