/*
 * Handles the pressure-gradient chart. A button click resets the chart axes to start at zero with
 * automatic maxima and then calls plotGradient. When a line annotation is moved, the handler turns
 * each red (gas), green (oil) and blue (water) line annotation into a slope and intercept in axis
 * units. It picks the fluid at mpp_tvd, relabels the matching gradient text boxes, refreshes the
 * extrapolated datum box, and adds, replaces or removes contact callouts where two lines cross. It
 * keeps the gradientResults list of "key,text" strings and fields such as grGas, plgr, slgr and
 * llvt in step with the chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.PowerPacks;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class PlotForm : System.Windows.Forms.Form
    {

        private void buttonGradient_Click(object sender, EventArgs e)
        {
            // set axes >0
            chartGradient.ChartAreas[0].AxisY.Minimum = 0;
            chartGradient.ChartAreas[0].AxisY.Maximum = System.Double.NaN;

            chartGradient.ChartAreas[0].AxisX.Minimum = 0;
            chartGradient.ChartAreas[0].AxisX.Maximum = System.Double.NaN;

            chartGradient.ChartAreas[0].AxisX2.Minimum = 0;
            chartGradient.ChartAreas[0].AxisX2.Maximum = System.Double.NaN;

            // The axis limits must be set before plotGradient runs so the new plot uses them.
            plotGradient();
        }

        private double calc_slope(double x1, double y1, double x2, double y2)
        {
            try
            {
                // Rise over run between the two points, for example (0,0) and (2,4) gives 4 / 2 =
                // 2.
                return ((y2 - y1) / (x2 - x1));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Handler for a moved line annotation. It reads every line annotation by colour, so the
        /// other lines count even when only one was dragged, and it rebuilds the labels and
        /// callouts from scratch on each call.
        /// </summary>
        private void chartPressGrad_AnnotationPositionChanged(object sender, EventArgs e)
        {
            try
            {
                int j;

                Annotation xAnnot = null;

                string dUnit;
                // The report unit string decides the depth suffix used in gradient labels: any
                // unit text containing 'm' gives "m", anything else gives "ft".
                if (MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).Contains('m'))
                    dUnit = "m";
                else
                    dUnit = "ft";

                double chartSpanCoefX;//coefficient real press and pixel lenght
                double chartSpanCoefY;//coefficient tvd and pixel lenght

                // Axis units per percent of chart height: Position.Height is a percentage of the
                // chart and InnerPlotPosition.Height a percentage of the chart area, so their
                // product over 100 is the inner plot's share of the chart. For example, a 0 to
                // 3000 view with Position.Height 90 and InnerPlotPosition.Height 80 gives 3000 /
                // 72 ≈ 41.7 units per percent.
                chartSpanCoefY = (chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisY.ScaleView.ViewMinimum) / (chartGradient.ChartAreas[0].Position.Height / 100.0 * chartGradient.ChartAreas[0].InnerPlotPosition.Height);
                // The same conversion for the secondary X axis, which is the axis the labels and
                // callouts are bound to, so annotation widths can be turned into pressure units.
                chartSpanCoefX = (chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMaximum - chartGradient.ChartAreas[0].AxisX2.ScaleView.ViewMinimum) / (chartGradient.ChartAreas[0].Position.Width / 100.0 * chartGradient.ChartAreas[0].InnerPlotPosition.Width);

                // Fluid that holds at mpp_tvd ("Gas", "Oil" or "Water"). It stays empty when no
                // rule below assigns one, and the datum box is refreshed only for a line whose
                // fluid equals this value.
                string predeterm = "";

                Annotation LineGas = null;
                Annotation LineOil = null;
                Annotation LineWater = null;

                double sgresGas = 0, tgresGas = 0, sgresOil = 0, tgresOil = 0, sgresWater = 0, tgresWater = 0;
                double gasOilFwl = 0, gasWaterFwl = 0, oilWaterFwl = 0;
                int numLines = 0;

                // Comparing GetType().Name means only exact LineAnnotation objects are counted. If
                // two lines share a colour, the later one in the collection is the one kept, but
                // both add to numLines.
                for (int i = 0; i < chartGradient.Annotations.Count; i++)
                {
                    if (chartGradient.Annotations[i].GetType().Name == "LineAnnotation")
                    {

                        if (chartGradient.Annotations[i].LineColor == Color.Blue)
                            LineWater = chartGradient.Annotations[i];
                        else if (chartGradient.Annotations[i].LineColor == Color.Green)
                            LineOil = chartGradient.Annotations[i];
                        else if (chartGradient.Annotations[i].LineColor == Color.Red)
                            LineGas = chartGradient.Annotations[i];

                        numLines = numLines + 1;
                    }
                }

                if (LineGas != null)
                {
                    // Each line is treated as depth = s * pressure + t. Its slope is its height
                    // over its width, each converted to axis units with the coefficients above,
                    // and its intercept comes from its start point (X, Y), which is already in
                    // axis values.
                    sgresGas = (LineGas.Height * chartSpanCoefY) / (LineGas.Width * chartSpanCoefX);
                    tgresGas = (LineGas.Y - sgresGas * LineGas.X);
                }

                if (LineOil != null)
                {
                    sgresOil = (LineOil.Height * chartSpanCoefY) / (LineOil.Width * chartSpanCoefX);
                    tgresOil = (LineOil.Y - sgresOil * LineOil.X);
                }

                if (LineWater != null)
                {

                    sgresWater = (LineWater.Height * chartSpanCoefY) / (LineWater.Width * chartSpanCoefX);
                    tgresWater = (LineWater.Y - sgresWater * LineWater.X);
                }

                // One line decides the fluid directly. Two lines decide it by which side of their
                // crossing mpp_tvd lies on. Three or more lines check gas-oil first and fall back
                // to oil-water.
                if (numLines == 1)
                {
                    if (LineGas != null)
                        predeterm = "Gas";
                    else if (LineOil != null)
                        predeterm = "Oil";
                    else if (LineWater != null)
                        predeterm = "Water";
                }
                else if (numLines == 2)
                {
                    if (LineGas != null && LineOil != null)
                    {
                        // Crossing of two lines s1*x+t1 and s2*x+t2 is at x = (t1 - t2) / (s2 -
                        // s1). For example, gas s=10, t=1000 and oil s=2, t=1800 give x = -800 /
                        // -8 = 100 and y = 2*100 + 1800 = 2000.
                        double x = ((tgresGas - tgresOil) / (sgresOil - sgresGas));
                        double y = (sgresOil * x + tgresOil);
                        // The slope-difference test comes first in the &&, so parallel lines never
                        // reach the bounding-box checks. The crossing must fall within both drawn
                        // segments, with each segment's far end found by converting width and
                        // height to axis units.
                        if (sgresOil - sgresGas != 0 && IsPointInBoundingBox(LineGas.X, LineGas.Y, LineGas.X + LineGas.Width * chartSpanCoefX, LineGas.Y + LineGas.Height * chartSpanCoefY, x, y) && IsPointInBoundingBox(LineOil.X, LineOil.Y, LineOil.X + LineOil.Width * chartSpanCoefX, LineOil.Y + LineOil.Height * chartSpanCoefY, x, y))
                        {
                            // This expression equals the crossing depth y. With the numbers above,
                            // (2*1000 - 10*1800) / (2 - 10) = 2000. A mpp_tvd value below it
                            // selects the first fluid.
                            gasOilFwl = (((sgresOil * tgresGas) - (sgresGas * tgresOil)) / (sgresOil - sgresGas));
                            if (mpp_tvd < gasOilFwl)
                                predeterm = "Gas";
                            else
                                predeterm = "Oil";
                        }
                        else
                            predeterm = "Oil";
                    }
                    else if (LineOil != null && LineWater != null)
                    {
                        double x = ((tgresOil - tgresWater) / (sgresWater - sgresOil));
                        double y = (sgresWater * x + tgresWater);
                        if (sgresWater - sgresOil != 0 && IsPointInBoundingBox(LineOil.X, LineOil.Y, LineOil.X + LineOil.Width * chartSpanCoefX, LineOil.Y + LineOil.Height * chartSpanCoefY, x, y) && IsPointInBoundingBox(LineWater.X, LineWater.Y, LineWater.X + LineWater.Width * chartSpanCoefX, LineWater.Y + LineWater.Height * chartSpanCoefY, x, y))
                        {
                            oilWaterFwl = (((sgresWater * tgresOil) - (sgresOil * tgresWater)) / (sgresWater - sgresOil));
                            if (mpp_tvd < oilWaterFwl)
                                predeterm = "Oil";
                            else
                                predeterm = "Water";
                        }
                        else
                            predeterm = "Water";
                    }
                    else if (LineGas != null && LineWater != null)
                    {
                        double x = ((tgresGas - tgresWater) / (sgresWater - sgresGas));
                        double y = (sgresWater * x + tgresWater);
                        if (sgresWater - sgresGas != 0 && IsPointInBoundingBox(LineGas.X, LineGas.Y, LineGas.X + LineGas.Width * chartSpanCoefX, LineGas.Y + LineGas.Height * chartSpanCoefY, x, y) && IsPointInBoundingBox(LineWater.X, LineWater.Y, LineWater.X + LineWater.Width * chartSpanCoefX, LineWater.Y + LineWater.Height * chartSpanCoefY, x, y))
                        {
                            gasWaterFwl = (((sgresWater * tgresGas) - (sgresGas * tgresWater)) / (sgresWater - sgresGas));
                            if (mpp_tvd < gasWaterFwl)
                                predeterm = "Gas";
                            else
                                predeterm = "Water";
                        }
                        else
                            predeterm = "Water";
                    }
                }
                else
                {
                    // With three or more lines only gas can be set here, and only when mpp_tvd is
                    // less than the gas-oil crossing. Otherwise predeterm stays empty and the
                    // oil-water test below decides. No gas-water test is made in this branch.
                    if (LineGas != null && LineOil != null)
                    {
                        double x = ((tgresGas - tgresOil) / (sgresOil - sgresGas));
                        double y = (sgresOil * x + tgresOil);
                        if (sgresOil - sgresGas != 0 && IsPointInBoundingBox(LineGas.X, LineGas.Y, LineGas.X + LineGas.Width * chartSpanCoefX, LineGas.Y + LineGas.Height * chartSpanCoefY, x, y) && IsPointInBoundingBox(LineOil.X, LineOil.Y, LineOil.X + LineOil.Width * chartSpanCoefX, LineOil.Y + LineOil.Height * chartSpanCoefY, x, y))
                        {
                            gasOilFwl = (((sgresOil * tgresGas) - (sgresGas * tgresOil)) / (sgresOil - sgresGas));
                            if (mpp_tvd < gasOilFwl)
                                predeterm = "Gas";
                        }
                    }
                    // Runs only if gas was not chosen above. If there is no water line either,
                    // predeterm stays empty.
                    if (LineOil != null && LineWater != null && predeterm == "")
                    {
                        double x = ((tgresOil - tgresWater) / (sgresWater - sgresOil));
                        double y = (sgresWater * x + tgresWater);
                        if (sgresWater - sgresOil != 0 && IsPointInBoundingBox(LineOil.X, LineOil.Y, LineOil.X + LineOil.Width * chartSpanCoefX, LineOil.Y + LineOil.Height * chartSpanCoefY, x, y) && IsPointInBoundingBox(LineWater.X, LineWater.Y, LineWater.X + LineWater.Width * chartSpanCoefX, LineWater.Y + LineWater.Height * chartSpanCoefY, x, y))
                        {
                            oilWaterFwl = (((sgresWater * tgresOil) - (sgresOil * tgresWater)) / (sgresWater - sgresOil));
                            if (mpp_tvd < oilWaterFwl)
                                predeterm = "Oil";
                            else
                                predeterm = "Water";
                        }
                        else
                            predeterm = "Water";
                    }
                }

                // plind and slind record which liquid lines are present: oil takes plind "O" and
                // water becomes slind "W". When water is the only liquid it takes plind "W". With
                // oil but no water, slind keeps the value it had before.
                if (LineOil == null && LineWater == null)
                {
                    plind = "";
                    slind = "";
                }
                if (LineOil != null)
                {
                    plind = "O";
                    if (LineWater != null)
                        slind = "W";
                }
                if (LineOil == null && LineWater != null)
                {
                    plind = "W";
                    slind = "";
                }

                RectangleAnnotation rectangleAnot = null;

                // Only selected line annotations are processed from here on, so the labels and
                // callouts tied to a line are refreshed for the line being moved.
                for (int lineIndex = 0; lineIndex < chartGradient.Annotations.Count; lineIndex++)
                {
                    if (chartGradient.Annotations[lineIndex].GetType().Name == "LineAnnotation")
                    {

                        if (chartGradient.Annotations[lineIndex].IsSelected)
                        {

                            xAnnot = chartGradient.Annotations[lineIndex];

                            Color curLineColor = xAnnot.LineColor;

                            // Slope and intercept of the selected line, worked out the same way as
                            // the per-colour values above. 1 / sgr is the gradient shown to the
                            // user in pressure per depth unit.
                            double sgr = (xAnnot.Height * chartSpanCoefY) / (xAnnot.Width * chartSpanCoefX);
                            double tgr = (xAnnot.Y - sgr * xAnnot.X);

                            double sgrCur;
                            double tgrCur;
                            double grCur = MainForm.convert_psi(1 / sgr, grad_min_press, MainForm.p_unit) * 6.894757;

                            string lineType = "";

                            if (xAnnot.LineColor == Color.Red)
                                lineType = "Gas";
                            else if (xAnnot.LineColor == Color.Green)
                                lineType = "Oil";
                            else if (xAnnot.LineColor == Color.Blue)
                                lineType = "Water";
                            j = 0;

                            // Scans every annotation so each rectangle tied to this fluid, and the
                            // datum box, is replaced by a freshly built one.
                            while (j < chartGradient.Annotations.Count)
                            {

                                if (chartGradient.Annotations[j].GetType().Name == "RectangleAnnotation")
                                {
                                    // A rectangle whose Tag contains the fluid name is this line's
                                    // gradient label. The new label keeps its text as Tag, so the
                                    // fluid name stays in the Tag and the label is found again on
                                    // the next move.
                                    if (chartGradient.Annotations[j].Tag != null && chartGradient.Annotations[j].Tag.ToString().Contains(lineType))
                                    {
                                        rectangleAnot = new RectangleAnnotation();
                                        rectangleAnot.AllowMoving = true;
                                        rectangleAnot.AllowResizing = true;
                                        rectangleAnot.AllowSelecting = true;
                                        rectangleAnot.Text = lineType + " Grad = " + (1 / sgr).ToString("0.000") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                                        // Drops the last three characters of the pressure unit
                                        // text and appends "/" plus the depth suffix, turning the
                                        // label into a pressure-per-depth unit.
                                        rectangleAnot.Text = rectangleAnot.Text.Remove(rectangleAnot.Text.Count() - 3, 3);
                                        rectangleAnot.Text = rectangleAnot.Text + "/" + dUnit;
                                        rectangleAnot.Tag = rectangleAnot.Text;
                                        rectangleAnot.AxisX = chartGradient.ChartAreas[0].AxisX2;
                                        rectangleAnot.AxisY = chartGradient.ChartAreas[0].AxisY;
                                        rectangleAnot.X = chartGradient.Annotations[j].X;
                                        rectangleAnot.Y = chartGradient.Annotations[j].Y;
                                        // Replacing the entry in place, instead of removing and
                                        // adding, keeps the label's position in the collection and
                                        // its X and Y.
                                        chartGradient.Annotations[j] = rectangleAnot;

                                        switch (lineType)
                                        {
                                            case ("Gas"):
                                                // gradientResults entries are keyed by their first
                                                // comma-separated field: "1" is gas, "2" oil, "3"
                                                // water and "4" the datum box. Only the entry with
                                                // this fluid's key is rewritten.
                                                for (int k = 0; k < gradientResults.Count; k++)
                                                    if (gradientResults[k].Split(',')[0] == "1")
                                                        gradientResults[k] = "1," + rectangleAnot.Text;

                                                grGas = 1 / sgr;

                                                break;
                                            case ("Oil"):
                                                for (int k = 0; k < gradientResults.Count; k++)
                                                    if (gradientResults[k].Split(',')[0] == "2")
                                                        gradientResults[k] = "2," + rectangleAnot.Text;

                                                // The oil gradient feeds grLiq and plgr only when
                                                // oil is the primary liquid, and slgr only when
                                                // slind is "O". The water case below follows the
                                                // same rule with "W".
                                                if (plind == "O")
                                                {
                                                    grLiq = 1 / sgr;
                                                    plgr = 1 / sgr;
                                                }
                                                if (slind == "O")
                                                {
                                                    slgr = 1 / sgr;
                                                }
                                                break;
                                            case ("Water"):
                                                for (int k = 0; k < gradientResults.Count; k++)
                                                    if (gradientResults[k].Split(',')[0] == "3")
                                                        gradientResults[k] = "3," + rectangleAnot.Text;

                                                if (plind == "W")
                                                {
                                                    grLiq = 1 / sgr;
                                                    plgr = 1 / sgr;
                                                }
                                                if (slind == "W")
                                                {
                                                    slgr = 1 / sgr;
                                                }
                                                break;
                                            default:

                                                break;
                                        }
                                    }
                                    else if (chartGradient.Annotations[j].Tag != null && chartGradient.Annotations[j].Tag.ToString().Contains("datum") && lineType == predeterm)
                                    {
                                        // The datum box is rebuilt only when mpp_tvd is non-zero
                                        // and the existing box says its pressure is extrapolated.
                                        // A box without that word is left as it is.
                                        if (mpp_tvd != 0 && ((RectangleAnnotation)chartGradient.Annotations[j]).Text.Contains("extrapolated"))   // extrapolated pressure
                                        {
                                            // Solves depth = sgr * pressure + tgr for pressure.
                                            // For example, sgr=2, tgr=1800 and mpp_tvd=2200 give
                                            // (2200 - 1800) / 2 = 200.
                                            mpp_press = (mpp_tvd - tgr) / sgr;

                                            rectangleAnot = new RectangleAnnotation();
                                            rectangleAnot.AllowMoving = true;
                                            rectangleAnot.AllowResizing = true;
                                            rectangleAnot.AllowSelecting = true;
                                            rectangleAnot.AllowTextEditing = true;
                                            rectangleAnot.Alignment = ContentAlignment.MiddleLeft;
                                            rectangleAnot.Tag = "datum";
                                            rectangleAnot.Text = "MPP = " + mpp_tvd.ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit) + " - TVD\n";
                                            rectangleAnot.Text += "Press. MPP = " + mpp_press.ToString("0.000") + " " + MainForm.get_pressure_str(MainForm.p_unit) + "\n";
                                            rectangleAnot.Text += "Press. MPP is extrapolated";
                                            // The rebuilt datum box is placed at a fixed 80
                                            // percent across and at the top edge of the inner plot
                                            // area, in chart-relative coordinates.
                                            rectangleAnot.X = 80;
                                            rectangleAnot.Y = chartGradient.ChartAreas[0].Position.Y + chartGradient.ChartAreas[0].InnerPlotPosition.Y;

                                            chartGradient.Annotations[j] = rectangleAnot;

                                            for (int k = 0; k < gradientResults.Count; k++)

                                                if (gradientResults[k].Split(',')[0] == "4")
                                                    gradientResults[k] = "4," + rectangleAnot.Text;
                                        }
                                    }
                                }
                                j = j + 1;
                            }

                            // Checks the selected line against every line of another colour,
                            // creating or updating a contact callout where they cross and deleting
                            // it where they no longer do.
                            for (int i1 = 0; i1 < chartGradient.Annotations.Count; i1++)
                            {             
                                if (chartGradient.Annotations[i1].GetType().Name == "LineAnnotation")
                                {
                                    if (chartGradient.Annotations[i1].LineColor != curLineColor)
                                    {
                                        sgrCur = (chartGradient.Annotations[i1].Height * chartSpanCoefY) / (chartGradient.Annotations[i1].Width * chartSpanCoefX);
                                        tgrCur = (chartGradient.Annotations[i1].Y - sgrCur * chartGradient.Annotations[i1].X);

                                        // Crossing point in axis units, using the same formula as
                                        // above. x is the contact pressure and y the contact
                                        // depth.
                                        double x = ((tgr - tgrCur) / (sgrCur - sgr));
                                        double y = (sgrCur * x + tgrCur);
                                        if (sgr - sgrCur != 0 && IsPointInBoundingBox(xAnnot.X, xAnnot.Y, xAnnot.X + xAnnot.Width * chartSpanCoefX, xAnnot.Y + xAnnot.Height * chartSpanCoefY, x, y) && IsPointInBoundingBox(chartGradient.Annotations[i1].X, chartGradient.Annotations[i1].Y, chartGradient.Annotations[i1].X + chartGradient.Annotations[i1].Width * chartSpanCoefX, chartGradient.Annotations[i1].Y + chartGradient.Annotations[i1].Height * chartSpanCoefY, x, y))
                                        {// contact calc
                                            // Names the contact with gas before oil before water,
                                            // whichever line is selected. For example, a selected
                                            // blue line crossing a green one gives "Oil-Water".
                                            string calloutContactType = "";

                                            if (xAnnot.LineColor == Color.Red)
                                            {
                                                calloutContactType = "Gas";
                                                if (chartGradient.Annotations[i1].LineColor == Color.Green)
                                                    calloutContactType += "-Oil";
                                                if (chartGradient.Annotations[i1].LineColor == Color.Blue)
                                                    calloutContactType += "-Water";
                                            }
                                            else if (xAnnot.LineColor == Color.Green)
                                            {
                                                if (chartGradient.Annotations[i1].LineColor == Color.Red)
                                                    calloutContactType = "Gas-";
                                                calloutContactType += "Oil";
                                                if (chartGradient.Annotations[i1].LineColor == Color.Blue)
                                                    calloutContactType += "-Water";
                                            }
                                            else if (xAnnot.LineColor == Color.Blue)
                                            {
                                                if (chartGradient.Annotations[i1].LineColor == Color.Red)
                                                    calloutContactType = "Gas-";
                                                if (chartGradient.Annotations[i1].LineColor == Color.Green)
                                                    calloutContactType = "Oil-";
                                                calloutContactType += "Water";
                                            }

                                            CalloutAnnotation calloutContact = new CalloutAnnotation();
                                            calloutContact.AllowMoving = true;
                                            calloutContact.AllowResizing = true;
                                            calloutContact.AllowSelecting = true;
                                            calloutContact.Alignment = ContentAlignment.MiddleLeft;
                                            calloutContact.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                            // Pads "0." with zeros to settingDecimal + 2
                                            // characters, so a setting of 3 gives the format
                                            // "0.000" for the pressure. Depth is always shown with
                                            // two decimals.
                                            calloutContact.Text = calloutContactType + " Press. = " + x.ToString(("0.").PadRight(Dashboard_Professional.Properties.Settings.Default.settingDecimal + 2, '0')) + " " + MainForm.get_pressure_str(MainForm.p_unit) + "\n" + calloutContactType + " Level = " + y.ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit) + "-TVD";
                                            calloutContact.AxisX = chartGradient.ChartAreas[0].AxisX2;
                                            calloutContact.AxisY = chartGradient.ChartAreas[0].AxisY;
                                            calloutContact.AnchorX = x;
                                            calloutContact.AnchorY = y;
                                            // Tag is both colour names with Red first, then Green,
                                            // so either line of a pair yields the same key: blue
                                            // selected against green gives "GreenBlue", and green
                                            // against red gives "RedGreen".
                                            if (xAnnot.LineColor.Name == "Red")
                                                calloutContact.Tag = xAnnot.LineColor.Name + chartGradient.Annotations[i1].LineColor.Name;
                                            else if (chartGradient.Annotations[i1].LineColor.Name == "Red")
                                                calloutContact.Tag = chartGradient.Annotations[i1].LineColor.Name + xAnnot.LineColor.Name;
                                            else if (xAnnot.LineColor.Name == "Green")
                                                calloutContact.Tag = xAnnot.LineColor.Name + chartGradient.Annotations[i1].LineColor.Name;
                                            else if (chartGradient.Annotations[i1].LineColor.Name == "Green")
                                                calloutContact.Tag = chartGradient.Annotations[i1].LineColor.Name + xAnnot.LineColor.Name;
                                            else
                                                calloutContact.Tag = xAnnot.LineColor.Name + chartGradient.Annotations[i1].LineColor.Name;

                                            bool isTrueAddItem = false;
                                            // Any annotation whose Tag contains both colour names
                                            // is replaced with the new callout, and the
                                            // gradientResults entry keyed by the same Tag is
                                            // rewritten to match.
                                            for (int i = 0; i < chartGradient.Annotations.Count; i++)
                                            {
                                                if (chartGradient.Annotations[i].Tag != null)
                                                    if (chartGradient.Annotations[i].Tag.ToString().Contains(xAnnot.LineColor.Name) && chartGradient.Annotations[i].Tag.ToString().Contains(chartGradient.Annotations[i1].LineColor.Name))
                                                    {
                                                        chartGradient.Annotations[i] = calloutContact;

                                                        isTrueAddItem = true;

                                                        if (calloutContactType.Contains(predeterm))
                                                        {
                                                            // The contact depth is stored in llvt after passing
                                                            // through MainForm's mKB and depth-elevation
                                                            // conversions.
                                                            llvt = MainForm.convert_depth_elevation(MainForm.convert_mKB(y, Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit), 1);
                                                        }

                                                        for (int k = 0; k < gradientResults.Count; k++)
                                                            if (gradientResults[k].Split(',')[0] == calloutContact.Tag.ToString())
                                                                gradientResults[k] = calloutContact.Tag.ToString() + "," + calloutContact.Text;
                                                    }
                                            }
                                            // No callout for this pair exists yet, so it is added
                                            // to the chart and a matching "tag,text" entry is
                                            // appended to gradientResults.
                                            if (!isTrueAddItem)
                                            {
                                                chartGradient.Annotations.Add(calloutContact);
                                                gradientResults.Add(calloutContact.Tag.ToString() + "," + calloutContact.Text);
                                                // llvt is set when the contact involves the datum
                                                // fluid, both when the callout is first added and
                                                // when an existing one is replaced above.
                                                if (calloutContactType.Contains(predeterm))
                                                {
                                                    llvt = MainForm.convert_depth_elevation(MainForm.convert_mKB(y, Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit), 1);
                                                }
                                            }
                                        }
                                        else // delete contact callout if the lines no longer cross
                                        {
                                            // After each removal k is reset to -1 so the scan
                                            // restarts at index 0, because RemoveAt shifts the
                                            // later entries down. An annotation with a null Tag
                                            // throws here and is skipped by the empty catch.
                                            for (int k = 0; k < chartGradient.Annotations.Count; k++)
                                            {
                                                try
                                                {
                                                    if (chartGradient.Annotations[k].Tag.ToString().Contains(xAnnot.LineColor.Name) && chartGradient.Annotations[k].Tag.ToString().Contains(chartGradient.Annotations[i1].LineColor.Name))
                                                    {
                                                        chartGradient.Annotations.RemoveAt(k);
                                                        k = -1;
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

                // remove Gas-Water callout when all three contacts exist
                if (chartGradient.Annotations.Where(x => x.GetType().Name == "CalloutAnnotation").Count() == 3)
                {
                    // With all three contacts present, each callout whose text contains
                    // "Gas-Water" is removed, restarting the scan after each removal as above.
                    for (int i = 0; i < chartGradient.Annotations.Count; i++)
                    {
                        if (chartGradient.Annotations[i].GetType().Name == "CalloutAnnotation")
                        {
                            CalloutAnnotation calloutT = (CalloutAnnotation)chartGradient.Annotations[i];
                            if (calloutT.Text.Contains("Gas-Water"))
                            {
                                chartGradient.Annotations.RemoveAt(i);
                                i = -1;
                            }
                        }
                    }
                }

                // gradientResults mirrors that removal by its colour key: the single "RedBlue"
                // entry is dropped only when exactly one "RedBlue" and one "GreenBlue" entry
                // exist.
                if (gradientResults.Where(x => x.Contains("RedBlue")).Count() == 1 && gradientResults.Where(x => x.Contains("GreenBlue")).Count() == 1)
                    gradientResults.Remove(gradientResults.Where(x => x.Contains("RedBlue")).Single());

                // Any exception in the handler ends it silently in the catch below, so updates
                // already made in that call stay in place.
                chartGradient.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// True when (px, py) lies within the rectangle spanned by the two corners, in either
        /// corner order, allowing 0.01 axis units of slack on every side. For example, corners
        /// (0,0) and (10,5) accept (10.005, 2).
        /// </summary>
        private bool IsPointInBoundingBox(double x1, double y1, double x2, double y2, double px, double py)
        {
            double minX;
            double maxX;
            double minY;
            double maxY;
            if (x1 < x2)
            {
                minX = x1;
                maxX = x2;
            }
            else
            {
                minX = x2;
                maxX = x1;
            }
            if (y1 < y2)
            {
                minY = y1;
                maxY = y2;
            }
            else
            {
                minY = y2;
                maxY = y1;
            }
            // The 0.01 slack lets a crossing that lands exactly on a segment end still count
            // despite rounding in the slope and intercept arithmetic.
            if (px + 0.01 >= minX && px - 0.01 <= maxX && py + 0.01 >= minY && py - 0.01 <= maxY)
            {
                return true;
            }
            else
                return false;
        }
    }



}
