/*
 * Exports the plot form's charts to the clipboard and runs the time-fix workflow on job data.
 * Copying renders the linear, difference or gradient chart at a fixed 1024 by 768 size while a
 * wait dialog is shown, then saves it as PNG. For the linear chart it also paints rotated per-job
 * axis labels onto the bitmap before copying. The time-fix handlers share the timeSelect,
 * timeShift and timeStretch fields: buttonTimeFix_Click resets them and opens the panel, Select
 * records a reference time, and Shift or Stretch previews the change by moving chart points. Save
 * then writes the change into the job's SQLite files on a worker thread, while Cancel moves the
 * points back.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Only one branch runs. The linear chart is used when it has series and its tab is
        /// selected, otherwise the difference chart, otherwise the gradient chart. Each branch sets
        /// printMode, undocks its chart at 1024 by 768 and waits on a WaitForm while a background
        /// thread runs the matching WaitForm method. It then saves the chart as PNG, puts the
        /// bitmap on the clipboard and restores docking, printMode and axis title colours. Any
        /// exception inside a branch is caught and dropped without a message.
        /// </summary>
        private void buttonCopyPlot_Click(object sender, EventArgs e)
        {
            // The gradient test reads Series["Pressure"] before it checks the tab, so that series
            // must exist whenever neither of the first two conditions holds.
            if (chartLinear.Series.Count != 0 && tabPlotControl.SelectedTab == tabPageLinear)
            {
                try
                {
                    // noevent stays true only if no annotation is visible; a visible one later
                    // leads to the offer to adjust event boxes before the capture is taken.
                    bool noevent = true;

                    // The cursor position is reset and every annotation is deselected, so
                    // selection marks do not end up in the copied image.
                    chartLinear.ChartAreas[0].CursorX.Position = -1;
                    for (int i = 0; i < chartLinear.Annotations.Count; i++)
                    {
                        if (chartLinear.Annotations[i].Visible) noevent = false;
                        chartLinear.Annotations[i].IsSelected = false;
                    }

                    MemoryStream ms = new MemoryStream();

                    // printMode stays true until the capture ends. The axis titles are painted
                    // white here because the per-job labels are drawn onto the bitmap afterwards
                    // instead.
                    printMode = true;
                    chartLinear.ChartAreas[0].AxisY.TitleForeColor = Color.White;
                    chartLinear.ChartAreas[0].AxisY2.TitleForeColor = Color.White;
                    // Undocking lets the fixed size take effect, so SaveImage renders at 1024 by
                    // 768; Dock returns to Fill once the image is on the clipboard.
                    chartLinear.Dock = DockStyle.None;
                    chartLinear.Height = 768;
                    chartLinear.Width = 1024;
                    tabPlotControl.SelectedIndex = 0;

                    // ShowDialog blocks this handler until the WaitForm closes. The worker runs
                    // WF.print under the MainForm.enCI culture, and a thread still running when
                    // the dialog returns is aborted.
                    WaitForm WF = new WaitForm("Drawing linear plot...", 1);
                    Thread WT = new Thread(WF.print);
                    WT.CurrentCulture = MainForm.enCI;
                    WT.CurrentUICulture = MainForm.enCI;
                    WT.IsBackground = true;
                    WT.Start();
                    WF.ShowDialog();
                    if (WT.IsAlive) WT.Abort();

                    if (!noevent)
                    {
                        // Yes switches to annotation edit mode 1 with the print buttons shown.
                        // Application.DoEvents is then pumped until editAnnotDone becomes true,
                        // and only after that is the image saved, so any moved boxes appear in the
                        // copy.
                        if (MessageBox.Show("Would you like to adjust event box(s)?", "Linear Plot", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            editAnnotDone = false;
                            editAnnotMode = 1;
                            panelMainButtons.Visible = false;
                            panelPrintAnnotButtons.Visible = true;
                            while (!editAnnotDone) 
                                Application.DoEvents();
                            // After editing, the cursor and annotation selection are cleared again
                            // and the panels, tab control and edit mode 0 are restored.
                            chartLinear.ChartAreas[0].CursorX.Position = -1;
                            for (int i = 0; i < chartLinear.Annotations.Count; i++)
                            {
                                chartLinear.Annotations[i].IsSelected = false;
                            }
                            tabPlotControl.Enabled = true;
                            panelMainButtons.Visible = true;
                            panelPrintAnnotButtons.Visible = false;
                            editAnnotMode = 0;
                        }
                    }

                    // The chart goes through a memory stream into a Bitmap so that label text can
                    // be painted onto it.
                    chartLinear.SaveImage(ms, ChartImageFormat.Png);
                    Bitmap BMP = new Bitmap(ms);

                    // Each job tab gets two labels: one near the left edge in its grid's column 2
                    // colour, and one mirrored near the right edge in its column 3 colour. Tabs 0
                    // and 1 sit at half height, tabs 2 and 3 at three quarters, and tabs 4 and 5
                    // at one quarter. A seventh or later tab gets no translation, so its label is
                    // drawn around the bitmap origin.
                    for (int dgv_i = 0; dgv_i < tabControlDGV.TabPages.Count; dgv_i++)
                    {
                        // A fresh Graphics is created for each label because translate and rotate
                        // transforms accumulate; the finally block disposes it even when drawing
                        // throws.
                        Graphics g = Graphics.FromImage(BMP);
                        try
                        {
                            // The text is the part of the tab title after its first underscore
                            // plus a unit. With more than two tabs the unit is the pressure unit
                            // string from the settings, otherwise it is the Y axis title. A title
                            // without an underscore makes index 1 throw, which ends the whole
                            // copy.
                            String txt = tabControlDGV.TabPages[dgv_i].Text.Split('_')[1] + " ";
                            if (tabControlDGV.TabPages.Count > 2) txt += MainForm.get_pressure_str(Properties.Settings.Default.settingPressureUnit);
                            else txt += chartLinear.ChartAreas[0].AxisY.Title;                            

                            Font f = new Font("Tahoma", 9.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            // The horizontal step is the bitmap width times the constant,
                            // truncated to an int. At width 1024 that is 25 pixels, so tab 0 is
                            // centred at x 25 and tab 1 at x 50, both at y 384 for height 768.
                            if (dgv_i < 2) g.TranslateTransform((int)(0.025252525252525252 * (double)BMP.Width) + dgv_i * (int)(0.025252525252525252 * (double)BMP.Width), BMP.Height / 2);
                            else if (dgv_i < 4) g.TranslateTransform((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 2) * (int)(0.025252525252525252 * (double)BMP.Width), BMP.Height * 3 / 4);
                            else if (dgv_i < 6) g.TranslateTransform((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 4) * (int)(0.025252525252525252 * (double)BMP.Width), BMP.Height / 4);
                            // The text is measured before rotating, and drawing at minus half its
                            // size centres it on the translated point; the 270 degree rotation
                            // makes it read bottom to top.
                            SizeF size = g.MeasureString(txt, f);
                            g.RotateTransform(270);
                            g.DrawString(txt, f, new SolidBrush(dgv[dgv_i].Columns[2].DefaultCellStyle.ForeColor), -size.Width / 2, -size.Height / 2);
                        }
                        finally
                        {
                            if (g != null) g.Dispose();
                        }

                        // The right-hand label uses the temperature unit string or the Y2 axis
                        // title.
                        g = Graphics.FromImage(BMP);
                        try
                        {
                            String txt = tabControlDGV.TabPages[dgv_i].Text.Split('_')[1] + " ";
                            if (tabControlDGV.TabPages.Count > 2) txt += MainForm.get_temperature_str(Properties.Settings.Default.settingTemperatureUnit);
                            else txt += chartLinear.ChartAreas[0].AxisY2.Title;

                            Font f = new Font("Tahoma", 9.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            // This mirrors the left offsets from the right edge, giving x 999 for
                            // tab 0 and x 974 for tab 1 at width 1024.
                            if (dgv_i < 2) g.TranslateTransform(BMP.Width - ((int)(0.025252525252525252 * (double)BMP.Width) + dgv_i * (int)(0.025252525252525252 * (double)BMP.Width)), BMP.Height / 2);
                            else if (dgv_i < 4) g.TranslateTransform(BMP.Width - ((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 2) * (int)(0.025252525252525252 * (double)BMP.Width)), BMP.Height * 3 / 4);
                            else if (dgv_i < 6) g.TranslateTransform(BMP.Width - ((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 4) * (int)(0.025252525252525252 * (double)BMP.Width)), BMP.Height / 4);
                            SizeF size = g.MeasureString(txt, f);
                            // A 90 degree rotation makes the right-hand label read top to bottom.
                            g.RotateTransform(90);
                            g.DrawString(txt, f, new SolidBrush(dgv[dgv_i].Columns[3].DefaultCellStyle.ForeColor), -size.Width / 2, -size.Height / 2);
                        }
                        finally
                        {
                            if (g != null) g.Dispose();
                        }
                    }

                    Clipboard.SetImage(BMP);

                    // Once the image is copied, docking and printMode are restored and the axis
                    // title colours are reset from the saved settings.
                    chartLinear.Dock = DockStyle.Fill;
                    printMode = false;
                    chartLinear.ChartAreas[0].AxisY.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.diffYaxisColor;
                    chartLinear.ChartAreas[0].AxisY2.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.diffY2axisColor;

                    MessageBox.Show("Linear plot copied to clipboard.", "Success :)");
                }
                catch
                {
                }
            }
            else if (chartDifference.Series.Count != 0 && tabPlotControl.SelectedTab == tabPageDifference)
            {
                try
                {
                    // The difference chart has no annotation step and no painted labels. Its axis
                    // titles instead take the foreground colours of dataGridViewDifference columns
                    // 2 and 3, so they stay visible in the copy.
                    chartDifference.ChartAreas[0].CursorX.Position = -1;
                    MemoryStream ms = new MemoryStream();

                    printMode = true;
                    chartDifference.ChartAreas[0].AxisY.TitleForeColor = dataGridViewDifference.Columns[2].DefaultCellStyle.ForeColor;
                    chartDifference.ChartAreas[0].AxisY2.TitleForeColor = dataGridViewDifference.Columns[3].DefaultCellStyle.ForeColor;
                    chartDifference.Dock = DockStyle.None;
                    chartDifference.Height = 768;
                    chartDifference.Width = 1024;
                    // SelectedIndex 1 brings the difference tab forward while WF.diff runs on the
                    // background thread.
                    tabPlotControl.SelectedIndex = 1;

                    WaitForm WF = new WaitForm("Drawing difference plot...", 1);
                    Thread WT = new Thread(WF.diff);
                    WT.CurrentCulture = MainForm.enCI;
                    WT.CurrentUICulture = MainForm.enCI;
                    WT.IsBackground = true;
                    WT.Start();
                    WF.ShowDialog();
                    if (WT.IsAlive) WT.Abort();

                    chartDifference.SaveImage(ms, ChartImageFormat.Png);

                    Bitmap BMP = new Bitmap(ms);
                    Clipboard.SetImage(BMP);

                    chartDifference.Dock = DockStyle.Fill;
                    printMode = false;
                    chartDifference.ChartAreas[0].AxisY.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.diffYaxisColor;
                    chartDifference.ChartAreas[0].AxisY2.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.diffY2axisColor;

                    MessageBox.Show("Difference plot copied to clipboard.", "Success :)");
                }
                catch
                {
                }
            }
            else if (chartBasicGrad.Series["Pressure"].Points.Count != 0 && tabPlotControl.SelectedTab == tabPageGradient)
            {
                // Both nested try blocks drop any exception. The gradient chart's X2 and X axis
                // titles take the colours of dataGridBasicGrad columns 2 and 4 while printing.
                try
                {
                    try
                    {
                        MemoryStream ms = new MemoryStream();

                        printMode = true;
                        chartBasicGrad.ChartAreas[0].AxisX2.TitleForeColor = dataGridBasicGrad.Columns[2].DefaultCellStyle.ForeColor;
                        chartBasicGrad.ChartAreas[0].AxisX.TitleForeColor = dataGridBasicGrad.Columns[4].DefaultCellStyle.ForeColor;
                        chartBasicGrad.Dock = DockStyle.None;
                        chartBasicGrad.Height = 768;
                        chartBasicGrad.Width = 1024;
                        // SelectedIndex 2 brings the gradient tab forward while WF.grad runs.
                        tabPlotControl.SelectedIndex = 2;

                        WaitForm WF = new WaitForm("Drawing gradient plot...", 1);
                        Thread WT = new Thread(WF.grad);
                        WT.CurrentCulture = MainForm.enCI;
                        WT.CurrentUICulture = MainForm.enCI;
                        WT.IsBackground = true;
                        WT.Start();
                        WF.ShowDialog();
                        if (WT.IsAlive) WT.Abort();

                        chartBasicGrad.SaveImage(ms, ChartImageFormat.Png);

                        Bitmap BMP = new Bitmap(ms);
                        Clipboard.SetImage(BMP);

                        chartBasicGrad.Dock = DockStyle.Fill;
                        printMode = false;
                        // The gradient axis colours come back from their own settings once the
                        // copy is done.
                        chartBasicGrad.ChartAreas[0].AxisX2.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.gradX2axisColor;
                        chartBasicGrad.ChartAreas[0].AxisX.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.gradXaxisColor;

                        MessageBox.Show("Gradient plot copied to clipboard.", "Success :)");
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the time-fix panel and locks the grids and the events list. Setting timeSelect,
        /// timeShift and timeStretch to 0 matters because Save and Cancel treat 0 as "nothing
        /// recorded" for shift and stretch.
        /// </summary>
        private void buttonTimeFix_Click(object sender, EventArgs e)
        {
            try
            {
                panelMainButtons.Visible = false;
                panelTimeFix.Visible = true;
                tabControlDGV.Enabled = false;
                checkShowEvents.Enabled = false;
                dataGridEvents.Enabled = false;
                
                // Only Select starts enabled; buttonTimeSelect_Click enables Shift and Stretch
                // once a reference time exists.
                buttonTimeSelect.Enabled = true;
                buttonTimeShift.Enabled = false;
                buttonTimeStretch.Enabled = false;

                timeSelect = 0;
                timeShift = 0;
                timeStretch = 0;

                // With a single job tab the select, shift and stretch controls are hidden, which
                // leaves the start date picker as the only way to shift that job.
                if (tabControlDGV.TabCount > 1)
                {
                    buttonTimeSelect.Visible = true;
                    buttonTimeShift.Visible = true;
                    buttonTimeStretch.Visible = true;
                    labelTimeSelect.Visible = true;
                    labelTimeShift.Visible = true;
                    labelTimeStretch.Visible = true;
                }
                else
                {
                    buttonTimeSelect.Visible = false;
                    buttonTimeShift.Visible = false;
                    buttonTimeStretch.Visible = false;
                    labelTimeSelect.Visible = false;
                    labelTimeShift.Visible = false;
                    labelTimeStretch.Visible = false;
                }

                // The job id is the part after the first underscore in the name of column 2 of the
                // selected tab's grid. Column 4 of the matching jobtable row holds the job's
                // SQLite file name under the data folder.
                SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                m_dbConnection.Open();
                SQLiteCommand command = new SQLiteCommand(m_dbConnection);
                DataTable dtjob = new DataTable();
                command.CommandText = "select * from jobtable where jobuid = @jobuid";
                command.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]));
                SQLiteDataReader r = command.ExecuteReader();
                dtjob.Load(r);
                r.Close();
                r.Dispose();

                SQLiteConnection job_db = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dtjob.Rows[0].ItemArray[4].ToString());
                job_db.Open();
                SQLiteCommand command1 = new SQLiteCommand(job_db);
                DataTable dtjobsub = new DataTable();
                // Only the first sample (suid 1) is read, because the picker shows the job's start
                // time.
                command1.CommandText = "select filetime from calctable where suid = 1";
                SQLiteDataReader r1 = command1.ExecuteReader();
                dtjobsub.Load(r1);
                r1.Close();
                r1.Dispose();
                dateTimePickerStartDate.CustomFormat = MainForm.date_frmt + " " + MainForm.time_frmt;
                // Filetimes are multiplied by 10,000,000 ticks per second, so they count whole
                // seconds from DateTime's zero: 86,400 becomes midnight at the start of the second
                // day of year 1. buttonTimeSave_Click compares this value against the picker to
                // detect a changed start date.
                dateTimePickerStartDate.Value = DateTime.FromBinary(Convert.ToInt64(dtjobsub.Rows[0].ItemArray[0].ToString()) * 10000000);
                dtjobsub.Dispose();
                dtjob.Dispose();
                job_db.Close();
                job_db.Dispose();
                command1.Dispose();
                command.Dispose();
                m_dbConnection.Close();
                m_dbConnection.Dispose();
            }
            catch (Exception x)
            {
                // A missing job row or an empty calctable throws here, but the panel has already
                // been switched to time-fix mode.
                MessageBox.Show(x.Message, "Error :(");
            }
        }

        /// <summary>
        /// This writes the time fix to the selected job: every filetime moves by the shift (a
        /// changed start date adds its difference to it), and a stretch resamples the job onto the
        /// master job's (tab 0) times inside the stretched span.
        /// </summary>
        private void buttonTimeSave_Click(object sender, EventArgs e)
        {
            try
            {
                // juid_m is the tab 0 job and is set only when there is more than one tab;
                // buttonTimeSelect_Click only enables Stretch in that case, and the stretch needs
                // this id.
                string juid = dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1], juid_m = "";
                if (tabControlDGV.TabCount > 1) juid_m = dgv[0].Columns[2].Name.Split('_')[1];
                // The picker value is read on the UI thread before the worker starts.
                DateTime userTime = dateTimePickerStartDate.Value;
                // Mode 0 leaves closing the dialog to the worker, which queues Close and Dispose
                // when it finishes.
                WaitForm WF = new WaitForm("Applying time fix...", 0);
                DateTime startTime;
                Thread WT = new Thread(delegate()
                {
                    SQLiteConnection cnn;
                    SQLiteCommand mycommand;
                    SQLiteDataReader reader;
                    DataTable dt;
                    SQLiteConnection cnn1;
                    SQLiteCommand mycommand1;
                    DataTable dt1;
                    int ii, jj, pos, lo, hi;
                    List<double> stretched;
                    double first, slope, intercept, pressure, temperature, rtd, depth, t1, t2, v1, v2;
                    bool isDepth;
                    DataTable dt2, dt3, dt4;
                    SQLiteConnection cnn2, cnn3;
                    SQLiteCommand mycommand2, mycommand3;

                    try
                    {
                        cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        cnn.Open();

                        mycommand = new SQLiteCommand(cnn);
                        mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                        mycommand.Parameters.AddWithValue("@jobuid", juid);
                        mycommand.ExecuteNonQuery();
                        reader = mycommand.ExecuteReader();
                        dt = new DataTable();
                        dt.Load(reader);
                        reader.Close();
                        reader.Dispose();

                        cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                        cnn1.Open();
                        mycommand1 = new SQLiteCommand(cnn1);

                        dt1 = new DataTable();
                        // Every filetime is read in row order, and row ii is written back below as
                        // suid ii + 1. The rows must therefore come back in order with suids 1 to
                        // N and no gaps.
                        mycommand1.CommandText = "select filetime from calctable";
                        reader = mycommand1.ExecuteReader();
                        dt1.Load(reader);
                        reader.Close();
                        reader.Dispose();

                        // A changed start date adds its difference in whole seconds to any shift
                        // already previewed. For example, a start of 08:00:00 and a picker value
                        // of 08:05:00 add 300, and dividing each Ticks value by 10,000,000 drops
                        // any sub-second part.
                        startTime = DateTime.FromBinary(Convert.ToInt64(dt1.Rows[0].ItemArray[0].ToString()) * 10000000);
                        if (startTime != userTime)
                            timeShift += dateTimePickerStartDate.Value.Ticks / 10000000 - startTime.Ticks / 10000000;

                        // Shift the time base
                        if (timeShift != 0)
                        {
                            // An explicit transaction makes the per-row updates commit together.
                            mycommand1.CommandText = "begin transaction";
                            mycommand1.ExecuteNonQuery();
                            mycommand1.CommandText = "UPDATE calctable SET filetime = @filetime where suid = @suid";
                            for (ii = 0; ii < dt1.Rows.Count; ii++)
                            {
                                mycommand1.Parameters.Clear();
                                // Each stored filetime moves by the shift, so 1000 with a shift of
                                // 300 becomes 1300.
                                mycommand1.Parameters.AddWithValue("@filetime", Convert.ToInt64(dt1.Rows[ii].ItemArray[0]) + timeShift);
                                mycommand1.Parameters.AddWithValue("@suid", ii + 1);
                                mycommand1.ExecuteNonQuery();
                            }
                            mycommand1.Parameters.Clear();
                            mycommand1.CommandText = "commit";
                            mycommand1.ExecuteNonQuery();

                            // date_start and date_end are stored as text tick counts (filetime
                            // times 10,000,000), matching the FromBinary conversion used when
                            // reading.
                            mycommand.CommandText = "UPDATE jobtable SET date_start = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@date", ((Convert.ToInt64(dt1.Rows[0].ItemArray[0]) + timeShift) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();
                            mycommand.CommandText = "UPDATE jobtable SET date_end = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@date", ((Convert.ToInt64(dt1.Rows[dt1.Rows.Count - 1].ItemArray[0]) + timeShift) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();

                            // When a stretch follows, the select and stretch markers move by the
                            // same shift so that the ratio is computed on the shifted times. The
                            // job connection then stays open for the stretch, and is closed here
                            // otherwise.
                            if (timeStretch != 0)
                            {
                                timeSelect += timeShift;
                                timeStretch += timeShift;
                            }
                            else
                            {
                                cnn1.Close();
                                cnn1.Dispose();
                                mycommand1.Dispose();
                            }
                        }

                        // Stretch the time base against the reference job
                        if (timeStretch != 0)
                        {
                            stretched = new List<double>();

                            // The tab 0 job's row gives the file whose sample times become this
                            // job's new time grid.
                            mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@jobuid", juid_m);
                            mycommand.ExecuteNonQuery();
                            reader = mycommand.ExecuteReader();
                            dt3 = new DataTable();
                            dt3.Load(reader);
                            reader.Close();
                            reader.Dispose();

                            // Whether the job file has a depth table decides if the recreated file
                            // gets a depth table and a depth column in calctable.
                            mycommand1.CommandText = "select count(*) from sqlite_master where type='table' and name='depth'";
                            if (Convert.ToInt32(mycommand1.ExecuteScalar()) > 0) isDepth = true; else isDepth = false;

                            // The whole calctable is read again after the shift commit, so the
                            // values include any shift. Columns are used by position: 1 filetime,
                            // 2 pressure, 3 temperature, 4 rtd and 6 depth.
                            mycommand1.CommandText = "select * from calctable";
                            reader = mycommand1.ExecuteReader();
                            dt2 = new DataTable();
                            dt2.Load(reader);
                            reader.Close();
                            reader.Dispose();

                            // Each time is scaled about the first sample as first + (t - first) ×
                            // (timeStretch - first) / (timeSelect - first). With first 1000,
                            // timeSelect 1100 and timeStretch 1200, a time of 1050 becomes 1100
                            // and 1100 becomes 1200, while 1000 stays put. timeSelect must differ
                            // from the first filetime.
                            first = Convert.ToDouble(dt2.Rows[0].ItemArray[1]);
                            stretched.Clear();
                            stretched.Add(first);
                            for (jj = 1; jj < dt2.Rows.Count; jj++)
                                stretched.Add(first + (Convert.ToDouble(dt2.Rows[jj].ItemArray[1]) - first) * (timeStretch - first) / (timeSelect - first));

                            cnn1.Close();
                            cnn1.Dispose();
                            mycommand1.Dispose();

                            cnn2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt3.Rows[0].ItemArray[4].ToString());
                            cnn2.Open();
                            mycommand2 = new SQLiteCommand(cnn2);
                            // Only tab 0 samples between this job's first time and its last
                            // stretched time are taken; job data outside that span is not carried
                            // over.
                            mycommand2.CommandText = "select filetime from calctable where filetime >= @start and filetime <= @end";
                            mycommand2.Parameters.AddWithValue("@start", dt2.Rows[0].ItemArray[1]);
                            mycommand2.Parameters.AddWithValue("@end", stretched[stretched.Count - 1]);
                            reader = mycommand2.ExecuteReader();
                            dt4 = new DataTable();
                            dt4.Load(reader);
                            reader.Close();
                            reader.Dispose();

                            // The job file is deleted and recreated empty, so from here until the
                            // inserts commit the job's samples exist only in dt2.
                            File.Delete(MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                            SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());

                            cnn3 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt.Rows[0].ItemArray[4].ToString());
                            cnn3.Open();
                            mycommand3 = new SQLiteCommand(cnn3);

                            // The smooth and depth tables are recreated with just their primary
                            // key column; none of their rows are copied.
                            mycommand3.CommandText = "create table if not exists smooth(suid integer primary key)";
                            mycommand3.ExecuteNonQuery();
                            if (isDepth)
                            {
                                mycommand3.CommandText = "create table if not exists depth(duid integer primary key)";
                                mycommand3.ExecuteNonQuery();
                            }

                            // The new calctable gets a text depth column only when the old file
                            // had a depth table.
                            mycommand3.CommandText = "begin transaction";
                            mycommand3.ExecuteNonQuery();
                            if (isDepth)
                                mycommand3.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text, depth text)";
                            else
                                mycommand3.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real, datetime text)";
                            mycommand3.ExecuteNonQuery();

                            // pos carries the lower neighbour from one tab 0 sample to the next,
                            // so each search starts near the previous result.
                            pos = 0;
                            for (ii = 0; ii < dt4.Rows.Count; ii++)
                            {
                                if (pos < stretched.Count)
                                {
                                    double ftime = Convert.ToDouble(dt4.Rows[ii].ItemArray[0]);
                                    string stamp = DateTime.FromBinary(Convert.ToInt64(dt4.Rows[ii].ItemArray[0]) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                                    // Find the neighbouring stretched samples
                                    lo = pos;
                                    hi = pos;
                                    // The four walks leave lo at the first stretched index above
                                    // ftime and hi at the last index below it, both clamped to the
                                    // ends. Stepping lo down and hi up then makes lo the last
                                    // index at or below ftime and hi the first at or above it.
                                    // With stretched [0, 10, 20, 30] and ftime 15 this gives lo 1
                                    // and hi 2; with ftime 20 both become 2, which leads to the
                                    // direct copy below.
                                    if (stretched[lo] >= ftime)
                                        while (stretched[lo] >= ftime && lo != 0)
                                            if (lo - 1 >= 0) lo--;
                                    if (stretched[lo] <= ftime)
                                        while (stretched[lo] <= ftime && lo != stretched.Count - 1)
                                            if (lo + 1 < stretched.Count) lo++;
                                    if (stretched[hi] <= ftime)
                                        while (stretched[hi] <= ftime && hi != stretched.Count - 1)
                                            if (hi + 1 < stretched.Count) hi++;
                                    if (stretched[hi] >= ftime)
                                        while (stretched[hi] >= ftime && hi != 0)
                                            if (hi - 1 >= 0) hi--;
                                    if (lo - 1 >= 0) lo--;
                                    if (hi + 1 < stretched.Count) hi++;
                                    pos = lo;

                                    if (isDepth)
                                        mycommand3.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime, depth) values(@filetime, @pressure, @temperature, @rtd, @datetime, @depth)";
                                    else
                                        mycommand3.CommandText = "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@filetime, @pressure, @temperature, @rtd, @datetime)";
                                    mycommand3.Parameters.Clear();
                                    // filetime and datetime come from the tab 0 sample, so the
                                    // rewritten job shares tab 0's sample times exactly; datetime
                                    // is formatted with MainForm's date and time formats.
                                    mycommand3.Parameters.AddWithValue("@filetime", Convert.ToInt64(dt4.Rows[ii].ItemArray[0]).ToString());
                                    mycommand3.Parameters.AddWithValue("@datetime", stamp);

                                    // An exact time match copies the job row's values without
                                    // interpolation.
                                    if (stretched[lo] == ftime)
                                    {
                                        mycommand3.Parameters.AddWithValue("@pressure", dt2.Rows[lo].ItemArray[2].ToString());
                                        mycommand3.Parameters.AddWithValue("@temperature", dt2.Rows[lo].ItemArray[3].ToString());
                                        mycommand3.Parameters.AddWithValue("@rtd", dt2.Rows[lo].ItemArray[4].ToString());
                                        if (isDepth)
                                            mycommand3.Parameters.AddWithValue("@depth", dt2.Rows[lo].ItemArray[6].ToString());
                                    }
                                    else
                                    {
                                        // Linear interpolation between the neighbours
                                        t1 = stretched[lo];
                                        t2 = stretched[hi];

                                        // Each channel uses the line through (t1, v1) and (t2,
                                        // v2), evaluated at ftime. For example, t1 10, t2 20, v1
                                        // 100, v2 200 and ftime 15 give slope 10, intercept 0 and
                                        // value 150. The doubles are turned into text using the
                                        // worker's culture.
                                        v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[2]);
                                        v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[2]);
                                        slope = (v2 - v1) / (t2 - t1);
                                        intercept = v1 - slope * t1;
                                        pressure = slope * ftime + intercept;

                                        v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[3]);
                                        v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[3]);
                                        slope = (v2 - v1) / (t2 - t1);
                                        intercept = v1 - slope * t1;
                                        temperature = slope * ftime + intercept;

                                        v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[4]);
                                        v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[4]);
                                        slope = (v2 - v1) / (t2 - t1);
                                        intercept = v1 - slope * t1;
                                        rtd = slope * ftime + intercept;

                                        mycommand3.Parameters.AddWithValue("@pressure", pressure.ToString());
                                        mycommand3.Parameters.AddWithValue("@temperature", temperature.ToString());
                                        mycommand3.Parameters.AddWithValue("@rtd", rtd.ToString());

                                        if (isDepth)
                                        {
                                            // If either neighbour has an empty depth, an empty
                                            // depth is written instead of an interpolated one.
                                            if (dt2.Rows[lo].ItemArray[6].ToString() == "" || dt2.Rows[hi].ItemArray[6].ToString() == "")
                                                mycommand3.Parameters.AddWithValue("@depth", "");
                                            else
                                            {
                                                v1 = Convert.ToDouble(dt2.Rows[lo].ItemArray[6]);
                                                v2 = Convert.ToDouble(dt2.Rows[hi].ItemArray[6]);
                                                slope = (v2 - v1) / (t2 - t1);
                                                intercept = v1 - slope * t1;
                                                depth = slope * ftime + intercept;
                                                mycommand3.Parameters.AddWithValue("@depth", depth.ToString());
                                            }
                                        }
                                    }

                                    mycommand3.ExecuteNonQuery();
                                }
                            }
                            // All inserts commit together in one transaction.
                            mycommand3.Parameters.Clear();
                            mycommand3.CommandText = "commit";
                            mycommand3.ExecuteNonQuery();

                            cnn2.Close();
                            mycommand2.Dispose();
                            cnn3.Close();
                            mycommand3.Dispose();

                            // The job's start and end dates become the first and last tab 0
                            // samples that were written, stored in ticks.
                            mycommand.CommandText = "UPDATE jobtable SET date_start = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@date", (Convert.ToInt64(dt4.Rows[0].ItemArray[0]) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();
                            mycommand.CommandText = "UPDATE jobtable SET date_end = @date where jobuid = @jobuid";
                            mycommand.Parameters.Clear();
                            mycommand.Parameters.AddWithValue("@date", (Convert.ToInt64(dt4.Rows[dt4.Rows.Count - 1].ItemArray[0]) * 10000000).ToString());
                            mycommand.Parameters.AddWithValue("@jobuid", juid);
                            mycommand.ExecuteNonQuery();

                            dt4.Dispose();
                            dt2.Dispose();
                        }

                        dt1.Dispose();
                        dt.Dispose();

                        cnn.Close();
                        cnn.Dispose();
                        mycommand.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // The message box is marshalled to the form's thread through Invoke.
                        // Updates already committed before the failure stay in place.
                        if (this.InvokeRequired)
                        {
                            Action safeButtonTimeSave = delegate { MessageBox.Show(ex.Message, "Error - buttonTimeSave_Click :("); };
                            this.Invoke(safeButtonTimeSave);
                        }
                    }
                    while (!WF.InvokeRequired) Thread.Sleep(10);
                    if (WF.InvokeRequired)
                    {
                        WF.BeginInvoke((Action)(() => WF.Close()));
                        WF.BeginInvoke((Action)(() => WF.Dispose()));
                    }
                    // dashViewCSN is cleared after every run, whether it succeeded or failed.
                    MainForm.dashViewCSN = null;
                });
                WT.CurrentCulture = MainForm.enCI;
                WT.CurrentUICulture = MainForm.enCI;
                WT.IsBackground = true;
                WT.Start();
                // This blocks until the worker closes the dialog, so repopulateAll below runs
                // after the files have been written.
                WF.ShowDialog();
                if (WT.IsAlive) WT.Abort();

                // The main panel comes back, and the grids, events list and chart are re-enabled;
                // the chart was disabled by the Shift or Stretch preview.
                panelMainButtons.Visible = true;
                panelTimeFix.Visible = false;
                tabControlDGV.Enabled = true;
                checkShowEvents.Enabled = true;
                dataGridEvents.Enabled = true;
                chartLinear.Enabled = true;
                repopulateAll();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error :(");
            }
        }

        /// <summary>
        /// Reverses the chart preview made by Shift or Stretch on the selected job's series and
        /// leaves the time-fix panel. No database is touched, and the three time fields keep their
        /// values until the next buttonTimeFix_Click.
        /// </summary>
        private void buttonTimeCancel_Click(object sender, EventArgs e)
        {
            try
            {
                string s;
                int dgv_i, i;

                if (timeShift != 0)
                {
                    // apply time fix backwards
                    dgv_i = tabControlDGV.SelectedIndex;
                    // Grid columns from index 2 onward name chart series. Each X value moves back
                    // by the shift, so a preview of +60 returns 1060 to 1000.
                    for (i = 2; i < dgv[dgv_i].Columns.Count; i++)
                    {
                        s = dgv[dgv_i].Columns[i].Name;
                        for (int j = 0; j < chartLinear.Series[s].Points.Count; j++)
                        {
                            chartLinear.Series[s].Points[j].XValue -= timeShift;
                        }
                    }
                }

                if (timeStretch != 0)
                {
                    // apply time fix backwards
                    long filetime = 0;
                    // timeStretch is read again from the currently selected row, so the undo only
                    // matches the preview if the same row is still selected.
                    timeStretch = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);
                    SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    m_dbConnection.Open();
                    SQLiteCommand command = new SQLiteCommand(m_dbConnection);
                    command.CommandText = "select * from jobtable where jobuid = @jobuid";
                    command.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]));
                    command.ExecuteNonQuery();
                    SQLiteDataReader r = command.ExecuteReader();
                    DataTable dtjob = new DataTable();
                    dtjob.Load(r);
                    r.Close();
                    r.Dispose();

                    // This opens the selected job's own data file, and its first filetime is used
                    // as the pivot, as in buttonTimeStretch_Click.
                    SQLiteConnection dataMaster = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" +
                        dtjob.Rows[0].ItemArray[4].ToString());
                    dataMaster.Open();
                    SQLiteCommand masterCmd = new SQLiteCommand(dataMaster);
                    masterCmd.CommandText = "select filetime from calctable";
                    SQLiteDataReader masterReader = masterCmd.ExecuteReader();
                    DataTable masterDataTable = new DataTable();
                    masterDataTable.Load(masterReader);
                    masterReader.Close();
                    masterReader.Dispose();
                    filetime = Convert.ToInt64(masterDataTable.Rows[0].ItemArray[0]);
                    m_dbConnection.Close();
                    command.Dispose();
                    dataMaster.Close();
                    masterCmd.Dispose();
                    dtjob.Dispose();
                    masterDataTable.Dispose();

                    dgv_i = tabControlDGV.SelectedIndex;
                    for (i = 2; i < dgv[dgv_i].Columns.Count; i++)
                    {
                        s = dgv[dgv_i].Columns[i].Name;
                        for (int j = 0; j < chartLinear.Series[s].Points.Count; j++)
                        {
                            // The inverse factor (timeSelect - pivot) / (timeStretch - pivot) is
                            // applied. With pivot 1000, select 1100 and stretch 1200, a stretched
                            // point at 1200 returns to 1100.
                            chartLinear.Series[s].Points[j].XValue = 
                                filetime + (chartLinear.Series[s].Points[j].XValue - filetime) *
                                (timeSelect - filetime) / (timeStretch - filetime);
                        }
                    }
                }

                panelMainButtons.Visible = true;
                panelTimeFix.Visible = false;
                tabControlDGV.Enabled = true;
                checkShowEvents.Enabled = true;
                dataGridEvents.Enabled = true;
                chartLinear.Enabled = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error :(");
            }
        }

        /// <summary>
        /// Records the reference time from the first cell of the first selected row; with no row
        /// selected the indexer throws and an error is shown.
        /// </summary>
        private void buttonTimeSelect_Click(object sender, EventArgs e)
        {
            try
            {
                timeSelect = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);

                buttonTimeShift.Enabled = true;
                // Stretch is enabled only on a tab other than 0 when there are several tabs,
                // because Save resamples onto tab 0's times.
                if (tabControlDGV.TabCount < 2 || (tabControlDGV.SelectedIndex == 0))
                    buttonTimeStretch.Enabled = false;
                else
                    buttonTimeStretch.Enabled = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error :(");
            }
        }

        /// <summary>
        /// The shift is the selected row's time minus timeSelect. Selecting 1000 and then a row at
        /// 1060 gives 60, and a row before the reference gives a negative shift. Every point of
        /// each series named by grid columns 2 onward moves by that amount.
        /// </summary>
        private void buttonTimeShift_Click(object sender, EventArgs e)
        {
            try
            {
                timeShift = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value) - timeSelect;
                string s;
                int dgv_i = tabControlDGV.SelectedIndex;
                for (int i = 2; i < dgv[dgv_i].Columns.Count; i++)
                {
                    s = dgv[dgv_i].Columns[i].Name;
                    for (int j = 0; j < chartLinear.Series[s].Points.Count; j++)
                    {
                        chartLinear.Series[s].Points[j].XValue += timeShift;
                    }
                }
                // Disabling the buttons and the chart allows one preview per session, which Save
                // or Cancel then finishes.
                buttonTimeSelect.Enabled = false;
                buttonTimeShift.Enabled = false;
                buttonTimeStretch.Enabled = false;
                chartLinear.Enabled = false;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error :(");
            }
        }

        /// <summary>
        /// Previews a stretch of the selected job, scaled about the job's first filetime with the
        /// same formula Save uses. With pivot 1000, timeSelect 1100 and timeStretch 1200, a point
        /// at 1050 moves to 1100 and one at 1100 moves to 1200. timeSelect must differ from the
        /// pivot.
        /// </summary>
        private void buttonTimeStretch_Click(object sender, EventArgs e)
        {
            try
            {
                long filetime = 0;
                timeStretch = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);
                SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                m_dbConnection.Open();
                SQLiteCommand command = new SQLiteCommand(m_dbConnection);
                command.CommandText = "select * from jobtable where jobuid = @jobuid";
                command.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]));
                command.ExecuteNonQuery();
                SQLiteDataReader r = command.ExecuteReader();
                DataTable dtjob = new DataTable();
                dtjob.Load(r);
                r.Close();
                r.Dispose();

                // This reads the selected job's own data file, not tab 0's, to get its first
                // filetime.
                SQLiteConnection dataMaster = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" +
                    dtjob.Rows[0].ItemArray[4].ToString());
                dataMaster.Open();
                SQLiteCommand masterCmd = new SQLiteCommand(dataMaster);
                masterCmd.CommandText = "select filetime from calctable";
                SQLiteDataReader masterReader = masterCmd.ExecuteReader();
                DataTable masterDataTable = new DataTable();
                masterDataTable.Load(masterReader);
                masterReader.Close();
                masterReader.Dispose();
                filetime = Convert.ToInt64(masterDataTable.Rows[0].ItemArray[0]);
                m_dbConnection.Close();
                command.Dispose();
                dataMaster.Close();
                masterCmd.Dispose();
                dtjob.Dispose();
                masterDataTable.Dispose();

                string s;
                int dgv_i = tabControlDGV.SelectedIndex;
                for (int i = 2; i < dgv[dgv_i].Columns.Count; i++)
                {
                    s = dgv[dgv_i].Columns[i].Name;
                    for (int j = 0; j < chartLinear.Series[s].Points.Count; j++)
                    {
                        chartLinear.Series[s].Points[j].XValue = filetime +
                            (chartLinear.Series[s].Points[j].XValue - filetime) * (timeStretch - filetime) / (timeSelect - filetime);
                    }
                }
                // As with Shift, everything is locked until Save or Cancel.
                buttonTimeSelect.Enabled = false;
                buttonTimeShift.Enabled = false;
                buttonTimeStretch.Enabled = false;
                chartLinear.Enabled = false;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error :(");
            }
        }

        /// <summary>
        /// Acts only when the linear chart has series. It switches to the linear tab, shows the
        /// edit panel and locks the events list.
        /// </summary>
        private void buttonEditData_Click(object sender, EventArgs e)
        {
            try
            {
                if (chartLinear.Series.Count != 0)
                {
                    if (tabPlotControl.SelectedTab != tabPageLinear) tabPlotControl.SelectedTab = tabPageLinear;
                    panelMainButtons.Visible = false;
                    panelEditData.Visible = true;
                    checkShowEvents.Enabled = false;
                    dataGridEvents.Enabled = false;

                    // The labels read Offset with several job tabs and Scale with a single tab.
                    if (tabControlDGV.TabCount > 1)
                    {
                        labelDataPOffset.Text = "P Offset";
                        labelDataTOffset.Text = "T Offset";
                    }
                    else
                    {
                        labelDataPOffset.Text = "P Scale";
                        labelDataTOffset.Text = "T Scale";
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error - buttonEditData_Click :(");
            }
        }

        /// <summary>
        /// Removes every LineAnnotation whose Tag text contains "Interval", then restores the main
        /// panel. A LineAnnotation with a null Tag throws, which shows an error and leaves the edit
        /// panel open.
        /// </summary>
        private void buttonEditDataCancel_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chartLinear.Annotations.Count; i++)
                {
                    if (chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if (chartLinear.Annotations[i].Tag.ToString().Contains("Interval"))
                        {
                            chartLinear.Annotations.RemoveAt(i);
                            // RemoveAt shifts the later annotations down, so i is set to -1 and
                            // the next increment restarts the scan at index 0.
                            i = -1;
                        }
                    }
                }

                panelMainButtons.Visible = true;
                panelEditData.Visible = false;
                checkShowEvents.Enabled = true;
                dataGridEvents.Enabled = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Error - buttonEditDataCancel_Click :(");
            }
        }
    }
}
