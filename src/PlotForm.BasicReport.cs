/*
 * Builds the basic pressure survey report for the job in the selected grid tab as a PDF with
 * iTextSharp, then either opens it in the PDF reader or prints it. Job, event and per-gauge
 * records come from the SQLite database file under MainForm.cur_dir. Sample rows for the data
 * pages are loaded on a worker thread while a modal wait form blocks the UI thread, and the shared
 * command and connection stay open until that form closes. Pages are appended in a fixed order,
 * each section gated by a user setting and by whether its chart or grid holds data; all sections
 * share one page counter and one optional logo. Chart pages are made by resizing a live chart to
 * the landscape page, letting a wait form's worker draw it, saving it as PNG and then restoring
 * the chart's look.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Data.SQLite;
using Microsoft.Win32;
using System.Drawing;
using System.Diagnostics;
using System.Configuration.Install;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dashboard_Professional.Properties;

namespace Dashboard_Professional {
    public partial class PlotForm : Form {
        /// <summary>
        /// The sections run in this order: title page, sequence of events, sample data pages,
        /// linear plot, difference plot, gradient table, gradient plot. With print false the user
        /// picks a file in a save dialog and the finished PDF is opened in the reader. With print
        /// true the PDF is written to dummy.pdf under MainForm.cur_dir and a background thread
        /// prints it. Most steps sit in their own empty catch blocks, so a failing section is left
        /// out and the rest of the report is still produced. Only errors outside those blocks reach
        /// the outer handler.
        /// </summary>
        private void createBasicReport(Boolean print) {
            try {
                // A scratch string that many steps reuse for formatted dates, converted values and
                // comment text; each use sets it before reading it.
                String temp;
                // These report fields start empty, so if the job lookup below fails, the pages
                // still print and show blank text where job details would go.
                String sIndNums1 = "";
                String sIndNums2 = "";
                String reportJobNum = "";
                String reportLoggerModel = "";
                String reportServiceTicket = "";
                String reportStartDate = "";
                String reportDate = "";
                String filename;
                // One Thread variable is reused for each background job: the data loader, the
                // three chart drawers and the print task.
                Thread mythread1;
                PdfContentByte cb;
                float[] tableColumnWidths;

                // Populate Summary Data //
                SQLiteConnection myDbConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                // The database path is cur_dir joined straight to the file name, so cur_dir must
                // already end with a path separator. The connection stays open until after the
                // data-page loader has finished, because the loader's thread uses the same
                // command.
                myDbConnection.Open();

                // A single command object serves every query in this method. Its parameters are
                // cleared before each new CommandText so that no earlier @jobuid or @repuid value
                // is left behind.
                SQLiteCommand mycommand = new SQLiteCommand(myDbConnection);
                DataTable jobsSummaryDT = new DataTable();
                DataTable dtEventstable = new DataTable();
                DataTable repJobsSummaryDT = new DataTable();

                // Reads the job's row from jobtable. If anything fails, such as no matching row,
                // the catch leaves the report strings empty and jobsSummaryDT with no rows.
                try {
                    mycommand.Parameters.Clear();
                    mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    // The job id is the text after the first underscore in the name of column 2 of
                    // the selected tab's grid. A name such as "p_42" gives 42, while a name with
                    // no underscore throws and falls into the empty catch.
                    mycommand.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]));
                    SQLiteDataReader mydataready11 = mycommand.ExecuteReader();
                    jobsSummaryDT.Load(mydataready11);
                    mydataready11.Close();
                    mydataready11.Dispose();

                    // Values are taken by fixed column position in jobtable, not by name, so a
                    // change in that table's column order would shift every field shown in the
                    // report.
                    reportJobNum = jobsSummaryDT.Rows[0].ItemArray[12].ToString();
                    sIndNums1 = jobsSummaryDT.Rows[0].ItemArray[8].ToString();
                    sIndNums2 = jobsSummaryDT.Rows[0].ItemArray[9].ToString();
                    reportLoggerModel = jobsSummaryDT.Rows[0].ItemArray[10].ToString();
                    reportServiceTicket = jobsSummaryDT.Rows[0].ItemArray[13].ToString();
                    // Start and end times are stored as Int64 values decoded with
                    // DateTime.FromBinary. Event and sample times later are whole seconds
                    // multiplied into ticks instead, so the two encodings must not be mixed up.
                    reportStartDate = "Start Date: " + DateTime.FromBinary(Convert.ToInt64(jobsSummaryDT.Rows[0].ItemArray[18])).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                    reportDate = "End Date: " + DateTime.FromBinary(Convert.ToInt64(jobsSummaryDT.Rows[0].ItemArray[19])).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                } catch {
                }

                // Events and the per-gauge summary are loaded only when basicRepuid is set.
                // Otherwise dtEventstable and repJobsSummaryDT stay empty, so the events page
                // prints no rows and the gradient page's gauge box throws and drops out.
                if (basicRepuid != null)
                {
                    try {
                        mycommand.Parameters.Clear();
                        // The inner query sorts by filetime so that events come out in ascending
                        // time order. The data pages depend on this order, because they walk the
                        // events with a single index that only moves forward.
                        mycommand.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                        mycommand.Parameters.AddWithValue("@repuid", Convert.ToInt64(basicRepuid));
                        SQLiteDataReader mydataready22 = mycommand.ExecuteReader();
                        dtEventstable.Load(mydataready22);
                        mydataready22.Close();
                        mydataready22.Dispose();

                    } catch {
                    }

                    try {
                        mycommand.Parameters.Clear();
                        // Both keys are needed: the row must belong to the current report (repuid)
                        // and to the job selected in the grid (jobuid). Only Rows[0] of the result
                        // is read later.
                        mycommand.CommandText = "select * from repjobtable where repuid = @repuid and jobuid = @jobuid";
                        mycommand.Parameters.AddWithValue("@repuid", Convert.ToInt64(basicRepuid));
                        mycommand.Parameters.AddWithValue("@jobuid", Convert.ToInt64(dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]));
                        SQLiteDataReader mydataready33 = mycommand.ExecuteReader();
                        repJobsSummaryDT.Load(mydataready33);
                        mydataready33.Close();
                        mydataready33.Dispose();
                    } catch {
                    }
                }
                // Clears the parameters so that the worker thread starts from a command with no
                // leftover values.
                mycommand.Parameters.Clear();

                // Populate Sample Data //
                System.Collections.Generic.List<DataTable> dataTable = new System.Collections.Generic.List<DataTable>();
                System.Collections.Generic.List<Double> min_press = new System.Collections.Generic.List<Double>();
                System.Collections.Generic.List<long> jobStartTime = new System.Collections.Generic.List<long>();
                System.Collections.Generic.List<String> jobPosition = new System.Collections.Generic.List<String>();
                System.Collections.Generic.List<String> jobSN = new System.Collections.Generic.List<String>();
                System.Collections.Generic.List<String> jobCalibDate = new System.Collections.Generic.List<String>();
                // Keeps the value 1 when the loader does not run. The "Print Filter" line on each
                // data page shows this number.
                Int32 filter = 1;

                // totRows is the number of table rows that fit on one data page: 43 for A4 (paper
                // size setting 1) and 39 otherwise.
                Int32 totRows;
                if (Properties.Settings.Default.settingPaperSize == 1)
                    totRows = 43;
                else
                    totRows = 39;
                // Reserves room for event rows by taking events divided by the page count, times
                // two, away from totRows. For example, on A4 with 10 events and 2 data pages: 10 /
                // 2 = 5, 5 * 2 = 10, so samplesPerPage is 43 - 10 = 33.
                Int32 samplesPerPage = totRows - dtEventstable.Rows.Count / Properties.Settings.Default.settingPrintDataPageCount * 2;

                if (chartLinear.Series.Count != 0 && Properties.Settings.Default.settingPrintDataPages) {
                    // The queries run on a worker thread while the modal wait form is shown. The
                    // worker shares mycommand and its connection with this method: ReportDataPagesLoader.LoadJobData
                    // reads each plotted job's (at most two) own calc data set into these lists and
                    // closes the wait form.
                    WaitForm waitFrm1 = new WaitForm("Creating PDF...",0);
                    // The state object holds references to the same lists and event table as this
                    // method, so rows the loader adds to them are seen here after the wait form
                    // closes. filter is read back from it afterwards.
                    ReportDataPagesState pdf = new ReportDataPagesState { mycommand = mycommand, samplesPerPage = samplesPerPage, dtEventstable = dtEventstable, dataTable = dataTable, min_press = min_press, jobStartTime = jobStartTime, jobPosition = jobPosition, jobSN = jobSN, jobCalibDate = jobCalibDate };
                    mythread1 = new Thread(new ReportDataPagesLoader { state = pdf, pf = this, wt = waitFrm1 }.LoadJobData);
                    // The worker runs under the culture in MainForm.enCI, so number and date
                    // parsing on that thread does not depend on the user's regional settings.
                    mythread1.CurrentCulture = MainForm.enCI;
                    mythread1.CurrentUICulture = MainForm.enCI;
                    mythread1.IsBackground = true;
                    mythread1.Start();
                    // ShowDialog blocks here until the wait form closes. If the thread is still
                    // alive after that, it is aborted before the results are used.
                    waitFrm1.ShowDialog();
                    if (mythread1.IsAlive)
                        mythread1.Abort();
                    filter = pdf.filter;
                }
                // The connection and command are released only at this point, after the worker
                // that shares them has stopped.
                myDbConnection.Close();
                myDbConnection.Dispose();
                mycommand.Dispose();

                // For export, cancelling the save dialog returns before any PDF file is created.
                // The database work above has already been done by then.
                if (!print) {
                    saveExportFile.Filter = "PDF file(*.PDF)|*.PDF";
                    // The suggested file name is column 5 of the job row. If the job lookup
                    // failed, Rows[0] throws here and the outer catch shows the error.
                    saveExportFile.FileName = jobsSummaryDT.Rows[0].ItemArray[5].ToString();
                    if (saveExportFile.ShowDialog() == DialogResult.OK)
                        filename = saveExportFile.FileName;
                    else
                        return;
                } else {
                    // Printing always writes to the same dummy.pdf. FileMode.Create below replaces
                    // whatever an earlier print left there.
                    filename = MainForm.cur_dir + "dummy.pdf";
                }

                // logo stays null when no logo path is set or the image cannot be loaded. Every
                // later placement sits in a try, so a null logo just leaves that page without one.
                iTextSharp.text.Image logo = null;
                if (Properties.Settings.Default.serviceLogo != "")
                {
                    try
                    {
                        logo = iTextSharp.text.Image.GetInstance(Properties.Settings.Default.serviceLogo);
                    }
                    catch {
                    }
                }
                // One counter for the whole document. Each section raises it once per page it
                // finishes, and a number is drawn only from page 2 onward, so the first page is
                // never numbered.
                Int32 pageCounter = 0;

                // Uses the same paper-size setting that picked totRows above, so the data-page row
                // count matches the page format.
                Document document;
                if (Properties.Settings.Default.settingPaperSize == 1)
                {
                    document = new Document(iTextSharp.text.PageSize.A4);
                }
                else
                {
                    document = new Document(iTextSharp.text.PageSize.Letter);
                }
                // The writer must be attached before document.Open. Content added afterwards goes
                // into the FileStream on filename.
                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(filename, FileMode.Create));
                document.Open();

                Int32 page_height;
                Int32 page_width;
                // The portrait width and height are truncated to whole points and reused by every
                // section. Landscape sections pass them swapped as (page_height, page_width).
                page_height = (Int32)(document.PageSize.Height);
                page_width = (Int32)(document.PageSize.Width);

                iTextSharp.text.Font font1 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                iTextSharp.text.Font font2 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, 5, BaseColor.Black);
                PdfPTable table = new PdfPTable(1);
                PdfPCell cell = new PdfPCell();
                // Title page: drawn only when the linear chart has at least one series and the
                // title-page setting is on.
                if (chartLinear.Series.Count != 0 && Properties.Settings.Default.settingPrintTitlePage) {
                    try {
                        // SetPageSize affects the page begun by the following NewPage, so the size
                        // must be set before calling NewPage.
                        document.SetPageSize(new iTextSharp.text.Rectangle(page_width, page_height));
                        document.NewPage();

                        // DirectContent draws at absolute coordinates with the origin at the
                        // bottom-left corner. A y value of 0.9 × page_height therefore lies near
                        // the top of the page.
                        cb = writer.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_OBLIQUE, BaseFont.CP1252, true), 16);
                        cb.SetTextMatrix((Int32)(page_width * .5), (Int32)(page_height * .9002525252525253));
                        cb.ShowText("PRESSURE SURVEY REPORT");
                        cb.EndText();

                        // Stroke and fill take the report color, with alpha, for the bar only.
                        // Both are set back to black right after so that later text is black.
                        cb.SetColorStroke(new BaseColor(Properties.Settings.Default.settingReportColor.R, Properties.Settings.Default.settingReportColor.G, Properties.Settings.Default.settingReportColor.B, Properties.Settings.Default.settingReportColor.A));
                        cb.SetColorFill(new BaseColor(Properties.Settings.Default.settingReportColor.R, Properties.Settings.Default.settingReportColor.G, Properties.Settings.Default.settingReportColor.B, Properties.Settings.Default.settingReportColor.A));
                        // The path traces a rectangle between the same left and right margins and
                        // between two close heights, giving a thin filled bar under the heading.
                        cb.MoveTo((Int32)(page_width * .08169934640522876), (Int32)(page_height * .8838383838383839));
                        cb.LineTo(page_width - (Int32)(page_width * .08169934640522876), (Int32)(page_height * .8838383838383839));
                        cb.LineTo(page_width - (Int32)(page_width * .08169934640522876), (Int32)(page_height * .8775252525252525));
                        cb.LineTo((Int32)(page_width * .08169934640522876), (Int32)(page_height * .8775252525252525));
                        cb.LineTo((Int32)(page_width * .08169934640522876), (Int32)(page_height * .8838383838383839));
                        cb.ClosePathFillStroke();
                        cb.SetColorStroke(BaseColor.Black);
                        cb.SetColorFill(BaseColor.Black);

                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 28);
                        // Job details are stacked as centered lines going down from above the
                        // middle. Each line is raised by a smaller fraction of the page height,
                        // with the service ticket exactly at mid-height. On a 792-point Letter
                        // page the job number sits about 120 points above the middle.
                        cb.ShowTextAligned(Element.ALIGN_CENTER, reportJobNum, page_width / 2, page_height / 2 + (Int32)(page_height * .15151515151515152), 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 28);
                        cb.ShowTextAligned(Element.ALIGN_CENTER, sIndNums1, page_width / 2, page_height / 2 + (Int32)(page_height * .11363636363636363), 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 28);
                        cb.ShowTextAligned(Element.ALIGN_CENTER, sIndNums2, page_width / 2, page_height / 2 + (Int32)(page_height * .07575757575757576), 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 28);
                        cb.ShowTextAligned(Element.ALIGN_CENTER, reportLoggerModel, page_width / 2, page_height / 2 + (Int32)(page_height * .03787878787878788), 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 28);
                        cb.ShowTextAligned(Element.ALIGN_CENTER, reportServiceTicket, page_width / 2, page_height / 2, 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 28);
                        // temp is cleared first, so when either stored time cannot be read the
                        // date line draws as empty text.
                        temp = "";
                        try {
                            // Start and end on the same calendar day give one date, such as "Mar
                            // 05, 2020". Otherwise the line shows "start - end" with both dates in
                            // that format.
                            if (DateTime.FromBinary(Convert.ToInt64(jobsSummaryDT.Rows[0].ItemArray[18])).Date == DateTime.FromBinary(Convert.ToInt64(jobsSummaryDT.Rows[0].ItemArray[19])).Date)
                            {
                                temp = DateTime.FromBinary(Convert.ToInt64(jobsSummaryDT.Rows[0].ItemArray[18])).ToString("MMM dd, yyyy");
                            }
                            else {
                                temp = DateTime.FromBinary(Convert.ToInt64(jobsSummaryDT.Rows[0].ItemArray[18])).ToString("MMM dd, yyyy") + " - " + DateTime.FromBinary(Convert.ToInt64(jobsSummaryDT.Rows[0].ItemArray[19])).ToString("MMM dd, yyyy");
                            }
                        } catch {
                        }
                        cb.ShowTextAligned(Element.ALIGN_CENTER, temp, page_width / 2, page_height / 2 - (Int32)(page_height * .03787878787878788), 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        // Service name, address and phone are right-aligned to the same right
                        // margin as the bar and stacked upward from low on the page.
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Properties.Settings.Default.serviceName, page_width - (Int32)(page_width * .08169934640522876), (Int32)(page_height * .2588383838383838), 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Properties.Settings.Default.serviceAddress, page_width - (Int32)(page_width * .08169934640522876), (Int32)(page_height * .2335858585858586), 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Properties.Settings.Default.servicePhone, page_width - (Int32)(page_width * .08169934640522876), (Int32)(page_height * .20833333333333334), 0);
                        cb.EndText();
                        try {
                            // On the title page the logo is fitted into 100 × 100 points near the
                            // lower right. Later pages use a 25-point version.
                            logo.ScaleToFit(100f, 100f);
                            logo.SetAbsolutePosition(page_width - (Int32)(page_width * .24509803921568626), (Int32)(page_height * .06313131313131314));
                            document.Add(logo);
                        } catch {
                        }

                        // Pagination //
                        pageCounter++;
                        // The title page is the first page when it is printed, so the counter
                        // becomes 1 here and no number is drawn.
                        if (pageCounter > 1) {
                            cb.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                            cb.BeginText();
                            cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                            cb.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                            cb.EndText();
                        }
                    } catch {
                    }
                }

                // Events page: gated on the on-screen events grid having rows, but its content
                // comes from dtEventstable loaded above.
                if (dataGridEvents.Rows.Count != 0 && Properties.Settings.Default.settingPrintEventsPage) {
                    try {
                        document.SetPageSize(new iTextSharp.text.Rectangle(page_width, page_height));
                        document.NewPage();

                        // Fonts are recreated for this page: 12-point regular for values and
                        // 12-point bold for headings.
                        font1 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                        font2 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.BOLD, BaseColor.Black);
                        // Add title //
                        table = new PdfPTable(5);
                        cell = new PdfPCell();
                        // The title cell spans all five columns. Its settings (centered, no
                        // border, small top and bottom padding) remain on the reused cell for the
                        // rows that follow.
                        cell.Phrase = new Phrase("Sequence of Events", new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 20, iTextSharp.text.Font.BOLDITALIC, iTextSharp.text.BaseColor.Black));
                        cell.HorizontalAlignment = 1;
                        cell.Colspan = 5;
                        cell.Border = 0;
                        cell.Padding = 0;
                        cell.PaddingTop = 2;
                        cell.PaddingLeft = 0;
                        cell.PaddingRight = 0;
                        cell.PaddingBottom = 2;
                        table.AddCell(cell);
                        table.WidthPercentage = 100;
                        // Colspan is still 5, so the job number, both sIndNums lines and a blank
                        // spacer each fill a full-width row of their own.
                        cell.Phrase = new Phrase(reportJobNum, font1);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(sIndNums1, font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(sIndNums2, font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(" ", font2);
                        table.AddCell(cell);

                        // SetWidths treats these values as relative widths, so the 0.8 ×
                        // page-width factor cancels and only the ratio 3 : 1 : 4 : 1 : 1 matters.
                        // The table itself spans 100% of the text width.
                        tableColumnWidths = new float[5];
                        tableColumnWidths[0] = document.PageSize.Width * 0.8f * 0.3f;
                        tableColumnWidths[1] = document.PageSize.Width * 0.8f * 0.1f;
                        tableColumnWidths[2] = document.PageSize.Width * 0.8f * 0.4f;
                        tableColumnWidths[3] = document.PageSize.Width * 0.8f * 0.1f;
                        tableColumnWidths[4] = document.PageSize.Width * 0.8f * 0.1f;
                        table.SetWidths(tableColumnWidths);
                        // Two heading rows follow: column names, then units. The unit row shows
                        // the date/time format string, the depth, pressure and temperature unit
                        // strings, and a blank under Event.
                        cell.Colspan = 1;
                        cell.Phrase = new Phrase("Date Time", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase("Depth", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase("Event", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase("Press.", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase("Temp.", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(MainForm.date_frmt + " " + MainForm.time_frmt, font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(MainForm.get_depth_str(MainForm.d_unit), font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase("", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(MainForm.get_pressure_str(MainForm.p_unit), font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(MainForm.get_temperature_str(MainForm.t_unit), font2);
                        table.AddCell(cell);
                        // A full-width blank row separates the headings from the data, then
                        // Colspan goes back to 1 for the event cells.
                        cell.Colspan = 5;
                        cell.Phrase = new Phrase(" ", font2);
                        table.AddCell(cell);
                        cell.Colspan = 1;
                        // Each event fills five cells in order: time, depth, event, pressure,
                        // temperature. Background shading alternates light gray (even i) and
                        // white, and each row is wrapped in its own try.
                        for (int i = 0; i < dtEventstable.Rows.Count; i++) {
                            try {
                                if (i % 2 == 0)
                                    cell.BackgroundColor = new BaseColor(240, 240, 240);
                                else
                                    cell.BackgroundColor = BaseColor.White;
                                // filetime (column 2) holds whole seconds, and multiplying by
                                // 10,000,000 turns it into ticks. A value of 3600 would show as
                                // 01:00:00 on day one of year 1.
                                temp = DateTime.FromBinary(Convert.ToInt64(dtEventstable.Rows[i].ItemArray[2]) * (Int64)10000000).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                                cell.Phrase = new Phrase(temp, font1);
                                table.AddCell(cell);
                                temp = "";
                                // Depth (column 8) is converted to the display depth unit only
                                // when present; otherwise the cell stays blank.
                                if (dtEventstable.Rows[i].ItemArray[8].ToString() != "")
                                    temp = MainForm.convert_depth(Convert.ToDouble(dtEventstable.Rows[i].ItemArray[8]), MainForm.d_unit).ToString("0.00");
                                cell.Phrase = new Phrase(temp, font1);
                                table.AddCell(cell);
                                temp = dtEventstable.Rows[i].ItemArray[3].ToString();
                                // An event with no text (column 3) whose column 13 is "1" is
                                // labelled "Gradient Stop".
                                if (temp == "" && dtEventstable.Rows[i].ItemArray[13].ToString() == "1")
                                    temp = "Gradient Stop";
                                cell.Phrase = new Phrase(temp, font1);
                                table.AddCell(cell);
                                temp = "";
                                // Pressure is shown only when both column 4 and column 20 are
                                // present. Column 20 is passed to convert_pressure as its second
                                // argument alongside the raw pressure.
                                if (dtEventstable.Rows[i].ItemArray[4].ToString() != "" && dtEventstable.Rows[i].ItemArray[20].ToString() != "")
                                    temp = MainForm.convert_pressure(Convert.ToDouble(dtEventstable.Rows[i].ItemArray[4]), Convert.ToDouble(dtEventstable.Rows[i].ItemArray[20]), MainForm.p_unit).ToString("0.00");
                                cell.Phrase = new Phrase(temp, font1);
                                table.AddCell(cell);
                                temp = "";
                                if (dtEventstable.Rows[i].ItemArray[5].ToString() != "")
                                    temp = MainForm.convert_temperature(Convert.ToDouble(dtEventstable.Rows[i].ItemArray[5]), MainForm.t_unit).ToString("0.00");
                                cell.Phrase = new Phrase(temp, font1);
                                table.AddCell(cell);
                            } catch {
                            }
                        }
                        // After the events, the background goes back to white and Colspan to 5, so
                        // the three spacer rows, the "Comments:" label and the comment text each
                        // span the full width.
                        cell.BackgroundColor = BaseColor.White;
                        cell.Colspan = 5;
                        cell.Phrase = new Phrase(" ", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(" ", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase(" ", font2);
                        table.AddCell(cell);
                        cell.Phrase = new Phrase("Comments: ", font2);
                        table.AddCell(cell);
                        // Comments are left-aligned, unlike the centered cells above. Their text
                        // is column 16 of the job row, or empty if that row is missing.
                        cell.HorizontalAlignment = 0;
                        temp = "";
                        try {
                            temp = jobsSummaryDT.Rows[0].ItemArray[16].ToString();
                        } catch {
                        }
                        cell.Phrase = new Phrase(temp, font1);
                        table.AddCell(cell);
                        // The whole table is added through the document's flow layout at this
                        // point. The logo and page number that follow are drawn on the page that
                        // is current afterwards.
                        document.Add(table);

                        // Add logo //
                        try {
                            // The small logo is 25 × 25 points at the bottom-right corner. The
                            // same size and place are used on the portrait data and gradient
                            // pages.
                            logo.ScaleToFit(25f, 25f);
                            logo.SetAbsolutePosition(page_width - (Int32)(page_width * .05718954248366013), (Int32)(page_height * .012626262626262626));
                            document.Add(logo);
                        } catch {
                        }

                        // Pagination //
                        pageCounter++;
                        if (pageCounter > 1) {
                            // The page number is centered 10 points above the bottom edge in
                            // 10-point black text. Each section repeats this block after it
                            // finishes a page.
                            cb = writer.DirectContent;
                            cb.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                            cb.BeginText();
                            cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                            cb.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                            cb.EndText();
                        }
                    } catch {
                    }
                }

                // Sample data pages: need a linear chart series and the data-pages setting, the
                // same condition under which the loader filled dataTable.
                if (chartLinear.Series.Count != 0 && Properties.Settings.Default.settingPrintDataPages)
                {
                    try
                    {
                        document.SetPageSize(new iTextSharp.text.Rectangle(page_width, page_height));
                        // Three heading rows are built in parallel lists, one entry per column:
                        // headers1 on top, headers2 below it, and prevHeaders as the units row.
                        List<String> prevHeaders = new List<String>();
                        List<String> headers1 = new List<String>();
                        List<String> headers2 = new List<String>();
                        font1 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                        font2 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10, iTextSharp.text.Font.BOLD, BaseColor.Black);

                        headers1.Add(" ");
                        headers2.Add("#");
                        prevHeaders.Add(" ");
                        headers1.Add(" ");
                        headers2.Add("Date Time/Event(s)");
                        // This units text only describes the time column. The actual values are
                        // formatted with "yyyy/MM/dd HH:mm:ss" further down.
                        prevHeaders.Add("yyyy/mm/dd hh:mm:ss");
                        headers1.Add("Elapsed");
                        headers2.Add("Time");
                        prevHeaders.Add("Hours");
                        // Each grid tab adds a pressure column and a temperature column, headed
                        // with the tab text after its first underscore.
                        for (int i = 0; i < dgv.Count; i++)
                        {
                            headers1.Add(tabControlDGV.TabPages[i].Text.Split('_')[1]);
                            headers2.Add("Pressure");
                            prevHeaders.Add(MainForm.get_pressure_str(MainForm.p_unit));
                            headers1.Add(tabControlDGV.TabPages[i].Text.Split('_')[1]);
                            headers2.Add("Temp.");
                            prevHeaders.Add(MainForm.get_temperature_str(MainForm.t_unit));
                        }
                        // A difference column "G1 - G2" is added only when the difference chart
                        // has series. Its unit is the pressure unit string with its last three
                        // characters removed.
                        if (chartDifference.Series.Count != 0)
                        {
                            headers1.Add("G1 - G2");
                            headers2.Add("Diff.");
                            prevHeaders.Add(MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length - 3, 3));
                        }
                        // pageCount counts printed sample rows across all pages; it supplies the
                        // "#" number and the shading parity. jCounter is the next event to insert,
                        // and sampleCount is the next row of dataTable[0].
                        Int32 pageCount = 0;
                        int jCounter = 0;
                        Int32 sampleCount = 0;
                        // One iteration per requested data page. The loop can end earlier when the
                        // samples run out.
                        for (int i = 0; i < Convert.ToInt32(Properties.Settings.Default.settingPrintDataPageCount); i++)
                        {
                            document.NewPage();
                            // A one-column outer table stacks a blank line, the two-column job
                            // header, the data table and the gauge/filter table, and is added to
                            // the page as a single block.
                            table = new PdfPTable(1);
                            table.AddCell(new Phrase(" ", font1));
                            table.WidthPercentage = 100;
                            // The header table pairs left and right items across three rows: job
                            // number | sIndNums1, logger model | sIndNums2, start date | end date.
                            PdfPTable headerTable = new PdfPTable(2);
                            cell = new PdfPCell();
                            cell.Phrase = new Phrase(reportJobNum, font1);
                            cell.HorizontalAlignment = 0;
                            cell.Colspan = 1;
                            cell.Border = 0;
                            headerTable.AddCell(cell);
                            cell.Phrase = new Phrase(sIndNums1, font1);
                            cell.HorizontalAlignment = 2;
                            headerTable.AddCell(cell);
                            cell.Phrase = new Phrase(reportLoggerModel, font1);
                            cell.HorizontalAlignment = 0;
                            headerTable.AddCell(cell);
                            cell.Phrase = new Phrase(sIndNums2, font1);
                            cell.HorizontalAlignment = 2;
                            headerTable.AddCell(cell);
                            cell.Phrase = new Phrase(reportStartDate, font1);
                            cell.HorizontalAlignment = 0;
                            headerTable.AddCell(cell);
                            cell.Phrase = new Phrase(reportDate, font1);
                            cell.HorizontalAlignment = 2;
                            headerTable.AddCell(cell);
                            table.AddCell(headerTable);
                            PdfPTable newTable = new PdfPTable(headers1.Count);
                            cell = new PdfPCell();
                            tableColumnWidths = new float[headers1.Count];
                            // The "#" column gets a relative width of 0.05 and the date/time
                            // column 0.25. The remaining 0.7 is split evenly, so one gauge plus
                            // three fixed columns gives three flexible columns of about 0.233
                            // each.
                            tableColumnWidths[0] = document.PageSize.Width * 0.8f * 0.05f;
                            tableColumnWidths[1] = document.PageSize.Width * 0.8f * 0.25f;
                            for (int j = 2; j < headers1.Count; j++)
                                tableColumnWidths[j] = document.PageSize.Width * 0.8f * (0.7f / (headers1.Count - 2));

                            newTable.SetWidths(tableColumnWidths);
                            cell.Border = 0;
                            cell.HorizontalAlignment = 1;
                            // Writes the three heading rows, one cell per entry of headers1,
                            // headers2 and prevHeaders, in bold and centered with no borders.
                            for (int j = 0; j < headers1.Count; j++)
                            {
                                cell.Phrase = new Phrase(headers1[j], font2);
                                newTable.AddCell(cell);
                            }
                            for (int j = 0; j < headers2.Count; j++)
                            {
                                cell.Phrase = new Phrase(headers2[j], font2);
                                newTable.AddCell(cell);
                            }
                            for (int j = 0; j < prevHeaders.Count; j++)
                            {
                                cell.Phrase = new Phrase(prevHeaders[j], font2);
                                newTable.AddCell(cell);
                            }

                            // The bound is samplesPerPage plus the same event allowance subtracted
                            // earlier, which adds back up to totRows. Each data page therefore
                            // holds at most 43 (A4) or 39 (Letter) rows, events and samples
                            // together.
                            for (int j = 0; j < samplesPerPage + dtEventstable.Rows.Count / Properties.Settings.Default.settingPrintDataPageCount*2; j++)
                            {
                                // An event row is inserted when the current sample's time string
                                // equals the next event's filetime string. sampleCount is not
                                // advanced in this branch, so several events with the same time
                                // each get their own row above that sample.
                                if (jCounter < dtEventstable.Rows.Count && dataTable[0].Rows[sampleCount].ItemArray[1].ToString() == dtEventstable.Rows[jCounter].ItemArray[2].ToString())
                                {
                                    // Event rows use the same shading parity as the sample row
                                    // that follows them, because pageCount does not change here.
                                    if (pageCount % 2 == 0)
                                    {
                                        cell.BackgroundColor = new BaseColor(240, 240, 240);
                                    }
                                    else
                                    {
                                        cell.BackgroundColor = BaseColor.White;
                                    }
                                    cell.Phrase = new Phrase(" ", font1);
                                    newTable.AddCell(cell);
                                    // A gradient stop (column 13 = "1") shows its converted depth
                                    // followed by the depth unit. Any other event shows its text.
                                    // Both are bold.
                                    if (dtEventstable.Rows[jCounter].ItemArray[13].ToString() == "1")
                                        cell.Phrase = new Phrase(MainForm.convert_depth(Convert.ToDouble(dtEventstable.Rows[jCounter].ItemArray[8]), MainForm.d_unit).ToString("0.00") + MainForm.get_depth_str(MainForm.d_unit), font2);
                                    else
                                        cell.Phrase = new Phrase(dtEventstable.Rows[jCounter].ItemArray[3].ToString(), font2);
                                    newTable.AddCell(cell);
                                    // Blanks fill the rest of the row: three for elapsed time and
                                    // the first gauge's pressure and temperature, two more when a
                                    // second data set exists, and one for the difference column.
                                    cell.Phrase = new Phrase(" ", font1);
                                    newTable.AddCell(cell);
                                    cell.Phrase = new Phrase(" ", font1);
                                    newTable.AddCell(cell);
                                    cell.Phrase = new Phrase(" ", font1);
                                    newTable.AddCell(cell);
                                    if (dataTable.Count > 1)
                                    {
                                        cell.Phrase = new Phrase(" ", font1);
                                        newTable.AddCell(cell);
                                        cell.Phrase = new Phrase(" ", font1);
                                        newTable.AddCell(cell);
                                    }
                                    if (headers1.Contains("G1 - G2"))
                                    {
                                        cell.Phrase = new Phrase(" ", font1);
                                        newTable.AddCell(cell);
                                    }
                                    // Moves on to the next event, so each event row is printed
                                    // once, in the ascending order the query produced.
                                    jCounter++;
                                }
                                else
                                {
                                    // When a second data set exists and its row at sampleCount has
                                    // an empty first column, the whole sample row is skipped.
                                    // sampleCount still advances below.
                                    Boolean newLine = true;
                                    if (dataTable.Count > 1)
                                        if (dataTable[1].Rows[sampleCount].ItemArray[0].ToString() == "")
                                            newLine = false;
                                    if (newLine)
                                    {
                                        if (pageCount % 2 == 0)
                                        {
                                            cell.BackgroundColor = new BaseColor(240, 240, 240);
                                        }
                                        else
                                        {
                                            cell.BackgroundColor = BaseColor.White;
                                        }
                                        // The "#" column shows the running count of printed
                                        // samples, starting at 1 and continuing across pages
                                        // rather than restarting on each page.
                                        cell.Phrase = new Phrase((pageCount + 1).ToString(), font1);
                                        newTable.AddCell(cell);
                                        // The sample time in column 1 is whole seconds, turned
                                        // into ticks the same way as the event times.
                                        cell.Phrase = new Phrase(DateTime.FromBinary(Convert.ToInt64(dataTable[0].Rows[sampleCount].ItemArray[1]) * (Int64)10000000).ToString("yyyy/MM/dd HH:mm:ss"), font1);
                                        newTable.AddCell(cell);
                                        // Elapsed time is measured from the first job's start
                                        // time, in hours with four decimals. For example, 5400
                                        // seconds after the start prints 1.5000.
                                        cell.Phrase = new Phrase(((Convert.ToInt64(dataTable[0].Rows[sampleCount].ItemArray[1]) - jobStartTime[0]) / 3600.0).ToString("0.0000"), font1);
                                        newTable.AddCell(cell);
                                        // Pressure is converted with the first gauge's minimum
                                        // pressure as the second argument, and temperature is
                                        // converted to the display unit.
                                        cell.Phrase = new Phrase(MainForm.convert_pressure(Convert.ToDouble(dataTable[0].Rows[sampleCount].ItemArray[2]), min_press[0], MainForm.p_unit).ToString("0.00"), font1);
                                        newTable.AddCell(cell);
                                        cell.Phrase = new Phrase(MainForm.convert_temperature(Convert.ToDouble(dataTable[0].Rows[sampleCount].ItemArray[3]), MainForm.t_unit).ToString("0.00"), font1);
                                        newTable.AddCell(cell);
                                        if (dataTable.Count > 1)
                                        {
                                            // The second gauge's columns come from dataTable[1] at
                                            // the same row index, so the two data sets are read
                                            // row by row in step.
                                            if (dataTable[1].Rows[sampleCount].ItemArray[0].ToString() == "")
                                            {
                                                cell.Phrase = new Phrase(" ", font1);
                                                newTable.AddCell(cell);
                                                cell.Phrase = new Phrase(" ", font1);
                                                newTable.AddCell(cell);
                                            }
                                            else
                                            {
                                                cell.Phrase = new Phrase(MainForm.convert_pressure(Convert.ToDouble(dataTable[1].Rows[sampleCount].ItemArray[2]), min_press[1], MainForm.p_unit).ToString("0.00"), font1);
                                                newTable.AddCell(cell);
                                                cell.Phrase = new Phrase(MainForm.convert_temperature(Convert.ToDouble(dataTable[1].Rows[sampleCount].ItemArray[3]), MainForm.t_unit).ToString("0.00"), font1);
                                                newTable.AddCell(cell);
                                            }
                                        }
                                        // The difference is the first gauge's raw pressure minus
                                        // the second's, converted with 0 as the second argument.
                                        if (headers1.Contains("G1 - G2"))
                                        {
                                            if (dataTable[1].Rows[sampleCount].ItemArray[0].ToString() == "")
                                            {
                                                cell.Phrase = new Phrase(" ", font1);
                                                newTable.AddCell(cell);
                                            }
                                            else
                                            {
                                                cell.Phrase = new Phrase(MainForm.convert_pressure(Convert.ToDouble(dataTable[0].Rows[sampleCount].ItemArray[2]) - Convert.ToDouble(dataTable[1].Rows[sampleCount].ItemArray[2]), 0, MainForm.p_unit).ToString("0.00"), font1);
                                                newTable.AddCell(cell);
                                            }
                                        }
                                        // pageCount grows only for printed samples, so skipped
                                        // rows do not take a number or flip the shading.
                                        pageCount++;
                                    }
                                    // After the last sample, both loop counters are set to their
                                    // final values, so the current page is finished and no further
                                    // data pages are started.
                                    sampleCount++;
                                    if (sampleCount > dataTable[0].Rows.Count - 1)
                                    {
                                        j = samplesPerPage + dtEventstable.Rows.Count / Properties.Settings.Default.settingPrintDataPageCount * 2;
                                        i = Convert.ToInt32(Properties.Settings.Default.settingPrintDataPageCount) - 1;
                                    }
                                }
                            }
                            table.AddCell(newTable);
                            // A three-column table lists one row per gauge (position, serial
                            // number, calibration date), then the print filter line and padding
                            // blanks.
                            PdfPTable logsTable = new PdfPTable(3);
                            cell = new PdfPCell();
                            cell.HorizontalAlignment = 0;
                            cell.Colspan = 1;
                            cell.Border = 0;
                            for (int j = 0; j < jobSN.Count; j++)
                            {
                                cell.Phrase = new Phrase(jobPosition[j] + " Gauge", font1);
                                logsTable.AddCell(cell);
                                cell.Phrase = new Phrase("Serial Number: " + jobSN[j], font1);
                                logsTable.AddCell(cell);
                                cell.Phrase = new Phrase("Calibration Date: " + jobCalibDate[j], font1);
                                logsTable.AddCell(cell);
                            }
                            // Shows the filter value returned by the loader, or 1 when the loader
                            // did not set one.
                            cell.Phrase = new Phrase("Print Filter: Every " + filter + " points", font1);
                            logsTable.AddCell(cell);
                            cell.Phrase = new Phrase(" ", font1);
                            logsTable.AddCell(cell);
                            cell.Phrase = new Phrase(" ", font1);
                            logsTable.AddCell(cell);
                            cell.Phrase = new Phrase(" ", font1);
                            logsTable.AddCell(cell);
                            table.AddCell(logsTable);
                            // All of this page's tables are placed in one call. The logo and page
                            // number are then drawn over the same page.
                            document.Add(table);

                            try {
                                logo.ScaleToFit(25f, 25f);
                                logo.SetAbsolutePosition(page_width - (Int32)(page_width * .05718954248366013), (Int32)(page_height * .012626262626262626));
                                document.Add(logo);
                            } catch {
                            }

                            // Pagination //
                            pageCounter++;
                            if (pageCounter > 1) {
                                cb = writer.DirectContent;
                                cb.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                                cb.BeginText();
                                cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                                cb.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                                cb.EndText();
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Linear plot page: needs chart series and the linear-plot setting. It is laid out
                // in landscape by swapping the stored width and height.
                if (chartLinear.Series.Count != 0 && Properties.Settings.Default.settingPrintLinearPlot)
                {
                    try
                    {
                        document.SetPageSize(new iTextSharp.text.Rectangle(page_height, page_width));
                        document.NewPage();

                        // annotUnchanged stays true only if no annotation is visible. It decides
                        // whether the user is offered to adjust them.
                        Boolean annotUnchanged = true;
                        // The cursor is set to -1 and every annotation is deselected, so the saved
                        // image does not show selection handles.
                        chartLinear.ChartAreas[0].CursorX.Position = -1;
                        for (int i = 0; i < chartLinear.Annotations.Count; i++) {
                            if (chartLinear.Annotations[i].Visible)
                                annotUnchanged = false;
                            chartLinear.Annotations[i].IsSelected = false;
                        }
                        MemoryStream stream = new MemoryStream();
                        // printMode stays true from here until after SaveImage, and the chart
                        // returns to its docked, on-screen look at the same point.
                        printMode = true;
                        // Both Y axis titles are set to white on the image. Colored, rotated axis
                        // titles are drawn straight onto the page further down instead.
                        chartLinear.ChartAreas[0].AxisY.TitleForeColor = Color.White;
                        chartLinear.ChartAreas[0].AxisY2.TitleForeColor = Color.White;
                        // Undocking and sizing the chart to the page in points gives the image the
                        // same aspect ratio as the landscape page, so ScaleToFit fills it.
                        chartLinear.Dock = DockStyle.None;
                        chartLinear.Height = (Int32)document.PageSize.Height;
                        chartLinear.Width = (Int32)document.PageSize.Width;
                        tabPlotControl.SelectedIndex = 0;
                        WaitForm waitFrm1 = new WaitForm("Drawing linear plot...", 1);
                        // The wait form's print method runs on the worker while ShowDialog blocks
                        // this thread. The chart must finish drawing before SaveImage captures it.
                        mythread1 = new Thread(waitFrm1.print);
                        mythread1.CurrentCulture = MainForm.enCI;
                        mythread1.CurrentUICulture = MainForm.enCI;
                        mythread1.IsBackground = true;
                        mythread1.Start();
                        waitFrm1.ShowDialog();
                        if (mythread1.IsAlive)
                            mythread1.Abort();

                        // The user is asked about adjusting event boxes only when at least one
                        // annotation is visible.
                        if (!annotUnchanged)
                        {
                            if (MessageBox.Show("Would you like to adjust event box(s)?", "Linear Plot", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The edit panel replaces the main buttons, and this thread spins
                                // on DoEvents until editAnnotDone becomes true through code run
                                // from the message loop. Events keep being processed while the
                                // report waits.
                                editAnnotDone = false;
                                editAnnotMode = 1;
                                panelMainButtons.Visible = false;
                                panelPrintAnnotButtons.Visible = true;
                                while (!editAnnotDone)
                                    Application.DoEvents();
                                // After editing, the cursor is reset and the selection cleared
                                // again, the main buttons come back, and editAnnotMode returns to
                                // 0.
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
                        // The image is saved only after the optional editing, so moved event boxes
                        // appear in the PDF. Docking and axis title colors are restored right
                        // after.
                        chartLinear.SaveImage(stream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                        chartLinear.Dock = DockStyle.Fill;
                        printMode = false;
                        chartLinear.ChartAreas[0].AxisY.TitleForeColor = Properties.Settings.Default.settingYaxisColor;
                        chartLinear.ChartAreas[0].AxisY2.TitleForeColor = Properties.Settings.Default.settingY2axisColor;

                        // The PNG is scaled to fit the landscape page and anchored at the
                        // bottom-left corner.
                        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(stream.GetBuffer());
                        image.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                        image.SetAbsolutePosition(0, 0);
                        document.Add(image);

                        // The header text goes into the corners: job number and logger model at
                        // the top left, both sIndNums lines at the top right, each as a fraction
                        // in from the edges.
                        PdfContentByte cb1 = writer.DirectContent;

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, reportJobNum, (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .032679738562091505), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, reportLoggerModel, (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .06535947712418301), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums1, document.PageSize.Width - (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .032679738562091505), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums2, document.PageSize.Width - (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .06535947712418301), 0);
                        cb1.EndText();

                        // One pair of rotated axis titles per grid tab, each colored like that
                        // tab's pressure (column 2) or temperature (column 3) grid column.
                        for (int i = 0; i < tabControlDGV.TabPages.Count; i++)
                        {
                            String leftYaxisTitle = tabControlDGV.TabPages[i].Text.Split('_')[1] + " ";
                            // With more than two tabs, the unit strings from settings are used;
                            // with one or two, the chart's own axis titles are used.
                            if (tabControlDGV.TabPages.Count > 2)
                                leftYaxisTitle += MainForm.get_pressure_str(Properties.Settings.Default.settingPressureUnit);
                            else
                                leftYaxisTitle += chartLinear.ChartAreas[0].AxisY.Title;
                            String rightYaxisTitle = tabControlDGV.TabPages[i].Text.Split('_')[1] + " ";
                            if (tabControlDGV.TabPages.Count > 2)
                                rightYaxisTitle += MainForm.get_temperature_str(Properties.Settings.Default.settingTemperatureUnit);
                            else
                                rightYaxisTitle += chartLinear.ChartAreas[0].AxisY2.Title;
                            // Tabs are placed in pairs: tabs 0-1 at half height, 2-3 at three
                            // quarters, 4-5 at one quarter, with the second of each pair one
                            // axisTitleStep further in. For example, tab 3 sits 2 × axisTitleStep
                            // from the left edge at 3/4 height. Tabs from 6 onward get no title.
                            Int32 axisTitleStep = (Int32)(document.PageSize.Width * .025252525252525252);
                            cb1.SetColorFill(new BaseColor(dgv[i].Columns[2].DefaultCellStyle.ForeColor));
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                            if (i < 2)
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, leftYaxisTitle, axisTitleStep + (i * axisTitleStep), document.PageSize.Height / 2, 90);
                            else if (i < 4)
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, leftYaxisTitle, axisTitleStep + ((i - 2) * axisTitleStep), document.PageSize.Height * 3 / 4, 90);
                            else if (i < 6)
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, leftYaxisTitle, axisTitleStep + ((i - 4) * axisTitleStep), document.PageSize.Height / 4, 90);
                            cb1.EndText();
                            // The right-side title, drawn at 270 degrees, mirrors the left one's
                            // distance from the right edge.
                            cb1.SetColorFill(new BaseColor(dgv[i].Columns[3].DefaultCellStyle.ForeColor));
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                            if (i < 2)
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, rightYaxisTitle, document.PageSize.Width - (axisTitleStep + (i * axisTitleStep)), document.PageSize.Height / 2, 270);
                            else if (i < 4)
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, rightYaxisTitle, document.PageSize.Width - (axisTitleStep + ((i - 2) * axisTitleStep)), document.PageSize.Height * 3 / 4, 270);
                            else if (i < 6)
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, rightYaxisTitle, document.PageSize.Width - (axisTitleStep + ((i - 4) * axisTitleStep)), document.PageSize.Height / 4, 270);
                            cb1.EndText();
                        }

                        // On landscape pages the logo sits in the bottom-right corner, placed by
                        // fractions of the swapped page size.
                        try {
                            logo.ScaleToFit(25f, 25f);
                            logo.SetAbsolutePosition(document.PageSize.Width - (Int32)(document.PageSize.Width * .04419191919191919), (Int32)(document.PageSize.Height * .016339869281045753));
                            document.Add(logo);
                        } catch {
                        }

                        // Pagination //
                        pageCounter++;
                        if (pageCounter > 1) {
                            cb1.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                            cb1.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                            cb1.EndText();
                        }
                    }
                    catch
                    {
                    }
                }

                // Difference plot page: needs difference chart series and its setting. It follows
                // the same draw, capture and restore steps as the linear plot.
                if (chartDifference.Series.Count != 0 && Properties.Settings.Default.settingPrintDiffPlot)
                {
                    try
                    {
                        document.SetPageSize(new iTextSharp.text.Rectangle(page_height, page_width));
                        document.NewPage();

                        chartDifference.ChartAreas[0].CursorX.Position = -1;
                        MemoryStream stream = new MemoryStream();
                        printMode = true;
                        // For the image, the axis titles take the colors of the difference grid's
                        // columns 2 and 3, and are set back to the diffYaxisColor and
                        // diffY2axisColor settings afterwards.
                        chartDifference.ChartAreas[0].AxisY.TitleForeColor = dataGridViewDifference.Columns[2].DefaultCellStyle.ForeColor;
                        chartDifference.ChartAreas[0].AxisY2.TitleForeColor = dataGridViewDifference.Columns[3].DefaultCellStyle.ForeColor;
                        chartDifference.Dock = DockStyle.None;
                        chartDifference.Height = (Int32)document.PageSize.Height;
                        chartDifference.Width = (Int32)document.PageSize.Width;
                        // Tab 1 of the plot control is selected before the worker draws this
                        // chart. The linear plot used tab 0 and the gradient plot uses tab 2.
                        tabPlotControl.SelectedIndex = 1;
                        WaitForm waitFrm1 = new WaitForm("Drawing difference plot...", 1);
                        mythread1 = new Thread(waitFrm1.diff);
                        mythread1.CurrentCulture = MainForm.enCI;
                        mythread1.CurrentUICulture = MainForm.enCI;
                        mythread1.IsBackground = true;
                        mythread1.Start();
                        waitFrm1.ShowDialog();
                        if (mythread1.IsAlive)
                            mythread1.Abort();

                        chartDifference.SaveImage(stream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                        chartDifference.Dock = DockStyle.Fill;
                        printMode = false;
                        chartDifference.ChartAreas[0].AxisY.TitleForeColor = Properties.Settings.Default.diffYaxisColor;
                        chartDifference.ChartAreas[0].AxisY2.TitleForeColor = Properties.Settings.Default.diffY2axisColor;

                        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(stream.GetBuffer());
                        image.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                        image.SetAbsolutePosition(0, 0);
                        document.Add(image);

                        PdfContentByte cb1 = writer.DirectContent;

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, reportJobNum, (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .032679738562091505), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, reportLoggerModel, (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .06535947712418301), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums1, document.PageSize.Width - (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .032679738562091505), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums2, document.PageSize.Width - (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .06535947712418301), 0);
                        cb1.EndText();

                        try {
                            logo.ScaleToFit(25f, 25f);
                            logo.SetAbsolutePosition(document.PageSize.Width - (Int32)(document.PageSize.Width * .04419191919191919), (Int32)(document.PageSize.Height * .016339869281045753));
                            document.Add(logo);
                        } catch {
                        }

                        // Pagination //
                        pageCounter++;
                        if (pageCounter > 1) {
                            cb1.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                            cb1.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                            cb1.EndText();
                        }
                    }
                    catch
                    {
                    }
                }

                // Gradient table page: portrait, with two boxed header areas, then the visible
                // columns of the gradient grid drawn as text at fixed positions.
                if (dataGridBasicGrad.Rows.Count != 0 && Properties.Settings.Default.settingPrintGradPage)
                {
                    try
                    {
                        document.SetPageSize(new iTextSharp.text.Rectangle(page_width, page_height));
                        document.NewPage();

                        PdfContentByte cb1 = writer.DirectContent;
                        // A 1.5-point line width is set here and applies to both boxed areas.
                        cb1.SetLineWidth(1.5f);
                        // Top box: a closed rectangle between the side margins and two heights
                        // near the top, holding the "Gradient" title and the job details.
                        cb1.MoveTo((Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .03787878787878788)));
                        cb1.LineTo(page_width - (Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .03787878787878788)));
                        cb1.LineTo(page_width - (Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .15782828282828282)));
                        cb1.LineTo((Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .15782828282828282)));
                        cb1.LineTo((Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .03787878787878788)));
                        cb1.ClosePathStroke();

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 16);
                        cb1.ShowTextAligned(Element.ALIGN_CENTER, "Gradient", page_width / 2, page_height - (Int32)(page_height * .06313131313131314), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, reportJobNum, (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .0946969696969697), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, reportLoggerModel, (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .11363636363636363), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, reportStartDate, (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .13257575757575757), 0);
                        cb1.EndText();

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums1, page_width - (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .0946969696969697), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums2, page_width - (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .11363636363636363), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, reportDate, page_width - (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .13257575757575757), 0);
                        cb1.EndText();

                        // Second box, just below the first, holds the gauge details.
                        cb1.MoveTo((Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .17045454545454544)));
                        cb1.LineTo(page_width - (Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .17045454545454544)));
                        cb1.LineTo(page_width - (Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .2689393939393939)));
                        cb1.LineTo((Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .2689393939393939)));
                        cb1.LineTo((Int32)(page_width * .06535947712418301), (page_height - (Int32)(page_height * .17045454545454544)));
                        cb1.ClosePathStroke();

                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 10);
                        // The gauge label comes from column 14 of the job row, while the values
                        // beside it come from the report's repjobtable row. If that table is
                        // empty, Rows[0] throws and the catch drops the rest of this page.
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, jobsSummaryDT.Rows[0].ItemArray[14].ToString() + " Gauge", (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .1893939393939394), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, "Serial Number:", (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .21464646464646464), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, repJobsSummaryDT.Rows[0].ItemArray[3].ToString(), (page_width / 2) - (Int32)(page_width * .032679738562091505), page_height - (Int32)(page_height * .21464646464646464), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, "Maximum Range:", (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .2335858585858586), 0);
                        cb1.EndText();
                        try
                        {
                            // Maximum range is column 7 converted with column 13 as the second
                            // argument, plus the unit string. It is left blank if either value
                            // cannot be converted.
                            temp = MainForm.convert_pressure(Convert.ToDouble(repJobsSummaryDT.Rows[0].ItemArray[7]), Convert.ToDouble(repJobsSummaryDT.Rows[0].ItemArray[13]), MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                        }
                        catch
                        {
                            temp = "";
                        }
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, temp, (page_width / 2) - (Int32)(page_width * .032679738562091505), page_height - (Int32)(page_height * .2335858585858586), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, "Calibration Date:", (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .25252525252525254), 0);
                        cb1.EndText();
                        try
                        {
                            // The calibration date is decoded with FromBinary like the job times
                            // and shown in the date format only.
                            temp = DateTime.FromBinary(Convert.ToInt64(repJobsSummaryDT.Rows[0].ItemArray[10])).ToString(MainForm.date_frmt);
                        }
                        catch
                        {
                            temp = "";
                        }
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, temp, (page_width / 2) - (Int32)(page_width * .032679738562091505), page_height - (Int32)(page_height * .25252525252525254), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, "Type:", page_width / 2, page_height - (Int32)(page_height * .21464646464646464), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, repJobsSummaryDT.Rows[0].ItemArray[5].ToString(), page_width - (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .21464646464646464), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_LEFT, "Manufacturer/Model:", page_width / 2, page_height - (Int32)(page_height * .2335858585858586), 0);
                        cb1.EndText();
                        cb1.BeginText();
                        cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                        cb1.ShowTextAligned(Element.ALIGN_RIGHT, repJobsSummaryDT.Rows[0].ItemArray[6].ToString(), page_width - (Int32)(page_width * .08169934640522876), page_height - (Int32)(page_height * .2335858585858586), 0);
                        cb1.EndText();
                        // iCounter is the slot of the current visible column. lastJCounter is the
                        // grid row where a page ran out of space, and numColumns counts the
                        // visible columns after column 0.
                        Int32 iCounter = 0;
                        Int32 xPos = (Int32)(page_height * 0.8207070707070707);
                        Int32 lastJCounter = 0;
                        Int32 numColumns = 0;
                        // rowStep is the vertical distance between grid rows, about 20 points on a
                        // 792-point Letter page.
                        Int32 rowStep = (Int32)(page_height * .025252525252525252);
                        // Column 0 is never printed. Only visible columns from index 1 onward
                        // count toward the column spacing.
                        for (int i = 1; i < dataGridBasicGrad.Columns.Count; i++)
                            if (dataGridBasicGrad.Columns[i].Visible)
                                numColumns++;
                        Boolean nextline = false;
                        for (int i = 1; i < dataGridBasicGrad.Columns.Count; i++)
                        {
                            if (dataGridBasicGrad.Columns[i].Visible)
                            {
                                cb1.BeginText();
                                cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 10);
                                // x positions start at a left margin of about 100 points on a
                                // 612-point page. The rest of the width is split evenly, so with
                                // four columns the centers are about 100, 228, 356 and 484.
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad.Columns[i].HeaderText.Split(' ')[0], (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .16339869281045752)) / numColumns * iCounter, page_height - (Int32)(page_height * .31565656565656564), 0);
                                cb1.EndText();
                                cb1.BeginText();
                                cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 10);
                                // Headers are split at spaces and the first two words are printed
                                // on two lines, so each visible header needs at least one space.
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad.Columns[i].HeaderText.Split(' ')[1], (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .16339869281045752)) / numColumns * iCounter, page_height - (Int32)(page_height * .3282828282828283), 0);
                                cb1.EndText();
                                // "Grad" columns start at row 1 and are drawn half a rowStep
                                // higher than the other columns. Each gradient value therefore
                                // sits between the two rows it comes from.
                                if (dataGridBasicGrad.Columns[i].HeaderText.Contains("Grad"))
                                {
                                    for (int j = 1; j < dataGridBasicGrad.Rows.Count; j++)
                                    {
                                        if (dataGridBasicGrad[i, j].Value != null)
                                        {
                                            cb1.BeginText();
                                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                                            cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad[i, j].FormattedValue.ToString(), (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .16339869281045752)) / numColumns * iCounter, page_height - ((Int32)(page_height * .3409090909090909) + (j * rowStep)), 0);
                                            cb1.EndText();
                                            // Stops this column when the next row would run past
                                            // the page. On a 792-point page, 300 + (j + 1) × 20 >
                                            // 792 first holds at j = 24.
                                            if (page_height < (Int32)(page_height * .3787878787878788) + ((j + 1) * rowStep))
                                            {
                                                j = dataGridBasicGrad.Rows.Count;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < dataGridBasicGrad.Rows.Count; j++)
                                    {
                                        if (dataGridBasicGrad[i, j].Value != null)
                                        {
                                            cb1.BeginText();
                                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                                            cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad[i, j].FormattedValue.ToString(), (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .16339869281045752)) / numColumns * iCounter, page_height - ((Int32)(page_height * .35353535353535354) + (j * rowStep)), 0);
                                            cb1.EndText();
                                            // The stop check for the other columns also records
                                            // the break row and sets nextline, so the continuation
                                            // loop knows where to resume.
                                            xPos = (Int32)(page_height * 0.35353535353535354) + (j * rowStep);
                                            if (page_height < (Int32)(page_height * .3787878787878788) + ((j + 1) * rowStep))
                                            {
                                                lastJCounter = j;
                                                j = dataGridBasicGrad.Rows.Count;
                                                nextline = true;
                                            }
                                        }
                                    }
                                }
                                iCounter++;
                            }
                        }
                        // When no column ran out of space, lastJCounter is set to the row count
                        // and no continuation pages are made.
                        if (!nextline)
                            lastJCounter = dataGridBasicGrad.Rows.Count;
                        // Each pass finishes the current page with a logo and number, then starts
                        // a new page without the boxes, with the grid beginning near the top.
                        while (lastJCounter < dataGridBasicGrad.Rows.Count)
                        {
                            // Add logo //
                            try
                            {
                                logo.ScaleToFit(25f, 25f);
                                logo.SetAbsolutePosition(page_width - (Int32)(page_width * .05718954248366013), (Int32)(page_height * .012626262626262626));
                                document.Add(logo);
                            }
                            catch
                            {
                            }

                            // Pagination //
                            pageCounter++;
                            if (pageCounter > 1) {
                                cb1.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                                cb1.BeginText();
                                cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                                cb1.EndText();
                            }
                            document.NewPage();
                            iCounter = 0;
                            nextline = false;
                            // nextJCounter starts at the current break row and moves forward only
                            // if a column runs out of space again on this page.
                            Int32 nextJCounter = lastJCounter;
                            for (int i = 1; i < dataGridBasicGrad.Columns.Count; i++)
                            {
                                if (dataGridBasicGrad.Columns[i].Visible)
                                {
                                    cb1.BeginText();
                                    cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 10);
                                    // On continuation pages the header rows sit near the top of
                                    // the page, at fixed fractions of its height.
                                    cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad.Columns[i].HeaderText.Split(' ')[0], (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .12626262626262627)) / numColumns * iCounter, page_height - (Int32)(page_height * .06313131313131314), 0);
                                    cb1.EndText();
                                    cb1.BeginText();
                                    cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, true), 10);
                                    cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad.Columns[i].HeaderText.Split(' ')[1], (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .12626262626262627)) / numColumns * iCounter, page_height - (Int32)(page_height * .07575757575757576), 0);
                                    cb1.EndText();
                                    if (dataGridBasicGrad.Columns[i].HeaderText.Contains("Grad"))
                                    {
                                        // "Grad" columns resume one row after the break row, again
                                        // half a row higher than the other columns.
                                        for (int j = lastJCounter + 1; j < dataGridBasicGrad.Rows.Count; j++)
                                        {
                                            if (dataGridBasicGrad[i, j].Value != null)
                                            {
                                                cb1.BeginText();
                                                cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                                                cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad[i, j].FormattedValue.ToString(), (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .16339869281045752)) / numColumns * iCounter, page_height - ((Int32)(page_height * .08838383838383838) + ((j - lastJCounter) * rowStep)), 0);
                                                cb1.EndText();
                                                // On continuation pages the space check starts near
                                                // the top: on a 792-point page, 90 + (j -
                                                // lastJCounter + 1) × 20 > 792 first holds when j -
                                                // lastJCounter reaches 35.
                                                if (page_height < (Int32)(page_height * .11363636363636363) + ((j - lastJCounter + 1) * rowStep))
                                                {
                                                    j = dataGridBasicGrad.Rows.Count;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int j = lastJCounter; j < dataGridBasicGrad.Rows.Count; j++)
                                        {
                                            if (dataGridBasicGrad[i, j].Value != null)
                                            {
                                                cb1.BeginText();
                                                cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                                                cb1.ShowTextAligned(Element.ALIGN_CENTER, dataGridBasicGrad[i, j].FormattedValue.ToString(), (Int32)(page_width * .16339869281045752) + (page_width - (Int32)(page_width * .16339869281045752)) / numColumns * iCounter, page_height - ((Int32)(page_height * .10101010101010101) + ((j - lastJCounter) * rowStep)), 0);
                                                cb1.EndText();
                                                xPos = (Int32)(page_height * .10101010101010101) + ((j - lastJCounter) * rowStep);
                                                if (page_height < (Int32)(page_height * .11363636363636363) + ((j - lastJCounter + 1) * rowStep))
                                                {
                                                    nextJCounter = j;
                                                    j = dataGridBasicGrad.Rows.Count;
                                                    nextline = true;
                                                }
                                            }
                                        }
                                    }
                                    iCounter++;
                                }
                            }
                            // With no further break, the row count is stored so the while loop
                            // ends. Otherwise the next page resumes at the new break row.
                            if (!nextline)
                                lastJCounter = dataGridBasicGrad.Rows.Count;
                            else
                                lastJCounter = nextJCounter;
                        }
                        // Add logo //
                        try
                        {
                            logo.ScaleToFit(25f, 25f);
                            logo.SetAbsolutePosition(page_width - (Int32)(page_width * .05718954248366013), (Int32)(page_height * .012626262626262626));
                            document.Add(logo);
                        }
                        catch
                        {
                        }

                        // Pagination //
                        pageCounter++;
                        if (pageCounter > 1) {
                            cb1.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                            cb1.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                            cb1.EndText();
                        }
                    }
                    catch
                    {
                    }
                }

                // Gradient plot page: needs points in the chart's "Pressure" series and the
                // gradient-plot setting. It follows the same draw, capture and restore steps as
                // the other chart pages.
                if (chartBasicGrad.Series["Pressure"].Points.Count != 0 && Properties.Settings.Default.settingPrintGradPlot)
                {
                    try
                    {
                        try
                        {
                            document.SetPageSize(new iTextSharp.text.Rectangle(page_height, page_width));
                            document.NewPage();

                            MemoryStream stream = new MemoryStream();
                            printMode = true;
                            // For the image, the X2 and X axis titles take the colors of grid
                            // columns 2 and 4. They are set back to gradX2axisColor and
                            // gradXaxisColor afterwards.
                            chartBasicGrad.ChartAreas[0].AxisX2.TitleForeColor = dataGridBasicGrad.Columns[2].DefaultCellStyle.ForeColor;
                            chartBasicGrad.ChartAreas[0].AxisX.TitleForeColor = dataGridBasicGrad.Columns[4].DefaultCellStyle.ForeColor;
                            chartBasicGrad.Dock = DockStyle.None;
                            chartBasicGrad.Height = (Int32)document.PageSize.Height;
                            chartBasicGrad.Width = (Int32)document.PageSize.Width;
                            tabPlotControl.SelectedIndex = 2;
                            WaitForm waitFrm1 = new WaitForm("Drawing gradient plot...", 1);
                            mythread1 = new Thread(waitFrm1.grad);
                            mythread1.CurrentCulture = MainForm.enCI;
                            mythread1.CurrentUICulture = MainForm.enCI;
                            mythread1.IsBackground = true;
                            mythread1.Start();
                            waitFrm1.ShowDialog();
                            if (mythread1.IsAlive)
                                mythread1.Abort();

                            chartBasicGrad.SaveImage(stream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                            chartBasicGrad.Dock = DockStyle.Fill;
                            printMode = false;
                            chartBasicGrad.ChartAreas[0].AxisX2.TitleForeColor = Properties.Settings.Default.gradX2axisColor;
                            chartBasicGrad.ChartAreas[0].AxisX.TitleForeColor = Properties.Settings.Default.gradXaxisColor;

                            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(stream.GetBuffer());
                            image.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                            image.SetAbsolutePosition(0, 0);
                            document.Add(image);

                            PdfContentByte cb1 = writer.DirectContent;
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(Element.ALIGN_LEFT, reportJobNum, (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .032679738562091505), 0);
                            cb1.EndText();
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(Element.ALIGN_LEFT, reportLoggerModel, (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .06535947712418301), 0);
                            cb1.EndText();
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums1, document.PageSize.Width - (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .032679738562091505), 0);
                            cb1.EndText();
                            cb1.BeginText();
                            cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 12);
                            cb1.ShowTextAligned(Element.ALIGN_RIGHT, sIndNums2, document.PageSize.Width - (Int32)(document.PageSize.Width * .06313131313131314), document.PageSize.Height - (Int32)(document.PageSize.Height * .06535947712418301), 0);
                            cb1.EndText();

                            try {
                                logo.ScaleToFit(25f, 25f);
                                logo.SetAbsolutePosition(document.PageSize.Width - (Int32)(document.PageSize.Width * .04419191919191919), (Int32)(document.PageSize.Height * .016339869281045753));
                                document.Add(logo);
                            } catch {
                            }

                            // Pagination //
                            pageCounter++;
                            if (pageCounter > 1) {
                                cb1.SetColorFill(new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
                                cb1.BeginText();
                                cb1.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true), 10);
                                cb1.ShowTextAligned(Element.ALIGN_CENTER, pageCounter.ToString(), document.PageSize.Width / 2, 10, 0);
                                cb1.EndText();
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                    }
                }

                // Closing the document finishes the PDF. This has to happen before the file is
                // printed or opened below.
                document.Close();
                jobsSummaryDT.Dispose();
                dtEventstable.Dispose();
                repJobsSummaryDT.Dispose();

                if (print)
                {
                    try
                    {
                        // The installed printer names are collected here and handed to the print
                        // task together with the file name. The method returns without waiting for
                        // that background thread.
                        List<String> printers = new List<String>();
                        foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                        {
                            printers.Add(printer);
                        }
                        // The reader prints the report on the printer chosen in the print dialog.
                        mythread1 = new Thread(new AcrobatPrintTask { state = new ReportPrintState { filename = filename }, printers = printers }.Run);
                        mythread1.CurrentCulture = MainForm.enCI;
                        mythread1.CurrentUICulture = MainForm.enCI;
                        mythread1.IsBackground = true;
                        mythread1.Start();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The reader's executable path is read from the default value of its App Paths
                    // registry key. The file name is quoted so that paths containing spaces reach
                    // it as one argument.
                    Process.Start(Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\AcroRd32.exe").GetValue(""
                    ).ToString(), string.Format("\"{0}\"", filename));
                }
            }
            catch (Exception except)
            {
                // Errors that escape the inner catches, such as a failed save or a missing job
                // row, are shown in a message box. The report is not finished in that case.
                MessageBox.Show(except.Message, "Error - createBasicReport :(");
            }
        }
    }
}
