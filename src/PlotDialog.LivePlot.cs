/*
 * Drives the Bluetooth live-plot side of the dialog. Device buttons pick a device and close the
 * dialog, and the duration box sets and saves a rolling time window. UpdatePlot copies the newest
 * simulated row into every available device's live data, livePlotData appends samples to
 * chartBTLive and trims them to the window, and chartBTLive_Customize turns raw axis labels into
 * dates and times. These methods share chartBTLive's series layout: series 0 holds empty
 * placeholder points, series 1 to 16 hold pressure and temperature pairs per device, and series 17
 * to 24 hold RTD values. They also share livePlotDuration, which is in seconds, and X values,
 * which are always DateTime ticks of 100 ns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        #region Bluetooth Live Plotting
        /// <summary>
        /// Reads the device number from the clicked button's name and stores it, zero-based, in
        /// MainForm.btPausedHandle before closing the dialog; any exception is shown in a message
        /// box instead.
        /// </summary>
        private void buttonBTDeviceX_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                Button buttonBtDeviceX = (Button)sender;
                // Only the single last character of the name is parsed, so a button named
                // buttonBTDevice3 gives 3 - 1 = 2.
                MainForm.btPausedHandle = Convert.ToInt32(buttonBtDeviceX.Name.Substring((buttonBtDeviceX.Name.Count() - 1))) - 1;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonBTDeviceX_Click :(");
            }
        }

        /// <summary>
        /// Applies the minutes typed in textPlotDuration as the new live window, clears plotted
        /// data that no longer fits, saves the value in user settings and resets the X axis
        /// interval; non-numeric text throws and is reported in a message box.
        /// </summary>
        private void buttonLivePlotDuration_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Check if new live plot duration makes current data redundant
                if (chartBTLive.Series[0].Points.Count > 1)
                {
                    double startTime = chartBTLive.Series[0].Points[0].XValue;
                    double endTime = chartBTLive.Series[0].Points[chartBTLive.Series[0].Points.Count - 1].XValue;
                    // Minutes become ticks by multiplying by 60 * 10,000,000; for example 5
                    // minutes is 3,000,000,000 ticks, and only series 0's first-to-last span is
                    // compared against it.
                    if (Convert.ToInt32(textPlotDuration.Text) * (1 * 60 * 10000000.0) < (endTime - startTime))
                    {
                        // A shorter window than the data already shown clears every series, not
                        // just the placeholder series, so all curves restart together.
                        for (int i = 0; i < chartBTLive.Series.Count; i++)
                            chartBTLive.Series[i].Points.Clear();
                    }
                }
                // livePlotDuration is kept in seconds (5 minutes gives 300), while the settings
                // value below stays in minutes.
                livePlotDuration = Convert.ToInt32(textPlotDuration.Text) * 1 * 60;
                Properties.Settings.Default.settingLivePlotDuration = Convert.ToInt32(textPlotDuration.Text);
                Properties.Settings.Default.Save();
                // getTimeInterval is given the window in seconds and 12, and its result is scaled
                // by 10,000,000 so the interval is in the same tick units as the X values.
                chartBTLive.ChartAreas[0].AxisX.Interval = PlotForm.getTimeInterval(livePlotDuration, 12) * 10000000.0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonLivePlotDuration_Click :(");
            }
        }

        /// <summary>
        /// Called off the UI thread by the Simulate Live feeder with the rows pushed so far. The newest
        /// row (pressure x 1000, temperature x 10, -, battery %, memory %) becomes the live sample of
        /// every connected device, timed now; btLiveTimer_Tick shows and plots it as a gauge's sample.
        /// </summary>
        public void UpdatePlot(PressData data)
        {
            // Only the last row is used, so data.array must hold at least one row; an empty list
            // makes the index -1 and throws.
            int[] row = data.array[data.array.Count - 1];
            foreach (BluetoothService.BtDevice device in BluetoothService.btDevices)
                if (device.available)
                {
                    device.service.liveData.dateTime = DateTime.Now;
                    device.service.liveData.pressure = row[0] / 1000.0;
                    device.service.liveData.temperature = row[1] / 10.0;
                    // Example: a row of 101325, 235, _, 87, 40 gives pressure 101.325, temperature
                    // 23.5, battery 0.87 and memory 0.40; the third column is not read.
                    device.service.liveData.battLevel = row[3] / 100.0;
                    device.service.liveData.memLevel = row[4] / 100.0;
                    device.service.liveData.available = true;
                }
        }

        /// <summary>
        /// Appends one sample for device index (0 to 7) at curTime, drops points older than
        /// livePlotDuration seconds from each touched series, and sets the X axis limits to cover
        /// every series; any exception is silently swallowed.
        /// </summary>
        private void livePlotData(int index, System.DateTime curTime, double press, double temp, bool rtdEn, double rtd)
        {
            try
            {
                // Add Dummy Data (Not to display actual data but to make boundaries for scroll bar)
                chartBTLive.Series[0].Points.AddXY(curTime.Ticks, 0);
                // The placeholder point in series 0 is marked empty so nothing is drawn, but its X
                // value still stretches the axis and scroll range to the current time.
                chartBTLive.Series[0].Points[chartBTLive.Series[0].Points.Count - 1].IsEmpty = true;
                double minTime, maxTime;
                minTime = chartBTLive.Series[0].Points[0].XValue;
                maxTime = chartBTLive.Series[0].Points[chartBTLive.Series[0].Points.Count - 1].XValue;

                // remove region that is out of plot duration
                if ((maxTime - minTime) > (livePlotDuration * 1 * 10000000L))
                {
                    // Only the oldest single point is removed per call; since each call adds one
                    // point, this keeps the window steady but shrinks a longer backlog by just one
                    // point at a time.
                    chartBTLive.Series[0].Points.RemoveAt(0);
                    // The axis scale is recalculated after dropping the placeholder point so the
                    // scroll bounds follow the new first point.
                    chartBTLive.ChartAreas[0].RecalculateAxesScale();
                }

                // Device index maps to pressure series index*2+1 and temperature series index*2+2,
                // so device 0 uses series 1 and 2, and device 7 uses series 15 and 16.
                chartBTLive.Series[(index * 2) + 1].Points.AddXY(curTime.Ticks, press);
                // Move Plot if it exceeds plotting time limit
                minTime = chartBTLive.Series[(index * 2) + 1].Points[0].XValue;
                maxTime = chartBTLive.Series[(index * 2) + 1].Points[chartBTLive.Series[(index * 2) + 1].Points.Count - 1].XValue;
                if ((maxTime - minTime) > (livePlotDuration * 1 * 10000000L))
                {
                    chartBTLive.Series[(index * 2) + 1].Points.RemoveAt(0);
                }

                // Add data
                chartBTLive.Series[(index * 2) + 2].Points.AddXY(curTime.Ticks, temp);
                // Move Plot if it exceeds plotting time limit
                minTime = chartBTLive.Series[(index * 2) + 2].Points[0].XValue;
                maxTime = chartBTLive.Series[(index * 2) + 2].Points[chartBTLive.Series[(index * 2) + 2].Points.Count - 1].XValue;
                if ((maxTime - minTime) > (livePlotDuration * 1 * 10000000L))
                {
                    chartBTLive.Series[(index * 2) + 2].Points.RemoveAt(0);
                }

                // Add data
                if (rtdEn)
                {
                    // RTD values go to series index+17 (17 to 24) and are added and trimmed only
                    // when rtdEn is true, so that series can fall behind the others in time.
                    chartBTLive.Series[index + 17].Points.AddXY(curTime.Ticks, rtd);
                    // Move Plot if it exceeds plotting time limit
                    minTime = chartBTLive.Series[index + 17].Points[0].XValue;
                    maxTime = chartBTLive.Series[index + 17].Points[chartBTLive.Series[index + 17].Points.Count - 1].XValue;
                    if ((maxTime - minTime) > (livePlotDuration * 1 * 10000000L))
                    {
                        chartBTLive.Series[index + 17].Points.RemoveAt(0);
                    }
                }

                // Recalculate for other axis
                maxTime = double.MinValue;
                minTime = double.MaxValue;
                // The overall range is the earliest first point and latest last point over all
                // non-empty series, so a series that was not trimmed this call can still hold the
                // minimum back.
                for (int i = 0; i < chartBTLive.Series.Count; i++)
                {
                    if (chartBTLive.Series[i].Points.Count > 0)
                    {
                        if (chartBTLive.Series[i].Points[chartBTLive.Series[i].Points.Count - 1].XValue > maxTime)
                            maxTime = chartBTLive.Series[i].Points[chartBTLive.Series[i].Points.Count - 1].XValue;
                        if (chartBTLive.Series[i].Points[0].XValue < minTime)
                            minTime = chartBTLive.Series[i].Points[0].XValue;
                    }
                }
                // With a single timestamp, minimum and maximum would be equal, so one second
                // (10,000,000 ticks) is added to keep the axis range non-zero.
                if (maxTime == minTime) maxTime = minTime + 10000000;

                // Setting fixed limits stops the chart from auto-scaling to its own padded range.
                chartBTLive.ChartAreas[0].AxisX.Maximum = maxTime;
                chartBTLive.ChartAreas[0].AxisX.Minimum = minTime;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs as the chart's Customize handler; it turns each custom label, whose text is parsed
        /// as a tick count, into a date or time string chosen by the axis interval, then matches
        /// the checkbox colours to their series; any error, such as label text that is not a
        /// number, is swallowed.
        /// </summary>
        private void chartBTLive_Customize(System.Object sender, System.EventArgs e)
        {
            try
            {
                // 315,360,000,000,000 ticks is 365 days, so intervals of a year or more show only
                // the year.
                if (chartBTLive.ChartAreas[0].AxisX.Interval >= 315360000000000)
                {
                    for (int i = 0; i < chartBTLive.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                        chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text)).ToString("yyyy");
                    chartBTLive.ChartAreas[0].AxisX.Title = "Real Time";
                }
                else if (chartBTLive.ChartAreas[0].AxisX.Interval >= 25920000000000)
                {
                    // Intervals of at least 30 days (25,920,000,000,000 ticks) show day, month and
                    // two-digit year.
                    for (int i = 0; i < chartBTLive.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                        chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text)).ToString("d-MMM-yy");
                    chartBTLive.ChartAreas[0].AxisX.Title = "Real Time";
                }
                else if (chartBTLive.ChartAreas[0].AxisX.Interval >= 864000000000)
                {
                    // Intervals of at least one day (864,000,000,000 ticks) show day and month,
                    // and the year of the left edge of the visible view moves into the title.
                    for (int i = 0; i < chartBTLive.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                        chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text)).ToString("d-MMM");
                    chartBTLive.ChartAreas[0].AxisX.Title = "Real Time" + "\nYear -> " + DateTime.FromBinary((long)chartBTLive.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString("yyyy");
                }
                else if (chartBTLive.ChartAreas[0].AxisX.Interval >= 36000000000)
                {
                    for (int i = 0; i < chartBTLive.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                    {
                        // With intervals of at least one hour (36,000,000,000 ticks), a label that
                        // falls exactly on a whole-day tick count, i.e. midnight, shows the date,
                        // and all other labels show the hour with AM/PM.
                        if (((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text) % 864000000000) == 0)
                            chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text)).ToString("d-MMM");
                        else
                            chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text)).ToString("h tt");
                    }
                    // For hourly and finer intervals, the title carries the date of the visible
                    // view's left edge in MainForm.date_frmt, because the labels themselves show
                    // only times.
                    chartBTLive.ChartAreas[0].AxisX.Title = "Real Time" + "\nDate -> " + DateTime.FromBinary((long)chartBTLive.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString(MainForm.date_frmt);
                }
                else if (chartBTLive.ChartAreas[0].AxisX.Interval >= 600000000)
                {
                    // Intervals of at least one minute (600,000,000 ticks) show 24-hour hours and
                    // minutes.
                    for (int i = 0; i < chartBTLive.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                        chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text)).ToString("H:mm");
                    chartBTLive.ChartAreas[0].AxisX.Title = "Real Time" + "\nDate -> " + DateTime.FromBinary((long)chartBTLive.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString(MainForm.date_frmt);
                }
                else
                {
                    // Anything shorter than a minute adds seconds to the label.
                    for (int i = 0; i < chartBTLive.ChartAreas[0].AxisX.CustomLabels.Count; i++)
                        chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text = DateTime.FromBinary((long)Convert.ToDouble(chartBTLive.ChartAreas[0].AxisX.CustomLabels[i].Text)).ToString("H:mm:ss");
                    chartBTLive.ChartAreas[0].AxisX.Title = "Real Time" + "\nDate -> " + DateTime.FromBinary((long)chartBTLive.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString(MainForm.date_frmt);
                }
                // Each of the eight devices has pressure, temperature and RTD checkboxes whose
                // text colour is kept equal to its series colour, using the same index mapping as
                // livePlotData.
                for (int i = 0; i < 8; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                // The colour is assigned only when it differs, so repeated
                                // Customize events leave unchanged checkboxes alone.
                                if (checkPressBTDevice1.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice1.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice1.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice1.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice1.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice1.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }

                        case 1:
                            {
                                if (checkPressBTDevice2.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice2.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice2.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice2.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice2.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice2.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }

                        case 2:
                            {
                                if (checkPressBTDevice3.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice3.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice3.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice3.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice3.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice3.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }

                        case 3:
                            {
                                if (checkPressBTDevice4.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice4.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice4.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice4.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice4.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice4.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }

                        case 4:
                            {
                                if (checkPressBTDevice5.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice5.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice5.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice5.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice5.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice5.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }

                        case 5:
                            {
                                if (checkPressBTDevice6.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice6.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice6.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice6.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice6.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice6.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }

                        case 6:
                            {
                                if (checkPressBTDevice7.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice7.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice7.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice7.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice7.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice7.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }

                        case 7:
                            {
                                if (checkPressBTDevice8.ForeColor != chartBTLive.Series[(i * 2) + 1].Color)
                                    checkPressBTDevice8.ForeColor = chartBTLive.Series[(i * 2) + 1].Color;
                                if (checkTempBTDevice8.ForeColor != chartBTLive.Series[(i * 2) + 2].Color)
                                    checkTempBTDevice8.ForeColor = chartBTLive.Series[(i * 2) + 2].Color;
                                if (checkRTDBTDevice8.ForeColor != chartBTLive.Series[i + 17].Color)
                                    checkRTDBTDevice8.ForeColor = chartBTLive.Series[i + 17].Color;
                                break;
                            }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
