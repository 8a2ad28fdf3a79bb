using System;
using System.IO;
using System.Linq;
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
        /// This copies the chart on the selected plot tab to the clipboard as a 1024×768 PNG. It
        /// acts only when that chart has data, and any exception is discarded without a message.
        /// </summary>
        private void buttonCopyPlot_Click(object sender, EventArgs e)
        {
            if (chartLinear.Series.Count != 0 && tabPlotControl.SelectedTab == tabPageLinear)
            {
                try
                {
                    bool noevent = true;

                    // The cursor is moved to -1 and annotations are deselected before capture, so
                    // no selection state is drawn into the image.
                    chartLinear.ChartAreas[0].CursorX.Position = -1;
                    for (int i = 0; i < chartLinear.Annotations.Count; i++)
                    {
                        // noevent stays true only if no annotation is visible. In that case the
                        // adjust prompt is skipped.
                        if (chartLinear.Annotations[i].Visible) noevent = false;
                        chartLinear.Annotations[i].IsSelected = false;
                    }

                    MemoryStream ms = new MemoryStream();

                    printMode = true;
                    // The chart's own Y titles are turned white here. Coloured rotated labels are
                    // drawn onto the bitmap below in their place.
                    chartLinear.ChartAreas[0].AxisY.TitleForeColor = Color.White;
                    chartLinear.ChartAreas[0].AxisY2.TitleForeColor = Color.White;
                    chartLinear.Dock = DockStyle.None;
                    chartLinear.Height = 768;
                    chartLinear.Width = 1024;
                    tabPlotControl.SelectedIndex = 0;

                    WaitForm WF = new WaitForm("Drawing linear plot...", 1);
                    // WaitForm draws on a background thread while ShowDialog blocks the UI thread.
                    // The worker runs with the enCI culture, and it is aborted if still running
                    // once the dialog closes.
                    Thread WT = new Thread(WF.print);
                    WT.CurrentCulture = MainForm.enCI;
                    WT.CurrentUICulture = MainForm.enCI;
                    WT.IsBackground = true;
                    WT.Start();
                    WF.ShowDialog();
                    if (WT.IsAlive) WT.Abort();

                    if (!noevent)
                    {
                        if (MessageBox.Show("Would you like to adjust event box(s)?", "Linear Plot", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            editAnnotDone = false;
                            editAnnotMode = 1;
                            panelMainButtons.Visible = false;
                            panelPrintAnnotButtons.Visible = true;
                            // This pumps messages until editAnnotDone turns true, so the user can
                            // move event boxes while this handler stays on the stack. The capture
                            // resumes only after that.
                            while (!editAnnotDone) 
                                Application.DoEvents();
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

                    // The image is saved only after the optional annotation edit, so adjusted
                    // event boxes are included.
                    chartLinear.SaveImage(ms, ChartImageFormat.Png);
                    Bitmap BMP = new Bitmap(ms);

                    for (int dgv_i = 0; dgv_i < tabControlDGV.TabPages.Count; dgv_i++)
                    {
                        Graphics g = Graphics.FromImage(BMP);
                        try
                        {
                            // The job name is the part of the tab text after the first '_'. Text
                            // without '_' throws, and the whole copy is silently abandoned by the
                            // catch below.
                            String txt = tabControlDGV.TabPages[dgv_i].Text.Split('_')[1] + " ";
                            // With more than two job tabs, the unit comes from the saved pressure
                            // unit setting. Otherwise the current axis title is appended.
                            if (tabControlDGV.TabPages.Count > 2) txt += MainForm.get_pressure_str(Properties.Settings.Default.settingPressureUnit);
                            else txt += chartLinear.ChartAreas[0].AxisY.Title;                            

                            Font f = new Font("Tahoma", 9.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            // Each job gets a label slot 0.025252... of the width in from the left
                            // edge, a step of the same size per job. At 1024 px wide, (int)25.86 =
                            // 25, so jobs 0 and 1 sit at x = 25 and x = 50 at mid height (384).
                            // Jobs 2–3 go at three quarters height (576) and jobs 4–5 at one
                            // quarter (192). From index 6 on, no translation is applied and the
                            // label is drawn around the origin.
                            if (dgv_i < 2) g.TranslateTransform((int)(0.025252525252525252 * (double)BMP.Width) + dgv_i * (int)(0.025252525252525252 * (double)BMP.Width), BMP.Height / 2);
                            else if (dgv_i < 4) g.TranslateTransform((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 2) * (int)(0.025252525252525252 * (double)BMP.Width), BMP.Height * 3 / 4);
                            else if (dgv_i < 6) g.TranslateTransform((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 4) * (int)(0.025252525252525252 * (double)BMP.Width), BMP.Height / 4);
                            SizeF size = g.MeasureString(txt, f);
                            // A 270° rotation makes the pressure text read bottom to top. Drawing
                            // at minus half the measured size centres it on the translated point.
                            g.RotateTransform(270);
                            // The label colour matches this job's pressure column, column 2 of its
                            // grid.
                            g.DrawString(txt, f, new SolidBrush(dgv[dgv_i].Columns[2].DefaultCellStyle.ForeColor), -size.Width / 2, -size.Height / 2);
                        }
                        finally
                        {
                            if (g != null) g.Dispose();
                        }

                        g = Graphics.FromImage(BMP);
                        try
                        {
                            String txt = tabControlDGV.TabPages[dgv_i].Text.Split('_')[1] + " ";
                            if (tabControlDGV.TabPages.Count > 2) txt += MainForm.get_temperature_str(Properties.Settings.Default.settingTemperatureUnit);
                            else txt += chartLinear.ChartAreas[0].AxisY2.Title;

                            Font f = new Font("Tahoma", 9.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            // This mirrors the left-hand placement from the right edge. At 1024
                            // px, jobs 0 and 1 are centred at x = 999 and x = 974.
                            if (dgv_i < 2) g.TranslateTransform(BMP.Width - ((int)(0.025252525252525252 * (double)BMP.Width) + dgv_i * (int)(0.025252525252525252 * (double)BMP.Width)), BMP.Height / 2);
                            else if (dgv_i < 4) g.TranslateTransform(BMP.Width - ((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 2) * (int)(0.025252525252525252 * (double)BMP.Width)), BMP.Height * 3 / 4);
                            else if (dgv_i < 6) g.TranslateTransform(BMP.Width - ((int)(0.025252525252525252 * (double)BMP.Width) + (dgv_i - 4) * (int)(0.025252525252525252 * (double)BMP.Width)), BMP.Height / 4);
                            SizeF size = g.MeasureString(txt, f);
                            // A 90° rotation makes the temperature text read top to bottom, facing
                            // the right-hand axis.
                            g.RotateTransform(90);
                            // The label colour matches this job's temperature column, column 3 of
                            // its grid.
                            g.DrawString(txt, f, new SolidBrush(dgv[dgv_i].Columns[3].DefaultCellStyle.ForeColor), -size.Width / 2, -size.Height / 2);
                        }
                        finally
                        {
                            if (g != null) g.Dispose();
                        }
                    }

                    // Clipboard.SetImage needs an STA thread, which is why it is called here on
                    // the UI thread.
                    Clipboard.SetImage(BMP);

                    // This restores the docked layout and axis title colours from the saved
                    // settings after the capture.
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
                    chartDifference.ChartAreas[0].CursorX.Position = -1;
                    MemoryStream ms = new MemoryStream();

                    printMode = true;
                    // On the difference chart, the axis titles are recoloured to match grid
                    // columns 2 and 3 instead of being drawn onto the bitmap.
                    chartDifference.ChartAreas[0].AxisY.TitleForeColor = dataGridViewDifference.Columns[2].DefaultCellStyle.ForeColor;
                    chartDifference.ChartAreas[0].AxisY2.TitleForeColor = dataGridViewDifference.Columns[3].DefaultCellStyle.ForeColor;
                    chartDifference.Dock = DockStyle.None;
                    chartDifference.Height = 768;
                    chartDifference.Width = 1024;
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
                try
                {
                    try
                    {
                        MemoryStream ms = new MemoryStream();

                        printMode = true;
                        // X2 takes the colour of grid column 2 and X takes the colour of column 4
                        // for the capture.
                        chartBasicGrad.ChartAreas[0].AxisX2.TitleForeColor = dataGridBasicGrad.Columns[2].DefaultCellStyle.ForeColor;
                        chartBasicGrad.ChartAreas[0].AxisX.TitleForeColor = dataGridBasicGrad.Columns[4].DefaultCellStyle.ForeColor;
                        chartBasicGrad.Dock = DockStyle.None;
                        chartBasicGrad.Height = 768;
                        chartBasicGrad.Width = 1024;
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
        /// This enters time-fix mode for the job on the selected grid tab. Select, shift and
        /// stretch are offered only when more than one job is loaded. With a single job, only the
        /// start date can be edited.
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
                
                buttonTimeSelect.Enabled = true;
                buttonTimeShift.Enabled = false;
                buttonTimeStretch.Enabled = false;

                // The markers are reset to 0, which tells Cancel that nothing has been applied to
                // the chart yet.
                timeSelect = 0;
                timeShift = 0;
                timeStretch = 0;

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

                SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                m_dbConnection.Open();
                SQLiteCommand command = new SQLiteCommand(m_dbConnection);
                DataTable dtjob = new DataTable();
                command.CommandText = "select * from jobtable where jobuid = @jobuid";
                // The job uid is the part after '_' in the name of the selected grid's column 2. A
                // column named "x_42" gives 42.
                command.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]));
                SQLiteDataReader r = command.ExecuteReader();
                dtjob.Load(r);
                r.Close();
                r.Dispose();

                // Field 4 of the jobtable row is used as the job database file name under data\.
                // An empty result throws on Rows[0], and the message is shown.
                SQLiteConnection job_db = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dtjob.Rows[0].ItemArray[4].ToString());
                job_db.Open();
                SQLiteCommand command1 = new SQLiteCommand(job_db);
                DataTable dtjobsub = new DataTable();
                command1.CommandText = "select filetime from calctable where suid = 1";
                SQLiteDataReader r1 = command1.ExecuteReader();
                dtjobsub.Load(r1);
                r1.Close();
                r1.Dispose();
                dateTimePickerStartDate.CustomFormat = MainForm.date_frmt + " " + MainForm.time_frmt;
                // The stored filetime is in whole seconds. Multiplying by 10,000,000 turns it into
                // 100 ns ticks for FromBinary, so a stored 1 becomes 10,000,000 ticks, one second.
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
                MessageBox.Show(x.Message, "Error :(");
            }
        }

        /// <summary>
        /// This writes the picker's start time, in seconds, to the selected job's calctable row
        /// where suid is 1. With more than one job, the master job on tab 0 is read too.
        /// </summary>
        private void buttonTimeSave_Click(object sender, EventArgs e)
        {
            try
            {
                // juid and userTime are read here on the UI thread, before the worker starts.
                string juid = dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1], juid_m = "";
                // Tab 0 is the master job, and it is read only when more than one job is shown.
                if (tabControlDGV.TabCount > 1) juid_m = dgv[0].Columns[2].Name.Split('_')[1];
                DateTime userTime = dateTimePickerStartDate.Value;
                WaitForm WF = new WaitForm("Applying time fix...", 0);
                Thread WT = new Thread(delegate()
                {
                    SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    m_dbConnection.Open();
                    SQLiteCommand command = new SQLiteCommand(m_dbConnection);
                    DataTable job = new DataTable();
                    command.CommandText = "select * from jobtable where jobuid = @jobuid";
                    command.Parameters.AddWithValue("@jobuid", Convert.ToInt64(juid));
                    SQLiteDataReader r = command.ExecuteReader();
                    job.Load(r);
                    r.Close();
                    r.Dispose();

                    long juid_master = 0;
                    if (tabControlDGV.TabCount > 1)
                    {

                        SQLiteCommand command_m = new SQLiteCommand(m_dbConnection);
                        DataTable job_m = new DataTable();
                        command_m.CommandText = "select * from jobtable where jobuid = @jobuid";
                        command_m.Parameters.AddWithValue("@jobuid", Convert.ToInt64(juid_m));
                        SQLiteDataReader r_m = command_m.ExecuteReader();
                        job_m.Load(r_m);
                        r_m.Close();
                        r_m.Dispose();

                        SQLiteConnection job_db_m = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + job_m.Rows[0].ItemArray[4].ToString());
                        job_db_m.Open();
                        SQLiteCommand command1_m = new SQLiteCommand(job_db_m);
                        DataTable jobsub_m = new DataTable();
                        command1_m.CommandText = "select filetime from calctable where suid = 1";
                        SQLiteDataReader r1_m = command1_m.ExecuteReader();
                        jobsub_m.Load(r1_m);
                        r1_m.Close();
                        r1_m.Dispose();
                        // juid_master receives the master job's stored filetime value, not a job
                        // uid.
                        juid_master = Convert.ToInt64(jobsub_m.Rows[0].ItemArray[0]);
                        job_m.Dispose();
                        jobsub_m.Dispose();
                        job_db_m.Close();
                        job_db_m.Dispose();
                        command1_m.Dispose();
                        command_m.Dispose();
                    }

                    SQLiteConnection job_db = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + job.Rows[0].ItemArray[4].ToString());
                    job_db.Open();
                    SQLiteCommand command1 = new SQLiteCommand(job_db);
                    command1.CommandText = "update calctable set filetime = @filetime where suid = 1;";
                    // Dividing the picker's binary ticks by 10,000,000 gives seconds, the unit
                    // buttonTimeFix_Click reads back.
                    command1.Parameters.AddWithValue("@filetime", userTime.ToBinary()/10000000 - juid_master/10000000);
                    command1.ExecuteNonQuery();
                    job.Dispose();
                    job_db.Close();
                    job_db.Dispose();
                    command1.Dispose();
                    command.Dispose();
                    m_dbConnection.Close();
                    m_dbConnection.Dispose();
                    MainForm.dashViewCSN = null;
                });
                WT.CurrentCulture = MainForm.enCI;
                WT.CurrentUICulture = MainForm.enCI;
                WT.IsBackground = true;
                WT.Start();
                WF.ShowDialog();
                if (WT.IsAlive) WT.Abort();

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
        /// This reverts the in-memory shift or stretch on the chart points. Neither of them writes
        /// to the database.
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
                    // Columns from index 2 onward are named after this job's series in
                    // chartLinear. Columns 0 and 1 are not series.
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
                    // The stretch value is read again from the currently selected row.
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

                    SQLiteConnection dataMaster = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" +
                        dtjob.Rows[0].ItemArray[4].ToString());
                    dataMaster.Open();
                    SQLiteCommand masterCmd = new SQLiteCommand(dataMaster);
                    // No filter is applied, and the first returned row's filetime is taken as the
                    // stretch origin.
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
                            // This undoes the stretch with the inverse ratio. With filetime 1000,
                            // select 1100 and stretch 1200, the stretch moves a point from 1050 to
                            // 1100, and this formula brings it back to 1050. The left operand is a
                            // double, so a zero divisor gives infinity or NaN rather than an
                            // exception.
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
        /// This stores the time in column 0 of the selected row as the reference for shift and
        /// stretch. No selected row throws, and the message is shown.
        /// </summary>
        private void buttonTimeSelect_Click(object sender, EventArgs e)
        {
            try
            {
                timeSelect = Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].SelectedRows[0].Cells[0].Value);

                buttonTimeShift.Enabled = true;
                // Stretch is allowed only on a non-master tab when more than one job is loaded.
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

        private void buttonTimeShift_Click(object sender, EventArgs e)
        {
            try
            {
                // The shift is the selected row's time minus the time picked with Select. Picking
                // 1000 and then a row at 1060 moves every point of this job by +60.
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
                // After one shift or stretch, all adjustment buttons and the chart are disabled
                // until Save or Cancel. This leaves exactly one change for Cancel to undo.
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
                        // The stretch scales every point of this job about the job's start
                        // filetime by (timeStretch - filetime) / (timeSelect - filetime). With
                        // filetime 1000, select 1100 and stretch 1200, a point at 1050 moves to
                        // 1100. The start point itself stays fixed. The arithmetic is in double,
                        // so timeSelect equal to filetime yields infinity or NaN, not an
                        // exception.
                        chartLinear.Series[s].Points[j].XValue = filetime +
                            (chartLinear.Series[s].Points[j].XValue - filetime) * (timeStretch - filetime) / (timeSelect - filetime);
                    }
                }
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
        /// This opens the data-edit panel on the linear tab, and only when the linear chart has
        /// series. With several jobs the inputs act as offsets, and with one job as scales.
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
        /// This leaves edit mode after removing the line annotations whose Tag contains "Interval".
        /// </summary>
        private void buttonEditDataCancel_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chartLinear.Annotations.Count; i++)
                {
                    // The exact type name is compared, so classes derived from LineAnnotation are
                    // not matched.
                    if (chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if (chartLinear.Annotations[i].Tag.ToString().Contains("Interval"))
                        {
                            chartLinear.Annotations.RemoveAt(i);
                            // Removal shifts the later indexes, so the scan restarts from 0 after
                            // the loop's increment.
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
