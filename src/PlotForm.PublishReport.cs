/*
 * Builds a PDF report from whichever plot tab is active: linear, difference or gradient. The
 * button handler sets PlotDialog's static title and gradPage, shows PlotDialog, and then follows
 * the static flags it leaves (createPDF, titlePage, dataPage, plotPage, pages). Header labels come
 * from the SQLite database: from reptable and eventstable when repuid is set, and from jobtable
 * otherwise. On the linear and difference tabs, the start and end dates come from the chart's
 * visible X range. Pages are written in a fixed order (optional title page, portrait data pages,
 * then a landscape plot page), after which the file is opened in the registered reader. Slow chart
 * and data work runs on background threads while a WaitForm is shown modally; the three draw
 * methods at the end are those thread bodies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Runs the whole export on the UI thread, blocking only in modal dialogs and in the
        /// annotation wait loops. The three tab branches below only prepare the selected chart and
        /// PlotDialog's statics; if no branch matches, PlotDialog keeps whatever title and gradPage
        /// were set last. Any exception not swallowed by an inner empty catch ends the export and
        /// is shown by the outer catch.
        /// </summary>
        private void buttonPublishReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabPlotControl.SelectedTab == tabPageLinear)
                {
                    // Position -1 lies outside the seconds-based X values the view uses, so no
                    // cursor line is drawn. Deselecting every annotation keeps selection handles
                    // out of any image captured later.
                    chartLinear.ChartAreas[0].CursorX.Position = -1;

                    for (int i = 0; i < chartLinear.Annotations.Count; i++)
                        chartLinear.Annotations[i].IsSelected = false;

                    // gradPage and title are static on PlotDialog and are set before the dialog is
                    // created. The title is printed again as the centred heading of the title
                    // page.
                    PlotDialog.gradPage = false;
                    PlotDialog.title = "Linear Data";
                }
                else if (tabPlotControl.SelectedTab == tabPageDifference)
                {
                    // The difference chart has its cursor hidden the same way; its annotations are
                    // left as they are.
                    chartDifference.ChartAreas[0].CursorX.Position = -1;

                    PlotDialog.gradPage = false;
                    PlotDialog.title = "Difference Data";
                }
                else if (tabPlotControl.SelectedTab == tabPageGradient)
                {
                    // Same preparation for the gradient chart; gradPage is set true only on this
                    // tab.
                    chartGradient.ChartAreas[0].CursorX.Position = -1;

                    for (int i = 0; i < chartGradient.Annotations.Count; i++)
                        chartGradient.Annotations[i].IsSelected = false;

                    PlotDialog.gradPage = true;
                    PlotDialog.title = "Gradient Data";
                }

                // ShowDialog blocks until the user closes the dialog. After that, only
                // PlotDialog's static fields (createPDF, titlePage, dataPage, plotPage, pages)
                // carry the choices into this method, so the instance can be disposed straight
                // away.
                PlotDialog pltDlg = new PlotDialog(4);
                pltDlg.ShowDialog();
                pltDlg.Dispose();

                // outputFilename stays empty unless the save dialog later returns OK, and an empty
                // name skips all PDF output. Labels 0 to 3 are header text from the database, and
                // labels 4 and 5 are the start and final date lines. All start empty, so any
                // source that is not read leaves blank text on the pages.
                string outputFilename = "";
                string dataLabel0 = "";
                string dataLabel1 = "";
                string dataLabel2 = "";
                string dataLabel3 = "";
                string dataLabel4 = "";
                string dataLabel5 = "";
                string dataLabel6 = "";

                // With a repuid, the labels come from the report row in reptable; without one,
                // they come from the job row of the selected grid tab. Both paths read Rows[0]
                // directly, so a query returning no row throws IndexOutOfRangeException, which the
                // outer catch reports before any file dialog appears.
                if (repuid != null)
                {
                    // The database path is MainForm.cur_dir with database.db appended directly, so
                    // cur_dir has to end with a directory separator.
                    SQLiteConnection m_dbConnection1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    m_dbConnection1.Open();

                    SQLiteCommand cmd1 = new SQLiteCommand(m_dbConnection1);
					
                    // Checking sqlite_master first lets a database without reptable fall through
                    // with empty labels instead of failing on the select.
                    cmd1.CommandText = "select count(*) from sqlite_master where type='table' and name='reptable'";
                    if (Convert.ToInt32(cmd1.ExecuteScalar()) != 0)
                    {
                        DataTable dtTableReptable = new DataTable();

                        // Columns are read by position: columns 2, 4, 5 and 6 of the first
                        // matching row become labels 0 to 3, so the label order depends on
                        // reptable's column order.
                        cmd1.CommandText = "select * from reptable where repuid = @repuid";
                        cmd1.Parameters.AddWithValue("@repuid", repuid);
                        var rdr1 = cmd1.ExecuteReader();
                        dtTableReptable.Load(rdr1);
                        rdr1.Close();
                        rdr1.Dispose();
                        // The same command object is reused for the next query, so its parameters
                        // are cleared here; otherwise the next AddWithValue would add a second
                        // @repuid.
                        cmd1.Parameters.Clear();

                        dataLabel0 = dtTableReptable.Rows[0].ItemArray[2].ToString();
                        dataLabel1 = dtTableReptable.Rows[0].ItemArray[4].ToString();
                        dataLabel2 = dtTableReptable.Rows[0].ItemArray[5].ToString();
                        dataLabel3 = dtTableReptable.Rows[0].ItemArray[6].ToString();

                        dtTableReptable.Dispose();
                    }

                    // Only the gradient tab takes its date lines from eventstable; the linear and
                    // difference tabs overwrite labels 4 and 5 from the chart view further down.
                    if (tabPlotControl.SelectedTab == tabPageGradient)
                    {
                        cmd1.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";
                        if (Convert.ToInt32(cmd1.ExecuteScalar()) != 0)
                        {
                            DataTable dtTableEventstable = new DataTable();
                            // The inner select sorts all events by filetime and the outer one
                            // keeps this report's rows flagged grad_stop '1'. As a result, Rows[0]
                            // is the earliest such event and the last row is the latest.
                            cmd1.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid and grad_stop = '1'";
                            cmd1.Parameters.AddWithValue("@repuid", repuid);
                            var rdr1 = cmd1.ExecuteReader();
                            dtTableEventstable.Load(rdr1);
                            rdr1.Close();
                            rdr1.Dispose();
                            cmd1.Parameters.Clear();
                            // The date lines are set only when there are at least two such events;
                            // with zero or one they stay empty. Column 2 holds whole seconds, and
                            // multiplying by 10,000,000 turns it into DateTime ticks: a stored
                            // 3,600 becomes 36,000,000,000 ticks, one hour. The text uses
                            // MainForm's date and time formats joined by a space.
                            if (dtTableEventstable.Rows.Count > 1)
                            {
                                dataLabel4 = "Start Test Date: " + DateTime.FromBinary((Convert.ToInt64(dtTableEventstable.Rows[0].ItemArray[2]) * 10000000)).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                                dataLabel5 = "Final Test Date: " + DateTime.FromBinary((Convert.ToInt64(dtTableEventstable.Rows[dtTableEventstable.Rows.Count - 1].ItemArray[2]) * 10000000)).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                            }

                            dtTableEventstable.Dispose();
                        }
                    }

                    // The connection is closed here and the command disposed after it; nothing
                    // below uses cmd1 again.
                    m_dbConnection1.Close();
                    m_dbConnection1.Dispose();
                    cmd1.Dispose();
                }
                else
                {
                    // Job mode queries the same database once, for the job shown in the selected
                    // grid tab.
                    SQLiteConnection m_dbConnection1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    m_dbConnection1.Open();

                    SQLiteCommand cmd1 = new SQLiteCommand(m_dbConnection1);

                    DataTable dtTableJobtable = new DataTable();
                    cmd1.CommandText = "select * from jobtable where jobuid = @jobuid";
                    // The jobuid is the piece after the first underscore in the Name of the
                    // selected grid's third column. A name with no underscore makes Split return a
                    // single piece, and the [1] index then throws.
                    cmd1.Parameters.AddWithValue("@jobuid", dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);
                    var rdr1 = cmd1.ExecuteReader();
                    dtTableJobtable.Load(rdr1);
                    rdr1.Close();
                    rdr1.Dispose();

                    // Job labels come from jobtable columns 12, 8, 9 and 10 of the first matching
                    // row, mapped to labels 0 to 3 in that order.
                    dataLabel0 = dtTableJobtable.Rows[0].ItemArray[12].ToString();
                    dataLabel1 = dtTableJobtable.Rows[0].ItemArray[8].ToString();
                    dataLabel2 = dtTableJobtable.Rows[0].ItemArray[9].ToString();
                    dataLabel3 = dtTableJobtable.Rows[0].ItemArray[10].ToString();

                    dtTableJobtable.Dispose();

                    m_dbConnection1.Close();
                    m_dbConnection1.Dispose();
                    cmd1.Dispose();
                }

                // On the linear and difference tabs, the date lines describe the visible X range,
                // so a zoomed chart reports only the zoomed span. Position and Size are in
                // seconds: with Position 1,000 and Size 7,200, the start is 1,000 s and the end
                // 8,200 s, each multiplied by 10,000,000 ticks per second. Convert.ToInt64 rounds
                // the double to the nearest whole second. With no series, the labels keep their
                // earlier values.
                if (tabPlotControl.SelectedTab == tabPageLinear && chartLinear.Series.Count > 0)
                {
                    dataLabel4 = "Start Test Date: " + DateTime.FromBinary(Convert.ToInt64(chartLinear.ChartAreas[0].AxisX.ScaleView.Position) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                    dataLabel5 = "Final Test Date: " + DateTime.FromBinary(Convert.ToInt64(chartLinear.ChartAreas[0].AxisX.ScaleView.Position + chartLinear.ChartAreas[0].AxisX.ScaleView.Size) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                }
                else if (tabPlotControl.SelectedTab == tabPageDifference && chartDifference.Series.Count > 0)
                {
                    dataLabel4 = "Start Test Date: " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                    dataLabel5 = "Final Test Date: " + DateTime.FromBinary(Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position + chartDifference.ChartAreas[0].AxisX.ScaleView.Size) * 10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                }

                // The save dialog appears only when PlotDialog asked for a PDF. Cancelling it
                // leaves outputFilename empty, so everything below is skipped even though the
                // database work above has already run.
                if (PlotDialog.createPDF)
                {
                    saveExportFile.Filter = "PDF file(*.PDF)|*.PDF";

                    if (saveExportFile.ShowDialog() == DialogResult.OK)
                        outputFilename = saveExportFile.FileName;
                }

                // image stays null when no logo path is set or the file cannot be loaded. Every
                // later use of it sits inside its own try with an empty catch, so a missing logo
                // only drops the logo from each page.
                iTextSharp.text.Image image = null;

                if (Dashboard_Professional.Properties.Settings.Default.serviceLogo != "")
                {
                    try
                    {
                        image = iTextSharp.text.Image.GetInstance(Dashboard_Professional.Properties.Settings.Default.serviceLogo);
                    }
                    catch { }
                }

                // Letter is 612 by 792 points in portrait. The FileStream is opened with
                // FileMode.Create, replacing any existing file, and handed to the writer;
                // document.Close at the end finishes the file.
                if (outputFilename != "")
                {
                    // create a new document
                    Document document = new Document(PageSize.Letter);
                    PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(outputFilename, FileMode.Create));
                    // open it
                    document.Open();

                    // ms holds the gradient chart PNG, captured before any page is written and
                    // placed on the landscape plot page at the end; it stays empty on the other
                    // tabs.
                    MemoryStream ms = new MemoryStream();

                    if (PlotDialog.plotPage)
                    {
                        // Only the gradient chart is captured this early; the linear and
                        // difference charts are drawn and saved when the plot page itself is
                        // built.
                        if (tabPlotControl.SelectedTab == tabPageGradient)
                        {
                            Thread thread = null;

                            // printMode is set for the duration of the capture. Undocking lets the
                            // chart take an explicit size: height is the page width and width the
                            // page height, 612 by 792 pixels for Letter, which matches the rotated
                            // Letter page the image is later fitted to. The chart keeps this size
                            // and stays undocked until the plot page restores Dock.Fill.
                            printMode = true;
                            chartGradient.Dock = DockStyle.None;
                            chartGradient.Height = (int)document.PageSize.Width;
                            chartGradient.Width = (int)document.PageSize.Height;
                            // SelectedIndex 2 is the index this branch relies on for the gradient
                            // tab page.
                            tabPlotControl.SelectedIndex = 2;

                            // wt must be assigned before the thread starts, because
                            // drawGradientPlot reads the field when it runs. ShowDialog blocks the
                            // UI thread until the form closes, and a thread still alive after that
                            // is aborted. Worker threads get MainForm.enCI as both their culture
                            // and UI culture.
                            wt = new WaitForm("Drawing gradient plot...", 1);

                            thread = new Thread(drawGradientPlot);
                            thread.CurrentCulture = MainForm.enCI;
                            thread.CurrentUICulture = MainForm.enCI;
                            thread.IsBackground = true;
                            thread.Start();

                            wt.ShowDialog();

                            if (thread.IsAlive)
                                thread.Abort();

                            // Answering yes enters annotation editing: editAnnotMode 3 is the
                            // value used for the gradient chart (the linear plot uses 1), and the
                            // print-annotation panel replaces the reporting panel. Nothing in this
                            // method sets editAnnotDone, so the DoEvents loop keeps pumping
                            // messages until another handler sets it true.
                            if (MessageBox.Show("Would you like to adjust event box(s)?", "Gradient Plot", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                editAnnotDone = false;
                                editAnnotMode = 3;

                                panelReportingButtons.Visible = false;
                                panelPrintAnnotButtons.Visible = true;

                                while (editAnnotDone == false)
                                    Application.DoEvents();

                                // Annotations are deselected again after editing so selection
                                // handles are not saved into the image.
                                for (int i = 0; i < chartGradient.Annotations.Count; i++)
                                {
                                    chartGradient.Annotations[i].IsSelected = false;
                                }

                                panelReportingButtons.Visible = true;
                                panelPrintAnnotButtons.Visible = false;

                                editAnnotMode = 0;
                            }

                            // SaveImage writes the PNG into ms; printMode is cleared afterwards
                            // while the chart keeps its print size.
                            chartGradient.SaveImage(ms, ChartImageFormat.Png);

                            printMode = false;
                        }
                    }

                    // On the title page, the heading starts at (300, 710) in 16-point oblique
                    // Helvetica. Below it is a filled band from x 50 to the page width minus 50,
                    // between y 695 and 700, which on Letter is 512 points wide and 5 high. The
                    // band uses settingReportColor, including its alpha, for both stroke and fill.
                    if (PlotDialog.titlePage)
                    {
                        document.NewPage();

                        PdfContentByte cb1 = writer.DirectContent;

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica-Oblique", BaseFont.CP1252, true), 16);
                        cb1.SetTextMatrix(300, 710);
                        cb1.ShowText("PRESSURE SURVEY REPORT");
                        cb1.EndText();

                        cb1.SetColorStroke(new BaseColor(Dashboard_Professional.Properties.Settings.Default.settingReportColor.R, Dashboard_Professional.Properties.Settings.Default.settingReportColor.G, Dashboard_Professional.Properties.Settings.Default.settingReportColor.B, Dashboard_Professional.Properties.Settings.Default.settingReportColor.A));
                        cb1.SetColorFill(new BaseColor(Dashboard_Professional.Properties.Settings.Default.settingReportColor.R, Dashboard_Professional.Properties.Settings.Default.settingReportColor.G, Dashboard_Professional.Properties.Settings.Default.settingReportColor.B, Dashboard_Professional.Properties.Settings.Default.settingReportColor.A));
                        cb1.MoveTo(50, 700);
                        cb1.LineTo(document.PageSize.Width - 50, 700);
                        cb1.LineTo(document.PageSize.Width - 50, 695);
                        cb1.LineTo(50, 695);
                        cb1.LineTo(50, 700);
                        cb1.ClosePathFillStroke();

                        // Fill and stroke go back to black so the title is not drawn in the band
                        // colour. The title is centred on the page middle, (306, 396) on Letter.
                        cb1.SetColorStroke(BaseColor.Black);
                        cb1.SetColorFill(BaseColor.Black);
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica-BoldOblique", BaseFont.CP1252, true), 28);
                        cb1.ShowTextAligned(PdfContentByte.ALIGN_CENTER, PlotDialog.title, writer.PageSize.Width / 2, writer.PageSize.Height / 2, 0);
                        cb1.EndText();

                        // The logo is fitted into a 100-point box with its lower-left corner at
                        // the page width minus 150 and y 50, which is (462, 50) on Letter. A null
                        // image throws here, and the catch simply leaves the logo out.
                        try
                        {
                            image.ScaleToFit(100, 100);
                            image.SetAbsolutePosition(document.PageSize.Width - 150, 50);
                            document.Add(image);
                        }
                        catch { }
                    }

                    // On the gradient tab, this block writes the header labels and leaves the rest
                    // of the page to drawGradientData. The other tabs build paged tables of
                    // samples instead.
                    if (PlotDialog.dataPage)
                    {
                        if (tabPlotControl.SelectedTab == tabPageGradient)
                        {
                            document.NewPage();

                            PdfContentByte cb1 = writer.DirectContent;

                            // The labels sit in three rows 15 points apart, starting 75 points
                            // below the top; on Letter, y is 717, 702 and 687. Labels 0, 3 and 4
                            // are left-aligned at x 50, and labels 1, 2 and 5 are right-aligned 50
                            // points from the right edge.
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dataLabel0, 50, writer.PageSize.Height - 75, 0);
                            cb1.EndText();

                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dataLabel3, 50, writer.PageSize.Height - 90, 0);
                            cb1.EndText();

                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dataLabel4, 50, writer.PageSize.Height - 105, 0);
                            cb1.EndText();

                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, dataLabel1, writer.PageSize.Width - 50, writer.PageSize.Height - 75, 0);
                            cb1.EndText();

                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, dataLabel2, writer.PageSize.Width - 50, writer.PageSize.Height - 90, 0);
                            cb1.EndText();

                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, dataLabel5, writer.PageSize.Width - 50, writer.PageSize.Height - 105, 0);
                            cb1.EndText();

                            // drawGradientData receives the open document and writer and continues
                            // on the page started above.
                            drawGradientData(document, writer);
                        }
                        else
                        {
                            iTextSharp.text.Font blackArial = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                            iTextSharp.text.Font blackArialBold = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, BaseColor.Black);
                            // filter starts at 1 and is replaced by the value the loader leaves in
                            // the state object; it is printed only in each page's footer.
                            int filter = 1;
                            // The three header rows are kept in parallel lists: dataColumns is the
                            // top line, dataColumns1 the column name and dataColumns2 the unit
                            // line. All three must get exactly one entry per table column.
                            List<string> dataColumns = new List<string>();
                            List<string> dataColumns1 = new List<string>();
                            List<string> dataColumns2 = new List<string>();
                            List<DataTable> dataTable = new List<DataTable>();
                            List<double> min_press = new List<double>();
                            List<long> jobStartTime = new List<long>();
                            List<string> jobPosition = new List<string>();
                            List<string> jobSN = new List<string>();
                            List<string> jobDepth = new List<string>();

                            DataTable dtEventstable = new DataTable();

                            // samplesPerPage is the base number of table rows per page, before
                            // room for event rows is added.
                            int samplesPerPage = 39;

                            // The first three columns are fixed: row number, date time or event
                            // text, and elapsed hours. Each job then adds two columns, and the
                            // difference tab adds one more.
                            dataColumns.Add(" ");
                            dataColumns1.Add("#");
                            dataColumns2.Add(" ");

                            dataColumns.Add(" ");
                            dataColumns1.Add("Date Time/Event(s)");
                            dataColumns2.Add("yyyy/mm/dd hh:mm:ss");

                            dataColumns.Add("Elapsed");
                            dataColumns1.Add("Time");
                            dataColumns2.Add("Hours");

                            // The connection and command are fields rather than locals; the
                            // command is handed to the loader thread and reused below for the
                            // run_depth lookups.
                            m_dbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                            m_dbConnection.Open();

                            mycommand = new SQLiteCommand(m_dbConnection);

                            Thread thread = null;

                            long startFiletime = 0;
                            long endFiletime = 0;

                            if (tabPlotControl.SelectedTab == tabPageDifference)
                            {
                                startFiletime = Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position);
                                endFiletime = Convert.ToInt64(chartDifference.ChartAreas[0].AxisX.ScaleView.Position + chartDifference.ChartAreas[0].AxisX.ScaleView.Size);
                            }
                            else
                            {
                                startFiletime = Convert.ToInt64(chartLinear.ChartAreas[0].AxisX.ScaleView.Position);
                                endFiletime = Convert.ToInt64(chartLinear.ChartAreas[0].AxisX.ScaleView.Position + chartLinear.ChartAreas[0].AxisX.ScaleView.Size);
                            }

                            // The report's events, in filetime order, are printed between the
                            // samples; ReportDataPagesLoader.LoadJobData reads each plotted job (at most two) and
                            // keeps the samples at those events' times.
                            try
                            {
                                // A failing query, for example when eventstable does not exist,
                                // leaves dtEventstable empty, so the table is printed without
                                // event rows.
                                mycommand.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                                mycommand.Parameters.AddWithValue("@repuid", repuid);
                                dtEventstable.Load(mycommand.ExecuteReader());
                                mycommand.Parameters.Clear();
                            }
                            catch { }

                            // The lists given to the state object are the same instances read
                            // after the wait, so whatever the loader adds to dataTable, min_press,
                            // jobStartTime, jobPosition and jobSN is visible here. The loader gets
                            // the same WaitForm as wt, and ShowDialog blocks until that form
                            // closes.
                            wt = new WaitForm( "Creating PDF...", 0 );

                            ReportDataPagesState pdf = new ReportDataPagesState { mycommand = mycommand, samplesPerPage = samplesPerPage, dtEventstable = dtEventstable, dataTable = dataTable, min_press = min_press, jobStartTime = jobStartTime, jobPosition = jobPosition, jobSN = jobSN, jobCalibDate = new List<string>() };
                            thread = new Thread(new ReportDataPagesLoader { state = pdf, pf = this, wt = wt }.LoadJobData);
                            thread.CurrentCulture = MainForm.enCI;
                            thread.CurrentUICulture = MainForm.enCI;
                            thread.IsBackground = true;
                            thread.Start();

                            wt.ShowDialog();

                            if (thread.IsAlive)
                                thread.Abort();
                            // filter is copied only after the wait, once the loader has finished
                            // or been aborted.
                            filter = pdf.filter;

                            // Two columns per loaded job, pressure then temperature, and the job's
                            // run depth from repjobtable for the footer.
                            for (int j = 0; j < dataTable.Count; j++)
                            {
                                // jobPosition, dataTable and the grid list dgv are all indexed by
                                // the same j, so the jobs must appear in the same order in each.
                                dataColumns.Add(jobPosition[j]);
                                dataColumns1.Add("Pressure");
                                dataColumns2.Add(MainForm.get_pressure_str(MainForm.p_unit));
                                dataColumns.Add(jobPosition[j]);
                                dataColumns1.Add("Temp.");
                                dataColumns2.Add(MainForm.get_temperature_str(MainForm.t_unit));

                                // run_depth is looked up per report and job. Convert.ToString
                                // turns a null or DBNull result into an empty string, which
                                // becomes the single-space placeholder the footer checks for. A
                                // stored value such as 1500 is converted to the report depth unit,
                                // formatted with two decimals and followed by that unit's name.
                                mycommand.CommandText = "select run_depth from repjobtable where repuid = @repuid and jobuid = @jobuid";
                                mycommand.Parameters.AddWithValue("@repuid", repuid);
                                mycommand.Parameters.AddWithValue("@jobuid", dgv[j].Columns[2].Name.Split('_')[1]);
                                string run_depth = Convert.ToString(mycommand.ExecuteScalar());
                                mycommand.Parameters.Clear();
                                jobDepth.Add(run_depth == "" ? " " : MainForm.convert_depth_elevation(Convert.ToDouble(run_depth), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit));
                            }

                            // The difference column's unit is the pressure unit string with its
                            // last three characters removed.
                            if (tabPlotControl.SelectedTab == tabPageDifference)
                            {
                                dataColumns.Add("G1 - G2");
                                dataColumns1.Add("Diff.");
                                dataColumns2.Add(MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length - 3, 3));
                            }

                            // These counters run across all pages. k counts printed samples and
                            // drives both the row number and the row shading; l is the next event
                            // in dtEventstable; sampleCount is the next row of dataTable[0].
                            int k = 0;
                            int l = 0;
                            int sampleCount = 0;

                            // One iteration per requested page. Each page gets the label table,
                            // the data table, a footer table, the small logo and a page number.
                            // Running out of samples forces i to the last index, so the loop ends
                            // once the current page is complete.
                            for (int i = 0; i < Convert.ToInt32(PlotDialog.pages); i++)
                            {
                                document.NewPage();

                                // tableMain is a single full-width column whose first cell is a
                                // blank spacer; the label, data and footer tables are nested into
                                // it as further cells.
                                PdfPTable tableMain = new PdfPTable(1);
                                tableMain.AddCell(new Phrase(" ", blackArial));
                                tableMain.WidthPercentage = 100;

                                // This two-column label table is filled row by row from one reused
                                // cell: labels 0 and 1, then 3 and 2, then 4 and 5. In each row
                                // the left cell is left-aligned and the right cell right-aligned.
                                PdfPTable table0 = new PdfPTable(2);

                                PdfPCell cell0 = new PdfPCell();
                                cell0.Phrase = new Phrase(dataLabel0, blackArial);
                                cell0.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                                cell0.Colspan = 1;
                                cell0.Border = PdfPCell.NO_BORDER;
                                table0.AddCell(cell0);

                                cell0.Phrase = new Phrase(dataLabel1, blackArial);
                                cell0.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                                table0.AddCell(cell0);

                                cell0.Phrase = new Phrase(dataLabel3, blackArial);
                                cell0.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                                table0.AddCell(cell0);

                                cell0.Phrase = new Phrase(dataLabel2, blackArial);
                                cell0.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                                table0.AddCell(cell0);

                                cell0.Phrase = new Phrase(dataLabel4, blackArial);
                                cell0.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                                table0.AddCell(cell0);

                                cell0.Phrase = new Phrase(dataLabel5, blackArial);
                                cell0.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                                table0.AddCell(cell0);

                                tableMain.AddCell(table0);

                                PdfPTable table1 = new PdfPTable(dataColumns.Count);
                                PdfPCell cell1 = new PdfPCell();

                                // Widths are relative values based on 80 percent of the page
                                // width: 5 percent for the row number, 25 percent for the date,
                                // and the remaining 70 percent shared evenly. On Letter with two
                                // jobs (seven columns), that gives 24.48, 122.4 and five columns
                                // of 68.544. A table with only the three fixed columns gives the
                                // whole 70 percent to the elapsed column.
                                float[] widths1 = new float[dataColumns.Count];

                                widths1[0] = ((float)document.PageSize.Width * 0.8f) * 0.05f;
                                widths1[1] = ((float)document.PageSize.Width * 0.8f) * 0.25f;

                                for (int j = 2; j < dataColumns.Count; j++)
                                    widths1[j] = ((float)document.PageSize.Width * 0.8f) * (0.7f / (dataColumns.Count - 2));

                                table1.SetWidths(widths1);

                                // cell1 is created fresh for each page, so header cells keep the
                                // default background; data rows set their background on every row.
                                cell1.Border = PdfPCell.NO_BORDER;
                                cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;

                                for (int j = 0; j < dataColumns.Count; j++)
                                {
                                    cell1.Phrase = new Phrase(dataColumns[j], blackArialBold);
                                    table1.AddCell(cell1);
                                }

                                for (int j = 0; j < dataColumns1.Count; j++)
                                {
                                    cell1.Phrase = new Phrase(dataColumns1[j], blackArialBold);
                                    table1.AddCell(cell1);
                                }

                                for (int j = 0; j < dataColumns2.Count; j++)
                                {
                                    cell1.Phrase = new Phrase(dataColumns2[j], blackArialBold);
                                    table1.AddCell(cell1);
                                }
                                
                                // The row budget for a page is samplesPerPage plus twice this
                                // page's share of events, with the integer division done first.
                                // With 10 events over 3 pages, that is 39 + 3 × 2 = 45 rows. Each
                                // pass emits one event row, one sample row, or nothing for a
                                // skipped sample, and each of these uses a slot.
                                for (int j = 0; j < (samplesPerPage + dtEventstable.Rows.Count / Convert.ToInt32(PlotDialog.pages) * 2); j++)
                                {
                                    // An event row is inserted when the current sample's time text
                                    // (column 1) equals the next event's filetime text (column 2).
                                    // l advances but sampleCount does not, so the same sample is
                                    // printed on the next pass. Several events with the same time
                                    // each get their own row before that sample.
                                    if (l < dtEventstable.Rows.Count && dataTable[0].Rows[sampleCount].ItemArray[1].ToString() == dtEventstable.Rows[l].ItemArray[2].ToString())
                                    {
                                        // k is not advanced for event rows, so an event takes the
                                        // same shade as the sample printed after it. Even k gives
                                        // light grey 240, 240, 240; odd k gives white.
                                        if (k % 2 == 0)
                                            cell1.BackgroundColor = new BaseColor(240, 240, 240);
                                        else
                                            cell1.BackgroundColor = BaseColor.White;
                                        
                                        cell1.Phrase = new Phrase(" ", blackArial);
                                        table1.AddCell(cell1);

                                        // An event whose column 13 is '1' shows the depth from
                                        // column 8, converted to the report depth unit with two
                                        // decimals; otherwise column 3's text is shown. Either way
                                        // it appears in bold in the date column.
                                        if (dtEventstable.Rows[l].ItemArray[13].ToString() == "1")
                                            cell1.Phrase = new Phrase(MainForm.convert_depth_elevation(Convert.ToDouble(dtEventstable.Rows[l].ItemArray[8]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit), blackArialBold);
                                        else
                                            cell1.Phrase = new Phrase(dtEventstable.Rows[l].ItemArray[3].ToString(), blackArialBold);
                                        table1.AddCell(cell1);

                                        // Blank cells fill the other columns so the row length
                                        // matches the header. That is three cells for elapsed
                                        // time, pressure and temperature, two more when a second
                                        // job is loaded, and one more for the difference column.
                                        cell1.Phrase = new Phrase(" ", blackArial);
                                        table1.AddCell(cell1);

                                        cell1.Phrase = new Phrase(" ", blackArial);
                                        table1.AddCell(cell1);

                                        cell1.Phrase = new Phrase(" ", blackArial);
                                        table1.AddCell(cell1);

                                        if (dataTable.Count > 1)
                                        {
                                            cell1.Phrase = new Phrase(" ", blackArial);
                                            table1.AddCell(cell1);

                                            cell1.Phrase = new Phrase(" ", blackArial);
                                            table1.AddCell(cell1);
                                        }

                                        if (dataColumns.Contains("G1 - G2"))
                                        {
                                            cell1.Phrase = new Phrase(" ", blackArial);
                                            table1.AddCell(cell1);
                                        }

                                        l++;
                                    }
                                    else
                                    {
										// With two jobs, a sample whose second-job row has an
										// empty column 0 is skipped. It gets no cells and no k
										// increment, but it still advances sampleCount and uses up
										// a row slot.
										bool notSkip = true;
										
										if ( dataTable.Count > 1)
										{
											if ( dataTable[1].Rows[sampleCount].ItemArray[0].ToString() == "" )
												notSkip = false;
										}
										
										if ( notSkip )
                                        {												
                                        if (k % 2 == 0)
                                            cell1.BackgroundColor = new BaseColor(240, 240, 240);
                                        else
                                            cell1.BackgroundColor = BaseColor.White;
										
                                        // The row number is k + 1, counting printed samples across
                                        // all pages.
                                        cell1.Phrase = new Phrase((k + 1).ToString(), blackArial);
                                        table1.AddCell(cell1);

                                        // Column 1 holds whole seconds; multiplying by 10,000,000
                                        // gives ticks, which are printed in the fixed pattern that
                                        // matches the header's yyyy/mm/dd hh:mm:ss line.
                                        cell1.Phrase = new Phrase(DateTime.FromBinary(Convert.ToInt64(dataTable[0].Rows[sampleCount].ItemArray[1]) * (long)10000000).ToString("yyyy/MM/dd HH:mm:ss"), blackArial);
                                        table1.AddCell(cell1);

                                        // Elapsed hours are measured from the first job's start
                                        // time: a sample 5,400 seconds after jobStartTime[0]
                                        // prints 1.5000.
                                        cell1.Phrase = new Phrase(((Convert.ToInt64(dataTable[0].Rows[sampleCount].ItemArray[1]) - jobStartTime[0]) / 3600.0).ToString("0.0000"), blackArial);
                                        table1.AddCell(cell1);

                                        // Pressure from column 2 and temperature from column 3 go
                                        // through MainForm's converters; the pressure conversion
                                        // also takes that job's min_press entry.
                                        cell1.Phrase = new Phrase(MainForm.convert_pressure(Convert.ToDouble(dataTable[0].Rows[sampleCount].ItemArray[2]), min_press[0], MainForm.p_unit).ToString("0.00"), blackArial);
                                        table1.AddCell(cell1);

                                        cell1.Phrase = new Phrase(MainForm.convert_temperature(Convert.ToDouble(dataTable[0].Rows[sampleCount].ItemArray[3]), MainForm.t_unit).ToString("0.00"), blackArial);
                                        table1.AddCell(cell1);

                                        if (dataTable.Count > 1)
                                        {
                                            if (dataTable[1].Rows[sampleCount].ItemArray[0].ToString() == "")
                                            {
                                                cell1.Phrase = new Phrase(" ", blackArial);
                                                table1.AddCell(cell1);

                                                cell1.Phrase = new Phrase(" ", blackArial);
                                                table1.AddCell(cell1);
                                            }
                                            else
                                            {
                                                // The second job's values use the same column
                                                // layout, with min_press[1].
                                                cell1.Phrase = new Phrase(MainForm.convert_pressure(Convert.ToDouble(dataTable[1].Rows[sampleCount].ItemArray[2]), min_press[1], MainForm.p_unit).ToString("0.00"), blackArial);
                                                table1.AddCell(cell1);

                                                cell1.Phrase = new Phrase(MainForm.convert_temperature(Convert.ToDouble(dataTable[1].Rows[sampleCount].ItemArray[3]), MainForm.t_unit).ToString("0.00"), blackArial);
                                                table1.AddCell(cell1);
                                            }
                                        }

                                        if (dataColumns.Contains("G1 - G2"))
                                        {
                                            if (dataTable[1].Rows[sampleCount].ItemArray[0].ToString() == "")
                                            {
                                                cell1.Phrase = new Phrase(" ", blackArial);
                                                table1.AddCell(cell1);
                                            }
                                            else
                                            {
                                                // The difference subtracts the raw column 2 values
                                                // of job 1 and job 2 before conversion, passing 0 in
                                                // place of a min_press entry. Raw values of 1,250.0
                                                // and 1,200.0 give 50.0 to convert.
                                                cell1.Phrase = new Phrase(MainForm.convert_pressure(Convert.ToDouble(dataTable[0].Rows[sampleCount].ItemArray[2]) - Convert.ToDouble(dataTable[1].Rows[sampleCount].ItemArray[2]), 0, MainForm.p_unit).ToString("0.00"), blackArial);
                                                table1.AddCell(cell1);
                                            }
                                        }
										
                                        k++;
										}
                                        // sampleCount advances for printed and skipped samples
                                        // alike.
                                        sampleCount++;

                                        // After the last sample, j is set to the loop limit so the
                                        // row loop ends, and i is set to pages minus 1 so this is
                                        // the last page written. The footer, logo and page number
                                        // are still added to this page.
                                        if (sampleCount > dataTable[0].Rows.Count - 1)
                                        {
                                            j = samplesPerPage + dtEventstable.Rows.Count / Convert.ToInt32(PlotDialog.pages) * 2;
                                            i = Convert.ToInt32(PlotDialog.pages) - 1;
                                        }
                                    }
                                }

                                tableMain.AddCell(table1);


                                // The footer has three cells per job (position with 'Gauge',
                                // serial number, and run depth or a blank). A final row holds the
                                // print filter and two blank cells, which keeps the three-column
                                // rows complete.
                                PdfPTable table2 = new PdfPTable(3);
                                PdfPCell cell2 = new PdfPCell();

                                cell2.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                                cell2.Colspan = 1;
                                cell2.Border = PdfPCell.NO_BORDER;

                                for (int j = 0; j < jobSN.Count; j++)
                                {
                                    cell2.Phrase = new Phrase(jobPosition[j] + " Gauge", blackArial);
                                    table2.AddCell(cell2);
                                    cell2.Phrase = new Phrase("Serial Number: " + jobSN[j], blackArial);
                                    table2.AddCell(cell2);
                                    // A single-space depth means no run_depth was found, so the
                                    // label is left off and a blank cell keeps the row aligned.
                                    if (jobDepth[j] != " ")
                                    {
                                        cell2.Phrase = new Phrase("Run Depth (TVD) : " + jobDepth[j], blackArial);
                                        table2.AddCell(cell2);
                                    }
                                    else
                                    {
                                        cell2.Phrase = new Phrase(" " + jobDepth[j], blackArial);
                                        table2.AddCell(cell2);
                                    }
                                }

                                cell2.Phrase = new Phrase("Print Filter: Every " + filter + " points", blackArial);
                                table2.AddCell(cell2);
                                cell2.Phrase = new Phrase(" ", blackArial);
                                table2.AddCell(cell2);
                                cell2.Phrase = new Phrase(" ", blackArial);
                                table2.AddCell(cell2);

                                tableMain.AddCell(table2);

                                document.Add(tableMain);

                                try
                                {
                                    // A small 25-point logo sits near the bottom-right corner, 35
                                    // points from the right edge and 10 points up. A null image
                                    // throws here, and the catch leaves it out.
                                    image.ScaleToFit(25, 25);
                                    image.SetAbsolutePosition(document.PageSize.Width - 35, 10);
                                    document.Add(image);
                                }
                                catch { }

                                // The page number is drawn with direct content at y 10, centred on
                                // the page width.
                                PdfContentByte cb = writer.DirectContent;

                                cb.BeginText();
                                cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 10);
                                cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, "Page " + (i + 1).ToString(), document.PageSize.Width / 2, 10, 0);
                                cb.EndText();
                            }

                            dtEventstable.Dispose();
                        }
                    }

                    if (PlotDialog.plotPage)
                    {
                        // SetPageSize affects the page that NewPage starts, so it has to come
                        // first. The plot page is Letter rotated to 792 by 612, while the earlier
                        // pages stay portrait.
                        document.SetPageSize(PageSize.Letter.Rotate());
                        document.NewPage();

                        // msp receives the linear or difference chart PNG; the gradient image was
                        // already captured into ms.
                        MemoryStream msp = new MemoryStream();

                        if (tabPlotControl.SelectedTab == tabPageGradient)
                        {
                            // This restores the docking that the early gradient capture turned
                            // off, then fits the saved image to the whole page from the lower-left
                            // corner.
                            chartGradient.Dock = DockStyle.Fill;

                            iTextSharp.text.Image image1 = iTextSharp.text.Image.GetInstance(ms.GetBuffer());
                            image1.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                            image1.SetAbsolutePosition(0, 0);
                            document.Add(image1);
                        }
                        else if (tabPlotControl.SelectedTab == tabPageDifference)
                        {
                            Thread thread = null;

                            printMode = true;
                            // While printing, the difference chart's Y and Y2 titles take the fore
                            // colours of the grid's third and fourth columns. Afterwards they are
                            // reset from the diffYaxisColor and diffY2axisColor settings. The
                            // chart is sized to the landscape page, 792 by 612 pixels on Letter.
                            chartDifference.ChartAreas[0].AxisY.TitleForeColor = dataGridViewDifference.Columns[2].DefaultCellStyle.ForeColor;
                            chartDifference.ChartAreas[0].AxisY2.TitleForeColor = dataGridViewDifference.Columns[3].DefaultCellStyle.ForeColor;
                            chartDifference.Dock = DockStyle.None;
                            chartDifference.Height = (int)document.PageSize.Height;
                            chartDifference.Width = (int)document.PageSize.Width;
                            // SelectedIndex 1 is the difference tab page in this branch.
                            tabPlotControl.SelectedIndex = 1;

                            // Same wait pattern as the gradient capture: wt is set before
                            // drawDifferencePlot starts, ShowDialog blocks, and a thread still
                            // running is aborted.
                            wt = new WaitForm("Drawing difference plot...", 1);

                            thread = new Thread(drawDifferencePlot);
                            thread.CurrentCulture = MainForm.enCI;
                            thread.CurrentUICulture = MainForm.enCI;
                            thread.IsBackground = true;
                            thread.Start();

                            wt.ShowDialog();

                            if (thread.IsAlive)
                                thread.Abort();

                            // The PNG is saved before the docking and colours are restored, so the
                            // image keeps the print size and print colours.
                            chartDifference.SaveImage(msp, ChartImageFormat.Png);
                            chartDifference.Dock = DockStyle.Fill;

                            printMode = false;
                            chartDifference.ChartAreas[0].AxisY.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.diffYaxisColor;
                            chartDifference.ChartAreas[0].AxisY2.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.diffY2axisColor;

                            iTextSharp.text.Image image1 = iTextSharp.text.Image.GetInstance(msp.GetBuffer());
                            image1.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                            image1.SetAbsolutePosition(0, 0);
                            document.Add(image1);
                        }
                        else
                        {
                            Thread thread = null;
                            // noAnnot stays true unless some annotation is visible; the adjust
                            // prompt is offered only when at least one is.
                            bool noAnnot = true;

                            chartLinear.ChartAreas[0].CursorX.Position = -1;

                            for (int i = 0; i < chartLinear.Annotations.Count; i++)
                            {
                                if (chartLinear.Annotations[i].Visible)
                                    noAnnot = false;

                                chartLinear.Annotations[i].IsSelected = false;
                            }

                            printMode = true;
                            // In the print image both Y titles are white; on this tab, the
                            // per-gauge axis names are written as PDF text at the page sides
                            // instead. The settingYaxisColor and settingY2axisColor settings
                            // restore the titles afterwards.
                            chartLinear.ChartAreas[0].AxisY.TitleForeColor = System.Drawing.Color.White;
                            chartLinear.ChartAreas[0].AxisY2.TitleForeColor = System.Drawing.Color.White;
                            chartLinear.Dock = DockStyle.None;
                            chartLinear.Height = (int)document.PageSize.Height;
                            chartLinear.Width = (int)document.PageSize.Width;
                            // SelectedIndex 0 is the linear tab page here.
                            tabPlotControl.SelectedIndex = 0;

                            wt = new WaitForm("Drawing linear plot...", 1);

                            thread = new Thread(drawLinearPlot);
                            thread.CurrentCulture = MainForm.enCI;
                            thread.CurrentUICulture = MainForm.enCI;
                            thread.IsBackground = true;
                            thread.Start();

                            wt.ShowDialog();

                            if (thread.IsAlive)
                                thread.Abort();

                            if (noAnnot == false)
                            {
                                // editAnnotMode 1 is used for the linear chart, where the gradient
                                // capture used 3; the wait loop and the panel swap work the same
                                // way.
                                if (MessageBox.Show("Would you like to adjust event box(s)?", "Linear Plot", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    editAnnotDone = false;
                                    editAnnotMode = 1;

                                    panelReportingButtons.Visible = false;
                                    panelPrintAnnotButtons.Visible = true;

                                    while (editAnnotDone == false)
                                        Application.DoEvents();

                                    // The cursor and annotation selection are cleared again after
                                    // editing so neither is saved into the image.
                                    chartLinear.ChartAreas[0].CursorX.Position = -1;

                                    for (int i = 0; i < chartLinear.Annotations.Count; i++)
                                    {
                                        chartLinear.Annotations[i].IsSelected = false;
                                    }

                                    panelReportingButtons.Visible = true;
                                    panelPrintAnnotButtons.Visible = false;

                                    editAnnotMode = 0;
                                }
                            }

                            // The chart is saved at print size; then its docking, printMode and
                            // axis title colours are restored.
                            chartLinear.SaveImage(msp, ChartImageFormat.Png);
                            chartLinear.Dock = DockStyle.Fill;

                            printMode = false;
                            chartLinear.ChartAreas[0].AxisY.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.settingYaxisColor;
                            chartLinear.ChartAreas[0].AxisY2.TitleForeColor = Dashboard_Professional.Properties.Settings.Default.settingY2axisColor;

                            iTextSharp.text.Image image1 = iTextSharp.text.Image.GetInstance(msp.GetBuffer());
                            image1.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                            image1.SetAbsolutePosition(0, 0);
                            document.Add(image1);
                        }

                        // Labels 0, 3, 1 and 2 are placed at fixed fractions of the page size, two
                        // left-aligned and two right-aligned. The date labels 4 and 5 are not
                        // printed on this page.
                        PdfContentByte cb1 = writer.DirectContent;

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dataLabel0, (int)(0.06313131313131314 * document.PageSize.Width), document.PageSize.Height - (int)(0.032679738562091505 * document.PageSize.Height), 0);
                        cb1.EndText();

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dataLabel3, (int)(0.06313131313131314 * document.PageSize.Width), document.PageSize.Height - (int)(0.06535947712418301 * document.PageSize.Height), 0);
                        cb1.EndText();

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, dataLabel1, document.PageSize.Width - (int)(0.06313131313131314 * document.PageSize.Width), document.PageSize.Height - (int)(0.032679738562091505 * document.PageSize.Height), 0);
                        cb1.EndText();

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, dataLabel2, document.PageSize.Width - (int)(0.06313131313131314 * document.PageSize.Width), document.PageSize.Height - (int)(0.06535947712418301 * document.PageSize.Height), 0);
                        cb1.EndText();

                        // On the linear tab only, each grid tab's pressure name goes on the left,
                        // rotated 90 degrees, in the colour of that grid's third column. Its
                        // temperature name goes on the right, rotated 270 degrees, in the fourth
                        // column's colour. Each name is the tab text after the first underscore
                        // plus a unit: taken from the unit settings when there are more than two
                        // tabs, otherwise from the chart's own axis title.
                        if (tabPlotControl.SelectedTab == tabPageLinear)
                        {
                            for (int i = 0; i < tabControlDGV.TabPages.Count; i++)
                            {
                                string axisXname = tabControlDGV.TabPages[i].Text.Split('_')[1] + " ";

                                if (tabControlDGV.TabPages.Count > 2)
                                    axisXname += MainForm.get_pressure_str(Dashboard_Professional.Properties.Settings.Default.settingPressureUnit);
                                else
                                    axisXname += chartLinear.ChartAreas[0].AxisY.Title;

                                string axisYname = tabControlDGV.TabPages[i].Text.Split('_')[1] + " ";

                                if (tabControlDGV.TabPages.Count > 2)
                                    axisYname += MainForm.get_temperature_str(Dashboard_Professional.Properties.Settings.Default.settingTemperatureUnit);
                                else
                                    axisYname += chartLinear.ChartAreas[0].AxisY2.Title;

                                cb1.SetColorFill(new BaseColor(dgv[i].Columns[2].DefaultCellStyle.ForeColor));
                                cb1.BeginText();
                                cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                                // Tabs are placed in pairs: 0 and 1 at half height, 2 and 3 at
                                // three quarters, and 4 and 5 at a quarter. The second tab of each
                                // pair sits one step further from the edge, so tab 3 on Letter
                                // lands one step in from tab 2, at y 459. Tabs from 6 on get a
                                // colour but no text.
                                if (i < 2)
                                    cb1.ShowTextAligned(PdfContentByte.ALIGN_CENTER, axisXname, (int)(0.025252525252525252 * document.PageSize.Width) + i * (int)(0.025252525252525252 * document.PageSize.Width), document.PageSize.Height / 2, 90);
                                else if (i < 4)
                                    cb1.ShowTextAligned(PdfContentByte.ALIGN_CENTER, axisXname, (int)(0.025252525252525252 * document.PageSize.Width) + (i - 2) * (int)(0.025252525252525252 * document.PageSize.Width), document.PageSize.Height * 3 / 4, 90);
                                else if (i < 6)
                                    cb1.ShowTextAligned(PdfContentByte.ALIGN_CENTER, axisXname, (int)(0.025252525252525252 * document.PageSize.Width) + (i - 4) * (int)(0.025252525252525252 * document.PageSize.Width), document.PageSize.Height / 4, 90);
                                cb1.EndText();

                                cb1.SetColorFill(new BaseColor(dgv[i].Columns[3].DefaultCellStyle.ForeColor));
                                cb1.BeginText();
                                cb1.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, true), 12);
                                if (i < 2)
                                    cb1.ShowTextAligned(PdfContentByte.ALIGN_CENTER, axisYname, document.PageSize.Width - (int)(0.025252525252525252 * document.PageSize.Width + i * (int)(0.025252525252525252 * document.PageSize.Width)), document.PageSize.Height / 2, 270);
                                else if (i < 4)
                                    cb1.ShowTextAligned(PdfContentByte.ALIGN_CENTER, axisYname, document.PageSize.Width - (int)(0.025252525252525252 * document.PageSize.Width + (i - 2) * (int)(0.025252525252525252 * document.PageSize.Width)), document.PageSize.Height * 3 / 4, 270);
                                else if (i < 6)
                                    cb1.ShowTextAligned(PdfContentByte.ALIGN_CENTER, axisYname, document.PageSize.Width - (int)(0.025252525252525252 * document.PageSize.Width + (i - 4) * (int)(0.025252525252525252 * document.PageSize.Width)), document.PageSize.Height / 4, 270);
                                cb1.EndText();
                            }
                        }

                        try
                        {
                            // The same small corner logo as on the data pages.
                            image.ScaleToFit(25, 25);
                            image.SetAbsolutePosition(document.PageSize.Width - 35, 10);
                            document.Add(image);
                        }
                        catch { }
                    }

                    // close the document
                    document.Close();

                    // After the document is closed, the file is opened with the program registered
                    // under the App Paths key read from HKEY_LOCAL_MACHINE, with the path quoted
                    // so spaces survive. If that key is absent, OpenSubKey returns null, and the
                    // resulting exception is reported by the outer catch after the PDF has already
                    // been written.
                    System.Diagnostics.Process.Start(Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\AcroRd32.exe").GetValue("").ToString(), string.Format("\"{0}\"", outputFilename));
                }
            }
            catch (Exception ex)
            {
                // Errors from any step above, including the database lookups before the save
                // dialog, end the export here, and only the exception's message is shown.
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        // Give the resized chart time to repaint, then close wt.
        private void drawLinearPlot() { new WaitCloseTask1 { wt = wt }.Run(); }
        /// <summary>
        /// Each draw method is a thread body that reads wt when the thread runs, so the handler
        /// assigns the new WaitForm to wt before starting the thread. This one serves the
        /// difference plot.
        /// </summary>
        private void drawDifferencePlot() { new WaitCloseTask2 { wt = wt }.Run(); }
        /// <summary>
        /// Gradient variant, started while the gradient chart has its landscape print size and
        /// before any PDF page is written.
        /// </summary>
        private void drawGradientPlot() { new WaitCloseTask3 { wt = wt }.Run(); }
    }
}
