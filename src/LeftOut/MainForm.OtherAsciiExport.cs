// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.AsciiGridAndSettings.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- worker body inside buttonExport_Click's thread (a block, not a member): another product's export (logtable, parmstable, datatable with cdata1/ctime, none of which this program creates); this program's ASCII export is export_ascii(jobuid, file_name)
                            try
                            {
                            // The path is cur_dir with "database.db" appended directly, so cur_dir
                            // has to end with a directory separator for the intended file to open.
                            // This connection serves only the job, log and parameter lookups, and
                            // it is closed once their rows are in memory.
                            SQLiteConnection sc = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                            sc.Open();
                            SQLiteCommand query_job = new SQLiteCommand(sc);
                            query_job.CommandText = "select * from jobtable where jobuid = @jobuid";
                            // The key bound here is the entry of main_tree_array at hittest.Index.
                            // Every later query binds column 0 of the job row that this query
                            // returns instead.
                            query_job.Parameters.AddWithValue("@jobuid", main_tree_array[hittest.Index]);
                            // DataTable.Load reads every row from the reader. That lets the reader
                            // be disposed right after, and the same command object is reused for
                            // the next query.
                            SQLiteDataReader reader_job = query_job.ExecuteReader();
                            DataTable table_job = new DataTable();
                            table_job.Load(reader_job);
                            reader_job.Dispose();
                            // Parameters are cleared only once. The new @jobuid stays bound for
                            // both the logtable and the parmstable queries that follow.
                            query_job.Parameters.Clear();
                            // Rows[0] throws when no job row matched the key. That exception, like
                            // any other in this block, ends the export in the catch at the bottom,
                            // before any file is opened.
                            query_job.Parameters.AddWithValue("@jobuid", table_job.Rows[0].ItemArray[0]);
                            // From here on only CommandText changes; the command, the connection
                            // and the bound parameter all carry over.
                            query_job.CommandText = "select * from logtable where jobuid = @jobuid";
                            SQLiteDataReader reader_log = query_job.ExecuteReader();
                            DataTable table_log = new DataTable();
                            table_log.Load(reader_log);
                            reader_log.Dispose();
                            query_job.CommandText = "select * from parmstable where jobuid = @jobuid";
                            SQLiteDataReader reader_parm = query_job.ExecuteReader();
                            DataTable table_parm = new DataTable();
                            table_parm.Load(reader_parm);
                            reader_parm.Dispose();
                            // All three tables are held in memory now, so nothing after this point
                            // needs this connection. The data samples are read later on separate
                            // connections.
                            sc.Close();
                            sc.Dispose();
                            query_job.Dispose();

                            // Used for header in .csv file
                            String cust = table_job.Rows[0].ItemArray[15].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");
                            // Spaces, tabs and newlines become underscores, so each field stays
                            // one token in the single header line joined with '_' below.
                            String comp = table_job.Rows[0].ItemArray[12].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");
                            // totl and drtq come from the first logtable row and rigz from the
                            // first parmstable row. A job with no row in either table throws here.
                            String totl = table_log.Rows[0].ItemArray[0].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");
                            // wlnm, fild and frmn are job columns 8, 10 and 11. Their place in the
                            // header line is set by the concatenation in the comma branch, not by
                            // their column numbers.
                            String wlnm = table_job.Rows[0].ItemArray[8].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");
                            String fild = table_job.Rows[0].ItemArray[10].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");
                            String frmn = table_job.Rows[0].ItemArray[11].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");
                            // ItemArray[72] needs the first logtable row to have at least 73
                            // columns, or the index throws.
                            String drtq = table_log.Rows[0].ItemArray[72].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");
                            // Likewise, ItemArray[64] needs the first parmstable row to have at
                            // least 65 columns.
                            String rigz = table_parm.Rows[0].ItemArray[64].ToString().Replace(" ", "_").Replace("\t", "_").Replace("\n", "_");

                            // Display index 6 sends even a comma export down the text path. That
                            // path's switch has no case 6, so the file is headed with job column
                            // 5.
                            if ((radioComma.Checked) && (comboDisplay.SelectedIndex != 6))
                            {
                                // OpenFile on the save dialog opens the file the user picked. The
                                // writer owns that stream from here until Close at the end of this
                                // branch.
                                StreamWriter csv_writer = new StreamWriter(saveExportFile.OpenFile());

                                // The eight fields are joined with '_' in the order cust, comp,
                                // totl, wlnm, fild, frmn, drtq, rigz. Example: cust "A B" and comp
                                // "C" start the line as A_B_C_.
                                csv_writer.WriteLine(cust + "_" + comp + "_" + totl + "_" + wlnm + "_" + fild + "_" + frmn + "_" + drtq + "_" + rigz);
                                // Each data row below carries two values: the ctime first, then
                                // the scaled cdata1.
                                csv_writer.WriteLine("Elapsed_Time[hours],Pressure_(AH)[psi],Pressure[psia],Temperature[deg_F],Depth[ft],Rate_Of_Decent[ft/min],Auxiliary_1[V]," +
                                                     "Auxiliary_2[V],Auxiliary_3[V],Auxiliary_4[V]");

                                // The datatable rows are read through a fresh connection of their
                                // own. Because it opens after the export file and its header lines
                                // were handed to the writer, a failure here comes after that
                                // point.
                                SQLiteConnection sqlabbytoconnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                sqlabbytoconnection.Open();
                                SQLiteCommand abbytocommand = new SQLiteCommand(sqlabbytoconnection);
                                // synchronous is a per-connection setting in SQLite, so it affects
                                // only this connection, which is disposed a few steps later.
                                abbytocommand.CommandText = "PRAGMA synchronous=OFF";
                                abbytocommand.ExecuteNonQuery();
                                // A new command starts with no parameters, so @jobuid is bound
                                // again here with the job row's column 0.
                                abbytocommand.CommandText = "SELECT * FROM datatable WHERE jobuid = @jobuid";
                                abbytocommand.Parameters.AddWithValue("@jobuid", table_job.Rows[0].ItemArray[0]);
                                SQLiteDataReader datareader = abbytocommand.ExecuteReader();
                                DataTable datatable = new DataTable();
                                datatable.Load(datareader);
                                datareader.Dispose();
                                sqlabbytoconnection.Close();
                                sqlabbytoconnection.Dispose();
                                abbytocommand.Dispose();
                                double[] test2 = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["cdata1"])).ToArray();
                                double[] test1 = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["ctime"])).ToArray();

                                // count is the index of the first sample in the block being
                                // averaged; after the loop it is the first sample not yet written.
                                // If the block size exceeds the sample count, no block is
                                // averaged: a filter of 5 with 3 samples gives 3 - 5 = -2, so all
                                // three samples are written singly below.
                                int count = 0;

                                // Each CSV row averages textExportFilter consecutive cdata1
                                // samples, divides by 1000, and carries the ctime of the block's
                                // first sample. Example with 5 and 23 samples: blocks start at 0,
                                // 5, 10 and 15, count stops at 20, and samples 20 to 22 go to the
                                // loop below. Because the test is a strict <, a last full block is
                                // not averaged: with 20 samples only 0, 5 and 10 are.
                                while (count < test1.Length - Convert.ToInt32(textExportFilter.Text))
                                {
                                    // csvData holds the sum of the raw cdata1 values in one block
                                    // and is reset for each block.
                                    double csvData = 0;
                                    int i = 0;
                                    // textExportFilter.Text is parsed again on every pass. Text
                                    // that is not an integer makes Convert.ToInt32 throw, and the
                                    // catch at the bottom reports it.
                                    while (i < Convert.ToInt32(textExportFilter.Text))
                                    {
                                        // count + i stays inside the array because the outer test
                                        // keeps count below Length minus the block size.
                                        csvData = csvData + test2[count + i];
                                        i++;
                                    }

                                    // The average is the sum divided by the block size and then by
                                    // 1000, all in double arithmetic. Example with a block of 5
                                    // and cdata1 values 1000, 2000, 3000, 4000, 5000: the sum is
                                    // 15000, 15000 / 5 is 3000, and 3000 / 1000 gives 3. That
                                    // value follows the block's first ctime and a comma. Both
                                    // numbers are formatted with the current culture.
                                    String tempResult = System.Convert.ToString(test1[count]) + "," + csvData / Convert.ToInt32(textExportFilter.Text) / 1000 + "\r\n";
                                    csv_writer.WriteLine(tempResult);

                                    // count moves past the block just averaged. The status label
                                    // therefore shows samples consumed rather than rows written,
                                    // for example 5 / 23 after the first block of 5.
                                    count = count + Convert.ToInt32(textExportFilter.Text);
                                    labelCurrentStatus.Text = "Exporting dataset: Writing line .... " + System.Convert.ToString(count) + " / " + System.Convert.ToString(test1.Length) + " lines";
                                }

                                // Last throws when datatable has no rows. An empty job therefore
                                // ends the export here, in the catch, after the header lines were
                                // handed to the writer.
                                double tempData = test2.Last();
                                // The single-sample pass starts at the first index that no
                                // averaged block covered.
                                int countLastData = count;

                                // Samples past the last averaged block get one row each, with
                                // their own ctime and their own cdata1 divided by 1000.
                                while (countLastData < test1.Length)
                                {
                                    // Example with 23 samples and blocks of 5: indexes 20, 21 and
                                    // 22 each give one row, such as ctime[20], a comma, then
                                    // cdata1[20] / 1000.
                                    String tempResult = System.Convert.ToString(test1[countLastData]) + "," + System.Convert.ToString(test2[countLastData] / 1000) + "\r\n";
                                    csv_writer.WriteLine(tempResult);
                                    countLastData = countLastData + 1;
                                }

                                // Close flushes the writer and closes the stream it took from
                                // OpenFile.
                                csv_writer.Close();
                            }
                            else
                            {
                                // This branch also serves a comma export when the display index is
                                // 6. Its values are separated by three spaces, not a comma.
                                StreamWriter str_writer = new StreamWriter(saveExportFile.OpenFile());

                                // The cases differ only in which job column heads the file. Index
                                // 1 uses column 8, 2 uses 17, 3 uses 9, 4 uses 10, and anything
                                // else uses column 5, so indexes 5 and 6 land in the default. The
                                // block size on this path is fixed at 50, not textExportFilter.
                                switch (comboDisplay.SelectedIndex)
                                {
                                    case 1:
                                        {
                                            // The (String) cast throws if this column holds
                                            // DBNull.
                                            str_writer.WriteLine((String)table_job.Rows[0].ItemArray[8]);
                                            // The data header names two columns, matching the two
                                            // values that each row below carries.
                                            str_writer.WriteLine("Elapsed Time[hours]    Pressure[psia]");
                                            SQLiteConnection sqlabbytoconnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                            sqlabbytoconnection.Open();
                                            SQLiteCommand abbytocommand = new SQLiteCommand(sqlabbytoconnection);
                                            abbytocommand.CommandText = "PRAGMA synchronous=OFF";
                                            abbytocommand.ExecuteNonQuery();
                                            abbytocommand.CommandText = "SELECT * FROM datatable WHERE jobuid = @jobuid";
                                            abbytocommand.Parameters.AddWithValue("@jobuid", table_job.Rows[0].ItemArray[0]);
                                            SQLiteDataReader datareader = abbytocommand.ExecuteReader();
                                            DataTable datatable = new DataTable();
                                            datatable.Load(datareader);
                                            datareader.Dispose();
                                            sqlabbytoconnection.Close();
                                            sqlabbytoconnection.Dispose();
                                            abbytocommand.Dispose();
                                            // In these cases cdata1 goes into test rather than
                                            // test2. Index k of test and test1 still refers to the
                                            // same row.
                                            double[] test = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["cdata1"])).ToArray();
                                            double[] test1 = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["ctime"])).ToArray();

                                            // As in the comma branch, count ends at the first
                                            // sample not covered by an averaged block.
                                            int count = 0;

                                            // With 50-sample blocks, 230 samples give rows
                                            // starting at 0, 50, 100 and 150. count stops at 200,
                                            // and samples 200 to 229 are written one per row
                                            // below.
                                            while (count < test1.Length - 50)
                                            {
                                                // The sum covers test[count] through test[count +
                                                // 49].
                                                double csvData = 0;
                                                int i = 0;
                                                while (i < 50)
                                                {
                                                    csvData = csvData + test[count + i];
                                                    i++;
                                                }

                                                // Example: fifty samples of 2000 sum to 100000,
                                                // 100000 / 50 is 2000, and 2000 / 1000 gives 2. That
                                                // value follows the block's first ctime and three
                                                // spaces.
                                                String tempResult = System.Convert.ToString(test1[count]) + "   " + System.Convert.ToString(csvData / 50 / 1000);
                                                str_writer.WriteLine(tempResult);

                                                count = count + 50;
                                                // The label counts samples consumed, for example 50
                                                // / 230 after the first block.
                                                labelCurrentStatus.Text = "Exporting dataset: Writing line .... " + System.Convert.ToString(count) + " / " + System.Convert.ToString(test1.Length) + " lines";
                                            }

                                            // Last throws when the job has no data rows, which
                                            // sends an empty job to the catch.
                                            double tempData = test.Last();
                                            int countLastData = count;

                                            while (countLastData < test1.Length)
                                            {
                                                // Each remaining sample is written unaveraged, with
                                                // its cdata1 divided by 1000.
                                                String tempResult = System.Convert.ToString(test1[countLastData]) + "   " + System.Convert.ToString(test[countLastData] / 1000);
                                                str_writer.WriteLine(tempResult);
                                                countLastData = countLastData + 1;
                                            }
                                            // break leaves the switch once every row is handed to
                                            // the writer; Close runs after the switch for all
                                            // cases.
                                            break;
                                        }
                                    case 2:
                                        {
                                            // Only the column written as the first line changes in
                                            // this case. A DBNull in column 17 throws on the cast
                                            // here too.
                                            str_writer.WriteLine((String)table_job.Rows[0].ItemArray[17]);
                                            str_writer.WriteLine("Elapsed Time[hours]    Pressure[psia]");
                                            SQLiteConnection sqlabbytoconnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                            sqlabbytoconnection.Open();
                                            SQLiteCommand abbytocommand = new SQLiteCommand(sqlabbytoconnection);
                                            abbytocommand.CommandText = "PRAGMA synchronous=OFF";
                                            abbytocommand.ExecuteNonQuery();
                                            abbytocommand.CommandText = "SELECT * FROM datatable WHERE jobuid = @jobuid";
                                            abbytocommand.Parameters.AddWithValue("@jobuid", table_job.Rows[0].ItemArray[0]);
                                            SQLiteDataReader datareader = abbytocommand.ExecuteReader();
                                            DataTable datatable = new DataTable();
                                            datatable.Load(datareader);
                                            datareader.Dispose();
                                            sqlabbytoconnection.Close();
                                            sqlabbytoconnection.Dispose();
                                            abbytocommand.Dispose();
                                            double[] test = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["cdata1"])).ToArray();
                                            double[] test1 = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["ctime"])).ToArray();

                                            int count = 0;

                                            // With at most 50 samples, no block is averaged. For
                                            // 49 samples, 49 - 50 = -1, so count stays 0 and all
                                            // 49 are written one per row below.
                                            while (count < test1.Length - 50)
                                            {
                                                double csvData = 0;
                                                int i = 0;
                                                while (i < 50)
                                                {
                                                    csvData = csvData + test[count + i];
                                                    i++;
                                                }

                                                // The scale is the same as in case 1: block sum / 50
                                                // / 1000.
                                                String tempResult = System.Convert.ToString(test1[count]) + "   " + System.Convert.ToString(csvData / 50 / 1000);
                                                str_writer.WriteLine(tempResult);

                                                count = count + 50;
                                                labelCurrentStatus.Text = "Exporting dataset: Writing line .... " + System.Convert.ToString(count) + " / " + System.Convert.ToString(test1.Length) + " lines";
                                            }

                                            double tempData = test.Last();
                                            int countLastData = count;

                                            // This pass writes every sample when the block loop
                                            // never ran.
                                            while (countLastData < test1.Length)
                                            {
                                                String tempResult = System.Convert.ToString(test1[countLastData]) + "   " + System.Convert.ToString(test[countLastData] / 1000);
                                                str_writer.WriteLine(tempResult);
                                                countLastData = countLastData + 1;
                                            }
                                            break;
                                        }
                                    case 3:
                                        {
                                            str_writer.WriteLine((String)table_job.Rows[0].ItemArray[9]);
                                            str_writer.WriteLine("Elapsed Time[hours]    Pressure[psia]");
                                            SQLiteConnection sqlabbytoconnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                            sqlabbytoconnection.Open();
                                            SQLiteCommand abbytocommand = new SQLiteCommand(sqlabbytoconnection);
                                            abbytocommand.CommandText = "PRAGMA synchronous=OFF";
                                            abbytocommand.ExecuteNonQuery();
                                            abbytocommand.CommandText = "SELECT * FROM datatable WHERE jobuid = @jobuid";
                                            abbytocommand.Parameters.AddWithValue("@jobuid", table_job.Rows[0].ItemArray[0]);
                                            SQLiteDataReader datareader = abbytocommand.ExecuteReader();
                                            DataTable datatable = new DataTable();
                                            datatable.Load(datareader);
                                            datareader.Dispose();
                                            sqlabbytoconnection.Close();
                                            sqlabbytoconnection.Dispose();
                                            abbytocommand.Dispose();
                                            double[] test = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["cdata1"])).ToArray();
                                            double[] test1 = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["ctime"])).ToArray();

                                            int count = 0;

                                            // Example with exactly 100 samples: count 0 passes 0 <
                                            // 50, and samples 0 to 49 are averaged. Then count 50
                                            // fails 50 < 50, so samples 50 to 99 go out one per
                                            // row instead of as a second averaged block.
                                            while (count < test1.Length - 50)
                                            {
                                                double csvData = 0;
                                                int i = 0;
                                                while (i < 50)
                                                {
                                                    csvData = csvData + test[count + i];
                                                    i++;
                                                }

                                                String tempResult = System.Convert.ToString(test1[count]) + "   " + System.Convert.ToString(csvData / 50 / 1000);
                                                str_writer.WriteLine(tempResult);

                                                count = count + 50;
                                                labelCurrentStatus.Text = "Exporting dataset: Writing line .... " + System.Convert.ToString(count) + " / " + System.Convert.ToString(test1.Length) + " lines";
                                            }

                                            double tempData = test.Last();
                                            int countLastData = count;

                                            while (countLastData < test1.Length)
                                            {
                                                // These rows share the block rows' three-space
                                                // separator, so the file keeps two columns
                                                // throughout.
                                                String tempResult = System.Convert.ToString(test1[countLastData]) + "   " + System.Convert.ToString(test[countLastData] / 1000);
                                                str_writer.WriteLine(tempResult);
                                                countLastData = countLastData + 1;
                                            }
                                            break;
                                        }
                                    case 4:
                                        {
                                            str_writer.WriteLine((String)table_job.Rows[0].ItemArray[10]);
                                            str_writer.WriteLine("Elapsed Time[hours]    Pressure[psia]");
                                            SQLiteConnection sqlabbytoconnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                            sqlabbytoconnection.Open();
                                            SQLiteCommand abbytocommand = new SQLiteCommand(sqlabbytoconnection);
                                            abbytocommand.CommandText = "PRAGMA synchronous=OFF";
                                            abbytocommand.ExecuteNonQuery();
                                            abbytocommand.CommandText = "SELECT * FROM datatable WHERE jobuid = @jobuid";
                                            abbytocommand.Parameters.AddWithValue("@jobuid", table_job.Rows[0].ItemArray[0]);
                                            SQLiteDataReader datareader = abbytocommand.ExecuteReader();
                                            DataTable datatable = new DataTable();
                                            datatable.Load(datareader);
                                            datareader.Dispose();
                                            sqlabbytoconnection.Close();
                                            sqlabbytoconnection.Dispose();
                                            abbytocommand.Dispose();
                                            double[] test = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["cdata1"])).ToArray();
                                            double[] test1 = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["ctime"])).ToArray();

                                            int count = 0;

                                            // Example with exactly 50 samples: 50 - 50 is 0, and 0
                                            // < 0 fails. No averaged row is written, and all 50
                                            // samples appear one per row.
                                            while (count < test1.Length - 50)
                                            {
                                                double csvData = 0;
                                                int i = 0;
                                                while (i < 50)
                                                {
                                                    csvData = csvData + test[count + i];
                                                    i++;
                                                }

                                                String tempResult = System.Convert.ToString(test1[count]) + "   " + System.Convert.ToString(csvData / 50 / 1000);
                                                str_writer.WriteLine(tempResult);

                                                count = count + 50;
                                                labelCurrentStatus.Text = "Exporting dataset: Writing line .... " + System.Convert.ToString(count) + " / " + System.Convert.ToString(test1.Length) + " lines";
                                            }

                                            double tempData = test.Last();
                                            int countLastData = count;

                                            while (countLastData < test1.Length)
                                            {
                                                String tempResult = System.Convert.ToString(test1[countLastData]) + "   " + System.Convert.ToString(test[countLastData] / 1000);
                                                str_writer.WriteLine(tempResult);
                                                countLastData = countLastData + 1;
                                            }
                                            break;
                                        }
                                    // Any SelectedIndex other than 1 to 4 lands here, including 0
                                    // and -1, which a ComboBox reports when nothing is selected.
                                    default:
                                        {
                                            // Job column 5 has to hold a string. The cast throws
                                            // on DBNull, which ends the export in the catch.
                                            str_writer.WriteLine((String)table_job.Rows[0].ItemArray[5]);
                                            str_writer.WriteLine("Elapsed Time[hours]    Pressure[psia]");
                                            SQLiteConnection sqlabbytoconnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                                            sqlabbytoconnection.Open();
                                            SQLiteCommand abbytocommand = new SQLiteCommand(sqlabbytoconnection);
                                            abbytocommand.CommandText = "PRAGMA synchronous=OFF";
                                            abbytocommand.ExecuteNonQuery();
                                            abbytocommand.CommandText = "SELECT * FROM datatable WHERE jobuid = @jobuid";
                                            abbytocommand.Parameters.AddWithValue("@jobuid", table_job.Rows[0].ItemArray[0]);
                                            SQLiteDataReader datareader = abbytocommand.ExecuteReader();
                                            DataTable datatable = new DataTable();
                                            datatable.Load(datareader);
                                            datareader.Dispose();
                                            sqlabbytoconnection.Close();
                                            sqlabbytoconnection.Dispose();
                                            abbytocommand.Dispose();
                                            double[] test = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["cdata1"])).ToArray();
                                            double[] test1 = (from DataRow dr in datatable.Rows select Convert.ToDouble(dr["ctime"])).ToArray();

                                            int count = 0;

                                            // Example with one sample: 1 - 50 is -49, so no block
                                            // is averaged. The single sample is written with its
                                            // ctime and its cdata1 / 1000.
                                            while (count < test1.Length - 50)
                                            {
                                                double csvData = 0;
                                                int i = 0;
                                                while (i < 50)
                                                {
                                                    csvData = csvData + test[count + i];
                                                    i++;
                                                }

                                                String tempResult = System.Convert.ToString(test1[count]) + "   " + System.Convert.ToString(csvData / 50 / 1000);
                                                str_writer.WriteLine(tempResult);

                                                count = count + 50;
                                                labelCurrentStatus.Text = "Exporting dataset: Writing line .... " + System.Convert.ToString(count) + " / " + System.Convert.ToString(test1.Length) + " lines";
                                            }

                                            double tempData = test.Last();
                                            int countLastData = count;

                                            while (countLastData < test1.Length)
                                            {
                                                String tempResult = System.Convert.ToString(test1[countLastData]) + "   " + System.Convert.ToString(test[countLastData] / 1000);
                                                str_writer.WriteLine(tempResult);
                                                countLastData = countLastData + 1;
                                            }
                                            break;
                                        }
                                }

                                // Close flushes the rows from whichever case ran and closes the
                                // stream that OpenFile returned.
                                str_writer.Close();
                            }
                            }
                            catch (Exception es)
                            {
                                // Any exception in the try stops the export at that point. It may
                                // come from the SQLite calls, the Rows[0] or ItemArray indexing,
                                // the String casts, the Convert calls or Last. The box shows only
                                // the exception's message, under the caption "Error :(".
                                MessageBox.Show(es.Message, "Error :(");
                            }
    }
}
