/*
 * Gives the live chart a secondary Y axis that mirrors the primary axis's custom labels, and lets
 * check boxes show or hide series on that chart. The pre-paint handler rebuilds the secondary
 * labels on each paint of the first chart area, so they follow the current zoom. Static arrays
 * hold eight slots per device field that the form shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        public static List<String> main_tree_array = new List<String>();
        /// <summary>
        /// Eight entries, all starting at zero; the string arrays beside it also have eight slots,
        /// each null until set.
        /// </summary>
        public static int[] swrmStatus = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        public static string[] swrmSn = new string[8];
        public static string[] swrmMac = new string[8];
        public static string[] swrmPin = new string[8];
        
        private void chartBTLive_PrePaint(Object sender, ChartPaintEventArgs e)
        {
            if (chartBTLive.Series.Count > 0) // contains some values series
            {
                if (e.ChartElement == chartBTLive.ChartAreas[0]) // 1st ChartArea
                {
                    try
                    {
                        if (chartBTLive.ChartAreas[0].AxisY.CustomLabels.Count > 0)
                        {
                            // Labels are rebuilt only when the secondary axis has no fixed
                            // interval; in either branch its grid stays off so it does not overlay
                            // the primary grid.
                            if (chartBTLive.ChartAreas[0].AxisY2.Interval == 0)
                            {
                                chartBTLive.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                                chartBTLive.ChartAreas[0].AxisY2.CustomLabels.Clear();
                                // Each label's bounds and numeric text are mapped linearly from
                                // the primary view range onto the secondary one. For example, with
                                // a primary view of 0..100 and a secondary view of 0..10, a label
                                // spanning 50..60 with text "50" becomes 5..6 with text "5.00".
                                // Label text must parse as a number.
                                for (int i = 0; i < chartBTLive.ChartAreas[0].AxisY.CustomLabels.Count; i++) chartBTLive.ChartAreas[0].AxisY2.CustomLabels.Add((chartBTLive.ChartAreas[0].AxisY.CustomLabels[i].FromPosition - chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / (chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMinimum) * (chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMaximum - chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMinimum) + chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMinimum, (chartBTLive.ChartAreas[0].AxisY.CustomLabels[i].ToPosition - chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / (chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMinimum) * (chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMaximum - chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMinimum) + chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMinimum, ((Convert.ToDouble(chartBTLive.ChartAreas[0].AxisY.CustomLabels[i].Text) - chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / (chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartBTLive.ChartAreas[0].AxisY.ScaleView.ViewMinimum) * (chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMaximum - chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMinimum) + chartBTLive.ChartAreas[0].AxisY2.ScaleView.ViewMinimum).ToString("0.00"));
                            }
                            else chartBTLive.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                        }
                    }
                    catch { }
                }
            }
        }

        private void checkBTDeviceX_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox senderChk = (CheckBox)sender;
                // Only the last character of the name is read, so this handles device numbers 1 to
                // 9. For "checkPressBTDevice3" it gives 2, then 5 for pressure, 6 for temperature,
                // or 19 for RTD.
                int series = Convert.ToInt32(senderChk.Name.Substring(senderChk.Name.Count() - 1)) - 1;
                if (senderChk.Name.Contains("checkPressBTDevice")) series = series * 2 + 1;
                else if (senderChk.Name.Contains("checkTempBTDevice")) series = series * 2 + 2;
                else if (senderChk.Name.Contains("checkRTDBTDevice")) series = series + 17;
                else series = -1;
                chartBTLive.Series[series].Enabled = senderChk.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - checkBTDeviceX_CheckedChanged :(");
            }
        }


    }
}
