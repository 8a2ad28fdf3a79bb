#region Using directives

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

#endregion

namespace Dashboard_Professional
{
    public partial class PlotForm : System.Windows.Forms.Form
    {
        private void buttonDataTOffset_Click(object sender, EventArgs e)
        {
            try
            {
                counta_offset inta = new counta_offset();
                inta.intStart = 0;
                inta.intEnd = 0;
                int i;

                // Interval bounds come from the Tag of the chart's line annotations, as the text
                // after '='. Zero stands for a missing bound, so a bound at filetime 0 reads as
                // unset.
                for (i = 0; i < this.chartLinear.Annotations.Count; i++)
                {
                    if (this.chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if(this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                        {
                            inta.intStart = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                        else if (this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                        {
                            inta.intEnd = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                    }
                }

                if(inta.intStart != 0 && inta.intEnd != 0)
                {
                    counta_temp prop1 = new counta_temp();
                    prop1.doAction = false;
                    prop1.newName = "";

                    string calc_uid = "", journ_uid = "";
                    int i_rep = 0;
                    // With more than one tab, tab 0 is the reference (calc_uid) and the selected
                    // tab is the one corrected. Selecting tab 0 falls back to tab 1, so a dataset
                    // is never compared with itself. The uid is the text after the first '_' in
                    // column 2's name.
                    if (tabControlDGV.TabCount > 1)
                    {
                        i = tabControlDGV.SelectedIndex;
                        if (i == 0) i = 1;
                        journ_uid = dgv[i].Columns[2].Name.Split('_')[1];
                        calc_uid = dgv[0].Columns[2].Name.Split('_')[1];
                    }
                    else
                    {
                        journ_uid = dgv[0].Columns[2].Name.Split('_')[1];
                    }

                    SQLiteConnection conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    conn.Open();
                    prop1.mycommand = new SQLiteCommand(conn);

                    DataTable dt_jt = new DataTable();

                    if (tabControlDGV.TabCount > 1)
                    {
                        prop1.mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                        prop1.mycommand.Parameters.Clear();
                        prop1.mycommand.Parameters.AddWithValue("@jobuid", calc_uid);
                        prop1.mycommand.ExecuteNonQuery();
                        SQLiteDataReader r1 = prop1.mycommand.ExecuteReader();
                        dt_jt.Load(r1);
                        r1.Close();
                        r1.Dispose();
                    }                    
                    
                    prop1.mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    prop1.mycommand.Parameters.Clear();
                    prop1.mycommand.Parameters.AddWithValue("@jobuid", journ_uid);
                    prop1.mycommand.ExecuteNonQuery();
                    SQLiteDataReader r2 = prop1.mycommand.ExecuteReader();
                    prop1.dt_s = new DataTable();
                    prop1.dt_s.Load(r2);
                    r2.Close();
                    r2.Dispose();
                    prop1.mycommand.Parameters.Clear();

                    SQLiteConnection cnn = null;
                    SQLiteCommand mycommand = null;

                    if (tabControlDGV.TabCount > 1)
                    {
                        cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt_jt.Rows[0].ItemArray[4].ToString());
                        cnn.Open();
                        mycommand = new SQLiteCommand(cnn);
                    }

                    // Column 4 of a jobtable row holds the data file name under data\, and column
                    // 5 holds the job name used as the base for new names. Rows[0] throws if the
                    // uid has no jobtable row.
                    prop1.cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + prop1.dt_s.Rows[0].ItemArray[4].ToString());
                    prop1.cnn1.Open();
                    // prop1.cnn1 and prop1.mycommand stay open here and travel with prop1 to the
                    // worker thread. conn is closed only after the worker and the max(jobuid)
                    // lookup.
                    prop1.mycommand1 = new SQLiteCommand(prop1.cnn1);

                    DataTable dt1 = new DataTable();

                    if (tabControlDGV.TabCount > 1)
                    {
                        // Both interval bounds are inclusive. The reference connection is closed
                        // as soon as its rows are read.
                        mycommand.CommandText = "select filetime, pressure, temperature from calctable where filetime >= " +
                        inta.intStart + " and filetime <= " + inta.intEnd;
                        SQLiteDataReader r1 = mycommand.ExecuteReader();
                        dt1.Load(r1);
                        r1.Close();
                        r1.Dispose();
                        cnn.Close();
                        mycommand.Dispose();
                    }

                    prop1.mycommand1.CommandText = "select filetime, pressure, temperature from calctable where filetime >= " +
                        inta.intStart + " and filetime <= " + inta.intEnd;
                    r2 = prop1.mycommand1.ExecuteReader();
                    DataTable dt2 = new DataTable();
                    dt2.Load(r2);
                    r2.Close();
                    r2.Dispose();

                    List<diff_table> diff = new List<diff_table>();

                    if (tabControlDGV.TabCount > 1)
                    {
                        double x1 = 0, x2 = 0, y1, y2, y11 = 0, y22 = 0, m;
                        int p1 = 0, p2, j;
                        diff_table dt;

                        // Each diff entry is reference minus target at the reference row's time.
                        // The loop starts at index 1, so the first reference row in the interval
                        // is never compared.
                        for (prop1.i = 1; prop1.i < dt1.Rows.Count; prop1.i++)
                        {
                            dt = new diff_table();

                            // p1 always stays a valid index once set, so this only fails for an
                            // empty target; diff then stays empty.
                            if (p1 < dt2.Rows.Count)
                            {
                                // Both walks start from the previous p2, which keeps them short
                                // for ascending rows. Each walk can move either way, so a start on
                                // the wrong side of t still ends on the right row.
                                j = p2 = p1;

                                // p2 first walks down to the last row below t (or row 0), then up
                                // to the first row above t (or the last row).
                                if (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]))
                                    while (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]) &&
                                        p2 != 0)
                                        if (p2 - 1 >= 0) p2--;

                                if (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]))     
                                    while (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]) &&
                                        p2 != dt2.Rows.Count - 1)
                                        if (p2 + 1 < dt2.Rows.Count) p2++;

                                // j does the reverse: it walks up past t, then back down to the
                                // last row below t.
                                if (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]))
                                    while (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]) &&
                                        j != dt2.Rows.Count - 1)
                                        if (j + 1 < dt2.Rows.Count) j++;

                                if (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]))
                                    while (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]) &&
                                        j != 0)
                                        if (j - 1 >= 0) j--;

                                // After this step p2 is the last target row with time <= t and j
                                // the first with time >= t, where t is the reference time. On an
                                // exact match both land on that row; otherwise they bracket t.
                                // Example: target times 10, 20, 30 and t = 25 give p2 = 1 and j =
                                // 2. Outside the range they give the nearest pair instead (t = 5
                                // gives rows 0 and 1, t = 35 gives rows 1 and 2), so the
                                // interpolation below extrapolates. This holds only when dt2 is
                                // ascending in filetime.
                                if (p2 - 1 >= 0) p2--;
                                if (j + 1 < dt2.Rows.Count) j++;

                                p1 = p2;

                                // An exact time match subtracts the target row directly, with no
                                // interpolation.
                                if (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) == Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]))
                                {
                                    dt.time = Convert.ToInt64(dt1.Rows[prop1.i].ItemArray[0]);
                                    dt.press = Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[1]) - Convert.ToDouble(dt2.Rows[p2].ItemArray[1]);
                                    dt.temp = Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[2]) - Convert.ToDouble(dt2.Rows[p2].ItemArray[2]);
                                    diff.Add(dt);
                                }
                                else
                                {
                                    // Straight line through the two bracketing target rows,
                                    // evaluated at the reference time: first pressure (column 1),
                                    // then temperature (column 2). Example: pressures 100 at time
                                    // 20 and 110 at time 30 give m = 1 and intercept 80, so time
                                    // 25 gives 105.
                                    x1 = Convert.ToDouble(dt2.Rows[p2].ItemArray[0]);
                                    x2 = Convert.ToDouble(dt2.Rows[j].ItemArray[0]);
                                    y1 = Convert.ToDouble(dt2.Rows[p2].ItemArray[1]);
                                    y2 = Convert.ToDouble(dt2.Rows[j].ItemArray[1]);
                                    m = (y2 - y1) / (x2 - x1);
                                    y11 = y1 - m * x1;
                                    y11 = m * Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]) + y11;
                                    y1 = Convert.ToDouble(dt2.Rows[p2].ItemArray[2]);
                                    y2 = Convert.ToDouble(dt2.Rows[j].ItemArray[2]);
                                    m = (y2 - y1) / (x2 - x1);
                                    y22 = y1 - m * x1;
                                    y22 = m * Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[0]) + y22;
                                    dt.time = Convert.ToInt64(dt1.Rows[prop1.i].ItemArray[0]);
                                    dt.press = Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[1]) - y11;
                                    dt.temp = Convert.ToDouble(dt1.Rows[prop1.i].ItemArray[2]) - y22;
                                    diff.Add(dt);
                                }
                            }
                        }
                    }
                    
                    bool calAdd = false;
                    double extraoffset = 0;
                    prop1.manScale = 1;

                    if (tabControlDGV.TabCount > 1)
                    {
                        calAdd = true;
                    }
                    else
                    {
                        string stringscale = Microsoft.VisualBasic.Interaction.InputBox("Enter gain value:",
                                "Temperature Gain", "1.00", -1, -1);

                        if (stringscale != "")
                        {
                            prop1.manScale = Convert.ToDouble(stringscale);
                            if (prop1.manScale != 1) calAdd = true;
                        }

                        string stringextraoffset = Microsoft.VisualBasic.Interaction.InputBox("Enter value to offset temperature in (" +
                                MainForm.get_temperature_str(MainForm.t_unit) + "):",
                                "Temperature offset", "0", -1, -1);

                        if (stringextraoffset != "")
                        {
                            extraoffset = Convert.ToDouble(stringextraoffset);
                            if (extraoffset != 0) calAdd = true;
                        }
                    }

                    if (calAdd)
                    {
                        counta_temp2 prop2 = new counta_temp2();
                        prop2.avgTemp = 0;

                        if (tabControlDGV.TabCount > 1)
                        {
                            for (prop1.i = 0; prop1.i < diff.Count; prop1.i++)
                            {
                                if (calAdd) prop2.avgTemp += diff[prop1.i].temp;
                            }

                            // Mean of reference-minus-target temperature over the compared rows.
                            // With no rows, diff.Count is 0 and the result is NaN, since 0.0 / 0
                            // does not throw for double.
                            if (calAdd) prop2.avgTemp /= diff.Count;
                        }
                        else
                        {
                            // The user's offset is entered in the displayed temperature unit and
                            // converted with convert_degcDiff.
                            prop2.avgTemp = MainForm.convert_degcDiff(extraoffset, MainForm.t_unit);
                        }
                        

                        // In SQL LIKE, '_' matches any single character and '%' any run, so this
                        // finds the base name, any one character, OFFSET, then anything.
                        prop1.mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                        prop1.mycommand.Parameters.Clear();
                        prop1.mycommand.Parameters.AddWithValue("@jobname",
                            prop1.dt_s.Rows[0].ItemArray[5].ToString() + "_OFFSET%");

                        SQLiteDataReader r = prop1.mycommand.ExecuteReader();
                        DataTable dt = new DataTable();
                        dt.Load(r);
                        r.Close();
                        r.Dispose();
                        prop1.mycommand.Parameters.Clear();
                        if (dt.Rows.Count > 0)
                        {
                            // The text after the last "_OFFSET" in the last returned name, plus
                            // one, gives the next default name: "Well_OFFSET3" yields i_rep 4. A
                            // suffix that is not an integer, including an empty one, makes
                            // Convert.ToInt32 throw, and the outer catch ends the action.
                            i_rep = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_OFFSET" },
                                StringSplitOptions.None)[dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_OFFSET" },
                                StringSplitOptions.None).Count() - 1]);
                        }
                        i_rep++;
                        dt.Dispose();

                        // custMsgBoxValue is static and shared, so it is reset before the dialog.
                        // 1 applies in place, 2 asks for a new name, and anything else, including
                        // closing the dialog, does nothing. An empty name also cancels.
                        PlotDialog.custMsgBoxValue = 0;
                        PlotDialog.custMsgBoxTitle = "Offset";
                        PlotDialog cm = new PlotDialog(8);
                        cm.ShowDialog();
                        cm.Dispose();

                        switch (PlotDialog.custMsgBoxValue)
                        {
                            case 1:

                                prop1.doAction = true;
                                break;

                            case 2:
   
                                prop1.newName  = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :",
                                    "Offset", prop1.dt_s.Rows[0].ItemArray[5].ToString() + "_OFFSET" + i_rep, -1, -1);

                                if (prop1.newName != "") prop1.doAction = true;

                                break;
                        }

                        if (prop1.doAction)
                        {
                            counta_temp3 prop3 = new counta_temp3();
                            prop3.prop2 = prop2;
                            prop3.prop1 = prop1;
                            prop3.inta = inta;
                            prop3.pf = this;
                            // The worker runs on its own thread while the wait form blocks this
                            // one modally. Its culture is set to MainForm.enCI, so number
                            // formatting there does not follow the machine's regional settings.
                            // IsBackground keeps it from holding the process open, and a worker
                            // still running when the wait form closes is aborted.
                            prop3.wt = new WaitForm("Resampling interval...", 0);
                            Thread thr6 = new Thread(prop3.wtF);
                            thr6.CurrentCulture = MainForm.enCI;
                            thr6.CurrentUICulture = MainForm.enCI;
                            thr6.IsBackground = true;
                            thr6.Start();
                            prop3.wt.ShowDialog();
                            if (thr6.IsAlive) thr6.Abort();
                        }
                    }

                    string uid = "";

                    if(prop1.newName != "" && prop1.doAction == true)
                    {
                        try
                        {
                            // The highest jobuid is taken as the dataset the worker just saved.
                            // Any failure leaves uid empty, which falls back to repopulateAll
                            // below.
                            prop1.mycommand.CommandText = "select max(jobuid) from jobtable";
                            uid = prop1.mycommand.ExecuteScalar().ToString();
                        }
                        catch
                        {
                            // None
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                    prop1.mycommand.Dispose();

                    if (tabControlDGV.TabCount > 1)
                    {
                        dt_jt.Dispose();
                        dt1.Dispose();
                    }
                    prop1.dt_s.Dispose();
                    dt2.Dispose();

                    // This runs only when something was applied or saved; a cancelled dialog
                    // leaves the plot untouched.
                    if (prop1.doAction == true)
                    {
                        buttonEditDataCancel_Click(sender, e);

                        if (uid != "")
                        {
                            removeDatasetToolStripMenuItem_Click(sender, e);
                            addtoplot(uid);
                        }
                        else
                        {
                            repopulateAll();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select interval start and end.", "Error - Invalid interval selection :(");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonDataTOffset_Click :(");
            }
        }

        private void buttonDataAnomaly_Click(object sender, EventArgs e)
        {
            try
            {     
                counta_remove_anomaly inta = new counta_remove_anomaly();
                inta.intStart = 0;
                inta.intEnd = 0;
                int i;

                for (i = 0; i < this.chartLinear.Annotations.Count; i++)
                {
                    if (this.chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if (this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                        {
                            inta.intStart = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                        else if (this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                        {
                            inta.intEnd = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                    }
                }

                if (inta.intStart != 0 && inta.intEnd != 0)
                {
                    counta_remove_anomaly_temp2 prop1 = new counta_remove_anomaly_temp2();
                    int i_rep = 0;
                    // Here the selected tab itself, tab 0 included, is the dataset processed, and
                    // no reference is read.
                    string calc_uid = dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1];
                    prop1.doAction = false;
                    prop1.newName = "";

                    SQLiteConnection conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    conn.Open();
                    prop1.mycommand = new SQLiteCommand(conn);

                    prop1.mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    prop1.mycommand.Parameters.Clear();
                    prop1.mycommand.Parameters.AddWithValue("@jobuid", calc_uid);
                    SQLiteDataReader r1 = prop1.mycommand.ExecuteReader();
                    prop1.dt = new DataTable();
                    prop1.dt.Load(r1);
                    r1.Close();
                    r1.Dispose();

                    // Same next-suffix scheme as the offset path, with "_ANOMALY".
                    prop1.mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                    prop1.mycommand.Parameters.Clear();
                    prop1.mycommand.Parameters.AddWithValue("@jobname",
                            prop1.dt.Rows[0].ItemArray[5].ToString() + "_ANOMALY%");

                    SQLiteDataReader r = prop1.mycommand.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(r);
                    r.Close();
                    r.Dispose();
                    prop1.mycommand.Parameters.Clear();
                    if (dt.Rows.Count > 0)
                    {
                        i_rep = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_ANOMALY" },
                            StringSplitOptions.None)[dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_ANOMALY" },
                            StringSplitOptions.None).Count() - 1]);
                    }
                    i_rep++;
                    dt.Dispose();

                    // Reset for the same reason as in the offset path: the dialog result is a
                    // shared static.
                    PlotDialog.custMsgBoxValue = 0;
                    PlotDialog.custMsgBoxTitle = "Pressure Anomaly";
                    PlotDialog cm = new PlotDialog(8);
                    cm.ShowDialog();
                    cm.Dispose();

                    switch (PlotDialog.custMsgBoxValue)
                    {
                        case 1:

                            prop1.doAction = true;
                            break;

                        case 2:

                            prop1.newName = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :",
                                "Pressure Anomaly", prop1.dt.Rows[0].ItemArray[5].ToString() + "_ANOMALY" + i_rep, -1, -1);
                                
                            if (prop1.newName != "") prop1.doAction = true;

                            break;
                    }

                    if (prop1.doAction)
                    {
                        counta_remove_anomaly_temp3 prop2 = new counta_remove_anomaly_temp3();
                        prop2.prop1 = prop1;
                        prop2.inta = inta;
                        prop2.pf = this;
                        prop2.wt = new WaitForm("Pressure anomaly removal...", 0);
                        Thread thr7 = new Thread(prop2.wtF);
                        thr7.CurrentCulture = MainForm.enCI;
                        thr7.CurrentUICulture = MainForm.enCI;
                        thr7.IsBackground = true;
                        thr7.Start();
                        prop2.wt.ShowDialog();
                        if (thr7.IsAlive) thr7.Abort();
                    }

                    string uid = "";

                    if (prop1.newName != "" && prop1.doAction == true)
                    {
                        try
                        {
                            prop1.mycommand.CommandText = "select max(jobuid) from jobtable";
                            uid = prop1.mycommand.ExecuteScalar().ToString();
                        }
                        catch
                        {
                            // None
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                    prop1.mycommand.Dispose();
                    prop1.dt.Dispose();

                    if (prop1.doAction == true)
                    {
                        buttonEditDataCancel_Click(sender, e);

                        if (uid != "")
                        {
                            removeDatasetToolStripMenuItem_Click(sender, e);
                            addtoplot(uid);
                        }
                        else
                        {
                            repopulateAll();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select interval start and end.", "Error - Invalid interval selection :(");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonDataResample_Click :(");
            }
        }

        private void buttonAddDepthLog_Click(object sender, EventArgs e)
        {
            try
            {
                PlotDialog pd = new PlotDialog(1);
                // depthuid is static; clearing it before the dialog makes a cancelled dialog read
                // as no selection.
                PlotDialog.depthuid = "";
                pd.ShowDialog();

                if (PlotDialog.depthuid != "")
                {
                    // Depth files live under data\depth\ and are named by uid. Columns 1 and 2 of
                    // depthtable are time and depth.
                    SQLiteConnection conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\depth\\" + PlotDialog.depthuid);
                    conn.Open();

                    SQLiteCommand mycommand = new SQLiteCommand(conn);
                    mycommand.CommandText = "select * from depthtable";
                    SQLiteDataReader r1 = mycommand.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(r1);
                    r1.Close();
                    r1.Dispose();
                    conn.Close();
                    mycommand.Dispose();
                    conn.Dispose();
                    depth_data.Clear();
                    depth_table d;
                    d = new depth_table();
                    int j;

                    for (j = 0; j < dt.Rows.Count; j++)
                    {
                        d.time = Convert.ToInt64(dt.Rows[j].ItemArray[1]);
                        d.depth = Convert.ToDouble(dt.Rows[j].ItemArray[2]);
                        depth_data.Add(d);
                    }

                    // Min and Max throw on an empty depth table, and the outer catch reports it
                    // before the chart is touched.
                    double dmin = depth_data.Min(p => p.depth);
                    double dmax = depth_data.Max(p => p.depth);
                    // zoom_out(true) runs before dplot is computed, because dplot scales by the
                    // current AxisY ScaleView.Size.
                    zoom_out(true);

                    try
                    {
                        // The series indexer throws when dummy_depth is absent; the empty catch
                        // lets a first load go on.
                        chartLinear.Series["dummy_depth"].Points.Clear();
                        chartLinear.Series.Remove(chartLinear.Series["dummy_depth"]);
                    }
                    catch
                    {
                        // None
                    }

                    create_press_series("dummy_depth", SeriesChartType.Line);

                    for (j = 0; j < depth_data.Count; j++)
                    {
                        d.time = depth_data[j].time;
                        d.depth = depth_data[j].depth;
                        // Depth is divided by the depth range, not offset by dmin, then fitted to
                        // 95 % of the visible pressure axis. Example: depths 100 to 600, a view
                        // size of 50 and a depth of 300 give 300 / 500 * 50 * 0.95 = 28.5. Equal
                        // depths make dmax - dmin zero, and dplot becomes infinite or NaN.
                        d.dplot = (depth_data[j].depth / (dmax - dmin)) *
                            chartLinear.ChartAreas[0].AxisY.ScaleView.Size * 0.95;
                        // depth_data keeps the loaded time and dplot. Shift and stretch change
                        // only the chart points, and Undo rebuilds from this list.
                        depth_data[j] = d;
                        chartLinear.Series["dummy_depth"].Points.AddXY(d.time, d.dplot);
                    }

                    dt.Dispose();

                    panelMainButtons.Visible = false;
                    panelDepthButtons.Visible = true;
                    buttonDepthTimeSelect.Enabled = true;
                    buttonDepthShiftTo.Enabled = false;
                    buttonDepthStretchTo.Enabled = false;
                    buttonDepthUndo.Enabled = false;
                    // Zero means "not yet chosen" for each of these times. Shift and stretch can
                    // each be done once until Undo.
                    depthTimeSelect = 0;
                    depthTimeShift = 0;
                    depthTimeStretch = 0;
                    depthTimeStretchSelect = 0;
                    depthShiftFirst = true;
                }

                pd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDepthSave_Click(object sender, EventArgs e)
        {
            try
        {
                counta_depth prop1 = new counta_depth();
                prop1.pf = this;
                prop1.juid = new List<string>();
                
                // One uid per tab, the text after the first '_' in column 2's name, handed to the
                // worker with the form.
                for (prop1.count = 0; prop1.count < tabControlDGV.TabCount; prop1.count++)
                    prop1.juid.Add(dgv[prop1.count].Columns[2].Name.Split('_')[1]);

                prop1.wt = new WaitForm("Saving depth values...", 0);
                Thread thr8 = new Thread(prop1.wtF);
                thr8.CurrentCulture = MainForm.enCI;
                thr8.CurrentUICulture = MainForm.enCI;
                thr8.IsBackground = true;
                thr8.Start();
                prop1.wt.ShowDialog();
                if (thr8.IsAlive) thr8.Abort();
                panelMainButtons.Visible = true;
                panelDepthButtons.Visible = false;
                chartLinear.Enabled = true;

                repopulateAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDepthCancel_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The indexer throws when no depth log was added; the empty catch still lets
                    // the panels switch back.
                    chartLinear.Series.Remove(chartLinear.Series["dummy_depth"]);
                }
                catch
                {
                    // None
                }
                panelMainButtons.Visible = true;
                panelDepthButtons.Visible = false;
                chartLinear.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDepthTimeSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The source time is the filetime in column 0 of the selected grid row. Shift and
                // stretch stay disabled once done, that is, once nonzero.
                depthTimeSelect = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);
                if (depthTimeShift == 0) buttonDepthShiftTo.Enabled = true;
                if (depthTimeStretch == 0) buttonDepthStretchTo.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDepthShiftTo_Click(object sender, EventArgs e)
        {
            try
            {
                // The shift is target minus source time, added to every point: source 1000 and
                // target 1300 move the log by +300. Choosing the same row gives 0, so the next
                // select re-enables shifting.
                depthTimeShift = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value) - depthTimeSelect;

                for (int j = 0; j < chartLinear.Series["dummy_depth"].Points.Count; j++)
                {
                    chartLinear.Series["dummy_depth"].Points[j].XValue += depthTimeShift;
                }

                buttonDepthShiftTo.Enabled = false;
                buttonDepthUndo.Enabled = true;
                // Records whether the shift came before any stretch.
                if (depthTimeStretch != 0) depthShiftFirst = false;
                else depthShiftFirst = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDepthStretchTo_Click(object sender, EventArgs e)
        {
            try
            {
                depthTimeStretch = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);
                depthTimeStretchSelect = depthTimeSelect;

                for (int j = 0; j < chartLinear.Series["dummy_depth"].Points.Count; j++)
                {
                    // Stretch about the first point x0: x' = x0 + (x - x0) * (target - x0) /
                    // (source - x0), which moves the source time onto the target. Example: x0 =
                    // 1000, source 2000 and target 2500 give a factor of 1.5, so a point at 1600
                    // goes to 1900. Points[0] is reread on every pass, but j = 0 leaves it
                    // unchanged, so the anchor holds. A source equal to x0 divides by zero.
                    chartLinear.Series["dummy_depth"].Points[j].XValue =
                        chartLinear.Series["dummy_depth"].Points[0].XValue +
                        (chartLinear.Series["dummy_depth"].Points[j].XValue - chartLinear.Series["dummy_depth"].Points[0].XValue) *
                        (depthTimeStretch - chartLinear.Series["dummy_depth"].Points[0].XValue) / (depthTimeStretchSelect - 
                        chartLinear.Series["dummy_depth"].Points[0].XValue);
                }
                
                buttonDepthStretchTo.Enabled = false;
                buttonDepthUndo.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        private void buttonDepthUndo_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    chartLinear.Series["dummy_depth"].Points.Clear();
                }
                catch
                {
                    // None
                }
                // Restores the points as loaded and clears every chosen time, undoing both shift
                // and stretch. depthShiftFirst is left as it was.
                for (int j = 0; j < depth_data.Count; j++)
                {
                    chartLinear.Series["dummy_depth"].Points.AddXY(depth_data[j].time, depth_data[j].dplot);
                }

                buttonDepthTimeSelect.Enabled = true;
                buttonDepthShiftTo.Enabled = false;
                buttonDepthStretchTo.Enabled = false;
                buttonDepthUndo.Enabled = false;
                depthTimeSelect = 0;
                depthTimeShift = 0;
                depthTimeStretch = 0;
                depthTimeStretchSelect = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Interval of an edit, filetime seconds.
        /// </summary>
        private sealed class counta_offset
        {
            public long intStart;
            public long intEnd;
        }

        /// <summary>
        /// State of a temperature offset: save choice and name, database.db command, the target's
        /// jobtable row (dt_s), its data file (cnn1, mycommand1), and the gain.
        /// </summary>
        private sealed class counta_temp
        {
            public bool doAction;
            public string newName;
            public SQLiteCommand mycommand;
            public DataTable dt_s;
            public SQLiteConnection cnn1;
            public SQLiteCommand mycommand1;
            public int i;
            public double manScale;
        }

        private sealed class counta_temp2
        {
            public double avgTemp;
        }

        private sealed class counta_temp3
        {
            public counta_temp prop1;
            public counta_temp2 prop2;
            public counta_offset inta;
            public PlotForm pf;
            public WaitForm wt;

            public void wtF()
            {
                throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print");
            }
        }

        private sealed class counta_remove_anomaly
        {
            public long intStart;
            public long intEnd;
        }

        /// <summary>
        /// State of an anomaly removal: save choice and name, database.db command and the job's
        /// jobtable row.
        /// </summary>
        private sealed class counta_remove_anomaly_temp2
        {
            public bool doAction;
            public string newName;
            public SQLiteCommand mycommand;
            public DataTable dt;
        }

        private sealed class counta_remove_anomaly_temp3
        {
            public counta_remove_anomaly_temp2 prop1;
            public counta_remove_anomaly inta;
            public PlotForm pf;
            public WaitForm wt;

            public void wtF()
            {
                throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print");
            }
        }

        /// <summary>
        /// Depth write: one job uid a tab.
        /// </summary>
        private sealed class counta_depth
        {
            public PlotForm pf;
            public List<string> juid;
            public int count;
            public WaitForm wt;

            public void wtF()
            {
                throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print");
            }
        }
    }
}
