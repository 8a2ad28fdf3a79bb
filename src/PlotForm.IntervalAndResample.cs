/*
 * Lets the user mark an interval on the linear chart with two vertical line annotations, a green
 * start and a salmon end, keep them drawn to the current view, and resample the data that lies
 * between them. The interval bounds live only in the annotation Tag strings "IntervalStart=<x>"
 * and "IntervalEnd=<x>", and each method re-parses them from chartLinear.Annotations, so those
 * tags are the shared state. The start and end buttons replace any marker of their own kind and
 * refuse a start that is not below the end. The resample handler needs both markers and looks up
 * the job's data file in database.db. It asks for a new rate and whether to overwrite or save
 * under a new name, runs ResampleTask on a worker thread behind a WaitForm, then reloads the plot.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms.DataVisualization.Charting;
using DataVisualization = System.Windows.Forms.DataVisualization;

namespace Dashboard_Professional {
    public partial class PlotForm : Form {

        /// <summary>
        /// Places the start marker at the X cursor; the tag stores the position rounded by
        /// Convert.ToInt64 (1234.6 becomes 1235), while the drawn line sits at the unrounded cursor
        /// position until redrawChartLineAnnot rebuilds it from the tag.
        /// </summary>
        private void buttonIntervalStart_Click(object sender, EventArgs e) {
            try {
                int i;
                double viewScaleY = 0, viewScaleX = 0;
                long intEnd = 0, intStart = 0;

                DataVisualization.Charting.LineAnnotation lineAnnotation = new DataVisualization.Charting.LineAnnotation();

                // Data units per percent of the chart control: the visible axis span divided by
                // the inner plot's share of the control, since Position is percent of the chart
                // and InnerPlotPosition is percent of the area; e.g. Y view 0..200 with area
                // height 80 and inner height 75 gives 200 / 60 ≈ 3.33.
                viewScaleX = (chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMinimum) / ((chartLinear.ChartAreas[0].Position.Width / 100d * chartLinear.ChartAreas[0].InnerPlotPosition.Width));
                viewScaleY = (chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / ((chartLinear.ChartAreas[0].Position.Height / 100d * chartLinear.ChartAreas[0].InnerPlotPosition.Height));

                lineAnnotation.LineColor = System.Drawing.Color.LimeGreen;
                lineAnnotation.AllowMoving = false;
                lineAnnotation.AllowResizing = false;
                lineAnnotation.AllowSelecting = false;
                lineAnnotation.LineWidth = 2;
                lineAnnotation.Y = chartLinear.ChartAreas[0].AxisY.ScaleView.Position;
                lineAnnotation.X = chartLinear.ChartAreas[0].CursorX.Position;
                // Annotation height is in chart percent, so the visible Y span divided by units
                // per percent is the plot's height; with the numbers above 200 / 3.33 gives 60,
                // used as -60 so the line anchored at the view's bottom value covers the whole
                // visible range.
                lineAnnotation.Height = (chartLinear.ChartAreas[0].AxisY.ScaleView.Size * -1) / viewScaleY;
                // Zero width keeps the line vertical at X.
                lineAnnotation.Width = 0;
                lineAnnotation.Tag = "IntervalStart=" + Convert.ToInt64(chartLinear.ChartAreas[0].CursorX.Position);

                intStart = Convert.ToInt64(chartLinear.ChartAreas[0].CursorX.Position);

                // Reads the end marker's value and removes every existing start marker; after a
                // removal i is set to -1 so the scan restarts at index 0, because RemoveAt shifts
                // the later annotations down, and the end value is simply read again on the new
                // pass.
                for(i = 0; i < chartLinear.Annotations.Count; i++){
                    if(chartLinear.Annotations[i].GetType().Name == "LineAnnotation"){
                        if(chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                            intEnd = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        if(chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart")){
                            chartLinear.Annotations.RemoveAt(i);
                            i = -1;
                        }
                    }
                }

                // An end of 0 counts as no end marker, so a start is then always accepted;
                // otherwise the start must be strictly below the end, e.g. end 500 with start 500
                // is refused.
                if (intEnd == 0 || intEnd > intStart){
                    chartLinear.Annotations.Add(lineAnnotation);
                    // Binding the new annotation to the area's axes makes its X and Y count as
                    // axis values rather than chart percentages.
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisX = chartLinear.ChartAreas[0].AxisX;
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisY = chartLinear.ChartAreas[0].AxisY;
                }
                else{
                    MessageBox.Show("Interval Start must be less than Interval End.", "Error :(");
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error - buttonIntervalStart_Click :(");
            }
        }

        /// <summary>
        /// Mirror of buttonIntervalStart_Click for the end marker, with its own colour and tag,
        /// checked against the start marker's value.
        /// </summary>
        private void buttonIntervalEnd_Click(object sender, EventArgs e) {
            try {
                int i;
                double viewScaleY = 0, viewScaleX = 0;
                long intEnd = 0, intStart = 0;

                DataVisualization.Charting.LineAnnotation lineAnnotation = new DataVisualization.Charting.LineAnnotation();

                viewScaleX = (chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMinimum) / ((chartLinear.ChartAreas[0].Position.Width / 100d * chartLinear.ChartAreas[0].InnerPlotPosition.Width));
                viewScaleY = (chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / ((chartLinear.ChartAreas[0].Position.Height / 100d * chartLinear.ChartAreas[0].InnerPlotPosition.Height));

                lineAnnotation.LineColor = System.Drawing.Color.LightSalmon;
                lineAnnotation.AllowMoving = false;
                lineAnnotation.AllowResizing = false;
                lineAnnotation.AllowSelecting = false;
                lineAnnotation.LineWidth = 2;
                lineAnnotation.Y = chartLinear.ChartAreas[0].AxisY.ScaleView.Position;
                lineAnnotation.X = chartLinear.ChartAreas[0].CursorX.Position;
                lineAnnotation.Height = (chartLinear.ChartAreas[0].AxisY.ScaleView.Size * -1) / viewScaleY;
                lineAnnotation.Width = 0;
                lineAnnotation.Tag = "IntervalEnd=" + Convert.ToInt64(chartLinear.ChartAreas[0].CursorX.Position);

                intEnd = Convert.ToInt64(chartLinear.ChartAreas[0].CursorX.Position);

                // Same restart-on-removal scan as for the start marker: picks up the start value
                // and removes every older end marker.
                for(i = 0; i < chartLinear.Annotations.Count; i++){
                    if(chartLinear.Annotations[i].GetType().Name == "LineAnnotation"){
                        if(chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                            intStart = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        if(chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd")){
                            chartLinear.Annotations.RemoveAt(i);
                            i = -1;
                        }
                    }
                }

                // A start of 0 counts as no start marker; otherwise the end must be strictly above
                // the start.
                if (intStart == 0 || intEnd > intStart){
                    chartLinear.Annotations.Add(lineAnnotation);
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisX = chartLinear.ChartAreas[0].AxisX;
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisY = chartLinear.ChartAreas[0].AxisY;
                }
                else{
                    MessageBox.Show("Interval End must be greater than Interval Start.", "Error :(");
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error - buttonIntervalEnd_Click :(");
            }
        }

        /// <summary>
        /// Recreates both markers from their tag values so that their anchor and height match the
        /// current Y view; every exception is swallowed, so a failure leaves whatever markers
        /// already exist or were added before it.
        /// </summary>
        private void redrawChartLineAnnot() {
            try {
                int i;
                double viewScaleY = 0, viewScaleX = 0;

                viewScaleX = (chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisX.ScaleView.ViewMinimum) / ((chartLinear.ChartAreas[0].Position.Width / 100d * chartLinear.ChartAreas[0].InnerPlotPosition.Width));
                viewScaleY = (chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartLinear.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / ((chartLinear.ChartAreas[0].Position.Height / 100d * chartLinear.ChartAreas[0].InnerPlotPosition.Height));

                DataVisualization.Charting.LineAnnotation lnnt;
                long intStart = 0, intEnd = 0;
                // If several markers of one kind exist, the last one in the collection supplies
                // the value.
                for(i = 0; i < chartLinear.Annotations.Count; i++){
                    if(chartLinear.Annotations[i].GetType().Name == "LineAnnotation"){
                        if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                            intStart = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        else if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                            intEnd = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                    }
                }

                // Zero means no start marker, so nothing is rebuilt for it.
                if(intStart != 0){
                    lnnt = new DataVisualization.Charting.LineAnnotation();
                    lnnt.LineColor = System.Drawing.Color.LimeGreen;
                    lnnt.AllowMoving = false;
                    lnnt.AllowResizing = false;
                    lnnt.AllowSelecting = false;
                    lnnt.LineWidth = 2;
                    lnnt.Y = chartLinear.ChartAreas[0].AxisY.ScaleView.Position;
                    // X comes from the rounded tag value, so after a redraw the line sits on that
                    // whole number.
                    lnnt.X = intStart;
                    lnnt.Height = (chartLinear.ChartAreas[0].AxisY.ScaleView.Size * -1) / viewScaleY;
                    lnnt.Width = 0;
                    lnnt.Tag = "IntervalStart=" + intStart;

                    // Removes all old start markers before adding the rebuilt one, so exactly one
                    // remains.
                    for(i = 0; i < chartLinear.Annotations.Count; i++){
                        if(chartLinear.Annotations[i].GetType().Name == "LineAnnotation"){
                            if(chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart")){
                                chartLinear.Annotations.RemoveAt(i);
                                i = -1;
                            }
                        }
                    }

                    chartLinear.Annotations.Add(lnnt);
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisX = chartLinear.ChartAreas[0].AxisX;
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisY = chartLinear.ChartAreas[0].AxisY;
                }

                // Same rebuild for the end marker, skipped when no end value was found.
                if(intEnd != 0){
                    lnnt = new DataVisualization.Charting.LineAnnotation();

                    lnnt.LineColor = System.Drawing.Color.LightSalmon;
                    lnnt.AllowMoving = false;
                    lnnt.AllowResizing = false;
                    lnnt.AllowSelecting = false;
                    lnnt.LineWidth = 2;
                    lnnt.Y = chartLinear.ChartAreas[0].AxisY.ScaleView.Position;
                    lnnt.X = intEnd;
                    lnnt.Height = (chartLinear.ChartAreas[0].AxisY.ScaleView.Size * -1) / viewScaleY;
                    lnnt.Width = 0;
                    lnnt.Tag = "IntervalEnd=" + intEnd;

                    for(i = 0; i < chartLinear.Annotations.Count; i++){
                        if(chartLinear.Annotations[i].GetType().Name == "LineAnnotation"){
                            if(chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd")){
                                chartLinear.Annotations.RemoveAt(i);
                                i = -1;
                            }
                        }
                    }

                    chartLinear.Annotations.Add(lnnt);
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisX = chartLinear.ChartAreas[0].AxisX;
                    chartLinear.Annotations[chartLinear.Annotations.Count - 1].AxisY = chartLinear.ChartAreas[0].AxisY;
                }

            }
            catch { }
        }

        /// <summary>
        /// Resamples the data between the two markers for the job shown in the selected tab, either
        /// in place or into a new job.
        /// </summary>
        private void buttonDataResample_Click(object sender, EventArgs e) {
            try {
                string sJobUID;
                int t = 0, resampleno = 0;
                string oldSample = "", newName = "", newjob_uid = "";
                SQLiteConnection cnn; SQLiteDataReader sql_rd;
                long intStart = 0, intEnd = 0;
                for (int i = 0; i < chartLinear.Annotations.Count; i++) {
                    if (chartLinear.Annotations[i].GetType().Name == "LineAnnotation") {
                        if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                            intStart = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        else if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                            intEnd = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                    }
                }
                // Both markers are required; a marker at position 0 reads as missing here too.
                if ((intStart != 0) && (intEnd != 0)) {
                    oldSample = "";
                    // The job uid is the second '_'-separated piece of the third column's name in
                    // the current tab's grid, e.g. "x_42_y" gives "42".
                    sJobUID = (dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_'))[1];
                    
                    // cur_dir is joined straight to the file name, so it must end with a path
                    // separator.
                    cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    cnn.Open(); 
                    SQLiteCommand mycommand = new SQLiteCommand(cnn);
                    mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    mycommand.Parameters.AddWithValue("@jobuid", sJobUID);
                    sql_rd = mycommand.ExecuteReader(); 
                     
                    DataTable dt = new DataTable();
                    dt.Load(sql_rd); 
                    sql_rd.Close(); sql_rd.Dispose();

                    // Column 4 of the job row names the job's data file under the data folder;
                    // Rows[0] throws when no job matches, which the outer handler reports.
                    SQLiteConnection cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                    cnn1.Open();
                    SQLiteCommand mycommand1 = new SQLiteCommand(cnn1);
                    // Both bounds are inclusive and are placed into the SQL as plain numbers.
                    mycommand1.CommandText = "select filetime from calctable where filetime >= " + intStart + " and filetime <= " + intEnd;
                    sql_rd = mycommand1.ExecuteReader(); 

                    DataTable dt1 = new DataTable();
                    dt1.Load(sql_rd); 
                    sql_rd.Close(); sql_rd.Dispose();

                    // Lists each change in step between consecutive filetimes; times 0, 10, 20,
                    // 25, 30 give steps 10, 10, 5, 5 and the text "10s, 5s", while steps 10, 5, 10
                    // list "10s, 5s, 10s" because only changes are recorded.
                    t = 0;
                    for(int i = 1; i < dt1.Rows.Count; i++){
                        if(t != (Convert.ToInt64(dt1.Rows[i].ItemArray[0]) - Convert.ToInt64(dt1.Rows[i - 1].ItemArray[0]))){
                            t = (int)(Convert.ToInt64(dt1.Rows[i].ItemArray[0]) - Convert.ToInt64(dt1.Rows[i - 1].ItemArray[0]));
                            if (oldSample == "")
                                oldSample = t + "s";
                            else
                                oldSample += ", " + t + "s";
                        }
                    }

                    // Next suffix number: the number after the last "_RESAMPLE" in the final
                    // matching row, plus one; "Run_RESAMPLE1" and "Run_RESAMPLE2" give 3, no match
                    // gives 1, and a non-numeric suffix throws into the outer handler.
                    resampleno = 0;
                    mycommand.Parameters.Clear();
                    mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                    mycommand.Parameters.AddWithValue("@jobname", dt.Rows[0].ItemArray[5].ToString() + "_RESAMPLE%");
                    sql_rd = mycommand.ExecuteReader();
                    DataTable dt5 = new DataTable();
                    dt5.Load(sql_rd);
                    sql_rd.Close(); sql_rd.Dispose();
                    if (dt5.Rows.Count > 0) resampleno = Convert.ToInt32(dt5.Rows[dt5.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_RESAMPLE" }, StringSplitOptions.None)[dt5.Rows[dt5.Rows.Count - 1].ItemArray[0].ToString().Split(new string[] { "_RESAMPLE" }, StringSplitOptions.None).Count() - 1]);
                    resampleno++;
                    dt5.Dispose();

                    // An empty reply, including a cancelled box, skips the whole resample.
                    string reSample = Microsoft.VisualBasic.Interaction.InputBox("Current sample rate is " + oldSample + ".\nEnter new sample rate in secs: ", "Resample data in interval.", "");
                    bool doAction = false;
                    if (reSample != "") {
                        // The dialog reports its choice through the static custMsgBoxValue, reset
                        // to 0 first so closing without a choice does nothing; 1 acts with newName
                        // left empty, 2 asks for a name prefilled with the next free suffix.
                        PlotDialog.custMsgBoxValue = 0; PlotDialog.custMsgBoxTitle = "Resample";
                        PlotDialog msgBox = new PlotDialog(8);
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                        switch (PlotDialog.custMsgBoxValue) {
                            case 1:
                                doAction = true;
                                break;
                            case 2: //create new name
                                newName = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :", "Resample", dt.Rows[0].ItemArray[5].ToString() + "_RESAMPLE" + resampleno);
                                if (newName != "")  doAction = true;
                                break;
                        }
                        if (doAction) {
                            WaitForm renew = new WaitForm("Resampling interval...", 0);
                            // ResampleTask.Run resamples the interval onto a grid of reSample seconds, in
                            // place or, with a new name, into a new job; it leaves doAction false
                            // on failure.
                            ResampleState state = new ResampleState { reSample = reSample, newName = newName, doAction = doAction, mycommand = mycommand, dt = dt, cnn1 = cnn1, mycommand1 = mycommand1 };
                            // The worker shares the open connections and commands through state,
                            // so they are disposed only after the wait dialog closes.
                            Thread th = new Thread(new ResampleTask { state = state, range = new ResampleRange { intStart = intStart, intEnd = intEnd }, form = this, wt = renew }.Run);
                            // The worker runs with MainForm.enCI as its culture, which governs how
                            // it formats and parses numbers.
                            th.CurrentCulture = MainForm.enCI; th.CurrentUICulture = MainForm.enCI;
                            th.IsBackground = true; th.Start();
                            // ShowDialog blocks here until the WaitForm closes; a worker still
                            // running then is aborted, and state.doAction carries its result back.
                            renew.ShowDialog();
                            if (th.IsAlive) th.Abort();
                            doAction = state.doAction;
                        }
                    }

                    newjob_uid = "";
                    // The new job's uid is taken as the highest jobuid; any failure leaves it
                    // empty, which makes the end of this handler repopulate instead of loading a
                    // new dataset.
                    if (newName != "" && doAction) {
                        try {
                            mycommand.Parameters.Clear();
                            mycommand.CommandText = "select max(jobuid) from jobtable"; newjob_uid = mycommand.ExecuteScalar().ToString();
                        }
                        catch { }
                    }
                       
                    // The connections and tables are released only here, after the worker no
                    // longer needs them.
                    cnn1.Close(); cnn1.Dispose(); mycommand1.Dispose();
                    dt1.Dispose();
                    cnn.Close(); cnn.Dispose(); mycommand.Dispose(); dt.Dispose();
                    // After a successful resample, edit mode is cancelled; a new job replaces the
                    // current dataset on the plot, otherwise everything is reloaded to show the
                    // in-place changes.
                    if (reSample != "" && doAction) {
                        buttonEditDataCancel_Click(sender, e);
                        if (newjob_uid != ""){
                            removeDatasetToolStripMenuItem_Click(sender, e);
                            addtoplot(newjob_uid);
                        }
                        else
                            repopulateAll();
                    }
                }
                else {
                    MessageBox.Show("Please select interval start and end.", "Error - Invalid interval selection :(");
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error - buttonDataResample_Click :(");
            }
        }
    }
}
