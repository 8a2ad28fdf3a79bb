/*
 * Implements four chart edits of PlotForm. Each reads its jobs from the jobtable in database.db
 * and their samples from calctable in a per-job file under data\. The edits are a temperature
 * offset and gain, a pressure anomaly replaced by a straight line, and a depth log aligned in time
 * and written into each job. The interval edits read their bounds from the chart's LineAnnotation
 * tags, ask through PlotDialog(8) whether to overwrite the job or save a copy, and pass a state
 * object holding open SQLite commands to a worker task. Each worker runs on a background thread
 * with MainForm.enCI culture while a modal WaitForm blocks the click handler; the worker closes
 * that form, and the handler then refreshes the plot. The depth buttons share depth_data and the
 * depthTime* fields across the add, select, shift, stretch, undo and save steps.
 */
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
using System.IO;

#endregion

namespace Dashboard_Professional
{
    public partial class PlotForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Offsets the temperatures of one job inside the chart interval, and for a single job can
        /// also scale them. With two or more grid tabs, tab 0 is the reference, and the offset is
        /// the mean reference-minus-target temperature difference over the interval. With one tab
        /// the user types a gain and an offset. TemperatureOffsetTask then rewrites the job or
        /// writes a copy on a worker thread, and the plot is refreshed.
        /// </summary>
        private void buttonDataTOffset_Click(object sender, EventArgs e)
        {
            try
            {
                // Both bounds start at 0, so an absent IntervalStart or IntervalEnd annotation
                // leaves 0 and fails the check below.
                EditInterval interval = new EditInterval();
                interval.intStart = 0;
                interval.intEnd = 0;
                int i;

                // Interval markers are LineAnnotations whose Tag contains IntervalStart or
                // IntervalEnd; the text after the first '=' is parsed as a long filetime. If
                // several annotations carry the same kind of tag, the last one in the collection
                // wins.
                for (i = 0; i < this.chartLinear.Annotations.Count; i++)
                {
                    if (this.chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if(this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                        {
                            interval.intStart = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                        else if (this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                        {
                            interval.intEnd = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                    }
                }

                // A bound equal to 0 counts as unset, so an interval starting or ending at
                // filetime 0 is rejected with the message below.
                if(interval.intStart != 0 && interval.intEnd != 0)
                {
                    TemperatureOffsetState state = new TemperatureOffsetState();
                    state.doAction = false;
                    state.newName = "";

                    // A job uid is the part after the first '_' in the name of grid column 2 of a
                    // tab's DataGridView.
                    string calc_uid = "", journ_uid = "";
                    int i_rep = 0;
                    // With several tabs, tab 0 holds the reference job (calc_uid) and the selected
                    // tab holds the job to change (journ_uid). Selecting tab 0 falls back to tab
                    // 1, so the target is always taken from a tab other than 0.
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

                    // conn stays open until the worker has finished, because the worker inserts a
                    // copy's jobtable row through state.mycommand on it.
                    SQLiteConnection conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    conn.Open();
                    state.mycommand = new SQLiteCommand(conn);

                    DataTable dt_jt = new DataTable();

                    if (tabControlDGV.TabCount > 1)
                    {
                        // The reference job's jobtable row is needed only for column 4, the name
                        // of its sample file under data\.
                        state.mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                        state.mycommand.Parameters.Clear();
                        state.mycommand.Parameters.AddWithValue("@jobuid", calc_uid);
                        state.mycommand.ExecuteNonQuery();
                        SQLiteDataReader r1 = state.mycommand.ExecuteReader();
                        dt_jt.Load(r1);
                        r1.Close();
                        r1.Dispose();
                    }                    
                    
                    // state.dt_s keeps the target job's jobtable row for the whole edit. Column 4
                    // names its sample file, column 5 is the base of the suggested copy name, and
                    // the other columns are copied into a new job row by the worker.
                    state.mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    state.mycommand.Parameters.Clear();
                    state.mycommand.Parameters.AddWithValue("@jobuid", journ_uid);
                    state.mycommand.ExecuteNonQuery();
                    SQLiteDataReader r2 = state.mycommand.ExecuteReader();
                    state.dt_s = new DataTable();
                    state.dt_s.Load(r2);
                    r2.Close();
                    r2.Dispose();
                    state.mycommand.Parameters.Clear();

                    // cnn and mycommand serve only the reference file and stay null with a single
                    // tab.
                    SQLiteConnection cnn = null;
                    SQLiteCommand mycommand = null;

                    if (tabControlDGV.TabCount > 1)
                    {
                        // The reference file is read once for the interval and closed right after
                        // the read, before the worker starts.
                        cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt_jt.Rows[0].ItemArray[4].ToString());
                        cnn.Open();
                        mycommand = new SQLiteCommand(cnn);
                    }

                    state.cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + state.dt_s.Rows[0].ItemArray[4].ToString());
                    state.cnn1.Open();
                    // state.cnn1 and state.mycommand stay open here and travel with state to the
                    // worker thread. conn is closed only after the worker and the max(jobuid)
                    // lookup.
                    state.mycommand1 = new SQLiteCommand(state.cnn1);

                    DataTable dt1 = new DataTable();

                    if (tabControlDGV.TabCount > 1)
                    {
                        // Both bounds are inclusive and go into the SQL text as numbers, so dt1
                        // holds the reference's filetime, pressure and temperature inside the
                        // window.
                        mycommand.CommandText = "select filetime, pressure, temperature from calctable where filetime >= " +
                        interval.intStart + " and filetime <= " + interval.intEnd;
                        SQLiteDataReader r1 = mycommand.ExecuteReader();
                        dt1.Load(r1);
                        r1.Close();
                        r1.Dispose();
                        cnn.Close();
                        mycommand.Dispose();
                    }

                    // The same inclusive window is read from the target file; dt2 is the series
                    // that gets interpolated onto the reference times.
                    state.mycommand1.CommandText = "select filetime, pressure, temperature from calctable where filetime >= " +
                        interval.intStart + " and filetime <= " + interval.intEnd;
                    r2 = state.mycommand1.ExecuteReader();
                    DataTable dt2 = new DataTable();
                    dt2.Load(r2);
                    r2.Close();
                    r2.Dispose();

                    // For each reference sample time, diff holds reference minus target for
                    // pressure and temperature. The target is interpolated where no target sample
                    // matches that time exactly.
                    List<diff_table> diff = new List<diff_table>();

                    if (tabControlDGV.TabCount > 1)
                    {
                        // x1 and x2 are the bracketing target times and y1 and y2 their values;
                        // y11 and y22 end up as the target's interpolated pressure and temperature
                        // at the reference time.
                        double x1 = 0, x2 = 0, y1, y2, y11 = 0, y22 = 0, m;
                        int p1 = 0, p2, j;
                        diff_table dt;

                        // The loop starts at row 1, so the reference's first sample in the window
                        // is not compared. state.i is also the worker's row counter; the loops
                        // here finish before the worker thread starts.
                        for (state.i = 1; state.i < dt1.Rows.Count; state.i++)
                        {
                            dt = new diff_table();

                            // p1 carries the last bracket position forward, so each search starts
                            // near the previous one instead of at row 0. This keeps the walks
                            // short when both tables come back in filetime order.
                            if (p1 < dt2.Rows.Count)
                            {
                                j = p2 = p1;

                                // These four walks bracket the reference time t. p2 steps back
                                // while dt2's time is >= t, then forward while it is <= t, and
                                // ends on the first sample after t. j steps forward and then back,
                                // and ends on the last sample before t. The step below turns these
                                // into p2 = last sample at or before t and j = first sample at or
                                // after t.
                                if (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]))
                                    while (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]) &&
                                        p2 != 0)
                                        if (p2 - 1 >= 0) p2--;

                                if (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]))     
                                    while (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]) &&
                                        p2 != dt2.Rows.Count - 1)
                                        if (p2 + 1 < dt2.Rows.Count) p2++;

                                if (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]))
                                    while (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) <= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]) &&
                                        j != dt2.Rows.Count - 1)
                                        if (j + 1 < dt2.Rows.Count) j++;

                                if (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]))
                                    while (Convert.ToDouble(dt2.Rows[j].ItemArray[0]) >= Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]) &&
                                        j != 0)
                                        if (j - 1 >= 0) j--;

                                // Example: dt2 times 10, 20, 30 and t = 25 leave p2 = 2 and j = 1
                                // after the walks, and this step gives p2 = 1 (time 20) and j = 2
                                // (time 30). At the ends of dt2 the walks stop at row 0 or the
                                // last row.
                                if (p2 - 1 >= 0) p2--;
                                if (j + 1 < dt2.Rows.Count) j++;

                                // The next reference time starts its search from this lower
                                // bracket.
                                p1 = p2;

                                // An exact time match subtracts the target sample directly,
                                // without interpolating.
                                if (Convert.ToDouble(dt2.Rows[p2].ItemArray[0]) == Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]))
                                {
                                    dt.time = Convert.ToInt64(dt1.Rows[state.i].ItemArray[0]);
                                    dt.press = Convert.ToDouble(dt1.Rows[state.i].ItemArray[1]) - Convert.ToDouble(dt2.Rows[p2].ItemArray[1]);
                                    dt.temp = Convert.ToDouble(dt1.Rows[state.i].ItemArray[2]) - Convert.ToDouble(dt2.Rows[p2].ItemArray[2]);
                                    diff.Add(dt);
                                }
                                else
                                {
                                    // Otherwise the target pressure is taken on the straight line
                                    // through the two bracketing samples at time t. Example: times
                                    // 20 and 30 with pressures 100 and 110 give m = 1 and an
                                    // intercept of 80, so the target pressure at t = 25 is 105,
                                    // and dt.press is the reference pressure minus 105.
                                    x1 = Convert.ToDouble(dt2.Rows[p2].ItemArray[0]);
                                    x2 = Convert.ToDouble(dt2.Rows[j].ItemArray[0]);
                                    y1 = Convert.ToDouble(dt2.Rows[p2].ItemArray[1]);
                                    y2 = Convert.ToDouble(dt2.Rows[j].ItemArray[1]);
                                    m = (y2 - y1) / (x2 - x1);
                                    y11 = y1 - m * x1;
                                    y11 = m * Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]) + y11;
                                    // The temperature line reuses x1 and x2 with the temperatures
                                    // of the same two rows.
                                    y1 = Convert.ToDouble(dt2.Rows[p2].ItemArray[2]);
                                    y2 = Convert.ToDouble(dt2.Rows[j].ItemArray[2]);
                                    m = (y2 - y1) / (x2 - x1);
                                    y22 = y1 - m * x1;
                                    y22 = m * Convert.ToDouble(dt1.Rows[state.i].ItemArray[0]) + y22;
                                    dt.time = Convert.ToInt64(dt1.Rows[state.i].ItemArray[0]);
                                    dt.press = Convert.ToDouble(dt1.Rows[state.i].ItemArray[1]) - y11;
                                    dt.temp = Convert.ToDouble(dt1.Rows[state.i].ItemArray[2]) - y22;
                                    diff.Add(dt);
                                }
                            }
                        }
                    }
                    
                    // calAdd decides whether anything is written. It is always set with a
                    // reference tab; with a single tab it is set only if the gain differs from 1
                    // or the offset from 0.
                    bool calAdd = false;
                    double extraoffset = 0;
                    // manScale stays 1 in the reference case, so only the offset is applied there.
                    state.manScale = 1;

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
                            state.manScale = Convert.ToDouble(stringscale);
                            if (state.manScale != 1) calAdd = true;
                        }

                        // The offset is typed in the display temperature unit named by
                        // MainForm.get_temperature_str(MainForm.t_unit), and an empty answer keeps
                        // it at 0.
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
                        // offset.avgTemp is the single amount the worker adds to every in-interval
                        // temperature after applying the gain.
                        TemperatureOffsetAmount offset = new TemperatureOffsetAmount();
                        offset.avgTemp = 0;

                        if (tabControlDGV.TabCount > 1)
                        {
                            // Computes the mean of the reference-minus-target temperature
                            // differences; adding it to the target shifts the target's
                            // temperatures in the window by that mean. Example: differences 0.4,
                            // 0.6 and 0.5 sum to 1.5, and dividing by 3 gives 0.5.
                            for (state.i = 0; state.i < diff.Count; state.i++)
                            {
                                if (calAdd) offset.avgTemp += diff[state.i].temp;
                            }

                            if (calAdd) offset.avgTemp /= diff.Count;
                        }
                        else
                        {
                            // The typed offset passes through MainForm.convert_degcDiff with
                            // MainForm.t_unit before it is added to the stored temperatures.
                            offset.avgTemp = MainForm.convert_degcDiff(extraoffset, MainForm.t_unit);
                        }
                        

                        // Looks up existing copies named <job name>_OFFSET<n> to suggest the next
                        // number. The number is the text after the last "_OFFSET" in the last row
                        // returned. Example: WellA_OFFSET3 gives 3, so i_rep becomes 4 and the
                        // default name is WellA_OFFSET4; with no such rows, i_rep becomes 1.
                        state.mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                        state.mycommand.Parameters.Clear();
                        state.mycommand.Parameters.AddWithValue("@jobname",
                            state.dt_s.Rows[0].ItemArray[5].ToString() + "_OFFSET%");

                        SQLiteDataReader r = state.mycommand.ExecuteReader();
                        DataTable dt = new DataTable();
                        dt.Load(r);
                        r.Close();
                        r.Dispose();
                        state.mycommand.Parameters.Clear();
                        if (dt.Rows.Count > 0)
                        {
                            i_rep = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_OFFSET" },
                                StringSplitOptions.None)[dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_OFFSET" },
                                StringSplitOptions.None).Count() - 1]);
                        }
                        i_rep++;
                        dt.Dispose();

                        // PlotDialog(8) reports its choice through the static custMsgBoxValue,
                        // which is reset to 0 first. A value of 1 rewrites the job in place, 2
                        // asks for a copy name, and any other value leaves doAction false, so
                        // nothing is written.
                        PlotDialog.custMsgBoxValue = 0;
                        PlotDialog.custMsgBoxTitle = "Offset";
                        PlotDialog cm = new PlotDialog(8);
                        cm.ShowDialog();
                        cm.Dispose();

                        switch (PlotDialog.custMsgBoxValue)
                        {
                            case 1:

                                state.doAction = true;
                                break;

                            case 2:
   
                                state.newName  = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :",
                                    "Offset", state.dt_s.Rows[0].ItemArray[5].ToString() + "_OFFSET" + i_rep, -1, -1);

                                // An empty name, as from Cancel, abandons the edit.
                                if (state.newName != "") state.doAction = true;

                                break;
                        }

                        if (state.doAction)
                        {
                            // Besides the state, the task carries the interval and the offset
                            // amount. The worker reads the whole target file, not only the window
                            // held in dt2.
                            TemperatureOffsetTask task = new TemperatureOffsetTask();
                            task.offset = offset;
                            task.state = state;
                            task.interval = interval;
                            task.pf = this;
                            task.wt = new WaitForm("Resampling interval...", 0);
                            // Numbers and dates that the worker turns into text with ToString are
                            // formatted under MainForm.enCI rather than the user's culture.
                            Thread thr6 = new Thread(task.Run);
                            thr6.CurrentCulture = MainForm.enCI;
                            thr6.CurrentUICulture = MainForm.enCI;
                            thr6.IsBackground = true;
                            thr6.Start();
                            // ShowDialog blocks this thread until the worker closes the wait form
                            // through BeginInvoke; a worker thread still alive after that is
                            // aborted.
                            task.wt.ShowDialog();
                            if (thr6.IsAlive) thr6.Abort();
                        }
                    }

                    string uid = "";

                    // For a saved copy, the highest jobuid is taken as the uid to plot. If the
                    // query fails, uid stays empty and the plot is repopulated instead.
                    if(state.newName != "" && state.doAction == true)
                    {
                        try
                        {
                            state.mycommand.CommandText = "select max(jobuid) from jobtable";
                            uid = state.mycommand.ExecuteScalar().ToString();
                        }
                        catch
                        {
                            // None
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                    state.mycommand.Dispose();

                    if (tabControlDGV.TabCount > 1)
                    {
                        dt_jt.Dispose();
                        dt1.Dispose();
                    }
                    state.dt_s.Dispose();
                    dt2.Dispose();

                    // After a successful run the edit mode is closed with
                    // buttonEditDataCancel_Click. A copy then runs
                    // removeDatasetToolStripMenuItem_Click and addtoplot with the new uid, while
                    // an in-place edit calls repopulateAll.
                    if (state.doAction == true)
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
                    // Reached when either interval annotation is absent or reads 0.
                    MessageBox.Show("Please select interval start and end.", "Error - Invalid interval selection :(");
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler lands here, including unparsable typed values and
                // an empty jobtable lookup (Rows[0] on no rows).
                MessageBox.Show(ex.Message, "Error - buttonDataTOffset_Click :(");
            }
        }

        /// <summary>
        /// Replaces the pressure of the selected job inside the chart interval with a straight line
        /// between the first and last samples there. The result either overwrites the job or is
        /// saved as a new job named &lt;job&gt;_ANOMALY&lt;n&gt;. The flow mirrors
        /// buttonDataTOffset_Click but has no reference comparison and no gain or offset prompts;
        /// AnomalyRemovalTask does the work.
        /// </summary>
        private void buttonDataAnomaly_Click(object sender, EventArgs e)
        {
            try
            {     
                AnomalyInterval interval = new AnomalyInterval();
                interval.intStart = 0;
                interval.intEnd = 0;
                int i;

                // Uses the same annotation scan as the temperature offset: the value after '=' in
                // tags containing IntervalStart or IntervalEnd.
                for (i = 0; i < this.chartLinear.Annotations.Count; i++)
                {
                    if (this.chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if (this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                        {
                            interval.intStart = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                        else if (this.chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                        {
                            interval.intEnd = Convert.ToInt64(this.chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                    }
                }

                if (interval.intStart != 0 && interval.intEnd != 0)
                {
                    AnomalyRemovalState state = new AnomalyRemovalState();
                    int i_rep = 0;
                    // The job comes from the selected tab, tab 0 included; its uid is the part
                    // after the first '_' in the name of grid column 2.
                    string calc_uid = dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1];
                    state.doAction = false;
                    state.newName = "";

                    SQLiteConnection conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    conn.Open();
                    state.mycommand = new SQLiteCommand(conn);

                    // state.dt keeps this job row for the worker; column 5 is also the base of the
                    // suggested copy name.
                    state.mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    state.mycommand.Parameters.Clear();
                    state.mycommand.Parameters.AddWithValue("@jobuid", calc_uid);
                    SQLiteDataReader r1 = state.mycommand.ExecuteReader();
                    state.dt = new DataTable();
                    state.dt.Load(r1);
                    r1.Close();
                    r1.Dispose();

                    // Suggests the next copy number from the text after the last "_ANOMALY" in the
                    // last matching name returned. WellA_ANOMALY2 gives i_rep 3, and no match
                    // gives 1.
                    state.mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                    state.mycommand.Parameters.Clear();
                    state.mycommand.Parameters.AddWithValue("@jobname",
                            state.dt.Rows[0].ItemArray[5].ToString() + "_ANOMALY%");

                    SQLiteDataReader r = state.mycommand.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(r);
                    r.Close();
                    r.Dispose();
                    state.mycommand.Parameters.Clear();
                    if (dt.Rows.Count > 0)
                    {
                        i_rep = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_ANOMALY" },
                            StringSplitOptions.None)[dt.Rows[dt.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_ANOMALY" },
                            StringSplitOptions.None).Count() - 1]);
                    }
                    i_rep++;
                    dt.Dispose();

                    // As with the offset, PlotDialog(8) answers through the static
                    // custMsgBoxValue: 1 rewrites the job, 2 asks for a copy name, and any other
                    // value leaves doAction false.
                    PlotDialog.custMsgBoxValue = 0;
                    PlotDialog.custMsgBoxTitle = "Pressure Anomaly";
                    PlotDialog cm = new PlotDialog(8);
                    cm.ShowDialog();
                    cm.Dispose();

                    switch (PlotDialog.custMsgBoxValue)
                    {
                        case 1:

                            state.doAction = true;
                            break;

                        case 2:

                            state.newName = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :",
                                "Pressure Anomaly", state.dt.Rows[0].ItemArray[5].ToString() + "_ANOMALY" + i_rep, -1, -1);
                                
                            if (state.newName != "") state.doAction = true;

                            break;
                    }

                    if (state.doAction)
                    {
                        AnomalyRemovalTask task = new AnomalyRemovalTask();
                        task.state = state;
                        task.interval = interval;
                        task.pf = this;
                        task.wt = new WaitForm("Pressure anomaly removal...", 0);
                        // The worker runs with MainForm.enCI culture while the wait form blocks
                        // this handler until the worker closes it.
                        Thread thr7 = new Thread(task.Run);
                        thr7.CurrentCulture = MainForm.enCI;
                        thr7.CurrentUICulture = MainForm.enCI;
                        thr7.IsBackground = true;
                        thr7.Start();
                        task.wt.ShowDialog();
                        if (thr7.IsAlive) thr7.Abort();
                    }

                    string uid = "";

                    // The copy's uid is read as max(jobuid) on the still-open database.db
                    // connection. Without a copy, uid stays empty and the plot is repopulated.
                    if (state.newName != "" && state.doAction == true)
                    {
                        try
                        {
                            state.mycommand.CommandText = "select max(jobuid) from jobtable";
                            uid = state.mycommand.ExecuteScalar().ToString();
                        }
                        catch
                        {
                            // None
                        }
                    }

                    // conn, the shared command and the job row are released only now, after the
                    // worker's inserts and the uid lookup.
                    conn.Close();
                    conn.Dispose();
                    state.mycommand.Dispose();
                    state.dt.Dispose();

                    if (state.doAction == true)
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

        /// <summary>
        /// Loads a depth log chosen in PlotDialog(1) into depth_data and overlays it on the chart
        /// as the dummy_depth series. It then switches the form to depth mode with select, shift,
        /// stretch, undo, save and cancel buttons. PlotDialog reports the chosen log through the
        /// static depthuid, which is cleared before the dialog opens, so a cancelled dialog loads
        /// nothing.
        /// </summary>
        private void buttonAddDepthLog_Click(object sender, EventArgs e)
        {
            try
            {
                PlotDialog pd = new PlotDialog(1);
                PlotDialog.depthuid = "";
                pd.ShowDialog();

                if (PlotDialog.depthuid != "")
                {
                    // Depth logs are separate SQLite files under data\depth\ named by their uid;
                    // depthtable gives time in column 1 and depth in column 2.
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
                    // depth_data is refilled from scratch and keeps the log's times and depths as
                    // loaded, so Undo and Save can start from them.
                    depth_data.Clear();
                    depth_table d;
                    d = new depth_table();
                    int j;

                    // Save treats the first and last entries as the log's time span, so the rows
                    // are expected in time order.
                    for (j = 0; j < dt.Rows.Count; j++)
                    {
                        d.time = Convert.ToInt64(dt.Rows[j].ItemArray[1]);
                        d.depth = Convert.ToDouble(dt.Rows[j].ItemArray[2]);
                        depth_data.Add(d);
                    }

                    // An empty depthtable makes Min throw, and the outer catch reports it before
                    // the chart is changed.
                    double dmin = depth_data.Min(p => p.depth);
                    double dmax = depth_data.Max(p => p.depth);
                    // The chart is zoomed out first, so the Y scale view size read below is the
                    // one after zoom_out(true).
                    zoom_out(true);

                    // Removes a previous overlay if there is one; when there is none the lookup
                    // throws and the empty catch ignores it.
                    try
                    {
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
                        // Depths are drawn at depth / (dmax - dmin) times 95 % of the visible Y
                        // span, so the log sits on the pressure axis. Example: depths from 0 to
                        // 2000 and a span of 100 put depth 1000 at 0.5 * 100 * 0.95 = 47.5. dplot
                        // is stored so that Undo can redraw the same points.
                        d.dplot = (depth_data[j].depth / (dmax - dmin)) *
                            chartLinear.ChartAreas[0].AxisY.ScaleView.Size * 0.95;
                        depth_data[j] = d;
                        chartLinear.Series["dummy_depth"].Points.AddXY(d.time, d.dplot);
                    }

                    dt.Dispose();

                    // Depth mode starts with only Select enabled, the shift and stretch amounts at
                    // zero, and depthShiftFirst true.
                    panelMainButtons.Visible = false;
                    panelDepthButtons.Visible = true;
                    buttonDepthTimeSelect.Enabled = true;
                    buttonDepthShiftTo.Enabled = false;
                    buttonDepthStretchTo.Enabled = false;
                    buttonDepthUndo.Enabled = false;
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

        /// <summary>
        /// Writes the aligned depth into every job open in the grid tabs. The uid is collected from
        /// each tab's grid column 2, DepthWriteTask rewrites each job's sample file on a worker
        /// thread, and the form then leaves depth mode and repopulates.
        /// </summary>
        private void buttonDepthSave_Click(object sender, EventArgs e)
        {
            try
        {
                DepthWriteTask task = new DepthWriteTask();
                task.pf = this;
                task.juid = new List<string>();
                
                // task.count serves only as the counter here; Run keeps its own local counter.
                for (task.count = 0; task.count < tabControlDGV.TabCount; task.count++)
                    task.juid.Add(dgv[task.count].Columns[2].Name.Split('_')[1]);

                task.wt = new WaitForm("Saving depth values...", 0);
                Thread thr8 = new Thread(task.Run);
                thr8.CurrentCulture = MainForm.enCI;
                thr8.CurrentUICulture = MainForm.enCI;
                thr8.IsBackground = true;
                thr8.Start();
                // ShowDialog blocks until the worker closes the wait form; if the thread is still
                // alive then, it is aborted.
                task.wt.ShowDialog();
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

        /// <summary>
        /// Leaves depth mode without writing anything. The overlay is removed if it exists;
        /// depth_data and the shift and stretch fields keep their values until the next Add Depth
        /// Log resets them.
        /// </summary>
        private void buttonDepthCancel_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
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

        /// <summary>
        /// Stores the "from" time for a later shift or stretch: cell 0 of the first selected row in
        /// the current tab's grid. Shift and stretch are enabled only while their amount is still
        /// 0, so each is applied once until Undo. With no selected row, SelectedRows[0] throws and
        /// the catch reports it.
        /// </summary>
        private void buttonDepthTimeSelect_Click(object sender, EventArgs e)
        {
            try
            {
                depthTimeSelect = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);
                if (depthTimeShift == 0) buttonDepthShiftTo.Enabled = true;
                if (depthTimeStretch == 0) buttonDepthStretchTo.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Moves the whole overlay in time by the selected row's filetime minus depthTimeSelect.
        /// Example: selecting 1000 and then a row at 1060 gives depthTimeShift 60, and every
        /// point's X grows by 60. depthShiftFirst records whether this shift came before any
        /// stretch, so DepthWriteTask can replay the two in the same order.
        /// </summary>
        private void buttonDepthShiftTo_Click(object sender, EventArgs e)
        {
            try
            {
                depthTimeShift = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value) - depthTimeSelect;

                // Every point moves by the same amount, on top of any stretch already shown.
                for (int j = 0; j < chartLinear.Series["dummy_depth"].Points.Count; j++)
                {
                    chartLinear.Series["dummy_depth"].Points[j].XValue += depthTimeShift;
                }

                buttonDepthShiftTo.Enabled = false;
                buttonDepthUndo.Enabled = true;
                if (depthTimeStretch != 0) depthShiftFirst = false;
                else depthShiftFirst = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Stretches the overlay in time about its first point, so the point at depthTimeSelect
        /// moves to the selected row's filetime: x' = x0 + (x - x0)(stretch - x0)/(select - x0).
        /// Example: x0 = 1000, select = 1100 and stretch = 1200 give a factor of 2, so 1050 goes to
        /// 1100 and 1100 goes to 1200.
        /// </summary>
        private void buttonDepthStretchTo_Click(object sender, EventArgs e)
        {
            try
            {
                depthTimeStretch = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);
                depthTimeStretchSelect = depthTimeSelect;

                // Point 0 maps onto itself in the first pass, so reading Points[0] inside the loop
                // gives the same anchor for every point.
                for (int j = 0; j < chartLinear.Series["dummy_depth"].Points.Count; j++)
                {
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

        /// <summary>
        /// Redraws the overlay from depth_data's stored times and scaled depths and resets select,
        /// shift and stretch so the alignment can be done again.
        /// </summary>
        private void buttonDepthUndo_Click(object sender, EventArgs e)
        {
            try
            {
                // The empty catch ignores an absent dummy_depth series on Clear.
                try
                {
                    chartLinear.Series["dummy_depth"].Points.Clear();
                }
                catch
                {
                    // None
                }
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
        private sealed class EditInterval
        {
            /// <summary>
            /// Filetime from the IntervalStart annotation; 0 means unset.
            /// </summary>
            public long intStart;
            /// <summary>
            /// Filetime from the IntervalEnd annotation; 0 means unset.
            /// </summary>
            public long intEnd;
        }

        /// <summary>
        /// State of a temperature offset: save choice and name, database.db command, the target's
        /// jobtable row (dt_s), its data file (cnn1, mycommand1), and the gain.
        /// </summary>
        private sealed class TemperatureOffsetState
        {
            /// <summary>
            /// Set when the dialog chose to overwrite or a copy name was given; the worker clears
            /// it on failure, so the handler skips the uid lookup and the refresh.
            /// </summary>
            public bool doAction;
            /// <summary>
            /// Empty for an in-place edit; otherwise the job_name of the new copy.
            /// </summary>
            public string newName;
            /// <summary>
            /// Command on the open database.db connection, shared by the click handler and the
            /// worker.
            /// </summary>
            public SQLiteCommand mycommand;
            public DataTable dt_s;
            /// <summary>
            /// Opened by the handler on the target's sample file; the worker closes it and, for a
            /// copy, reopens it on the new file.
            /// </summary>
            public SQLiteConnection cnn1;
            public SQLiteCommand mycommand1;
            /// <summary>
            /// Loop counter shared by the handler's loops and the worker's row loop, which run one
            /// after the other.
            /// </summary>
            public int i;
            /// <summary>
            /// Temperature gain; 1 with a reference tab or when the prompt is left empty.
            /// </summary>
            public double manScale;
        }

        private sealed class TemperatureOffsetAmount
        {
            /// <summary>
            /// Added to each scaled temperature in the interval: either the mean reference
            /// difference or the converted typed offset.
            /// </summary>
            public double avgTemp;
        }

        private sealed class TemperatureOffsetTask
        {
            public TemperatureOffsetState state;
            public TemperatureOffsetAmount offset;
            public EditInterval interval;
            /// <summary>
            /// The form, used to show error messages on its own thread.
            /// </summary>
            public PlotForm pf;
            /// <summary>
            /// Wait form shown modally by the handler and closed by Run when it ends, on success or
            /// failure.
            /// </summary>
            public WaitForm wt;

            /// <summary>
            /// Temperature offset worker: within [intStart, intEnd] each temperature becomes
            /// temperature * manScale + avgTemp; other rows pass through. The result replaces the
            /// target's readings (state.cnn1), or goes to a new job when state.newName is set.
            /// </summary>
            public void Run()
            {
                try
                {
                    // The whole target calctable is read before anything is dropped or a new file
                    // is created, so every row can be written back.
                    state.mycommand1.CommandText = "select * from calctable";
                    SQLiteDataReader reader = state.mycommand1.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(reader);
                    reader.Close();
                    reader.Dispose();

                    // For a copy, a new jobtable row is inserted in its own transaction on
                    // database.db, and a new sample file named by MainForm.curDirMaxDataCount() is
                    // created.
                    if (state.newName != "")
                    {
                        int maxData = MainForm.curDirMaxDataCount();

                        state.mycommand.CommandText = "begin transaction";
                        state.mycommand.ExecuteNonQuery();

                        // Values passed for JobInsert, in order: columns 1 to 3 of the target row,
                        // maxData as the new file name, the new name, column 6, the current
                        // DateTime ticks, then columns 8 to 19.
                        SetInsertCommand(state.mycommand, JobInsert,
                                                        state.dt_s.Rows[0].ItemArray[1].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[2].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[3].ToString(),
                                                        maxData.ToString(),
                                                        state.newName,
                                                        state.dt_s.Rows[0].ItemArray[6].ToString(),
                                                        DateTime.Now.Ticks.ToString(),
                                                        state.dt_s.Rows[0].ItemArray[8].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[9].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[10].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[11].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[12].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[13].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[14].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[15].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[16].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[17].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[18].ToString(),
                                                        state.dt_s.Rows[0].ItemArray[19].ToString());
                        state.mycommand.ExecuteNonQuery();

                        state.mycommand.Parameters.Clear();
                        state.mycommand.CommandText = "commit";
                        state.mycommand.ExecuteNonQuery();

                        // The target file is closed before state.cnn1 is pointed at the new file,
                        // so the target's own readings stay untouched in the copy case.
                        state.cnn1.Close();

                        SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + maxData.ToString());

                        state.cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + maxData.ToString());
                        state.cnn1.Open();

                        state.mycommand1 = new SQLiteCommand(state.cnn1);
                        state.mycommand1.CommandText = "begin transaction";
                        state.mycommand1.ExecuteNonQuery();

                        // The transaction begun above covers table creation and every insert
                        // below, and ends with the single commit after the loop.
                        state.mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                        state.mycommand1.ExecuteNonQuery();
                        state.mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                    "filetime integer, " +
                                                    "pressure real, " +
                                                    "temperature real, " +
                                                    "rtd real, " +
                                                    "datetime text)";
                        state.mycommand1.ExecuteNonQuery();
                    }
                    else
                    {
                        // In place, the drop, the create and all inserts share one transaction
                        // committed after the loop; the recreated table has the six listed
                        // columns.
                        state.mycommand1.CommandText = "begin transaction";
                        state.mycommand1.ExecuteNonQuery();

                        state.mycommand1.CommandText = "drop table calctable";
                        state.mycommand1.ExecuteNonQuery();
                        state.mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                    "filetime integer, " +
                                                    "pressure real, " +
                                                    "temperature real, " +
                                                    "rtd real, " +
                                                    "datetime text)";
                        state.mycommand1.ExecuteNonQuery();
                    }
                    // Row layout of dt: 0 suid, 1 filetime, 2 pressure, 3 temperature, 4 rtd. Rows
                    // with filetime in [intStart, intEnd] get temperature * manScale + avgTemp;
                    // for example, 80.0 with gain 1.02 and offset -0.5 becomes 81.1. The datetime
                    // text is rebuilt from filetime seconds times 10,000,000 as DateTime ticks and
                    // formatted with MainForm.date_frmt and time_frmt.
                    for (state.i = 0; state.i < dt.Rows.Count; state.i++)
                    {
                        if (Convert.ToInt64(dt.Rows[state.i].ItemArray[1]) >= interval.intStart && Convert.ToInt64(dt.Rows[state.i].ItemArray[1]) <= interval.intEnd)
                            SetInsertCommand(state.mycommand1, CalcInsert,
                                Convert.ToInt64(dt.Rows[state.i].ItemArray[1]).ToString(),
                                dt.Rows[state.i].ItemArray[2].ToString(),
                                ((Convert.ToDouble(dt.Rows[state.i].ItemArray[3]) * state.manScale) + offset.avgTemp).ToString(),
                                dt.Rows[state.i].ItemArray[4].ToString(),
                                DateTime.FromBinary(Convert.ToInt64(dt.Rows[state.i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                        else
                            SetInsertCommand(state.mycommand1, CalcInsert,
                                Convert.ToInt64(dt.Rows[state.i].ItemArray[1]).ToString(),
                                dt.Rows[state.i].ItemArray[2].ToString(),
                                dt.Rows[state.i].ItemArray[3].ToString(),
                                dt.Rows[state.i].ItemArray[4].ToString(),
                                DateTime.FromBinary(Convert.ToInt64(dt.Rows[state.i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                        state.mycommand1.ExecuteNonQuery();
                    }

                    dt.Dispose();

                    // One commit covers the rebuilt table and every row; only the sample file's
                    // connection is closed here, while the handler closes state.mycommand's
                    // connection.
                    state.mycommand1.Parameters.Clear();
                    state.mycommand1.CommandText = "commit";
                    state.mycommand1.ExecuteNonQuery();
                    state.cnn1.Close();
                }
                catch (Exception ex)
                {
                    // The error is shown on the form's thread, and doAction is cleared so the
                    // handler skips both the max(jobuid) lookup and the refresh.
                    pf.Invoke((Action)(() => MessageBox.Show(ex.Message, "Error - buttonDataTOffset_Click :(")));
                    state.doAction = false;
                }

                while (!wt.InvokeRequired) Thread.Sleep(10);
                // The loop above waits until the wait form has a handle (InvokeRequired is false
                // before one exists); Close and Dispose are then posted to the UI thread, and
                // Close ends ShowDialog in the handler.
                wt.BeginInvoke((Action)(() => wt.Close()));
                wt.BeginInvoke((Action)(() => wt.Dispose()));
            }
        }

        private sealed class AnomalyInterval
        {
            /// <summary>
            /// Filetime from the IntervalStart annotation; 0 means unset.
            /// </summary>
            public long intStart;
            /// <summary>
            /// Filetime from the IntervalEnd annotation; 0 means unset.
            /// </summary>
            public long intEnd;
        }

        /// <summary>
        /// State of an anomaly removal: save choice and name, database.db command and the job's
        /// jobtable row.
        /// </summary>
        private sealed class AnomalyRemovalState
        {
            /// <summary>
            /// True after the overwrite choice or a non-empty copy name; the worker clears it on
            /// failure.
            /// </summary>
            public bool doAction;
            /// <summary>
            /// Empty for an in-place rewrite; otherwise the new job's name.
            /// </summary>
            public string newName;
            /// <summary>
            /// Command on the handler's open database.db connection, used by the worker for the
            /// copy's jobtable insert and by the handler afterwards.
            /// </summary>
            public SQLiteCommand mycommand;
            public DataTable dt;
        }

        private sealed class AnomalyRemovalTask
        {
            public AnomalyRemovalState state;
            public AnomalyInterval interval;
            /// <summary>
            /// The form, used to show error messages on its own thread.
            /// </summary>
            public PlotForm pf;
            /// <summary>
            /// Wait form the handler shows modally; Run closes it at the end.
            /// </summary>
            public WaitForm wt;

            /// <summary>
            /// Pressure anomaly removal worker: pressures strictly inside (intStart, intEnd) are
            /// replaced by the straight line through the interval's first and last samples; all
            /// other values are copied. The result replaces the job's readings, or goes to a new
            /// job when state.newName is set.
            /// </summary>
            public void Run()
            {
            try
            {
                SQLiteConnection dbConnection;
                SQLiteCommand sqlite_cmd;
                SQLiteDataReader sqlite_datareader;
                DataTable dt1;

                // Column 4 of the first state.dt row names the job's sample file
                // under data\, and columns 1 to 17 feed the copied job row below.
                dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + state.dt.Rows[0][4]);
                dbConnection.Open();
                sqlite_cmd = new SQLiteCommand(dbConnection);
                // The window is read with inclusive bounds; its first and last rows are the end
                // points of the straight line.
                sqlite_cmd.CommandText = "select * from calctable where filetime >= " + interval.intStart + " and filetime <= " + interval.intEnd;                        
                sqlite_datareader = sqlite_cmd.ExecuteReader();

                dt1 = new DataTable();
                dt1.Load(sqlite_datareader);
                sqlite_datareader.Close();
                sqlite_datareader.Dispose();

                double p_a;
                double p_b;

                double t;
                double t1;
                double p, p1;
                double t_a;
                double t_b;
                double r_a;
                double r_b;

                p_a = 0.0;
                p_b = 0.0;

                t1 = 0.0;
                p1 = 0.0;
                p = 0.0;
                t = 0.0;
                t_a = 0.0;
                t_b = 0.0;
                r_a = 0.0;
                r_b = 0.0;

                // t and t1 hold the window's first and last filetimes, and p and p1 its first and
                // last pressures. With no rows in the window, Rows[0] throws and the catch reports
                // it.
                t = Convert.ToInt64(dt1.Rows[0].ItemArray[1]);
                t1 = Convert.ToInt64(dt1.Rows[dt1.Rows.Count - 1].ItemArray[1]);
                p = Convert.ToDouble(dt1.Rows[0].ItemArray[2]);
                p1 = Convert.ToDouble(dt1.Rows[dt1.Rows.Count - 1].ItemArray[2]);

                // The pressure line is value = p_a * filetime + p_b through the window's end
                // samples. Example: (1000, 500) and (1100, 520) give p_a = 0.2 and p_b = 300, so
                // filetime 1050 becomes 510.
                p_a = (p1 - p) / (t1 - t);
                p_b = p - p_a * t;

                p = Convert.ToDouble(dt1.Rows[0].ItemArray[3]);
                p1 = Convert.ToDouble(dt1.Rows[dt1.Rows.Count - 1].ItemArray[3]);
                t_a = (p1 - p) / (t1 - t);
                t_b = p - t_a * t;

                p = Convert.ToDouble(dt1.Rows[0].ItemArray[4]);
                p1 = Convert.ToDouble(dt1.Rows[dt1.Rows.Count - 1].ItemArray[4]);
                r_a = (p1 - p) / (t1 - t);
                r_b = p - r_a * t;

                // The whole table is then loaded into dt1, replacing the window rows, because
                // every row is written back.
                sqlite_cmd.CommandText = "select * from calctable";
                sqlite_datareader = sqlite_cmd.ExecuteReader();

                dt1 = new DataTable();
                dt1.Load(sqlite_datareader);
                sqlite_datareader.Close();
                sqlite_datareader.Dispose();
                // In place, a depth column from an earlier Depth Save is written back: the file keeps
                // its depth table, and its readers select depth.
                bool isDepth = state.newName == "" && dt1.Columns.Contains("depth");

                // For a copy, the job row is inserted into database.db and committed before the
                // new sample file exists.
                if (state.newName != "")
                {
                    Int32 name;
                    name = MainForm.curDirMaxDataCount();

                    state.mycommand.CommandText = "begin transaction";
                    state.mycommand.ExecuteNonQuery();

                    state.mycommand.CommandText =
                    "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, run, notes, toolsn, date_start, date_end) values(" +
                    "@configuid, @calibuid, @raw_ind, @calc_ind, @job_name, @job_size, @date_ret, @wellname, @uwi, @field, @formation, @oil_company, @survey_type, @gauge_pos, @run, @notes, @toolsn, @date_start, @date_end)";
                    state.mycommand.Parameters.Clear();
                    state.mycommand.Parameters.AddWithValue("@configuid", state.dt.Rows[0][1].ToString());
                    state.mycommand.Parameters.AddWithValue("@calibuid", state.dt.Rows[0][2].ToString());
                    state.mycommand.Parameters.AddWithValue("@raw_ind", state.dt.Rows[0][3].ToString());
                    state.mycommand.Parameters.AddWithValue("@calc_ind", name.ToString());
                    state.mycommand.Parameters.AddWithValue("@job_name", state.newName);
                    state.mycommand.Parameters.AddWithValue("@job_size", state.dt.Rows[0][6].ToString());
                    state.mycommand.Parameters.AddWithValue("@date_ret", System.DateTime.Now.Ticks.ToString());
                    state.mycommand.Parameters.AddWithValue("@wellname", state.dt.Rows[0][8].ToString());
                    state.mycommand.Parameters.AddWithValue("@uwi", state.dt.Rows[0][9].ToString());
                    state.mycommand.Parameters.AddWithValue("@field", state.dt.Rows[0][10].ToString());
                    state.mycommand.Parameters.AddWithValue("@formation", state.dt.Rows[0][11].ToString());
                    state.mycommand.Parameters.AddWithValue("@oil_company", state.dt.Rows[0][12].ToString());
                    state.mycommand.Parameters.AddWithValue("@survey_type", state.dt.Rows[0][13].ToString());
                    state.mycommand.Parameters.AddWithValue("@gauge_pos", state.dt.Rows[0][14].ToString());
                    state.mycommand.Parameters.AddWithValue("@run", state.dt.Rows[0][15].ToString());
                    state.mycommand.Parameters.AddWithValue("@notes", state.dt.Rows[0][16].ToString());
                    state.mycommand.Parameters.AddWithValue("@toolsn", state.dt.Rows[0][17].ToString());
                    // date_start and date_end come from the first and last filetimes of the whole
                    // table, multiplied by 10,000,000 to give DateTime ticks.
                    state.mycommand.Parameters.AddWithValue("@date_start", (Convert.ToInt64(dt1.Rows[0].ItemArray[1]) * 10000000).ToString());
                    state.mycommand.Parameters.AddWithValue("@date_end", (Convert.ToInt64(dt1.Rows[dt1.Rows.Count - 1].ItemArray[1]) * 10000000).ToString());

                    state.mycommand.ExecuteNonQuery();
                    state.mycommand.Parameters.Clear();

                    state.mycommand.CommandText = "commit";
                    state.mycommand.ExecuteNonQuery();

                    // The source file is closed only after dt1 holds all its rows; the copy goes
                    // to a new file named by curDirMaxDataCount, the same number stored as
                    // calc_ind above.
                    dbConnection.Close();
                    SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + name.ToString());
                    dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + name.ToString());
                    dbConnection.Open();
                    sqlite_cmd = new SQLiteCommand(dbConnection);

                    sqlite_cmd.CommandText = "begin transaction";
                    sqlite_cmd.ExecuteNonQuery();

                    sqlite_cmd.CommandText = "create table if not exists smooth(suid integer primary key)";
                    sqlite_cmd.ExecuteNonQuery();

                    sqlite_cmd.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text)";
                    sqlite_cmd.ExecuteNonQuery();
                }
                else
                {
                    // In place, the drop, the recreate and all inserts run in one transaction
                    // committed after the loop.
                    sqlite_cmd.CommandText = "begin transaction";
                    sqlite_cmd.ExecuteNonQuery();

                    sqlite_cmd.CommandText = "drop table calctable";
                    sqlite_cmd.ExecuteNonQuery();

                    sqlite_cmd.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text" + (isDepth ? ", depth text" : "") + ")";
                    sqlite_cmd.ExecuteNonQuery();
                }

                int i;
                // Rows are written in dt1 order, so suids are assigned again in that order by the
                // rebuilt table.
                for (i = 0; i < dt1.Rows.Count; i++)
                {
                    // The depth value is bound as the @depth parameter, while the other values go
                    // into the SQL text as quoted strings.
                    if (isDepth)
                    {
                        sqlite_cmd.Parameters.Clear();
                        sqlite_cmd.Parameters.AddWithValue("@depth", dt1.Rows[i].ItemArray[6].ToString());
                    }
                    // Both bounds are exclusive here, unlike the inclusive window read; at the
                    // window's first and last samples the line equals the stored pressure anyway.
                    if ((Convert.ToInt64(dt1.Rows[i].ItemArray[1]) > interval.intStart &&
                        Convert.ToInt64(dt1.Rows[i].ItemArray[1]) < interval.intEnd))
                    {                                
                        p = p_a * Convert.ToInt64(dt1.Rows[i].ItemArray[1]) + p_b;                                
                        // Temperature and rtd of replaced rows keep their stored values; t and t1
                        // are reused only to hold them.
                        t = Convert.ToDouble(dt1.Rows[i].ItemArray[3]);                                
                        t1 = Convert.ToDouble(dt1.Rows[i].ItemArray[4]);                                
                        // The new pressure is written with p.ToString(), formatted under the
                        // worker's MainForm.enCI culture.
                        sqlite_cmd.CommandText =
                        "insert into calctable(filetime, pressure, temperature, rtd, datetime" + (isDepth ? ", depth" : "") + ") values('" +
                        dt1.Rows[i].ItemArray[1].ToString() + "','" +
                        p.ToString() + "','" +
                        t.ToString() + "','" +
                        t1.ToString() + "','" +
                        System.DateTime.FromBinary(Convert.ToInt64(dt1.Rows[i].ItemArray[1]) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt) +
                        "'" + (isDepth ? ", @depth" : "") + ")";

                        sqlite_cmd.ExecuteNonQuery();
                    }
                    else
                    {
                    // Rows outside the window are copied unchanged, with datetime rebuilt from
                    // filetime.
                    sqlite_cmd.CommandText =
                        "insert into calctable(filetime, pressure, temperature, rtd, datetime" + (isDepth ? ", depth" : "") + ") values('" +
                        dt1.Rows[i].ItemArray[1].ToString() + "','" +
                        dt1.Rows[i].ItemArray[2].ToString() + "','" +
                        dt1.Rows[i].ItemArray[3].ToString() + "','" +
                        dt1.Rows[i].ItemArray[4].ToString() + "','" +
                        System.DateTime.FromBinary(Convert.ToInt64(dt1.Rows[i].ItemArray[1]) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt) +
                        "'" + (isDepth ? ", @depth" : "") + ")";

                    sqlite_cmd.ExecuteNonQuery();
                    }
                }

                // One commit covers the table rebuild and every row.
                sqlite_cmd.CommandText = "commit";
                sqlite_cmd.ExecuteNonQuery();

                dbConnection.Close();
                dbConnection.Dispose();
                sqlite_cmd.Dispose();
                dt1.Dispose();
            }
            catch (Exception ex)
            {
                // The delegate runs on the generation thread, so the message box is shown
                // on the form's thread.
                if (pf.InvokeRequired)
                    pf.Invoke((MethodInvoker)delegate
                    {                            
                        MessageBox.Show(ex.Message, "Error - buttonDataAnomaly_Click :(");
                    });
                // Clearing doAction stops the handler from looking up a new uid and refreshing the
                // plot.
                state.doAction = false;
            }

                while (!wt.InvokeRequired) Thread.Sleep(10);
                // Once the wait form has a handle, Close and Dispose are posted to the UI thread;
                // Close ends the handler's ShowDialog.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
        }

        /// <summary>
        /// Depth write: one job uid a tab.
        /// </summary>
        private sealed class DepthWriteTask
        {
            /// <summary>
            /// The form whose depth_data and depthTime* fields the worker reads.
            /// </summary>
            public PlotForm pf;
            /// <summary>
            /// Job uids, one per grid tab, in tab order.
            /// </summary>
            public List<string> juid;
            /// <summary>
            /// Counter used only by buttonDepthSave_Click while it fills juid.
            /// </summary>
            public int count;
            /// <summary>
            /// Wait form shown modally by the handler and closed by Run.
            /// </summary>
            public WaitForm wt;

            /// <summary>
            /// Depth write worker: the depth log's times, shifted and stretched as shown, are
            /// interpolated onto every filetime of each job in juid; each data file is rewritten
            /// with a depth column and a depth table.
            /// </summary>
            public void Run()
            {
            try
            {
                int i;

                List<double> time;
                double a, b;
                double tm0;
                double p_from;
                double p_to;
                double value;
                double dpth;

                SQLiteConnection dbConnection;
                SQLiteCommand sqlite_cmd;
                SQLiteConnection dataConnection;
                SQLiteCommand data_cmd;
                DataTable dt;
                SQLiteDataReader sqlite_datareader;

                time = new List<double>();

                time.Clear();
                // Rebuilds the overlay's times from depth_data by replaying the chart edits. With
                // a stretch, depthShiftFirst chooses the order: shift first and then stretch about
                // the shifted first point, or stretch about the unshifted first point and then
                // shift. Example with the shift first: first time 1000, shift 50, stretch select
                // 1100 and stretch 1250 give a factor of (1250 - 1050)/(1100 - 1050) = 4, so 1020
                // becomes 1050 + 20 * 4 = 1130.
                for (i = 0; i < pf.depth_data.Count; i++)
                {
                    if (pf.depthTimeStretch != 0)
                    {
                        if (pf.depthShiftFirst == true)
                            time.Add(pf.depth_data[0].time + pf.depthTimeShift +
                                  (pf.depth_data[i].time + pf.depthTimeShift -
                                  (pf.depth_data[0].time + pf.depthTimeShift)) *
                                  (pf.depthTimeStretch - (pf.depth_data[0].time + pf.depthTimeShift)) /
                                  (pf.depthTimeStretchSelect - (pf.depth_data[0].time + pf.depthTimeShift)));
                        else
                            time.Add(pf.depth_data[0].time +
                                  (pf.depth_data[i].time - pf.depth_data[0].time) *
                                  (pf.depthTimeStretch - pf.depth_data[0].time) /
                                  (pf.depthTimeStretchSelect - pf.depth_data[0].time) + pf.depthTimeShift);
                    }
                    else
                    {
                        // Without a stretch, every time moves only by depthTimeShift, which is 0
                        // when no shift was made.
                        time.Add(pf.depth_data[i].time + pf.depthTimeShift);
                    }
                }

                // Each job gets its own connections; database.db supplies the jobtable row whose
                // column 4 names the sample file under data\.
                for (int count = 0; count < juid.Count; count++)
                {
                    dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    dbConnection.Open();
                    sqlite_cmd = new SQLiteCommand(dbConnection);
                    dt = new DataTable();
                    sqlite_cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                    sqlite_cmd.Parameters.AddWithValue("@jobuid", juid[count]);
                    sqlite_datareader = sqlite_cmd.ExecuteReader();
                    dt.Load(sqlite_datareader);
                    sqlite_datareader.Close();
                    sqlite_datareader.Dispose();

                    dataConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt.Rows[0][4]);
                    dataConnection.Open();
                    data_cmd = new SQLiteCommand(dataConnection);
                    // datat holds the job's filetimes inside the log's span, from the first to the
                    // last rebuilt time; only these rows get a depth value.
                    data_cmd.CommandText = "select filetime from calctable where filetime >= " + time[0].ToString() + " and filetime <= " + time[time.Count - 1].ToString();
                    DataTable datat = new DataTable();
                    sqlite_datareader = data_cmd.ExecuteReader();
                    datat.Load(sqlite_datareader);
                    sqlite_datareader.Close();
                    sqlite_datareader.Dispose();

                    try
                    {
                        // Adding the column fails when the file already has one from an earlier
                        // save; the empty catch then keeps the existing column.
                        data_cmd.CommandText = "alter table calctable add column depth text";
                        data_cmd.ExecuteNonQuery();
                    }
                    catch { }

                    // dt1 is the full table including depth; the data file is closed after this
                    // read and is replaced, not updated.
                    data_cmd.CommandText = "select * from calctable";
                    DataTable dt1 = new DataTable();
                    sqlite_datareader = data_cmd.ExecuteReader();
                    dt1.Load(sqlite_datareader);
                    sqlite_datareader.Close();
                    sqlite_datareader.Dispose();
                    dataConnection.Close();
                    dataConnection.Dispose();
                    data_cmd.Dispose();

                    dt1.Columns["depth"].DefaultValue = "";

                    // The new file is written beside database.db and replaces the old one only
                    // once it is complete. Only calctable is carried over; smooth and depth are
                    // recreated empty.
                    SQLiteConnection.CreateFile(MainForm.cur_dir + dt.Rows[0][4].ToString() + ".tmp");
                    SQLiteConnection dbConnection2;
                    SQLiteCommand sqlite_cmd2;
                    dbConnection2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + dt.Rows[0][4].ToString() + ".tmp");
                    dbConnection2.Open();
                    sqlite_cmd2 = new SQLiteCommand(dbConnection2);

                    sqlite_cmd2.CommandText = "create table if not exists calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text, depth text)";
                    sqlite_cmd2.ExecuteNonQuery();

                    sqlite_cmd2.CommandText = "create table if not exists smooth(suid integer primary key)";
                    sqlite_cmd2.ExecuteNonQuery();

                    sqlite_cmd2.CommandText = "create table if not exists depth(duid integer primary key)";
                    sqlite_cmd2.ExecuteNonQuery();

                    // j is the dt1 row index being filled, k is the log index the next search
                    // starts from, and converged marks that j has been set from the first matched
                    // filetime.
                    int j = 0;
                    bool converged = false;
                    int k = 0;

                    for (i = 0; i < datat.Rows.Count; i++)
                    {
                        if (k < time.Count)
                        {
                            int b1;
                            int b2;

                            b1 = k;
                            b2 = k;

                            // These are the same bracketing walks as in the temperature offset:
                            // after the step below, b1 is the last log time at or before the
                            // filetime and b2 the first at or after it. Example: log times 100,
                            // 110, 120 and filetime 104 give b1 = 0 and b2 = 1.
                            if (time[b1] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                while (time[b1] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b1 != 0)
                                    if ((b1 - 1) >= 0) b1--;
                            if (time[b1] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                while (time[b1] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b1 != (time.Count - 1))
                                    if ((b1 + 1) < time.Count) b1++;
                            if (time[b2] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                while (time[b2] <= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b2 != (time.Count - 1))
                                    if ((b2 + 1) < time.Count) b2++;
                            if (time[b2] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                while (time[b2] >= Convert.ToDouble(datat.Rows[i].ItemArray[0]) && b2 != 0)
                                    if ((b2 - 1) >= 0) b2--;

                            if ((b1 - 1) >= 0) b1--;
                            if ((b2 + 1) < time.Count) b2++;

                            // The next filetime's search starts from b1.
                            k = b1;

                            if (converged == false && k < time.Count)
                            {
                                // The first matched filetime sets j to the suid of the dt1 row
                                // with that filetime, minus one, and j then advances one row per
                                // filetime. This lines up only while each dt1 row sits at index
                                // suid - 1 and datat and dt1 share the same filetime order.
                                j = Convert.ToInt32(dt1.Select("filetime = " + datat.Rows[i].ItemArray[0])[0].ItemArray[0]) - 1;
                                converged = true;
                            }

                            if (converged == true)
                            {
                                // An exact log time copies its depth as it stands.
                                if (time[b1] == Convert.ToDouble(datat.Rows[i].ItemArray[0]))
                                {
                                    dt1.Rows[j][6] = pf.depth_data[b1].depth;
                                    j++;

                                    continue;
                                }

                                // Otherwise the depth is interpolated between the two bracketing
                                // log points. Example: depth 500 at time 100 and 520 at time 110
                                // give a = 2 and b = 300, so filetime 104 gets 508.
                                tm0 = time[b1];
                                p_to = time[b2];
                                value = pf.depth_data[b1].depth;
                                dpth = pf.depth_data[b2].depth;

                                a = (dpth - value) / (p_to - tm0);
                                b = value - a * tm0;

                                p_from = Convert.ToDouble(datat.Rows[i].ItemArray[0]);

                                value = a * p_from + b;

                                dt1.Rows[j][6] = value;

                                j++;
                            }
                        }
                    }

                    // All rows go into the temporary file in one transaction, in dt1 order. Rows
                    // outside the log's span keep the depth they were loaded with, and a NULL
                    // depth concatenates as empty text.
                    sqlite_cmd2.CommandText = "begin transaction";
                    sqlite_cmd2.ExecuteNonQuery();

                    for (i = 0; i < dt1.Rows.Count; i++)
                    {
                        // The datetime text in column 5 is copied rather than rebuilt, and suid is
                        // left to the new table.
                        sqlite_cmd2.CommandText =
                        "insert into calctable(filetime, pressure, temperature, rtd, datetime, depth) values('" +
                        dt1.Rows[i].ItemArray[1] + "','" +
                        dt1.Rows[i].ItemArray[2] + "','" +
                        dt1.Rows[i].ItemArray[3] + "','" +
                        dt1.Rows[i].ItemArray[4] + "','" +
                        dt1.Rows[i].ItemArray[5] + "','" +
                        dt1.Rows[i].ItemArray[6] + "')";

                        sqlite_cmd2.ExecuteNonQuery();
                    }

                    sqlite_cmd2.CommandText = "commit";
                    sqlite_cmd2.ExecuteNonQuery();

                    dbConnection2.Close();
                    dbConnection2.Dispose();
                    sqlite_cmd2.Dispose();
                    // File.Move needs the target name free, so the old data file is deleted first
                    // and the committed temporary file then takes its name under data\.
                    File.Delete(MainForm.cur_dir + "data\\" + dt.Rows[0][4].ToString());
                    File.Move(MainForm.cur_dir + dt.Rows[0][4].ToString() + ".tmp", MainForm.cur_dir + "data\\" + dt.Rows[0][4].ToString());

                    // database.db is opened per job only for the jobtable read, and is closed once
                    // that job's file has been replaced.
                    dbConnection.Close();
                    dbConnection.Dispose();
                    sqlite_cmd.Dispose();
                    dt.Dispose();
                    datat.Dispose();
                    dt1.Dispose();
                }
            }
            catch (Exception ex)
            {
                // A failure stops the remaining jobs; files already rewritten keep their new
                // contents.
                if (pf.InvokeRequired)
                    pf.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(ex.Message, "Error - buttonDepthSave_Click:(");
                    });
            }

                while (!wt.InvokeRequired) Thread.Sleep(10);
                // Once the wait form has a handle, Close is posted to the UI thread; this ends the
                // handler's ShowDialog.
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke(new Action(() => wt.Close()));
                    wt.BeginInvoke(new Action(() => wt.Dispose()));
                }
            }
        }
    }
}
