/*
 * Works out, on a background thread, the difference between the two jobs plotted as the chart's
 * first two series, and lets the user edit annotations. For each job it reads the jobtable row
 * from database.db, opens that job's own sample file, and reads calctable thinned to roughly 50000
 * rows. For each timestamp of the first job it finds the second job's neighbouring samples, either
 * matches exactly or interpolates linearly, and stores converted pressure and temperature
 * differences in diff_tbl. A WaitForm stays up meanwhile and is closed through BeginInvoke.
 * Annotation edits are made on a copy, written back, and followed by a repaint.
 */
using AxAcroPDFLib;
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using DataTable = System.Data.DataTable;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using iTextSharp.text;

using System.Data.SQLite;

using InTheHand.Net.Sockets;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        #region FORM CODE

        /// <summary>
        /// Compares the job of series 0 against the job of series 1; any further series are
        /// ignored, and nothing is redrawn here once diff_tbl is filled.
        /// </summary>
        private void buttonDifference_Click(object sender, EventArgs e)
        {
            // Returns silently when the data folder has no job files.
            if (MainForm.IsDirectoryEmpty(MainForm.cur_dir + "data\\"))
            {
                return;
            }

            // A difference needs two plotted series, so with fewer the click does nothing.
            if (chart.Series.Count < 2)
            {
                return;
            }

            WaitForm wt = new WaitForm();

            wt.TopMost = true;
            wt.StartPosition = FormStartPosition.CenterParent;
            wt.DisplayLabel("Calculating differences, please wait...");
            // Shown modeless, so the UI thread keeps pumping messages and the worker's queued
            // Close and Dispose calls can run on it.
            wt.Show(this);

            Thread t = new Thread(() =>
            {
                // The text after the first '_' in each series name is parsed as an index into
                // jobuid; these two lines run before the try, so a malformed name is not caught by
                // the handler below.
                string juid_m = jobuid[int.Parse(chart.Series[0].Name.Split('_')[1])].ToString();
                string juid_s = jobuid[int.Parse(chart.Series[1].Name.Split('_')[1])].ToString();

                try
                {
                    double new_press_m = 0, new_press_s = 0, data_press_s = 0, data_press_m = 0;
                    double grad_press, b_press, new_temp_m = 0, new_temp_s = 0, data_temp_s = 0, data_temp_m = 0, grad_temp, b_temp;
    
                    DataTable jobtable;
                    SQLiteDataReader myreader;
                    SQLiteConnection cnn;
                    SQLiteCommand mycommand;

                    DataTable jobtable1;
                    SQLiteDataReader myreader1;
                    SQLiteConnection cnn1;
                    SQLiteCommand mycommand1;

                    DataTable configtable;
                    SQLiteDataReader myreader3;

                    string position;

                    cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    cnn.Open();
                    mycommand = new SQLiteCommand(cnn);

                    // Column 1 of the jobtable row holds the config uid used below, and column 4
                    // holds the name of the job's sample file.
                    mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    mycommand.Parameters.Clear();
                    mycommand.Parameters.AddWithValue("@jobuid", juid_m);
                    mycommand.ExecuteNonQuery();
                    myreader = mycommand.ExecuteReader();
                    jobtable = new DataTable();
                    jobtable.Load(myreader);

                    myreader.Close();
                    myreader.Dispose();

                    mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    mycommand.Parameters.Clear();
                    mycommand.Parameters.AddWithValue("@jobuid", juid_s);
                    mycommand.ExecuteNonQuery();
                    myreader = mycommand.ExecuteReader();
                    jobtable1 = new DataTable();
                    jobtable1.Load(myreader);

                    myreader.Close();
                    myreader.Dispose();

                    mycommand.CommandText = "select selectedhw from configtable where configuid = @configuid";
                    mycommand.Parameters.Clear();
                    // Rows[0] throws when the job uid has no jobtable row; the catch below then
                    // reports it.
                    mycommand.Parameters.AddWithValue("@configuid", jobtable.Rows[0].ItemArray[1].ToString());
                    myreader3 = mycommand.ExecuteReader();
                    configtable = new DataTable();
                    configtable.Load(myreader3);

                    myreader3.Close();
                    myreader3.Dispose();
                    position = configtable.Rows[0].ItemArray[0].ToString();

                    configtable.Dispose();

                    mycommand.CommandText = "select selectedhw from configtable where configuid = @configuid";
                    mycommand.Parameters.Clear();
                    mycommand.Parameters.AddWithValue("@configuid", jobtable1.Rows[0].ItemArray[1].ToString());
                    myreader3 = mycommand.ExecuteReader();
                    configtable = new DataTable();
                    configtable.Load(myreader3);

                    myreader3.Close();
                    myreader3.Dispose();
                    position = configtable.Rows[0].ItemArray[0].ToString();

                    configtable.Dispose();

                    SQLiteConnection cnn_m;
                    SQLiteCommand mycommand_m;
                    // Each job's samples live in a separate SQLite file under the data folder,
                    // named by column 4 of its jobtable row.
                    cnn_m = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobtable.Rows[0].ItemArray[4].ToString());
                    cnn_m.Open();
                    mycommand_m = new SQLiteCommand(cnn_m);

                    SQLiteConnection cnn_s;
                    SQLiteCommand mycommand_s;
                    cnn_s = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobtable1.Rows[0].ItemArray[4].ToString());
                    cnn_s.Open();
                    mycommand_s = new SQLiteCommand(cnn_s);

                    mycommand_s.CommandText = "select count(*) from calctable";
                    int count_s = Convert.ToInt32(mycommand_s.ExecuteScalar());

                    // Thinning step: 120000 rows gives 2 (every other row, about 60000), 30000
                    // rows gives 0, raised to 1 so every row is kept.
                    int filter = count_s / 50000;
                    if (filter == 0)
                        filter = 1;

                    mycommand_s.CommandText = "select filetime, pressure, temperature";
                    // Keeps rows whose suid is 1 more than a multiple of the step, plus suid 1 and
                    // the suid equal to the row count, so both ends of the recording survive
                    // thinning.
                    mycommand_s.CommandText += " from calctable where ((suid-1)%" + filter.ToString() + " = 0) or suid = 1 or suid = (select count(*) from calctable)";
                    myreader1 = mycommand_s.ExecuteReader();
                    DataTable dataTable_s = new DataTable();
                    dataTable_s.Load(myreader1);

                    myreader1.Close();
                    myreader1.Dispose();

                    cnn_s.Close();
                    mycommand_s.Dispose();

                    mycommand_m.CommandText = "select count(*) from calctable";
                    int count_m = Convert.ToInt32(mycommand_m.ExecuteScalar());

                    int filter1 = count_m / 50000;
                    if (filter1 == 0)
                        filter1 = 1;

                    mycommand_m.CommandText = "select filetime, pressure, temperature";
                    mycommand_m.CommandText += " from calctable where ((suid-1)%" + filter1.ToString() + " = 0) or suid = 1 or suid = (select count(*) from calctable)";
                    myreader1 = mycommand_m.ExecuteReader();
                    DataTable dataTable_m = new DataTable();
                    dataTable_m.Load(myreader1);

                    myreader1.Close();
                    myreader1.Dispose();

                    cnn_m.Close();
                    mycommand_m.Dispose();

                    // The list is cleared first, so each run replaces the previous result instead
                    // of appending to it.
                    this.diff_tbl.Clear();

                    // Search cursor into the second job's rows, carried from one first-job sample
                    // to the next; the walk assumes both tables are ordered by rising filetime.
                    int x = 0;

                    // Starts at 1, so the first job's first sample gets no difference entry.
                    for (int i = 1; i < dataTable_m.Rows.Count; i++)
                    {
                        diff_table dif_ta = new diff_table();
                        if (x < dataTable_s.Rows.Count)
                        {
                            int x_m = x;
                            int x_s = x;

                            // x_m first steps back while the second job's time is at or after this
                            // sample's time T, then forward while it is at or before T. It ends at
                            // the first row later than T, or at row 0 or the last row.
                            if (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                            {
                                while (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                {
                                    if (x_m == 0)
                                        break;
                                    if ((x_m - 1) >= 0)
                                        x_m--;
                                    else
                                        break;
                                }
                            }
                            if (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                            {
                                while (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                {
                                    if (x_m == (dataTable_s.Rows.Count - 1))
                                        break;
                                    if ((x_m + 1) < dataTable_s.Rows.Count)
                                        x_m++;
                                    else
                                        break;
                                }
                            }

                            // x_s steps forward past T, then back while the time is at or after T,
                            // ending at the last row earlier than T, clamped to the table ends.
                            if (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                            {
                                while (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) <= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                {
                                    if (x_s == (dataTable_s.Rows.Count - 1))
                                        break;
                                    if ((x_s + 1) < dataTable_s.Rows.Count)
                                        x_s++;
                                    else
                                        break;
                                }
                            }

                            if (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                            {
                                while (Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]) >= Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                                {
                                    if (x_s == 0)
                                        break;
                                    if ((x_s - 1) >= 0)
                                        x_s--;
                                    else
                                        break;
                                }
                            }

                            // After this shift x_m is the last row at or before T and x_s the
                            // first row at or after T. With times 10,20,30,40 and T=25 they become
                            // rows 1 and 2; with T=20 both become row 1; with T=5 they become rows
                            // 0 and 1, and with T=50 rows 2 and 3, so values outside the second
                            // job's range are extrapolated from its two end samples.
                            if ((x_m - 1) >= 0)
                                x_m--;
                            if ((x_s + 1) < dataTable_s.Rows.Count)
                                x_s++;

                            // The next sample starts its search here; with rising times each walk
                            // only covers a few rows.
                            x = x_m;

                            // An exact time match subtracts the second job's own sample without
                            // interpolation.
                            if (Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]) == Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]))
                            {
                                dif_ta.time = Convert.ToInt64(dataTable_m.Rows[i].ItemArray[0]);
                                dif_ta.press = MainForm.convert_pressure(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[1]), 0, MainForm.p_unit) - MainForm.convert_pressure(Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[1]), 0, MainForm.p_unit);
                                dif_ta.temp = MainForm.convert_temperature(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[2]), MainForm.t_unit) - MainForm.convert_temperature(Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[2]), MainForm.t_unit);
                                this.diff_tbl.Add(dif_ta);
                            }
                            else
                            {
                                // Otherwise the second job's pressure and temperature are
                                // estimated at T on the straight line through rows x_m and x_s.
                                double time1 = Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[0]);
                                double time2 = Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[0]);

                                data_press_m = Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[1]);
                                data_press_s = Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[1]);

                                // Example: pressure 100 at time 20 and 110 at time 30 gives slope
                                // 1 and intercept 80, so at T=25 the estimate is 105.
                                grad_press = (data_press_s - data_press_m) / (time2 - time1);
                                b_press = data_press_m - grad_press * time1;
                                new_press_m = grad_press * Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]) + b_press;

                                data_temp_m = Convert.ToDouble(dataTable_s.Rows[x_m].ItemArray[2]);
                                data_temp_s = Convert.ToDouble(dataTable_s.Rows[x_s].ItemArray[2]);

                                grad_temp = (data_temp_s - data_temp_m) / (time2 - time1);
                                b_temp = data_temp_m - grad_temp * time1;
                                new_temp_m = grad_temp * Convert.ToDouble(dataTable_m.Rows[i].ItemArray[0]) + b_temp;

                                // Interpolation works on raw stored values; both sides are
                                // converted to the display units only when subtracted, first job
                                // minus second.
                                dif_ta.time = Convert.ToInt64(dataTable_m.Rows[i].ItemArray[0]);
                                dif_ta.press = MainForm.convert_pressure(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[1]), 0, MainForm.p_unit) - MainForm.convert_pressure(new_press_m, 0, MainForm.p_unit);
                                dif_ta.temp = MainForm.convert_temperature(Convert.ToDouble(dataTable_m.Rows[i].ItemArray[2]), MainForm.t_unit) - MainForm.convert_temperature(new_temp_m, MainForm.t_unit);
                                this.diff_tbl.Add(dif_ta);
                            }
                        }
                    }

                    cnn.Close();
                    mycommand.Dispose();
                    jobtable.Dispose();
                    jobtable1.Dispose();
                    dataTable_s.Dispose();
                    dataTable_m.Dispose();
                }
                catch (Exception ex)
                {
                    // The error box is queued onto the form's UI thread; processing stops at the
                    // failing step, and any rows already added stay in diff_tbl.
                    if (this.InvokeRequired)
                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show(ex.Message, "Error - buttonDifference_Click :(");
                        }));
                }

                // WaitForm creates its handle in its constructor, so this check holds on the
                // worker thread; Close and Dispose are queued in that order and run on the form's
                // thread.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            });

            // A background thread does not keep the process alive if the application exits
            // mid-calculation.
            t.IsBackground = true;
            t.Priority = ThreadPriority.Lowest;
            t.Start();
        }

        private void annotations_Click(object sender, EventArgs e)
        {
            // The dialog edits a copy, so cancelling leaves eventstbl unchanged.
            annotationsForm aForm = new annotationsForm(eventstbl.Copy(), events);

            // Changes are kept only on OK with at least one grid row; events then takes the grid's
            // row count.
            if ((aForm.ShowDialog(this) == DialogResult.OK) && (aForm.dgvAnnotations.RowCount > 0))
            {
                events = aForm.dgvAnnotations.RowCount;

                // Rows are copied back by index, so eventstbl must have at least as many rows as
                // the edited table.
                for (int i = 0; i < aForm.eventstable.Rows.Count; i++)
                    eventstbl.Rows[i].ItemArray = aForm.eventstable.Rows[i].ItemArray;

                aForm.Dispose();
            }

            // Runs on every outcome, so the chart is repainted even after a cancelled dialog.
            buttonPaint_Click(sender, e);
        }

        #endregion
    }
}
