/*
 * Prepares the plot window, restores saved layout preferences, clears the charts and grids, guards
 * tab switching, and creates chart series. The parameterless constructor sets up a reporting
 * layout with no data loaded, while the juid constructor checks the SQLite database for a depth
 * table and then loads data through addtoplot. Window state and splitter position are saved when
 * the form closes and read back by both constructors. The two series helpers pick colours from the
 * series count after adding, so pressure series get colours at counts 1, 3 and 5 and temperature
 * series at 2, 4 and 6, which assumes calls alternate pressure then temperature.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reporting layout: the main buttons, gradient split and show-events box are hidden, the
        /// reporting buttons and the events grid on the pressure-gradient page are shown, and
        /// repuid and basicRepuid are not assigned here.
        /// </summary>
        public PlotForm()
        {
            InitializeComponent();
            if (Dashboard_Professional.Properties.Settings.Default.settingPlotFormMax) WindowState = FormWindowState.Maximized; else WindowState = FormWindowState.Normal;
            // SplitterDistance throws ArgumentOutOfRangeException when the stored value is outside
            // the splitter's allowed range, for example after the saved window size no longer
            // fits.
            try
            {
                splitLinearPage.SplitterDistance = Dashboard_Professional.Properties.Settings.Default.settingSplitLinear;
            }
            catch (ArgumentOutOfRangeException)
            {
                // saved value does not fit the current container - keep the designer default
            }
            elapsedTimeToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingXaxisFormat;         // transfer settings to data grid context menus
            gridTimeToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingXaxisGrid;
            gridPressureToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingYaxisGrid;
            gridTempToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingY2axisGrid;
            // This layout colours column 3 of dataGridViewEvents, whereas the juid constructor
            // colours column 2 of dataGridEvents, because each layout shows a different events
            // grid.
            dataGridViewEvents.Columns[3].DefaultCellStyle.ForeColor = Dashboard_Professional.Properties.Settings.Default.settingXaxisColor;
            // The picker shows the date and time formats held by MainForm, joined by a space.
            dateTimePickerStartDate.CustomFormat = MainForm.date_frmt + " " + MainForm.time_frmt;
            timeShift = 0;                // these will be set if corrected gradient plot
            timeStretch = 0;
            printMode = false;
            panelMainButtons.Visible = false;
            panelReportingButtons.Visible = true;
            splitDGV.Panel2Collapsed = false;
            dataGridEvents.Visible = false;
            dataGridViewEvents.Visible = true;
            splitContainerGradient.Visible = false;
            splitPressureGradPage.Visible = true;
            checkShowEvents.Visible = false;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves the panel and grid visibility at
        /// the designer defaults and clears both repuids before loading.
        /// </summary>
        public PlotForm(string juid) // this is the default instantiation
        {
            InitializeComponent();
            if (Dashboard_Professional.Properties.Settings.Default.settingPlotFormMax) WindowState = FormWindowState.Maximized; else WindowState = FormWindowState.Normal;
            try
            {
                splitLinearPage.SplitterDistance = Dashboard_Professional.Properties.Settings.Default.settingSplitLinear;
            }
            catch (ArgumentOutOfRangeException)
            {
                // saved value does not fit the current container - keep the designer default
            }
            elapsedTimeToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingXaxisFormat;         // transfer settings to data grid context menus
            gridTimeToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingXaxisGrid;
            gridPressureToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingYaxisGrid;
            gridTempToolStripMenuItem.Checked = Dashboard_Professional.Properties.Settings.Default.settingY2axisGrid;
            dataGridEvents.Columns[2].DefaultCellStyle.ForeColor = Dashboard_Professional.Properties.Settings.Default.settingXaxisColor;
            dateTimePickerStartDate.CustomFormat = MainForm.date_frmt + " " + MainForm.time_frmt;
            timeShift = 0;                // these will be set if corrected gradient plot
            timeStretch = 0;
            repuid = null;
            basicRepuid = null;
            printMode = false;
            checkShowEvents.Checked = Dashboard_Professional.Properties.Settings.Default.settingShowEvents;
            // The database file is read from MainForm.cur_dir, so that path must end with a
            // separator for the file name to join correctly.
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");

            // check for depth gradient - add add button
            conn.Open();
            SQLiteCommand myCommand = new SQLiteCommand(conn);
            myCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='depthmaster'";
            // ExecuteScalar returns the table count; a non-zero result means depthmaster exists.
            // On zero the depth-log button and label keep their designer visibility.
            if (Convert.ToInt32(myCommand.ExecuteScalar()) != 0)
            {
                buttonAddDepthLog.Visible = true;
                labelAddDepthLog.Visible = true;
            }
            // The connection and command are released before addtoplot runs, so this check holds
            // no open connection during loading.
            conn.Close();
            conn.Dispose();
            myCommand.Dispose();

            // call to function
            addtoplot(juid);
        }

        /// <summary>
        /// Any failure while saving settings is swallowed so that the form can still close.
        /// </summary>
        private void PlotForm_FormClosing(object sender, FormClosingEventArgs e) //Form Closing event
        {
            try             // update user settings
            {
                if (WindowState == FormWindowState.Maximized) Dashboard_Professional.Properties.Settings.Default.settingPlotFormMax = true; else Dashboard_Professional.Properties.Settings.Default.settingPlotFormMax = false;
                Dashboard_Professional.Properties.Settings.Default.settingSplitLinear = splitLinearPage.SplitterDistance;
                Dashboard_Professional.Properties.Settings.Default.Save();
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Resets both charts, the data grid tabs, the zoom history and the gradient grid, ready
        /// for a new set of plots; called before plotting new data.
        /// </summary>
        private void clearAllPlots() //remove all plots
        {
            try
            {
                // delete dgv's
                for (int i = 0; i < dgv.Count; i++) dgv[i].DataSource = null;
                // Each grid's DataSource is set to null before the list is emptied so the grids
                // stop referring to their old tables.
                dgv.Clear();
                tabControlDGV.TabPages.Clear();
                tabControlDGV.Visible = false;

                // remove annotations before adding series
                chartLinear.Annotations.Clear();
                chartLinear.Annotations.Dispose();

                // zero-out chart series numbers
                chartLinear.Series.Clear();
                chartLinear.Series.Dispose();

                // do zoom resets - resets axes to the raw zeros or to the scale values stored previously
                while (chartLinear.ChartAreas[0].AxisX.ScaleView.IsZoomed) chartLinear.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                while (chartLinear.ChartAreas[0].AxisY.ScaleView.IsZoomed) chartLinear.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                while (chartLinear.ChartAreas[0].AxisY2.ScaleView.IsZoomed) chartLinear.ChartAreas[0].AxisY2.ScaleView.ZoomReset();
                // NaN returns interval, minimum and maximum to automatic scaling once the zoom
                // views have been reset.
                chartLinear.ChartAreas[0].AxisX.Interval = Double.NaN;
                chartLinear.ChartAreas[0].AxisY.Interval = Double.NaN;
                chartLinear.ChartAreas[0].AxisY2.Interval = Double.NaN;
                chartLinear.ChartAreas[0].AxisX.Maximum = Double.NaN;   // old values will still stick, unless they're non-zero
                chartLinear.ChartAreas[0].AxisX.Minimum = Double.NaN;
                chartLinear.ChartAreas[0].AxisY.Maximum = Double.NaN;
                chartLinear.ChartAreas[0].AxisY.Minimum = Double.NaN;
                chartLinear.ChartAreas[0].AxisY2.Maximum = Double.NaN;
                chartLinear.ChartAreas[0].AxisY2.Minimum = Double.NaN;
                // The zoom lists are cleared together with the flag so zoom-out cannot return to
                // ranges from the previous data.
                zoom_x.Clear();            // reset global arrays
                zoom_y.Clear();
                zoom_y2.Clear();
                zoom_out_flag = false;     // reset zoom out
                chartLinear.Titles[0].Text = "";   // clear title string

                // do difference plot
                dataGridViewDifference.Rows.Clear();
                chartDifference.Titles[0].Text = "";
                chartDifference.Series.Clear();
                chartDifference.Series.Dispose();
                while (chartDifference.ChartAreas[0].AxisX.ScaleView.IsZoomed) chartDifference.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                while (chartDifference.ChartAreas[0].AxisY.ScaleView.IsZoomed) chartDifference.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                while (chartDifference.ChartAreas[0].AxisY2.ScaleView.IsZoomed) chartDifference.ChartAreas[0].AxisY2.ScaleView.ZoomReset();
                // The difference chart only has its zoom and intervals reset here; its axis
                // minimum and maximum values are not touched.
                chartDifference.ChartAreas[0].AxisX.Interval = 0;
                chartDifference.ChartAreas[0].AxisY.Interval = 0;
                chartDifference.ChartAreas[0].AxisY2.Interval = 0;
                // These lists are the difference chart's zoom history and are reset separately
                // from the linear chart's lists above.
                zoom2_x.Clear();
                zoom2_y.Clear();
                zoom2_y2.Clear();
                zoom2_out_flag = false;     // reset zoom out

                // clear gps data
                buttonGPSData.Visible = false;
                labelGPSData.Visible = false;

                // clear basic repuid so gradient doesn't break
                basicRepuid = null;

                // force the gradient tab empty
                dataGridEvents.Rows.Clear();
            }
            catch (Exception except)
            {
                // An exception stops the reset at the failing step, so the steps after it are
                // skipped and the form may be left partly cleared.
                MessageBox.Show(except.Message);
            }
        }

        /// <summary>
        /// Keeps the user on the plot being annotated and offers to redraw the gradient when its
        /// depths have changed.
        /// </summary>
        private void tabPlotControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // editAnnotMode holds the 1-based index of the tab under annotation editing, 0
                // meaning none; with editAnnotMode 2, picking any tab other than index 1 is
                // undone. Setting SelectedIndex raises this event again, but then the index
                // matches and nothing further happens.
                if (editAnnotMode != 0 && editAnnotMode != tabPlotControl.SelectedIndex + 1)
                {
                    tabPlotControl.SelectedIndex = editAnnotMode - 1;
                    MessageBox.Show("You cannot select a different plot at this time.", "Error :(");
                }

                // help depth values to update if they've been altered
                if (tabPlotControl.SelectedTab == tabPageGradient && gradientChanged)
                {
                    // Answering No leaves gradientChanged as it is, so the prompt returns the next
                    // time the gradient tab is selected.
                    if (MessageBox.Show("Gradient depth(s) have changed. Would you like to update plot?", "Update gradient plot.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        plotBasicGrad();
                    }
                }
            }
            catch
            {
                // do nothing.
            }
        }

        /// <summary>
        /// Adds a pressure series on the primary Y axis of ChartArea1; the name must be new,
        /// because Series.Add rejects a duplicate name.
        /// </summary>
        private void create_press_series(String sName, SeriesChartType type)
        {
            chartLinear.Series.Add(sName);
            chartLinear.Series[sName].ChartArea = "ChartArea1";
            chartLinear.Series[sName].ChartType = type;
            chartLinear.Series[sName].BorderWidth = 2;
            // The count includes the series just added: a first call gives count 1 and colour P1,
            // and a pressure series added after one pressure and one temperature series gives
            // count 3 and P2. Any other count leaves the chart's default colour.
            if (chartLinear.Series.Count == 1) chartLinear.Series[sName].Color = Dashboard_Professional.Properties.Settings.Default.seriesColorP1;
            else if (chartLinear.Series.Count == 3) chartLinear.Series[sName].Color = Dashboard_Professional.Properties.Settings.Default.seriesColorP2;
            else if (chartLinear.Series.Count == 5) chartLinear.Series[sName].Color = Dashboard_Professional.Properties.Settings.Default.seriesColorP3;
            // Point series use small 2-pixel markers; every other chart type gets 8-pixel markers
            // in the style stored in the settings.
            if (type == SeriesChartType.Point) chartLinear.Series[sName].MarkerSize = 2;
            else { 
                chartLinear.Series[sName].MarkerSize = 8; 
                chartLinear.Series[sName].MarkerStyle = (MarkerStyle)Dashboard_Professional.Properties.Settings.Default.markerLinearPress; 
            }
        }

        /// <summary>
        /// Adds a temperature series on the secondary Y axis of ChartArea1, using the same naming
        /// and colour-by-count rules as create_press_series.
        /// </summary>
        private void create_temp_series(string sName, SeriesChartType type)
        {
            chartLinear.Series.Add(sName);
            chartLinear.Series[sName].ChartArea = "ChartArea1";
            chartLinear.Series[sName].ChartType = type;
            chartLinear.Series[sName].YAxisType = AxisType.Secondary;
            chartLinear.Series[sName].BorderWidth = 2;
    
            // Temperature colours apply only at even counts, for example count 2 after one
            // pressure series gives T1.
            if (chartLinear.Series.Count == 2) chartLinear.Series[sName].Color = Dashboard_Professional.Properties.Settings.Default.seriesColorT1;
            else if (chartLinear.Series.Count == 4) chartLinear.Series[sName].Color = Dashboard_Professional.Properties.Settings.Default.seriesColorT2;
            else if (chartLinear.Series.Count == 6) chartLinear.Series[sName].Color = Dashboard_Professional.Properties.Settings.Default.seriesColorT3;
            chartLinear.Series[sName].MarkerSize = 8;
            chartLinear.Series[sName].MarkerStyle = (MarkerStyle)Dashboard_Professional.Properties.Settings.Default.markerLinearTemp;
        }
    }
}
