/*
 * Adds one job's dataset to the linear chart and gives it its own read-only grid tab. addtoplot
 * refuses a job that is already plotted, or whose repjobtable repuid differs from the one found
 * for the plotted jobs. It then runs load_dataset on a background thread behind a modal WaitForm,
 * and load_dataset calls MainForm.apply_smoothing and closes the form. Next, addtoplot reads the
 * job, config and calibration rows from database.db, opens the job's own data file and queries a
 * reduced set of calctable rows to plot. It adds series, widens the axes and fills a grid with the
 * first 100 rows. It changes form-wide state along the way: chartLinear, the dgv list,
 * tabControlDGV, the zoom_x/zoom_y/zoom_y2 histories, chartLinearMinX and the gps fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Threading;
using System.Security.Cryptography;


namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// juid is the job uid as text, parsed with Convert.ToInt64 in each query. Series are named
        /// kind + "_" + cfg, where cfg is column 0 of the job row, so the duplicate test only
        /// matches when that suffix equals juid. Any exception after the pre-checks, such as a
        /// missing job, config or calibration row, ends in the message box of the outer catch.
        /// </summary>
        public void addtoplot (string juid)
        {
            // i is the loop counter and is later reused as the index of the new grid in dgv. j
            // first holds the repuid of the plotted jobs, and later the row stride for
            // downsampling.
            int i, j, k;
            // Calibration offset (caltable minpress). It is passed to convert_pressure for the
            // chart and subtracted in the grid SQL when p_unit > 7.
            double pr_off;
            
            string cfg;
            
            // res is set when any rd_arr entry is nonzero, and selects segmented downsampling.
            // dep_bool means the data file has a depth table. rtd_bool means the config string's
            // second character is 'R'.
            bool res = false, dep_bool = false, rtd_bool = false;
            j = 0;

            pr_off = 0;

            // Carries juid into the lambda that runs load_dataset on the worker thread.
            JobToPlot ds_pars = new JobToPlot();
            ds_pars.juid = juid;

            try
            {

            // Each existing series is checked for a duplicate. Until j becomes nonzero, the job
            // behind that series is also looked up in repjobtable. A series name without '_' makes
            // Split('_')[1] throw, which the outer catch reports.
            for (i = 0; i < chartLinear.Series.Count; i++)
            {
                if (chartLinear.Series[i].Name.Split('_')[1] == ds_pars.juid) { MessageBox.Show("Dataset is already plotted.", "Warning!!"); return; }

                try
                {
                    // Once one plotted job has given a nonzero repuid, later series skip the
                    // lookup. Lookup errors are swallowed by the empty catch, and j then stays 0.
                    if (j == 0)
                    {
                        SQLiteConnection con = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        con.Open();
                        SQLiteCommand cmd = new SQLiteCommand(con);

                        // Checking sqlite_master first means a database without repjobtable simply
                        // gives no repuid, instead of a query error.
                        cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='repjobtable'";

                        if (Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                        {

                            cmd.CommandText = "select repuid from repjobtable where jobuid = @jobuid";
                            cmd.Parameters.AddWithValue("@jobuid", Convert.ToInt64(chartLinear.Series[i].Name.Split('_')[1]));
                            SQLiteDataReader reader = cmd.ExecuteReader();
                            DataTable dt1 = new DataTable();
                            dt1.Load(reader);
                            reader.Close();
                            reader.Dispose();
                            // Only the first matching row counts. A job with no row leaves j at 0,
                            // so the next series is tried.
                            if (dt1.Rows.Count > 0) { j = Convert.ToInt32(dt1.Rows[0].ItemArray[0]); }
                            dt1.Dispose();
                        }

                        con.Close();
                        con.Dispose();
                        cmd.Dispose();
                    }
                }
                catch { }

            }

            try
            {

                // This runs only when some plotted job has a repuid. If the new job also has one
                // and it differs, plotting is refused. Example: plotted jobs have repuid 5 and the
                // new job has 7, so the method returns; a new job with no repjobtable row is let
                // through.
                if (j != 0)
                {
                    SQLiteConnection con = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    con.Open();
                    SQLiteCommand cmd = new SQLiteCommand(con);

                    cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='repjobtable'";

                    if (Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                    {
                        cmd.CommandText = "select repuid from repjobtable where jobuid = @jobuid";
                        cmd.Parameters.AddWithValue("@jobuid", Convert.ToInt64(ds_pars.juid));
                        SQLiteDataReader reader = cmd.ExecuteReader();
                        DataTable dt1 = new DataTable();
                        dt1.Load(reader);
                        reader.Close();
                        reader.Dispose();
                        if (dt1.Rows.Count > 0)
                        {
                            if (j != Convert.ToInt32(dt1.Rows[0].ItemArray[0])) { MessageBox.Show("Cannot plot dataset because the events dont match. Please make sure all similar datasets are plotted when adding events.", "Warning!!"); return; }
                        }
                        dt1.Dispose();
                    }

                    con.Close();
                    con.Dispose();
                    cmd.Dispose();
                }
            }
            catch { }

            // ShowDialog blocks this UI thread until load_dataset closes the wait form. The worker
            // uses MainForm.enCI as its culture, so number formatting there follows that culture.
            // If the dialog ends while the worker still runs, the worker is aborted.
            WaitForm wt = new WaitForm("Loading dataset...", 0);
            Thread load_thread = new Thread(() => load_dataset(ds_pars, wt));
            load_thread.CurrentCulture = MainForm.enCI;
            load_thread.CurrentUICulture = MainForm.enCI;
            load_thread.IsBackground = true;
            load_thread.Start();
            wt.ShowDialog();
            if (load_thread.IsAlive) load_thread.Abort();

            // se holds the job row, and every read below uses Rows[0].
            DataTable se = new DataTable();

                SQLiteConnection job_con = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                job_con.Open();

                SQLiteCommand job_cmd = new SQLiteCommand(job_con);
                job_cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                job_cmd.Parameters.AddWithValue("@jobuid", Convert.ToInt64(ds_pars.juid));
                job_cmd.ExecuteNonQuery();
                SQLiteDataReader job_reader = job_cmd.ExecuteReader();
                se.Load(job_reader);
                job_reader.Close();
                job_reader.Dispose();

                // Job-row columns 39–45 fill the gps fields, and the stored Int64 values are
                // rebuilt with DateTime.FromBinary. An empty column 39 means the job has no GPS
                // data, so the GPS button and label are hidden.
                if (se.Rows[0].ItemArray[39].ToString() != "")
                {
                    gpsLatitude = Convert.ToDouble(se.Rows[0].ItemArray[39]);
                    gpsLongitude = Convert.ToDouble(se.Rows[0].ItemArray[40]);
                    gpsAltitude = Convert.ToDouble(se.Rows[0].ItemArray[41]);
                    gpsTime = DateTime.FromBinary(Convert.ToInt64(se.Rows[0].ItemArray[42]));
                    gpsSatCount = Convert.ToInt32(se.Rows[0].ItemArray[43]);
                    gpsSatMaxLvl = Convert.ToInt32(se.Rows[0].ItemArray[44]);
                    gpsUTC = DateTime.FromBinary(Convert.ToInt64(se.Rows[0].ItemArray[45]));
                    buttonGPSData.Visible = true;
                    labelGPSData.Visible = true;
                }
                else
                {
                    buttonGPSData.Visible = false;
                    labelGPSData.Visible = false;
                }
                
                // The command object is reused, so the previous @jobuid parameter is cleared
                // before the config query. The config row is selected by job-row column 1.
                job_cmd.Parameters.Clear();
                job_cmd.CommandText = "select * from configtable where configuid = @configuid";
                job_cmd.Parameters.AddWithValue("@configuid", se.Rows[0].ItemArray[1]);
				job_reader = job_cmd.ExecuteReader();
                DataTable dt = new DataTable();
                dt.Load(job_reader);
                job_reader.Close();
                job_reader.Dispose();

                // Config column 2 is a string whose second character ('R') turns on the RTD
                // series. A string shorter than two characters makes Substring throw.
                cfg = dt.Rows[0].ItemArray[2].ToString();
                if (cfg.Substring(1, 1) == "R") rtd_bool = true;

                res = false;
                // Ten pairs are read from config columns 18–27 (dp_arr) and 28–37 (rd_arr). They
                // drive the segmented sampling below.
                int[] dp_arr = new int[10];
                int[] rd_arr = new int[10];

			    int sample_int = Convert.ToInt32(dt.Rows[0].ItemArray[5]);
                for (i = 0; i < 10; i++)
                {
                    dp_arr[i] = Convert.ToInt32(dt.Rows[0].ItemArray[18 + i]);
                    rd_arr[i] = Convert.ToInt32(dt.Rows[0].ItemArray[28 + i]);
                    if (rd_arr[i] != 0) res = true;
                }

                // From here on cfg is job-row column 0. It is the suffix used for series names,
                // SQL column aliases, grid columns and the tab key.
                cfg = se.Rows[0].ItemArray[0].ToString();

                job_cmd.Parameters.Clear();
                // The calibration row comes from job-row column 2. Its minpress becomes pr_off.
                job_cmd.CommandText = "select minpress from caltable where calibuid = @calibuid";
                job_cmd.Parameters.AddWithValue("@calibuid", se.Rows[0].ItemArray[2]);
                job_reader = job_cmd.ExecuteReader();
                DataTable cal_dt = new DataTable();
                cal_dt.Load(job_reader);
                job_reader.Close();
                job_reader.Dispose();

                pr_off = Convert.ToDouble(cal_dt.Rows[0].ItemArray[0]);

                // Each job's samples live in a separate SQLite file under cur_dir + "data\", named
                // by job-row column 4. cur_dir is concatenated directly, so it must end with a
                // separator.
                SQLiteConnection con1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + se.Rows[0].ItemArray[4].ToString());
                con1.Open();
                SQLiteCommand cmd1 = new SQLiteCommand(con1);

                // Whether a depth table exists decides if a depth column is selected from
                // calctable. If the depth range query later fails, depth is turned off again.
                cmd1.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";
                if (Convert.ToInt32(cmd1.ExecuteScalar()) != 0) dep_bool = true;
                else dep_bool = false;

                // j is the number of rows per horizontal pixel of the chart. Example: 50000 rows
                // on a 1000 px chart gives j = 50. Fewer rows than pixels gives 0, which is raised
                // to 1 so every row is kept.
                cmd1.CommandText = "select count(*) from calctable";
                int tot_rows = Convert.ToInt32(cmd1.ExecuteScalar());
                j = tot_rows / chartLinear.Size.Width;
                if (j == 0) j = 1;
                
                // Segmented mode applies when the config has nonzero rd entries and there are more
                // rows than pixels. Each configured block of rows gets a share of the chart width
                // in proportion to the time it covers.
                if (res && j > 1)
                {
                    // This reads filetime at suid 1 and at the last suid, which assumes suids run
                    // 1..count. j > 1 means there are more rows than pixels, so both rows exist.
                    cmd1.CommandText = "select filetime from calctable where suid = 1 or suid = (select count(*) from calctable)";
                    SQLiteDataReader reader1 = cmd1.ExecuteReader();
                    DataTable cntr_dt = new DataTable();
                    cntr_dt.Load(reader1);
                    reader1.Close();
                    reader1.Dispose();

                    k = 0;
                    int st = 1;
                    int chnk_sz = 1;
                    
                    List<int> chnk_arr = new List<int>();
                    List<int> str_pos_arr = new List<int>();
                    List<int> end_pos_arr = new List<int>();
                    
                    // dif_t is the whole time span from the first to the last sample, in filetime
                    // units, truncated to int.
                    int dif_t = (int)(Convert.ToInt64(cntr_dt.Rows[1].ItemArray[0]) - Convert.ToInt64(cntr_dt.Rows[0].ItemArray[0]));
                    
                    for (i = 0; i < 10; i++)
                    {
                        if (rd_arr[i] != 0)
                        {
                            // Segments start at suid 1. st is both the end of one range and the
                            // start of the next, so the boundary suid falls in two ranges, which
                            // the ORed SQL tolerates.
                            str_pos_arr.Add(st);
                            st = st + rd_arr[i];

                            end_pos_arr.Add(st);

                            // k accumulates dp*rd for each segment and is compared with dif_t
                            // below. The product dp*rd is integer arithmetic before the division
                            // by dif_t. Example: dif_t 36000, width 1000, rd 600, dp 10 gives a
                            // share of 6000/36000 ≈ 0.1667, about 166.7 px, so the chunk is
                            // 600/166.7 = 3.6, truncated to 3.
                            k = k + (dp_arr[i] * rd_arr[i]);
                            chnk_sz = (int)(rd_arr[i] / ((dp_arr[i] * rd_arr[i] / (dif_t * 1.0)) * chartLinear.Size.Width));
                            if (chnk_sz == 0) chnk_sz = 1;
                            chnk_arr.Add(chnk_sz);
                        }
                    }

                    // When the segments cover less time than the whole span, the rest of the rows,
                    // from st to tot_rows-1, form a last segment that gets the remaining width.
                    // Example: dif_t 36000, k 6000, 1000 px gives about 833 px; with tot_rows
                    // 50000 and st 601, the chunk is 49399/833.3, truncated to 59.
                    if (k < dif_t)
                    {
                        str_pos_arr.Add(st);
                        end_pos_arr.Add(tot_rows - 1);
                        chnk_sz = (int)((tot_rows - st) / ((dif_t - k) / (dif_t * 1.0) * chartLinear.Size.Width));
                        if (chnk_sz == 0) chnk_sz = 1;
                        chnk_arr.Add(chnk_sz);
                    }


                    // The aliases become the DataTable column names. The plotting loop reads
                    // columns by position: filetime 0, pressure 1, temperature 2, then rtd, then
                    // depth. So depth is at index 4 with RTD and at 3 without, and this order must
                    // be kept.
                    cmd1.CommandText = "select filetime, pressure as Pressure_" + cfg + ", temperature as Temperature_" + cfg;
                    
                    if (rtd_bool) cmd1.CommandText = cmd1.CommandText + ", rtd as RTDTemp_" + cfg;
                    if (dep_bool) cmd1.CommandText = cmd1.CommandText + ", depth as Depth_" + cfg;

                    // suid 1 and the last suid are always selected, so both ends of the recording
                    // are plotted.
                    cmd1.CommandText = cmd1.CommandText + ", suid from calctable where suid = 1";

                    for (i = 0; i < chnk_arr.Count; i++)
                    {
                        // Inside each range, only rows where (suid-1) is a multiple of the chunk
                        // size are kept. Example: range 1..601 with chunk 3 keeps suid 1, 4, 7, …
                        cmd1.CommandText = cmd1.CommandText + " or (suid >= " + str_pos_arr[i] + " and suid <= " + end_pos_arr[i] + " and (suid-1)%" + chnk_arr[i] + " = 0)";
                    }
                    

                    cmd1.CommandText = cmd1.CommandText + " or suid = (select count(*) from calctable)";
                    cntr_dt.Dispose();
                }
                else
                {
                    cmd1.CommandText = "select filetime, pressure as Pressure_" + cfg + ", temperature as Temperature_" + cfg;
                    
                    if (rtd_bool) cmd1.CommandText = cmd1.CommandText + ", rtd as RTDTemp_" + cfg;
                    if (dep_bool) cmd1.CommandText = cmd1.CommandText + ", depth as Depth_" + cfg;

                    // Uniform mode keeps every j-th row plus the first and last. Example: j = 50
                    // keeps suid 1, 51, 101, …
                    cmd1.CommandText = cmd1.CommandText + ", suid from calctable where ((suid-1)%" + j.ToString() + " = 0) or suid = 1 or suid = (select count(*) from calctable)";
                }
                                
                // Whatever text loadReportSQL returns for this job is appended after the where
                // clause, so it must be valid SQL at that point.
                cmd1.CommandText = cmd1.CommandText + loadReportSQL(ds_pars.juid, 0, 0);
                
                
                SQLiteDataReader reader2 = cmd1.ExecuteReader();
                DataTable plot_dt = new DataTable();
                plot_dt.Load(reader2);
                reader2.Close();
                reader2.Dispose();
                
                // The extremes come from the whole calctable, not from the sampled rows. Axis
                // limits therefore cover values that sampling skipped.
                cmd1.CommandText = "select max(pressure), max(temperature), max(rtd), min(pressure), min(temperature), min(rtd), max(filetime), min(filetime) from calctable";
                SQLiteDataReader reader3 = cmd1.ExecuteReader();
                DataTable dt2 = new DataTable();
                dt2.Load(reader3);
                reader3.Close();
                reader3.Dispose();

                double maxpress, minpress, maxtemp, mintemp, maxrtd, minrtd, xmax, xmin;
                double d_maxdep=0, d_mindep=0;
                maxpress = MainForm.convert_pressure(Convert.ToDouble(dt2.Rows[0].ItemArray[0]), pr_off, MainForm.p_unit);
                minpress = MainForm.convert_pressure(Convert.ToDouble(dt2.Rows[0].ItemArray[3]), pr_off, MainForm.p_unit);
                maxtemp = MainForm.convert_temperature(Convert.ToDouble(dt2.Rows[0].ItemArray[1]), MainForm.t_unit);
                mintemp = MainForm.convert_temperature(Convert.ToDouble(dt2.Rows[0].ItemArray[4]), MainForm.t_unit);
                xmax = Convert.ToDouble(dt2.Rows[0].ItemArray[6]);
                xmin = Convert.ToDouble(dt2.Rows[0].ItemArray[7]);
                
                // RTD and probe temperature share the secondary Y axis, so the temperature range
                // is widened to cover both.
                if (rtd_bool)
                {
                    maxrtd = MainForm.convert_temperature(Convert.ToDouble(dt2.Rows[0].ItemArray[2]), MainForm.t_unit);
                    minrtd = MainForm.convert_temperature(Convert.ToDouble(dt2.Rows[0].ItemArray[5]), MainForm.t_unit);

                    if (maxrtd > maxtemp) maxtemp = maxrtd;
                    if (minrtd < mintemp) mintemp = minrtd;
                }
                dt2.Dispose();

                // Depth is cast to real and empty strings are ignored. If the range cannot be read
                // (for example, all values are null), depth plotting is turned off instead of
                // failing the whole load.
                if (dep_bool)
                {
                    cmd1.CommandText = "select max(cast(depth as real)), min(cast(depth as real)) from calctable where depth != ''";
                    SQLiteDataReader reader4 = cmd1.ExecuteReader();
                    DataTable dt3 = new DataTable();
                    try
                    {
                        dt3.Load(reader4);
                        d_maxdep = Convert.ToDouble(dt3.Rows[0].ItemArray[0]);
                        d_mindep = Convert.ToDouble(dt3.Rows[0].ItemArray[1]);
                    }
                    catch { dep_bool = false; d_maxdep = 0; d_mindep = 0; /*Depth column missing*/ }
                    reader4.Close();
                    reader4.Dispose();
                    dt3.Dispose();
                }

                
                // The view is reset to the full range, with NaN position and size, before adding
                // data, so the later recalculation covers every plotted series.
                zoom_out(true);
                chartLinear.ChartAreas[0].AxisX.ScaleView.Position = double.NaN;
                chartLinear.ChartAreas[0].AxisY.ScaleView.Position = double.NaN;
                chartLinear.ChartAreas[0].AxisY2.ScaleView.Position = double.NaN;
                chartLinear.ChartAreas[0].AxisX.ScaleView.Size = double.NaN;
                chartLinear.ChartAreas[0].AxisY.ScaleView.Size = double.NaN;
                chartLinear.ChartAreas[0].AxisY2.ScaleView.Size = double.NaN;
                chartLinear.ChartAreas[0].RecalculateAxesScale();

                // Depth is a point series created with the pressure helper. Its values are
                // rescaled into the pressure range below so they fit the primary Y axis.
                create_press_series("Pressure_" + cfg, SeriesChartType.Line);
                create_temp_series("Temperature_" + cfg, SeriesChartType.Line);
                if (rtd_bool) create_temp_series("RTDTemp_" + cfg, SeriesChartType.Line);
                if (dep_bool) create_press_series("Depth_" + cfg, SeriesChartType.Point);

                // The first dataset sets the title. Later ones are inserted before the closing ')'
                // by removing the last character. Both use job-row columns 17 and 14.
                if (chartLinear.Titles[0].Text == "")
                {
                    chartLinear.Titles[0].Text = "Linear ( " + se.Rows[0].ItemArray[17].ToString() + "_" + se.Rows[0].ItemArray[14].ToString() + " )";
                }
                else
                {
                    if (chartLinear.Titles[0].Text.Contains("Linear ( "))
                    {
                        chartLinear.Titles[0].Text = chartLinear.Titles[0].Text.Remove(chartLinear.Titles[0].Text.Count() - 1) + ", " + se.Rows[0].ItemArray[17].ToString() + "_" + se.Rows[0].ItemArray[14].ToString() + " )";
                    }
                }
                chartLinear.Enabled = true;

                chartLinear.ChartAreas[0].AxisY.Title = "Pressure in " + MainForm.get_pressure_str(MainForm.p_unit);
                chartLinear.ChartAreas[0].AxisY2.Title = "Temperature in " + MainForm.get_temperature_str(MainForm.t_unit);

                // X is the raw filetime for every series. Depth is mapped linearly from [d_mindep,
                // d_maxdep] onto [minpress, maxpress]. Example: depth 150 within 100..200 and
                // pressure 0..5000 plots at 2500. Rows with empty depth get no depth point.
                for (i = 0; i < plot_dt.Rows.Count; i++)
                {
                    chartLinear.Series["Pressure_" + cfg].Points.AddXY(Convert.ToDouble(plot_dt.Rows[i].ItemArray[0].ToString()), MainForm.convert_pressure(Convert.ToDouble(plot_dt.Rows[i].ItemArray[1].ToString()), pr_off, MainForm.p_unit));
                    chartLinear.Series["Temperature_" + cfg].Points.AddXY(Convert.ToDouble(plot_dt.Rows[i].ItemArray[0].ToString()), MainForm.convert_temperature(Convert.ToDouble(plot_dt.Rows[i].ItemArray[2].ToString()), MainForm.t_unit));
                                        
                    if (rtd_bool)
                    {
                        chartLinear.Series["RTDTemp_" + cfg].Points.AddXY(Convert.ToDouble(plot_dt.Rows[i].ItemArray[0].ToString()), MainForm.convert_temperature(Convert.ToDouble(plot_dt.Rows[i].ItemArray[3].ToString()), MainForm.t_unit));
                        if (dep_bool) if (plot_dt.Rows[i].ItemArray[4].ToString() != "") chartLinear.Series["Depth_" + cfg].Points.AddXY(Convert.ToDouble(plot_dt.Rows[i].ItemArray[0].ToString()), ((Convert.ToDouble(plot_dt.Rows[i].ItemArray[4])) - d_mindep) / (d_maxdep - d_mindep) * (maxpress - minpress) + minpress);
                    }
                    else
                        if (dep_bool) if (plot_dt.Rows[i].ItemArray[3].ToString() != "") chartLinear.Series["Depth_" + cfg].Points.AddXY(Convert.ToDouble(plot_dt.Rows[i].ItemArray[0].ToString()), (Convert.ToDouble(plot_dt.Rows[i].ItemArray[3]) - d_mindep) / (d_maxdep - d_mindep) * (maxpress - minpress) + minpress);

                }
                chartLinear.ChartAreas[0].RecalculateAxesScale();
               
                // An axis is widened only if this dataset exceeds its current limit, and the Y
                // axes get a 10% margin. Example: Min 0, Max 4000, maxpress 5000 gives Max = 5000
                // + 500 = 5500. X is extended to the exact data limits.
                if (maxpress > chartLinear.ChartAreas[0].AxisY.Maximum) chartLinear.ChartAreas[0].AxisY.Maximum = maxpress + (maxpress - chartLinear.ChartAreas[0].AxisY.Minimum) * 0.10;
                if (minpress < chartLinear.ChartAreas[0].AxisY.Minimum) chartLinear.ChartAreas[0].AxisY.Minimum = minpress - (chartLinear.ChartAreas[0].AxisY.Maximum - minpress) * 0.10;
                if (maxtemp > chartLinear.ChartAreas[0].AxisY2.Maximum) chartLinear.ChartAreas[0].AxisY2.Maximum = maxtemp + (maxtemp - chartLinear.ChartAreas[0].AxisY2.Minimum) * 0.10;
                if (mintemp < chartLinear.ChartAreas[0].AxisY2.Minimum) chartLinear.ChartAreas[0].AxisY2.Minimum = mintemp - (chartLinear.ChartAreas[0].AxisY2.Maximum - mintemp) * 0.10;
                if (xmax > chartLinear.ChartAreas[0].AxisX.Maximum) chartLinear.ChartAreas[0].AxisX.Maximum = xmax;
                if (xmin < chartLinear.ChartAreas[0].AxisX.Minimum) chartLinear.ChartAreas[0].AxisX.Minimum = xmin;
                
                // chartLinearMinX keeps the smallest start time over all plotted datasets. A value
                // of 0 is treated as not yet set.
                if (chartLinearMinX == 0) chartLinearMinX = xmin;
                else if (xmin < chartLinearMinX) chartLinearMinX = xmin;

                // The tab is keyed by cfg, so grid lookups below use TabPages[cfg]. SelectedIndex
                // is cleared here and set to the new tab near the end.
                tabControlDGV.Visible = true;
                tabControlDGV.TabPages.Add(cfg, se.Rows[0].ItemArray[17].ToString() + "_" + se.Rows[0].ItemArray[14].ToString());
                tabControlDGV.SelectedIndex = -1;
                                
                // i becomes the index of the new grid in dgv. Setting SelectedIndex = i later
                // assumes tab order matches the dgv list.
                i = dgv.Count;
                dgv.Add(new DataGridView());
                tabControlDGV.TabPages[cfg].Controls.Add(dgv[i]);
                
                dgv[i].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv[i].ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle(dgv[i].DefaultCellStyle);
                dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
                dgv[i].DefaultCellStyle = dataGridViewCellStyle;
                dgv[i].Dock = System.Windows.Forms.DockStyle.Fill;
                dgv[i].Location = new System.Drawing.Point(0, 0);
                dgv[i].MultiSelect = false;
                dgv[i].ReadOnly = true;
                dgv[i].RowHeadersVisible = false;
                dgv[i].RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                dgv[i].SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                dgv[i].Size = new System.Drawing.Size(805, 196);
                dgv[i].ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgv[i].AutoGenerateColumns = true;
                dgv[i].AllowUserToDeleteRows = false;
                dgv[i].AllowUserToAddRows = false;
                dgv[i].ContextMenuStrip = contextLinearDGV;
                dgv[i].SelectionChanged += new EventHandler(dgv_SelectionChanged);
                dgv[i].RowEnter += new DataGridViewCellEventHandler(dgv_RowSelectionChanged);

                // Converting 1 with offset 0 gives the pressure scale factor, and the grid does
                // its unit conversion in SQL. For p_unit > 7, pr_off is subtracted before scaling.
                // t_unit 1 uses the Celsius-to-Fahrenheit formula, 2 adds 273.15 for Kelvin, and
                // any other value leaves the raw value.
                double convert_option = MainForm.convert_pressure(1, 0, MainForm.p_unit);
                double convert_option_depth = MainForm.convert_depth(1, MainForm.d_unit);
                if (MainForm.p_unit > 7) cmd1.CommandText = "select filetime, datetime as Date_Time, (pressure-" + pr_off + ")*" + convert_option.ToString() + " as Pressure_" + cfg;
                else cmd1.CommandText = "select filetime, datetime as Date_Time, pressure*" + convert_option.ToString() + " as Pressure_" + cfg;

                if (MainForm.t_unit == 1 )
                {
                    cmd1.CommandText = cmd1.CommandText + ", temperature*9.0/5+32 as Temperature_" + cfg;
                    if (rtd_bool) cmd1.CommandText = cmd1.CommandText + ", rtd*9.0/5+32 as RTDTemp_" + cfg;
                }
                else if (MainForm.t_unit == 2)
                {
                    cmd1.CommandText = cmd1.CommandText + ", temperature+273.15 as Temperature_" + cfg;
                    if (rtd_bool) cmd1.CommandText = cmd1.CommandText + ", rtd+273.15 as RTDTemp_" + cfg;
                }
                else
                {
                    cmd1.CommandText = cmd1.CommandText + ", temperature as Temperature_" + cfg;
                    if (rtd_bool) cmd1.CommandText = cmd1.CommandText + ", rtd as RTDTemp_" + cfg;
                }

                if (dep_bool) cmd1.CommandText = cmd1.CommandText + ", depth as Depth_" + cfg;
                // The grid shows only the first 100 rows of calctable, not the sampled plot rows.
                // plot_dt is reused to hold them.
                cmd1.CommandText = cmd1.CommandText + " from calctable limit 100";

                SQLiteDataReader reader5 = cmd1.ExecuteReader();
                plot_dt = new DataTable();
                plot_dt.Load(reader5);
                reader5.Close();
                reader5.Dispose();
                	
                // The DataTable is already filled and disconnected, so the data-file connection
                // can close before binding.
                con1.Close();
                cmd1.Dispose();
                con1.Dispose();
                
                dgv[i].DataSource = plot_dt;
                // filetime stays bound as column 0 and is hidden. The loop below uses it to
                // overwrite the Date_Time text in column 1.
                dgv[i].Columns["filetime"].Visible = false;
                
                dgv[i].Columns["Date_Time"].SortMode = DataGridViewColumnSortMode.NotSortable;
                 
                foreach(DataGridViewRow row in dgv[i].Rows)
				{

					if (row.Cells[0].Value!=null)
				    {
                        // The stored filetime is multiplied by 10,000,000 to give 100-ns ticks for
                        // DateTime.FromBinary. It is then formatted with the user's date and time
                        // formats.
                        row.Cells[1].Value = DateTime.FromBinary(Convert.ToInt64(row.Cells[0].Value)*10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
				    }
                    if (dep_bool)
                    {
                        // Depth is scaled by the depth unit factor and formatted with
                        // settingDecimal decimals. Example: settingDecimal 3 pads "0." to "0.000".
                        if (row.Cells["Depth_" + cfg].Value.ToString() != "") row.Cells["Depth_" + cfg].Value = (Convert.ToDouble(row.Cells["Depth_" + cfg].Value) * convert_option_depth).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                    }
                       
				}
                            
                dgv[i].Columns["Pressure_" + cfg].HeaderText = "Pressure (" + MainForm.get_pressure_str(MainForm.p_unit) + ")";
                dgv[i].Columns["Temperature_" + cfg].HeaderText = "Temperature (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                if (rtd_bool) dgv[i].Columns["RTDTemp_" + cfg].HeaderText = "RTDTemp (" + MainForm.get_temperature_str(MainForm.t_unit) + ")";
                if (dep_bool) dgv[i].Columns["Depth_" + cfg].HeaderText = "Depth (" + MainForm.get_depth_str(MainForm.d_unit) + ")";
                
                plot_dt.Dispose();
                se.Dispose();
                dt.Dispose();

                job_con.Close();
                job_cmd.Dispose();
                job_con.Dispose();

                    // The view is pinned to the recalculated full range. Zoom history and interval
                    // math then work on numbers rather than NaN.
                    chartLinear.ChartAreas[0].AxisX.ScaleView.Position = chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                    chartLinear.ChartAreas[0].AxisY.ScaleView.Position = chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                    chartLinear.ChartAreas[0].AxisY2.ScaleView.Position = chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                    chartLinear.ChartAreas[0].AxisX.ScaleView.Size = chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                    chartLinear.ChartAreas[0].AxisY.ScaleView.Size = chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                    chartLinear.ChartAreas[0].AxisY2.ScaleView.Size = chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                    chartLinear.ChartAreas[0].RecalculateAxesScale();

                // The X interval comes from getTimeInterval on the visible width. The offset snaps
                // grid lines to multiples of the interval. Example: interval 100 and position 1030
                // leave a remainder of 30 ≤ 50, so the offset is -30; a remainder of 70 gives +30.
                chartLinear.ChartAreas[0].AxisX.Interval = getTimeInterval(chartLinear.ChartAreas[0].AxisX.ScaleView.Size, 12);
                if (chartLinear.ChartAreas[0].AxisX.ScaleView.Position % chartLinear.ChartAreas[0].AxisX.Interval > chartLinear.ChartAreas[0].AxisX.Interval / 2) chartLinear.ChartAreas[0].AxisX.IntervalOffset = chartLinear.ChartAreas[0].AxisX.Interval - chartLinear.ChartAreas[0].AxisX.ScaleView.Position % chartLinear.ChartAreas[0].AxisX.Interval;
                else chartLinear.ChartAreas[0].AxisX.IntervalOffset = -1 * (chartLinear.ChartAreas[0].AxisX.ScaleView.Position % chartLinear.ChartAreas[0].AxisX.Interval);

                // A left click is simulated at the centre of the chart. The coordinates are
                // relative to the chart, so they reduce to half its width and height.
                chartLinearHittest(new MouseEventArgs(MouseButtons.Left, 1, (chartLinear.Left + chartLinear.Right) / 2 - chartLinear.Left, (chartLinear.Top + chartLinear.Bottom) / 2 - chartLinear.Top, 0));

                // The zoom histories restart with one entry per axis, holding the current full
                // view as min and max.
                zoom_x.Clear();
                zoom_y.Clear();
                zoom_y2.Clear();
                zoom_var tmp_var;

                tmp_var.max = chartLinear.ChartAreas[0].AxisX.ScaleView.Size + chartLinear.ChartAreas[0].AxisX.ScaleView.Position;
                tmp_var.min = chartLinear.ChartAreas[0].AxisX.ScaleView.Position;
                zoom_x.Add(tmp_var);

                tmp_var.max = chartLinear.ChartAreas[0].AxisY.ScaleView.Size + chartLinear.ChartAreas[0].AxisY.ScaleView.Position;
                tmp_var.min = chartLinear.ChartAreas[0].AxisY.ScaleView.Position;
                zoom_y.Add(tmp_var);

                tmp_var.max = chartLinear.ChartAreas[0].AxisY2.ScaleView.Size + chartLinear.ChartAreas[0].AxisY2.ScaleView.Position;
                tmp_var.min = chartLinear.ChartAreas[0].AxisY2.ScaleView.Position;
                zoom_y2.Add(tmp_var);


                tabControlDGV.SelectedIndex = i;
                
                // Only when this is the first tab is the job's report loaded and the tab-change
                // handler run directly, with a dummy sender.
                if (tabControlDGV.TabCount == 1)
                {
                    
                    loadReport(ds_pars.juid);

                    tabControlDGV_SelectedIndexChanged(new Object(), new EventArgs());

                }
                
            }
            catch (Exception ex)
            {
                // Any failure after the pre-checks ends here. The chart, tabs or grids may already
                // be partly updated.
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// The job addtoplot loads (its jobuid).
        /// </summary>
        private sealed class JobToPlot
        {
            /// <summary>
            /// Used as text for series-name comparison and parsed with Convert.ToInt64 in SQL
            /// parameters.
            /// </summary>
            public string juid;
        }

        /// <summary>
        /// Makes sure the job's calc data set exists (MainForm.apply_smoothing), then closes wt once
        /// its ShowDialog is up; addtoplot reads the data itself afterwards.
        /// </summary>
        private void load_dataset(JobToPlot pars, WaitForm wt)
        {
            // This runs on the worker thread while the UI thread sits in wt.ShowDialog.
            MainForm.apply_smoothing(pars.juid);
            while (!wt.InvokeRequired) Thread.Sleep(10);
            wt.BeginInvoke(new Action(() => wt.Close()));
        }
    }
}
