/*
 * Loads the data behind the printed report pages and runs the small worker tasks for the report's
 * wait form and printing. ReportDataPagesLoader reads up to two plotted jobs. For each job it
 * takes metadata from the job and calibration tables through the shared command, then samples from
 * the job's own SQLite file. It appends everything to a ReportDataPagesState. The first job's
 * samples are thinned to fit the page count, and the second job is sampled at the first job's
 * timestamps so both tables line up. The wait-close tasks and the print task run off the form's
 * thread; the wait-close tasks and the loader close the wait form by queuing calls onto its
 * thread.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Text;
using System.Media;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Microsoft.Win32;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {

        private sealed partial class ReportDataPagesLoader
        {
            /// <summary>
            /// Fills state for at most the first two grids in pf.dgv, so index i of every list
            /// belongs to grid i; only the first job adds a start time. Any exception ends loading
            /// silently, and the wait form is still closed afterwards.
            /// </summary>
            public void LoadJobData()
            {
                try
                {
                    state.j = pf.dgv.Count;
                    if (state.j > 2)
                        state.j = 2;
                    for (state.i = 0; state.i < state.j; state.i++)
                    {
                        DataTable jobTable = new DataTable();
                        state.mycommand.Parameters.Clear();
                        state.mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                        // The job uid is the text after the first underscore in the name of the
                        // grid's third column; for example, "col_42" gives "42".
                        state.mycommand.Parameters.AddWithValue("@jobuid", pf.dgv[state.i].Columns[2].Name.Split('_')[1]);
                        using (SQLiteDataReader reader = state.mycommand.ExecuteReader())
                        {
                            jobTable.Load(reader);
                        }
                        state.mycommand.Parameters.Clear();
                        // Columns are read by position: 14 and 17 are stored as position and
                        // serial, 2 is the calibration uid and 4 the data file name. An empty
                        // result makes Rows[0] throw, which ends loading.
                        state.jobPosition.Add(jobTable.Rows[0].ItemArray[14].ToString());
                        state.jobSN.Add(jobTable.Rows[0].ItemArray[17].ToString());

                        DataTable calTable = new DataTable();
                        state.mycommand.CommandText = "select minpress, calibdate from caltable where calibuid = @calibuid";
                        state.mycommand.Parameters.AddWithValue("@calibuid", jobTable.Rows[0].ItemArray[2].ToString());
                        using (SQLiteDataReader reader = state.mycommand.ExecuteReader())
                        {
                            calTable.Load(reader);
                        }
                        state.mycommand.Parameters.Clear();
                        state.min_press.Add(Convert.ToDouble(calTable.Rows[0].ItemArray[0]));
                        state.jobCalibDate.Add(calTable.Rows[0].ItemArray[1].ToString());
                        calTable.Dispose();

                        // Each job keeps its samples in its own SQLite file under the data folder
                        // of the program directory.
                        SQLiteConnection dataConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jobTable.Rows[0].ItemArray[4].ToString());
                        dataConnection.Open();
                        SQLiteCommand dataCommand = new SQLiteCommand(dataConnection);

                        if (state.i == 0)
                        {
                            DataTable startTable = new DataTable();
                            // The row with suid 1 supplies the job's start time.
                            dataCommand.CommandText = "select filetime from calctable where suid = 1";
                            using (SQLiteDataReader reader = dataCommand.ExecuteReader())
                            {
                                startTable.Load(reader);
                            }
                            state.jobStartTime.Add(Convert.ToInt64(startTable.Rows[0].ItemArray[0]));
                            startTable.Dispose();

                            dataCommand.CommandText = "select count(*) from calctable";
                            state.sampleCount = Convert.ToInt32(dataCommand.ExecuteScalar());
                            // With sampleCount 10000, samplesPerPage 50 and 4 pages, 10000 / 200 =
                            // 50, so every 50th row is kept. A ratio under 0.5 rounds to 0, which
                            // is raised to 1 to keep every row and avoid a modulo by zero.
                            state.filter = Convert.ToInt32(Math.Round(state.sampleCount * 1d / (state.samplesPerPage * Properties.Settings.Default.settingPrintDataPageCount)));
                            if (state.filter == 0)
                                state.filter = 1;

                            state.dataTable.Add(new DataTable());
                            StringBuilder query = new StringBuilder();
                            // Using (suid-1) keeps suid 1, 51, 101 and so on for a step of 50, so
                            // the first sample is always included.
                            query.Append("select suid, filetime, pressure, temperature from calctable where ((suid-1)%" + state.filter + " = 0)");
                            for (state.k = 0; state.k < state.dtEventstable.Rows.Count; state.k++)
                            {
                                string paramName = "@eventtime" + state.k;
                                query.Append(" or filetime = " + paramName);
                                // Each event time from column 2 of the events table is ORed in as
                                // its own parameter, so event rows survive the thinning even
                                // between kept steps.
                                dataCommand.Parameters.AddWithValue(paramName, state.dtEventstable.Rows[state.k].ItemArray[2].ToString());
                            }
                            dataCommand.CommandText = query.ToString();
                            using (SQLiteDataReader reader = dataCommand.ExecuteReader())
                            {
                                state.dataTable[state.i].Load(reader);
                            }
                        }
                        else
                        {
                            state.dataTable.Add(new DataTable());
                            // Later jobs copy the first table's column names and types, so both
                            // tables share one layout.
                            for (state.k = 0; state.k < state.dataTable[0].Columns.Count; state.k++)
                                state.dataTable[state.i].Columns.Add(state.dataTable[0].Columns[state.k].ColumnName, state.dataTable[0].Columns[state.k].DataType);

                            dataCommand.CommandText = "select suid, filetime, pressure, temperature from calctable where filetime = @filetime";
                            // The second job is sampled at each timestamp of the first job's
                            // table, one query per row, keeping its rows one to one with
                            // dataTable[0].
                            for (state.k = 0; state.k < state.dataTable[0].Rows.Count; state.k++)
                            {
                                DataTable sampleTable = new DataTable();
                                dataCommand.Parameters.Clear();
                                dataCommand.Parameters.AddWithValue("@filetime", state.dataTable[0].Rows[state.k].ItemArray[1]);
                                using (SQLiteDataReader reader = dataCommand.ExecuteReader())
                                {
                                    sampleTable.Load(reader);
                                }

                                object[] row = new object[4];
                                if (sampleTable.Rows.Count > 0)
                                {
                                    row[0] = sampleTable.Rows[0].ItemArray[0];
                                    row[1] = sampleTable.Rows[0].ItemArray[1];
                                    row[2] = sampleTable.Rows[0].ItemArray[2];
                                    row[3] = sampleTable.Rows[0].ItemArray[3];
                                }
                                else
                                {
                                    // When no sample has that time, suid stays null and time,
                                    // pressure and temperature become 0, so the row count still
                                    // matches.
                                    row[1] = 0;
                                    row[2] = 0;
                                    row[3] = 0;
                                }
                                state.dataTable[state.i].Rows.Add(row);
                                sampleTable.Dispose();
                            }
                        }

                        dataConnection.Close();
                        dataConnection.Dispose();
                        dataCommand.Dispose();
                        jobTable.Dispose();
                    }
                }
                catch
                {
                }

                while (!wt.InvokeRequired) Thread.Sleep(10);
                // The loop above waits until the wait form's handle exists on its own thread,
                // making InvokeRequired true here. Close and dispose are then queued to that
                // thread in this order.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
        }

        private sealed partial class ReportDataPagesLoader
        {
            public PlotForm.ReportDataPagesState state;
            public PlotForm pf;
            public WaitForm wt;
        }

        /// <summary>
        /// Shared state of the report data pages: the database.db command, and per plotted job
        /// (at most two) its position, serial, calibration date, min. pressure, start time and
        /// thinned samples, with the events that are never thinned away.
        /// </summary>
        private sealed class ReportDataPagesState
        {
            /// <summary>
            /// i, j and k are the loop counters of LoadJobData. filter is the thinning step it
            /// computes, and samplesPerPage must be set before it runs. The lists must already
            /// exist, since the loader only appends to them.
            /// </summary>
            public int i, j, k, sampleCount, filter, samplesPerPage;
            public SQLiteCommand mycommand;
            public List<string> jobPosition, jobSN, jobCalibDate;
            public List<double> min_press;
            public List<long> jobStartTime;
            public List<DataTable> dataTable;
            public DataTable dtEventstable;
        }

        /// <summary>
        /// Shared state of the report print task: the report file to print.
        /// </summary>
        private sealed class ReportPrintState
        {
            public string filename;
        }

        /// <summary>
        /// Gives the wait form one second, then queues its close and dispose on the form's own
        /// thread. Nothing is done if the call is already on that thread.
        /// </summary>
        private sealed class WaitCloseTask1
        {
            public PlotForm.ReportPrintState state;
            public WaitForm wt;

            public void Run()
            {
                Thread.Sleep(1000);
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
        }

        /// <summary>
        /// Same one-second delay and queued close and dispose of the wait form as WaitCloseTask1.
        /// </summary>
        private sealed class WaitCloseTask2
        {
            public PlotForm.ReportPrintState state;
            public WaitForm wt;

            public void Run()
            {
                Thread.Sleep(1000);
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
        }

        /// <summary>
        /// Same one-second delay and queued close and dispose of the wait form as WaitCloseTask1.
        /// </summary>
        private sealed class WaitCloseTask3
        {
            public PlotForm.ReportPrintState state;
            public WaitForm wt;

            public void Run()
            {
                Thread.Sleep(1000);
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
        }

        private sealed class AcrobatPrintTask
        {
            public PlotForm.ReportPrintState state;
            public List<string> printers;

            /// <summary>
            /// Reads the reader's path from the App Paths registry entry for AcroRd32.exe and
            /// starts it with /t, the report file and the printer at the saved index. If the
            /// process has not exited after ten seconds, it is killed. The saved index must lie
            /// within printers.
            /// </summary>
            public void Run()
            {
                string readerPath = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\AcroRd32.exe").GetValue("").ToString();
                Process reader = Process.Start(readerPath, string.Format("/t \"{0}\" \"{1}\"", state.filename, printers[Properties.Settings.Default.settingSelectPrinter]));
                Thread.Sleep(10000);
                if (!reader.HasExited)
                    reader.Kill();
            }
        }

        /// <summary>
        /// A time stamp with two double values, depth and dplot.
        /// </summary>
        public struct depth_table {

            public long time;
            public double depth;
            public double dplot;       
        }
        /// <summary>
        /// A time stamp with pressure and temperature values.
        /// </summary>
        public struct diff_table  {

            public long time;
            public double press;
            public double temp;
        }
        /// <summary>
        /// A pair of doubles holding a maximum and a minimum.
        /// </summary>
        public struct zoom_var {

            public double max;
            public double min;
        }
    }
}
