// Left out of the build (see README, "Left out"): parts of PlotForm taken out of PlotForm.BasicReport.cs (createBasicReport's worker bodies).
namespace Dashboard_Professional
{
    partial class PlotForm
    {
        // ---- the data pages worker of createBasicReport: it reads svtable/revicetable of another product's schema; the data pages read each job's own calc data set through ReportDataPagesLoader.LoadJobData
                    // The queries run on a worker thread while the modal wait form is shown. The
                    // worker shares mycommand and its connection with this method.
                    mythread1 = new Thread(delegate()
                    {
                        // Starting at long.MaxValue makes any row's filetime lower it. After the
                        // loop it holds the earliest filetime over all grids, or stays
                        // long.MaxValue if no row was read.
                        primeStartTime = long.MaxValue;
                        // One pass per grid in dgv. dataTable, min_press, jobStartTime,
                        // jobPosition, jobSN and jobCalibDate are appended to and then indexed by
                        // j, so j names the same job in each only if they are empty when the
                        // worker starts. tabControlDGV needs at least dgv.Count tabs.
                        for (int j = 0; j < dgv.Count; j++) {
                            dataTable.Add(new DataTable());
                            min_press.Add(0);
                            jobStartTime.Add(0);
                            // jobPosition gets the tab text between the first and second
                            // underscore, so "A_B_C" gives "B". A tab text with no '_' throws and
                            // ends the worker.
                            jobPosition.Add(new string(tabControlDGV.TabPages[j].Text.Split('_')[1].ToCharArray()));

                            // These four columns are created first, at positions 0 to 3. Load
                            // below fills them by name and appends any further result columns
                            // after them, which is why ItemArray[1] is filetime and ItemArray[2]
                            // is p further down.
                            dataTable[j].Columns.Add("svuid", typeof(int));
                            dataTable[j].Columns.Add("filetime", typeof(long));

                            dataTable[j].Columns.Add("p", typeof(double));
                            dataTable[j].Columns.Add("t", typeof(double));

                            try
                            {
                                // The job id is the text after the first underscore in the name of
                                // the grid's column 2, so a column named "X_17" gives "jobuid =
                                // 17".
                                SQLiteCommand sqlite_cmd = new SQLiteCommand("select * from jobtable where jobuid = " + dgv[j].Columns[2].Name.Split('_')[1], mycommand.Connection);
                                SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
                                DataTable summaryDT = new DataTable();
                                summaryDT.Load(sqlite_datareader);
                                sqlite_datareader.Close();
                                sqlite_datareader.Dispose();

                                // Column 5 of the first job row goes to jobSN as text; column 11
                                // is read as a DateTime.ToBinary value and formatted with
                                // MainForm.date_frmt.
                                jobSN.Add(summaryDT.Rows[0].ItemArray[5].ToString());
                                jobCalibDate.Add(DateTime.FromBinary(Convert.ToInt64(summaryDT.Rows[0].ItemArray[11])).ToString(MainForm.date_frmt));
                            } catch {
                                jobSN.Add("");
                                jobCalibDate.Add("");
                            }

                            // The base condition keeps svtable rows for div = filter whose
                            // revicepuid is null and whose jobuid is this job. The parenthesis
                            // opened here is closed by one of the two branches below.
                            String temp_str = "select * from svtable where div = " + filter + " and ((revicepuid is null and jobuid = " + dgv[j].Columns[2].Name.Split('_')[1] + ")";
                            // With two tabs or fewer, rows are also kept whose revicepuid is
                            // linked through revicetable's revicejuid_56 to the revicepuid of this
                            // job's jobtable row. With more tabs, only the job's own rows are
                            // kept. Both branches order by filetime.
                            if (tabControlDGV.TabPages.Count <= 2)
                                temp_str += " or (revicepuid in (select revicepuid from revicetable where revicejuid_56 in " +
                                                   "(select revicejuid from revicetable where revicepuid in " +
                                                   "(select revicepuid from jobtable where jobuid = " + dgv[j].Columns[2].Name.Split('_')[1] + ")))) " +
                                            "order by filetime";
                            else
                                temp_str += ") order by filetime";

                            // mycommand and its connection are shared with the enclosing method,
                            // so this worker overwrites its CommandText for each query.
                            mycommand.CommandText = temp_str;
                            SQLiteDataReader mydataready = mycommand.ExecuteReader();
                            dataTable[j].Load(mydataready);
                            mydataready.Close();
                            mydataready.Dispose();

                            // Each row's filetime is checked against primeStartTime to find the
                            // earliest time across all grids.
                            for (int i = 0; i < dataTable[j].Rows.Count; i++) {
                                if (Convert.ToInt64(dataTable[j].Rows[i].ItemArray[1]) < primeStartTime) {
                                    String primeStartTimeLocation = new string(tabControlDGV.TabPages[j].Text.Split('_')[1].ToCharArray());
                                    primeStartTime = Convert.ToInt64(dataTable[j].Rows[i].ItemArray[1]);
                                }

                                // When filter is above 1, each row's job is looked up by the text
                                // after the underscore in its column 5. The row is deleted if its
                                // filetime is earlier than that job row's column 18, read as a
                                // long.
                                if (filter > 1) {
                                    temp_str = "select * from jobtable where jobuid = " + dataTable[j].Rows[i].ItemArray[5].ToString().Split('_')[1];
                                    mycommand.CommandText = temp_str;
                                    SQLiteDataReader mydataready111 = mycommand.ExecuteReader();
                                    DataTable jobStartTimeDT = new DataTable();
                                    jobStartTimeDT.Load(mydataready111);
                                    mydataready111.Close();
                                    mydataready111.Dispose();
                                    if (Convert.ToInt64(jobStartTimeDT.Rows[0].ItemArray[18]) > Convert.ToInt64(dataTable[j].Rows[i].ItemArray[1])) {
                                        dataTable[j].Rows[i].Delete();
                                        i--;
                                    }
                                }
                            }
                            // With no rows, the 0 entries added for this job stay. Otherwise p and
                            // filetime of row 0 of the filetime-ordered result are stored.
                            if (dataTable[j].Rows.Count > 0) {
                                min_press[j] = Convert.ToDouble(dataTable[j].Rows[0].ItemArray[2]);
                                jobStartTime[j] = Convert.ToInt64(dataTable[j].Rows[0].ItemArray[1]);
                            }

                            for (int i = 0; i < dataTable[j].Rows.Count; i++) {
                                // With settingPrintDataRange on, a row whose filetime, read
                                // through DateTime.FromBinary, lies before the begin setting or
                                // after the end setting is deleted. Times equal to a bound are
                                // kept, and rows with an empty filetime or p are not tested.
                                if (Properties.Settings.Default.settingPrintDataRange && dataTable[j].Rows[i].ItemArray[1].ToString() != "" && dataTable[j].Rows[i].ItemArray[2].ToString() != "")
                                    if ((DateTime.FromBinary(Convert.ToInt64(dataTable[j].Rows[i].ItemArray[1])) < Properties.Settings.Default.settingPrintDataBeginRange) || (DateTime.FromBinary(Convert.ToInt64(dataTable[j].Rows[i].ItemArray[1])) > Properties.Settings.Default.settingPrintDataEndRange)) {
                                        dataTable[j].Rows[i].Delete();
                                        i--;
                                    }
                            }
                            // AcceptChanges makes the deletions above final, so the rows marked
                            // deleted leave Rows before the table is used.
                            dataTable[j].AcceptChanges();
                        }
                        // Only tables 0 and 1 are aligned. For each table 0 row, table 1 is
                        // scanned until an equal filetime is found, or until its first later
                        // filetime, where a placeholder row is inserted. With table 0 at 100, 200,
                        // 300 and table 1 at 100, 300, a row with 200 is inserted at index 1. A
                        // table 0 time later than every table 1 time gets no placeholder.
                        if (dataTable.Count > 1) {
                            for (int i = 0; i < dataTable[0].Rows.Count; i++) {
                                for (int j = 0; j < dataTable[1].Rows.Count; j++) {
                                    if (dataTable[0].Rows[i].ItemArray[1].ToString() == dataTable[1].Rows[j].ItemArray[1].ToString())
                                        break;
                                    if (dataTable[0].Rows[i].ItemArray[1].ToString().CompareTo(dataTable[1].Rows[j].ItemArray[1].ToString()) < 0) {
                                        var new_row = dataTable[1].NewRow();
                                        for (int k = 0; k < new_row.ItemArray.Length; k++)
                                            new_row.ItemArray.SetValue("", k);
                                        // The placeholder carries table 0's filetime so both
                                        // tables line up row by row at that time.
                                        new_row["filetime"] = dataTable[0].Rows[i].ItemArray[1].ToString();
                                        dataTable[1].Rows.InsertAt(new_row, j);
                                        break;
                                    }
                                }
                            }
                        }
                    });
        // ---- the linear plot thread of createBasicReport: another product's event line and event boxes (series G1/G2/Diff/Line, OADate times, RectangleAnnotation, cBoxPlotLine, dateTimePicker3/4, getSeriesMargin); the plot page now waits on WaitForm.print as Copy plot does
                        mythread1 = new Thread(delegate()
                        {
                            // prevLine is the index of the last point added to Line. Each later
                            // event point fills that earlier point's four Y values.
                            int prevLine = 0;
                            // The event line is drawn only when the events grid has rows and
                            // cBoxPlotLine is checked.
                            if (dataGridEvents.Rows.Count != 0 && cBoxPlotLine.Checked)
                            {
                                // An existing Line series is cleared and reused; otherwise it is
                                // created once with the settings below.
                                if (chartLinear.Series.FindByName("Line") != null)
                                    chartLinear.Series.FindByName("Line").Points.Clear();
                                else
                                {
                                    chartLinear.Series.Add("Line");
                                    chartLinear.Series["Line"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                                    chartLinear.Series["Line"].LegendText = "Event Line";
                                    chartLinear.Series["Line"].Color = Color.Red;
                                    chartLinear.Series["Line"].MarkerSize = 7;
                                    chartLinear.Series["Line"].ChartArea = "ChartArea1";
                                    chartLinear.Series["Line"].YValueType = ChartValueType.Double;
                                    chartLinear.Series["Line"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                                    chartLinear.Series["Line"].SmartLabelStyle.MaxMovingDistance = 3;
                                    chartLinear.Series["Line"].SmartLabelStyle.MovingDirection = LabelAlignmentStyles.Top | LabelAlignmentStyles.Bottom;
                                    chartLinear.Series["Line"].BorderWidth = 3;
                                    // Four Y values per point are needed because the event loop
                                    // below writes YValues[0] to [3].
                                    chartLinear.Series["Line"].YValuesPerPoint = 4;
                                }
                                // Only event rows with a non-empty column 20 get a point. X is
                                // column 2 read as a DateTime binary value, and the Y values 0, 1,
                                // 0 hold the place until the next event point replaces them.
                                for (int i = 0; i < dtEventstable.Rows.Count; i++)
                                    if (dtEventstable.Rows[i].ItemArray[20].ToString() != "")
                                    {
                                        chartLinear.Series["Line"].Points.AddXY(DateTime.FromBinary((Int64)dtEventstable.Rows[i].ItemArray[2]), 0, 1, 0);
                                        chartLinear.Series["Line"].Points[chartLinear.Series["Line"].Points.Count - 1].IsValueShownAsLabel = true;
                                        chartLinear.Series["Line"].Points[chartLinear.Series["Line"].Points.Count - 1].CustomProperties = "FootSpacing=Percentage=100";
                                        // A column 13 of "1" gives "GRAD" before the depth. Other
                                        // events put column 3 after the depth. The depth is column
                                        // 8 passed through convert_depth with d_unit, shown with
                                        // two decimals and the unit string.
                                        if (dtEventstable.Rows[i].ItemArray[13].ToString() == "1")
                                            chartLinear.Series["Line"].Points[chartLinear.Series["Line"].Points.Count - 1].Label = "GRAD " + MainForm.convert_depth(Convert.ToDouble(dtEventstable.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00") + MainForm.get_depth_str(MainForm.d_unit);
                                        else
                                            chartLinear.Series["Line"].Points[chartLinear.Series["Line"].Points.Count - 1].Label = MainForm.convert_depth(Convert.ToDouble(dtEventstable.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00") + MainForm.get_depth_str(MainForm.d_unit) + " " + dtEventstable.Rows[i].ItemArray[3].ToString();
                                        // With prev 10 and next 20 the earlier point gets 15, 10,
                                        // 15, 25. With prev 20 and next 10 it gets 15, 15, 20, 5.
                                        if (i > 0)
                                        {
                                            // The earlier point loses its marker, so only the
                                            // newest point keeps one.
                                            chartLinear.Series["Line"].Points[prevLine].MarkerStyle = MarkerStyle.None;
                                            Double prevValue = Convert.ToDouble(dtEventstable.Rows[prevLine].ItemArray[20]);
                                            Double nextValue = Convert.ToDouble(dtEventstable.Rows[i].ItemArray[20]);
                                            chartLinear.Series["Line"].Points[prevLine].YValues[0] = (nextValue + prevValue) / 2;
                                            chartLinear.Series["Line"].Points[prevLine].YValues[1] = prevValue >= nextValue ? (nextValue + prevValue) / 2 : prevValue + (nextValue + prevValue) / 2 - chartLinear.Series["Line"].Points[prevLine].YValues[0];
                                            chartLinear.Series["Line"].Points[prevLine].YValues[2] = prevValue >= nextValue ? prevValue + (nextValue + prevValue) / 2 - chartLinear.Series["Line"].Points[prevLine].YValues[0] : (nextValue + prevValue) / 2;
                                            chartLinear.Series["Line"].Points[prevLine].YValues[3] = nextValue + nextValue - chartLinear.Series["Line"].Points[prevLine].YValues[0];
                                        }
                                        prevLine = chartLinear.Series["Line"].Points.Count - 1;
                                    }
                            }

                            // Diff is emptied before the annotations are walked; it is filled
                            // again below only when an annotation carries a pressure value.
                            if (chartLinear.Series.FindByName("Diff") != null)
                                chartLinear.Series.FindByName("Diff").Points.Clear();
                            Boolean annotHasPressure = false;
                            // Each annotation is cast to RectangleAnnotation, so an annotation of
                            // any other type throws here.
                            for (int i = 0; i < chartLinear.Annotations.Count; i++) {

                                var annot = (RectangleAnnotation)chartLinear.Annotations[i];

                                // When annotUnchanged is set, annotation i is moved to Line point
                                // i, at its X and first Y value.
                                if (annotUnchanged && chartLinear.Series["Line"].Points.Count > i) {
                                    annot.X = chartLinear.Series["Line"].Points[i].XValue;
                                    annot.Y = chartLinear.Series["Line"].Points[i].YValues[0];
                                }
                                Double parsedValue;
                                // This width and the fixed height of 50 are the defaults; when
                                // annotUnchanged is set, the width is replaced below.
                                annot.Width = chartLinear.Width - getSeriesMargin(tabPlotControl.SelectedIndex) - 10;
                                annot.Height = 50;
                                Boolean pressChange = false;
                                // The text is split on ';'. Every field after the first is cut at
                                // ':' and its first part is parsed as a double, so "Stage;12.5:x"
                                // counts as a pressure change.
                                for (int j = 1; j < annot.Text.Split(';').ToList().Count; j++)
                                    if (Double.TryParse(annot.Text.Split(';').ToList()[j].Split(':')[0], out parsedValue))
                                        pressChange = true;
                                // The first annotation with a pressure value creates Diff and
                                // fills it with G1 minus G2 at every G1 point, pairing points by
                                // index, so G2 must have at least as many points as G1. G1 5.0 and
                                // G2 4.8 give 0.2.
                                if (!annotHasPressure && pressChange) {
                                    chartLinear.Series.Add("Diff");
                                    annotHasPressure = true;
                                    chartLinear.Series["Diff"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                                    // The legend joins the text after the first underscore of the
                                    // G1 and G2 legends.
                                    chartLinear.Series["Diff"].LegendText = chartLinear.Series["G1"].LegendText.Split('_')[1] + " (G1) - " + chartLinear.Series["G2"].LegendText.Split('_')[1] + " (G2)";
                                    chartLinear.Series["Diff"].Color = Color.White;
                                    chartLinear.Series["Diff"].ChartArea = "ChartArea1";
                                    chartLinear.Series["Diff"].YValueType = ChartValueType.Double;
                                    chartLinear.Series["Diff"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                                    for (int j = 0; j < chartLinear.Series["G1"].Points.Count; j++)
                                        chartLinear.Series["Diff"].Points.AddXY(chartLinear.Series["G1"].Points[j].XValue, chartLinear.Series["G1"].Points[j].YValues[0] - chartLinear.Series["G2"].Points[j].YValues[0]);
                                    // The primary Y axis is fixed to -1 to 1 with two-decimal
                                    // labels, and both Y axes get dotted white grid lines.
                                    chartLinear.ChartAreas[0].AxisY.Minimum = -1;
                                    chartLinear.ChartAreas[0].AxisY.Maximum = 1;
                                    chartLinear.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                                    chartLinear.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.White;
                                    chartLinear.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                                    chartLinear.ChartAreas[0].AxisY2.LabelStyle.Format = "0.00";
                                    chartLinear.ChartAreas[0].AxisY2.MajorGrid.LineColor = Color.White;
                                    chartLinear.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                                }
                                else if (annotHasPressure && pressChange)
                                {
                                    // A later annotation with pressure adds difference points only
                                    // when the next annotation also has pressure, so the Diff
                                    // points cover the span between them.
                                    Boolean nextPressChange = false;
                                    var nextAnnot = (RectangleAnnotation)chartLinear.Annotations[i + 1];
                                    for (int j = 1; j < nextAnnot.Text.Split(';').ToList().Count; j++)
                                        if (Double.TryParse(nextAnnot.Text.Split(';').ToList()[j].Split(':')[0], out parsedValue))
                                            nextPressChange = true;
                                    if (nextPressChange)
                                    {
                                        // start is no earlier than dateTimePicker3, and end is the
                                        // next annotation's X but no later than dateTimePicker4,
                                        // both as OADate values.
                                        Double start = DateTime.Compare(DateTime.FromOADate(annot.X), dateTimePicker3.Value) < 0 ? dateTimePicker3.Value.ToOADate() : annot.X;
                                        Double end = DateTime.Compare(DateTime.FromOADate(chartLinear.Annotations[i + 1].X), dateTimePicker4.Value) < 0 ? chartLinear.Annotations[i + 1].X : dateTimePicker4.Value.ToOADate();
                                        for (int j = 0; j < chartLinear.Series["G1"].Points.Count; j++)
                                            if (start <= chartLinear.Series["G1"].Points[j].XValue && end >= chartLinear.Series["G1"].Points[j].XValue)
                                                chartLinear.Series["Diff"].Points.AddXY(chartLinear.Series["G1"].Points[j].XValue, chartLinear.Series["G1"].Points[j].YValues[0] - chartLinear.Series["G2"].Points[j].YValues[0]);
                                    }
                                }

                                // The width becomes the gap from Line point i to point i + 1, less
                                // a twentieth of that gap, so a gap of 0.4 gives 0.38.
                                if (annotUnchanged && i < chartLinear.Annotations.Count - 1 && chartLinear.Series["Line"].Points.Count > i + 1)
                                    annot.Width = chartLinear.Series["Line"].Points[i + 1].XValue - chartLinear.Series["Line"].Points[i].XValue - (chartLinear.Series["Line"].Points[i + 1].XValue - chartLinear.Series["Line"].Points[i].XValue) / 20;
                                // The width is then cut by a twentieth of the span from the axis
                                // minimum to the last Line point when that point is before the
                                // axis maximum. Otherwise it is cut by a twentieth of the span
                                // from the last point to the axis maximum.
                                if (chartLinear.Series["Line"].Points.Count > 0)
                                {
                                    if (chartLinear.Series["Line"].Points[chartLinear.Series["Line"].Points.Count - 1].XValue < chartLinear.ChartAreas[0].AxisX.Maximum)
                                        annot.Width -= (chartLinear.Series["Line"].Points[chartLinear.Series["Line"].Points.Count - 1].XValue - chartLinear.ChartAreas[0].AxisX.Minimum) / 20;
                                    else
                                        annot.Width -= (chartLinear.ChartAreas[0].AxisX.Maximum - chartLinear.Series["Line"].Points[chartLinear.Series["Line"].Points.Count - 1].XValue) / 20;
                                }
                            }
                        });
        // ---- the difference plot thread of createBasicReport: another product's event line (series Line, OADate times, cBoxPlotLineDiff); the plot page now waits on WaitForm.diff as Copy plot does
                        mythread1 = new Thread(delegate()
                        {
                            // prevLine plays the same part here as in the linear plot worker,
                            // indexing the point whose four Y values the next event completes.
                            int prevLine = 0;
                            // The difference chart draws its event line only when the events grid
                            // has rows and cBoxPlotLineDiff is checked.
                            if (dataGridEvents.Rows.Count != 0 && cBoxPlotLineDiff.Checked)
                            {
                                // Line is cleared and reused if present; otherwise it is created
                                // once with the same settings as on the linear chart.
                                if (chartDifference.Series.FindByName("Line") != null)
                                    chartDifference.Series.FindByName("Line").Points.Clear();
                                else
                                {
                                    chartDifference.Series.Add("Line");
                                    chartDifference.Series["Line"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                                    chartDifference.Series["Line"].LegendText = "Event Line";
                                    chartDifference.Series["Line"].Color = Color.Red;
                                    chartDifference.Series["Line"].MarkerSize = 7;
                                    chartDifference.Series["Line"].ChartArea = "ChartArea1";
                                    chartDifference.Series["Line"].YValueType = ChartValueType.Double;
                                    chartDifference.Series["Line"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                                    chartDifference.Series["Line"].SmartLabelStyle.MaxMovingDistance = 3;
                                    chartDifference.Series["Line"].SmartLabelStyle.MovingDirection = LabelAlignmentStyles.Top | LabelAlignmentStyles.Bottom;
                                    chartDifference.Series["Line"].BorderWidth = 3;
                                    chartDifference.Series["Line"].YValuesPerPoint = 4;
                                }
                                // The same event rows are used: a non-empty column 20, X from
                                // column 2 as a DateTime binary value, and placeholder Y values 0,
                                // 1, 0.
                                for (int i = 0; i < dtEventstable.Rows.Count; i++)
                                    if (dtEventstable.Rows[i].ItemArray[20].ToString() != "")
                                    {
                                        chartDifference.Series["Line"].Points.AddXY(DateTime.FromBinary((Int64)dtEventstable.Rows[i].ItemArray[2]), 0, 1, 0);
                                        chartDifference.Series["Line"].Points[chartDifference.Series["Line"].Points.Count - 1].IsValueShownAsLabel = true;
                                        chartDifference.Series["Line"].Points[chartDifference.Series["Line"].Points.Count - 1].CustomProperties = "FootSpacing=Percentage=100";
                                        // Labels follow the same rule as the linear chart: a
                                        // column 13 of "1" gets "GRAD", and other events show
                                        // column 3 after the depth.
                                        if (dtEventstable.Rows[i].ItemArray[13].ToString() == "1")
                                            chartDifference.Series["Line"].Points[chartDifference.Series["Line"].Points.Count - 1].Label = "GRAD " + MainForm.convert_depth(Convert.ToDouble(dtEventstable.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00") + MainForm.get_depth_str(MainForm.d_unit);
                                        else
                                            chartDifference.Series["Line"].Points[chartDifference.Series["Line"].Points.Count - 1].Label = MainForm.convert_depth(Convert.ToDouble(dtEventstable.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00") + MainForm.get_depth_str(MainForm.d_unit) + " " + dtEventstable.Rows[i].ItemArray[3].ToString();
                                        // The earlier point's four Y values come from the two
                                        // column 20 values, as in the linear plot.
                                        if (i > 0)
                                        {
                                            chartDifference.Series["Line"].Points[prevLine].MarkerStyle = MarkerStyle.None;
                                            Double prevValue = Convert.ToDouble(dtEventstable.Rows[prevLine].ItemArray[20]);
                                            Double nextValue = Convert.ToDouble(dtEventstable.Rows[i].ItemArray[20]);
                                            chartDifference.Series["Line"].Points[prevLine].YValues[0] = (nextValue + prevValue) / 2;
                                            chartDifference.Series["Line"].Points[prevLine].YValues[1] = prevValue >= nextValue ? (nextValue + prevValue) / 2 : prevValue + (nextValue + prevValue) / 2 - chartDifference.Series["Line"].Points[prevLine].YValues[0];
                                            chartDifference.Series["Line"].Points[prevLine].YValues[2] = prevValue >= nextValue ? prevValue + (nextValue + prevValue) / 2 - chartDifference.Series["Line"].Points[prevLine].YValues[0] : (nextValue + prevValue) / 2;
                                            chartDifference.Series["Line"].Points[prevLine].YValues[3] = nextValue + nextValue - chartDifference.Series["Line"].Points[prevLine].YValues[0];
                                        }
                                        prevLine = chartDifference.Series["Line"].Points.Count - 1;
                                    }
                            }
                        });
        // ---- the gradient plot thread of createBasicReport: another product's event line (series Line, cBoxPlotLineBasic); the plot page now waits on WaitForm.grad as Copy plot does
                            mythread1 = new Thread(delegate() {
                                int prevLine = 0;
                                if (dataGridEvents.Rows.Count != 0 && cBoxPlotLineBasic.Checked)
                                {
                                    // The rows come from dataGridBasicGrad's DataSource cast to
                                    // DataTable, so any other source type throws here.
                                    DataTable tempt = (DataTable)dataGridBasicGrad.DataSource;
                                    // Remove old line //
                                    if (chartBasicGrad.Series.FindByName("Line") != null)
                                        chartBasicGrad.Series.FindByName("Line").Points.Clear();
                                    else {
                                        // Create new line //
                                        chartBasicGrad.Series.Add("Line");
                                        chartBasicGrad.Series["Line"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                                        chartBasicGrad.Series["Line"].LegendText = "Event Line";
                                        chartBasicGrad.Series["Line"].Color = Color.Red;
                                        chartBasicGrad.Series["Line"].MarkerSize = 7;
                                        chartBasicGrad.Series["Line"].ChartArea = "ChartArea1";
                                        chartBasicGrad.Series["Line"].YValueType = ChartValueType.Double;
                                        chartBasicGrad.Series["Line"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                                        chartBasicGrad.Series["Line"].SmartLabelStyle.MaxMovingDistance = 3;
                                        chartBasicGrad.Series["Line"].SmartLabelStyle.MovingDirection = LabelAlignmentStyles.Top | LabelAlignmentStyles.Bottom;
                                        chartBasicGrad.Series["Line"].BorderWidth = 3;
                                        chartBasicGrad.Series["Line"].YValuesPerPoint = 4;
                                    }
                                    // Add new points //
                                    for (int i = 0; i < tempt.Rows.Count; i++)
                                        if (tempt.Rows[i].ItemArray[5].ToString() != "")
                                        {
                                            // Rows with a non-empty column 5 get a point whose X
                                            // is column 8 as stored. The label converts that same
                                            // column 8 depth, so the point and its label show one
                                            // depth.
                                            chartBasicGrad.Series["Line"].Points.AddXY(tempt.Rows[i].ItemArray[8], 0, 1, 0);
                                            chartBasicGrad.Series["Line"].Points[chartBasicGrad.Series["Line"].Points.Count - 1].IsValueShownAsLabel = true;
                                            chartBasicGrad.Series["Line"].Points[chartBasicGrad.Series["Line"].Points.Count - 1].CustomProperties = "FootSpacing=Percentage=100";
                                            // A column 5 of "START" is labelled "Top"; any other
                                            // non-empty value is labelled "Bottom".
                                            if (tempt.Rows[i].ItemArray[5].ToString() == "START")
                                                chartBasicGrad.Series["Line"].Points[chartBasicGrad.Series["Line"].Points.Count - 1].Label = MainForm.convert_depth(Convert.ToDouble(tempt.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00") + MainForm.get_depth_str(MainForm.d_unit) + " Top";
                                            else
                                                chartBasicGrad.Series["Line"].Points[chartBasicGrad.Series["Line"].Points.Count - 1].Label = MainForm.convert_depth(Convert.ToDouble(tempt.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00") + MainForm.get_depth_str(MainForm.d_unit) + " Bottom";
                                            // The earlier point's four Y values are built from
                                            // column 20 of the earlier row and of this row, with
                                            // the same arithmetic as the other workers.
                                            if (i > 0) {
                                                chartBasicGrad.Series["Line"].Points[prevLine].MarkerStyle = MarkerStyle.None;
                                                Double prevValue = Convert.ToDouble(tempt.Rows[prevLine].ItemArray[20]);
                                                Double nextValue = Convert.ToDouble(tempt.Rows[i].ItemArray[20]);
                                                chartBasicGrad.Series["Line"].Points[prevLine].YValues[0] = (nextValue + prevValue) / 2;
                                                chartBasicGrad.Series["Line"].Points[prevLine].YValues[1] = prevValue >= nextValue ? (nextValue + prevValue) / 2 : prevValue + (nextValue + prevValue) / 2 - chartBasicGrad.Series["Line"].Points[prevLine].YValues[0];
                                                chartBasicGrad.Series["Line"].Points[prevLine].YValues[2] = prevValue >= nextValue ? prevValue + (nextValue + prevValue) / 2 - chartBasicGrad.Series["Line"].Points[prevLine].YValues[0] : (nextValue + prevValue) / 2;
                                                chartBasicGrad.Series["Line"].Points[prevLine].YValues[3] = nextValue + nextValue - chartBasicGrad.Series["Line"].Points[prevLine].YValues[0];
                                            }
                                            // prevLine moves to the point just added, which the
                                            // next qualifying row will complete.
                                            prevLine = chartBasicGrad.Series["Line"].Points.Count - 1;
                                        }
                                }
                            });
    }
}
