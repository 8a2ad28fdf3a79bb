/*
 * Backs the plot dialog's event build-rate field, its depth conversion and its PDF page list. The
 * build rate comes from a job lookup in the main database followed by a reading from that job's
 * own data file. In dataGridViewPDF, column 0 marks a page as checked, column 1 holds its 1-based
 * page number, column 2 the file name and column 3 the full path. Adding, reordering and selecting
 * rows all act on that grid. Selecting a row rewrites dummy.pdf with that one page for the
 * embedded viewer, and the create button either merges the checked pages or stores report options
 * and closes the dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SQLite;
using System.IO;
using iTextSharp.text.pdf;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        /// <summary>
        /// Computes a pressure change per hour between the entered pressure and a stored reading
        /// taken the entered number of hours before the event time. No job row, no matching data
        /// row or text that won't parse all throw and end in the message box. A zero hours value
        /// does not throw, because double division by zero gives infinity or NaN instead.
        /// </summary>
        private void buttonEventBuild_Click(object sender, EventArgs e)
        {
            try
            {
                long stime;
                double hours = 0;

                hours = Convert.ToDouble(textEventHours.Text);

                // Ticks count 100-nanosecond units, so dividing by 10,000,000 gives whole seconds.
                // Hours of 1.5 then move the start back by 5400 seconds.
                stime = Convert.ToInt64(dateTimeEvent.Value.Ticks / 10000000);
                stime -= Convert.ToInt64(hours * 3600);

                SQLiteConnection jobconn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                jobconn.Open();
                SQLiteCommand jobcmd = new SQLiteCommand(jobconn);
                DataTable jobrows = new DataTable();

                jobcmd.CommandText = "select * from jobtable where jobuid = @juid";
                jobcmd.Parameters.AddWithValue("@juid", juid);
                SQLiteDataReader jobdr = jobcmd.ExecuteReader();

                jobrows.Load(jobdr);
                jobdr.Close();
                jobdr.Dispose();

                // Column 4 of the job row names the job's data file, which is opened from the data
                // folder under cur_dir.
                SQLiteConnection dataconn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobrows.Rows[0].ItemArray[4].ToString());
                dataconn.Open();
                SQLiteCommand datacmd = new SQLiteCommand(dataconn);
                DataTable datarows = new DataTable();

                // The row is picked by using the largest suid before the start time as an offset,
                // not by matching suid.
                datacmd.CommandText = "select filetime, pressure, temperature, rtd from calctable limit 1 offset (select max(suid) from calctable where filetime < @stime)";
                datacmd.Parameters.AddWithValue("@stime", stime.ToString());
                SQLiteDataReader datadr = datacmd.ExecuteReader();

                datarows.Load(datadr);
                datadr.Close();
                datadr.Dispose();

                // Column 1 is pressure. For example, a stored 1500 against an entered value that
                // converts to 1400 psi over 2 hours gives 50.
                double mrate = Math.Abs(Convert.ToDouble(datarows.Rows[0].ItemArray[1]) - MainForm.convert_psi(Convert.ToDouble(textEventPressure.Text), min_press, MainForm.p_unit)) / hours;
                // The format string is "0." padded with zeros to settingDecimal+2 characters, so
                // settingDecimal 2 gives "0.00".
                textEventBuild.Text = MainForm.convert_pressure(mrate, 0, MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));

                datarows.Dispose();
                jobrows.Dispose();

                dataconn.Close();
                dataconn.Dispose();

                datacmd.Dispose();

                jobconn.Close();
                jobconn.Dispose();

                jobcmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Clears TVD when MD is empty; otherwise converts MD using the chosen unit index, then
        /// into the report depth unit. Text that fails to parse is swallowed and leaves TVD
        /// unchanged.
        /// </summary>
        private void textEventMD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textEventMD.Text == "")
                    textEventTVD.Text = "";
                else
                    textEventTVD.Text = MainForm.convert_depth_elevation(
                        MainForm.convert_mKB(
                            Convert.ToDouble(textEventMD.Text), 
                            comboMDUnit.SelectedIndex), 
                        Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
            }
            catch { }
        }

        /// <summary>
        /// With the page grid showing, merges every checked row's page into the chosen file in grid
        /// order and opens it in the viewer. With the grid hidden, records the mini report choices
        /// and closes with createPDF set, leaving the caller to build the report.
        /// </summary>
        private void buttonCreatePDF_Click(object sender, EventArgs e)
        {
            FileStream stream = null;
            try
            {
                if (dataGridViewPDF.Visible)
                {
                    if (savePDF.ShowDialog() == DialogResult.OK)
                    {
                        PdfReader reader = null;
                        iTextSharp.text.Document document = null;
                        PdfCopy copy = null;

                        iTextSharp.text.pdf.PdfImportedPage page;

                        for (int i = 0; i < dataGridViewPDF.RowCount; i++)
                        {
                            if (Convert.ToBoolean(dataGridViewPDF[0, i].Value))
                            {
                                reader = new PdfReader(dataGridViewPDF[3, i].Value.ToString());
                                document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(Convert.ToInt32(dataGridViewPDF[1, i].Value)));
                                // The output stream and PdfCopy are made once, on the first
                                // checked row. Later rows only open their own document while their
                                // pages are added to that same copy.
                                if (copy == null)
                                {
                                    stream = new FileStream(savePDF.FileName, FileMode.Create);
                                    copy = new PdfCopy(document, stream);
                                }

                                document.Open();
                                page = copy.GetImportedPage(reader, Convert.ToInt32(dataGridViewPDF[1, i].Value));
                                copy.AddPage(page);
                            }
                        }
                        // If no row was checked, document is still null here, so this throws and
                        // the message box reports it.
                        document.Close();
                        document.Dispose();
                        reader.Close();
                        reader.Dispose();
                        copy.Close();
                        copy.Dispose();

                        // The reader's executable path is read from the App Paths registry key.
                        // The file name is quoted so paths with spaces reach it as one argument.
                        System.Diagnostics.Process.Start(
                            Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe").GetValue("").ToString(),
                            string.Format("\"{0}\"", savePDF.FileName));
                    }
                }
                else
                {
                    titlePage = checkMiniTitlePage.Checked;
                    dataPage = checkMiniDataPages.Checked;
                    plotPage = checkMiniPlotPage.Checked;
                          title = textMiniTitlePage.Text;
                    // Parsing validates the page count as an integer, and converting back stores
                    // its normal form, so "007" becomes "7".
                    if (dataPage)
                        pages = Convert.ToInt32(textMiniDataPages.Text).ToString();
                    createPDF = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Closing the stream on failure releases the partly written output file.
                if (stream != null)
                    stream.Close();
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Adds one checked row per page of every selected file, numbering pages from 1 so they
        /// match what GetImportedPage expects.
        /// </summary>
        private void buttonAddPDF_Click(object sender, EventArgs e)
        {
            try
            {
                if (openPDF.ShowDialog() == DialogResult.OK)
                {
                    foreach (string f in openPDF.FileNames)
                    {
                        PdfReader reader = new PdfReader(f);
                        for (int i = 0; i < reader.NumberOfPages; i++)
                            dataGridViewPDF.Rows.Add(true, i + 1, Path.GetFileName(f), f);
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Moves the selected row up by removing it and reinserting it one index earlier, then
        /// reselects it. With no selection, SelectedRows[0] throws and the message is shown; the
        /// top row stays put.
        /// </summary>
        private void buttonPDFMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = dataGridViewPDF.SelectedRows[0].Index;
                if (index > 0)
                {
                    DataGridViewRow row = dataGridViewPDF.Rows[index];
                    dataGridViewPDF.Rows.RemoveAt(index);
                    dataGridViewPDF.Rows.Insert(index - 1, row);

                    dataGridViewPDF.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Mirrors the move-up handler, with the last row as the limit instead of the first.
        /// </summary>
        private void buttonPDFMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = dataGridViewPDF.SelectedRows[0].Index;
                if (index < dataGridViewPDF.RowCount - 1)
                {
                    DataGridViewRow row = dataGridViewPDF.Rows[index];
                    dataGridViewPDF.Rows.RemoveAt(index);
                    dataGridViewPDF.Rows.Insert(index + 1, row);

                    dataGridViewPDF.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// The viewer's source is cleared first so it releases dummy.pdf before ExtractPage
        /// rewrites it, then pointed back to load the new page.
        /// </summary>
        private void dataGridViewPDF_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewPDF.SelectedRows.Count > 0)
                {
                    axAcroPDF.src = null;
                    ExtractPage();
                    axAcroPDF.src = MainForm.cur_dir + "dummy.pdf";
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the selected row's page alone into dummy.pdf under cur_dir for the preview. Any
        /// failure closes what was opened and is reported in a message box.
        /// </summary>
        private void ExtractPage()
        {
            PdfReader reader = null;
            iTextSharp.text.Document document = null;
            PdfCopy copy = null;
            iTextSharp.text.pdf.PdfImportedPage page = null;
            FileStream stream = null;

            try
            {
                reader = new PdfReader(dataGridViewPDF[3, dataGridViewPDF.SelectedRows[0].Index].Value.ToString());
                document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(Convert.ToInt32(dataGridViewPDF[1, dataGridViewPDF.SelectedRows[0].Index].Value)));
                // This loop retries the delete for about a second while the viewer lets go of
                // the file; a file that stays locked is passed on to the message below.
                for (int tries = 0; File.Exists(MainForm.cur_dir + "dummy.pdf"); tries++)
                {
                    try
                    {
                        File.Delete(MainForm.cur_dir + "dummy.pdf");
                    }
                    catch { if (tries >= 50) throw; System.Threading.Thread.Sleep(20); }
                }
                // FileMode.Create truncates or creates the file, so the preview never keeps pages
                // from an earlier selection.
                stream = new FileStream(MainForm.cur_dir + "dummy.pdf", FileMode.Create);
                copy = new PdfCopy(document, stream);

                document.Open();
                page = copy.GetImportedPage(reader, Convert.ToInt32(dataGridViewPDF[1, dataGridViewPDF.SelectedRows[0].Index].Value));
                copy.AddPage(page);
                document.Close();
                reader.Close();
                document.Dispose();
                reader.Dispose();
                copy.Close();
                copy.Dispose();
            }
            catch (Exception ex)
            {
                // Releasing the stream and reader here keeps the next selection able to delete and
                // rewrite dummy.pdf.
                if (stream != null)
                    stream.Close();
                if (reader != null)
                    reader.Close();
                MessageBox.Show(ex.Message, "Error :(");
            }
        }
    }
}
