/*
 * Renders the gradient report into an iTextSharp PDF: a boxed title, a well and gauge information
 * block filled from the local SQLite database, the gradient grid laid out as columns over as many
 * pages as it needs, and a results list. Rows from four queries keyed on repuid (plus a jobuid
 * taken from the selected tab's grid) land in DataTables. Their values are converted to the
 * report's depth and pressure units through MainForm helpers and drawn at absolute positions
 * measured down from the page top. The table pass records the row where a page ran out (addition)
 * and the lowest row drawn (highestHeight), and the results block is placed after highestHeight.
 * Each finished page gets a centred page number and, when a logo loads, a small logo at the bottom
 * right before doc.NewPage is called.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
		/// <summary>
		/// Draws straight onto wri.DirectContent, so doc must already be open and on the page where
		/// this report starts. Extra pages are added with doc.NewPage whenever the table or the
		/// results overflow. The method reads the form's repuid, dgv, tabControlDGV,
		/// dataGridViewGrad and gradientResults.
		/// </summary>
		private void drawGradientData(iTextSharp.text.Document doc, iTextSharp.text.pdf.PdfWriter wri)
        {
            // Everything runs inside one try, so the first exception not caught locally stops all
            // further drawing. Whatever was already drawn stays on the page.
            try
            {
                // Direct content uses absolute coordinates with the origin at the bottom left.
                // That is why every y below is written as PageSize.Height minus a distance from
                // the top.
                iTextSharp.text.pdf.PdfContentByte cb = wri.DirectContent;

                // Title Box
                cb.SetLineWidth(2);
                // Title box: a rectangle inset 40 points from the left and right edges, running
                // from 30 to 125 points below the top edge, stroked at line width 2.
                cb.MoveTo(40, wri.PageSize.Height - 30);
                cb.LineTo(wri.PageSize.Width - 40, wri.PageSize.Height - 30);
                cb.LineTo(wri.PageSize.Width - 40, wri.PageSize.Height - 125);
                cb.LineTo(40, wri.PageSize.Height - 125);
                cb.LineTo(40, wri.PageSize.Height - 30);
                cb.ClosePathStroke();

                // Titles
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 16);
                // Centred at Width/2 and 50 points below the top, inside the title box.
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, "Gradient", wri.PageSize.Width/2, wri.PageSize.Height - 50, 0);
                cb.EndText();

                // Get database data
                DataTable dtr = new DataTable();
                // dtr holds the report row, dtg the gauge row for the selected job and dtt the
                // production row. Each is read through Rows[0] and a column index. All three start
                // empty, so they stay empty when no query runs.
                DataTable dtg = new DataTable();
                DataTable dtt = new DataTable();
                // dte is refilled for each of the three event queries, and only the first matching
                // row of each is used.
                DataTable dte;
                // The date strings default to empty, so a missing event leaves the matching field
                // blank on the page.
                String date_bottom = "";
                String date_off = "";
                String date_shut = "";
                // depth first holds the raw event depth text. It is then reused as a scratch
                // string for every formatted value drawn below.
                String depth = "";
                // Without a repuid no query runs and every table stays empty. The first
                // dtg.Rows[0] access below then throws, and the outer catch shows the message.
                if(repuid != null)
                {
                    // The database path is cur_dir followed directly by database.db, so cur_dir
                    // has to end with a path separator.
                    SQLiteConnection sqlCon = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    sqlCon.Open();

                    // One command is reused for every query and only CommandText changes. As a
                    // result @repuid, bound once here, applies to every later query.
                    SQLiteCommand sqlCom = new SQLiteCommand(sqlCon);
                    sqlCom.Parameters.AddWithValue("@repuid", repuid);
                    sqlCom.CommandText = "select * from reptable where repuid = @repuid";
                    SQLiteDataReader datReader = sqlCom.ExecuteReader();
                    // Load consumes the reader. It is closed before the next ExecuteReader on the
                    // same command.
                    dtr.Load(datReader);
                    datReader.Close();
                    datReader.Dispose();

                    // The job id is the text between the first and second underscore in the name
                    // of column 2 of the grid on the selected tab; for example, a column named
                    // x_42 gives jobuid 42. A name with no underscore throws here.
                    sqlCom.Parameters.AddWithValue("@jobuid", this.dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_')[1]);
                    sqlCom.CommandText = "select * from repjobtable where repuid = @repuid and jobuid = @jobuid";
                    datReader = sqlCom.ExecuteReader();
                    dtg.Load(datReader);
                    datReader.Close();
                    datReader.Dispose();

                    // Production data for the report; only its first row feeds the
                    // producing-interval fields.
                    sqlCom.CommandText = "select * from prodtable where repuid = @repuid";
                    datReader = sqlCom.ExecuteReader();
                    dtt.Load(datReader);
                    datReader.Close();
                    datReader.Dispose();

                    dte = new DataTable();
                    // on_bottom is compared with the text '1', not a number.
                    sqlCom.CommandText = "select * from eventstable where repuid = @repuid and on_bottom = '1'";
                    datReader = sqlCom.ExecuteReader();
                    dte.Load(datReader);
                    datReader.Close();
                    datReader.Dispose();

                    if (dte.Rows.Count > 0)
                    {
                        // Column 2 is multiplied by 10,000,000, the number of 100-nanosecond ticks
                        // per second, before DateTime.FromBinary. The stored number is therefore
                        // read as seconds counted from DateTime's year-1 origin; for example, 1
                        // second becomes 10,000,000 ticks.
                        date_bottom = DateTime.FromBinary(Convert.ToInt64(dte.Rows[0].ItemArray[2]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                        // Column 8 of the on-bottom event supplies the gauge depth when it is not
                        // empty.
                        if(dte.Rows[0].ItemArray[8].ToString() != "")
                            depth = dte.Rows[0].ItemArray[8].ToString();
                    }

                    dte = new DataTable();
                    sqlCom.CommandText = "select * from eventstable where repuid = @repuid and off_bottom = '1'";
                    datReader = sqlCom.ExecuteReader();
                    dte.Load(datReader);
                    datReader.Close();
                    datReader.Dispose();

                    if (dte.Rows.Count > 0)
                    {
                        // Uses the same seconds-to-ticks scaling as the on-bottom date.
                        date_off = DateTime.FromBinary(Convert.ToInt64(dte.Rows[0].ItemArray[2]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
                        // A non-empty off-bottom depth replaces the on-bottom one, so the
                        // off-bottom value wins when both events carry a depth.
                        if (dte.Rows[0].ItemArray[8].ToString() != "")
                            depth = dte.Rows[0].ItemArray[8].ToString();
                    }

                    dte = new DataTable();
                    sqlCom.CommandText = "select * from eventstable where repuid = @repuid and shut_in = '1'";
                    datReader = sqlCom.ExecuteReader();
                    dte.Load(datReader);
                    datReader.Close();
                    datReader.Dispose();

                    // The shut-in event supplies only a date; its depth column is not read.
                    if (dte.Rows.Count > 0)
                        date_shut = DateTime.FromBinary(Convert.ToInt64(dte.Rows[0].ItemArray[2]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt);

                    // The connection is closed before any drawing, because the tables already hold
                    // every value needed.
                    sqlCon.Close();
                    sqlCon.Dispose();
                    sqlCom.Dispose();
                    dte.Dispose();
                }

                // Load Logo
                iTextSharp.text.Image img = null;
                // An empty serviceLogo setting leaves img null. A path that fails to load is
                // swallowed and also leaves img null, which the logo blocks further down rely on
                // being caught.
                if (Dashboard_Professional.Properties.Settings.Default.serviceLogo != "")
                {
                    try
                    {
                        img = iTextSharp.text.Image.GetInstance(Properties.Settings.Default.serviceLogo);
                    }
                    catch
                    {

                    }
                }
				
                // Well/Gauge Info Box
                cb.MoveTo(40, wri.PageSize.Height - 135);
                // Info box: runs from 135 to 300 points below the top. It is still stroked at line
                // width 2, carried over from the title box.
                cb.LineTo(wri.PageSize.Width - 40, wri.PageSize.Height - 135);
                cb.LineTo(wri.PageSize.Width - 40, wri.PageSize.Height - 300);
                cb.LineTo(40, wri.PageSize.Height - 300);
                cb.LineTo(40, wri.PageSize.Height - 135);
                cb.ClosePathStroke();
                // Thinner lines from here on, starting with the divider at 213 points.
                cb.SetLineWidth(1);

                // The divider at 213 sits between the last gauge row (206) and the Test Data
                // heading (226).
                cb.MoveTo(40, wri.PageSize.Height - 213);
                cb.LineTo(wri.PageSize.Width - 40, wri.PageSize.Height - 213);
                cb.ClosePathStroke();

                // Well/Gauge Info
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                // Gauge block layout: left labels start at x = 50, with their values right-aligned
                // at Width/2 - 10. Right labels start at Width/2, with their values right-aligned
                // at Width - 50. Rows sit 12 points apart at 170, 182, 194 and 206 below the top.
                // This line throws if dtg has no row, which ends the whole drawing.
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, dtg.Rows[0].ItemArray[4].ToString() + " Gauge", 50, wri.PageSize.Height - 150, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Gauge Serial Number", 50, wri.PageSize.Height - 170, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                // Gauge row columns 3, 6 and 5 are printed as plain text for serial number,
                // manufacturer and type.
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, dtg.Rows[0].ItemArray[3].ToString(), wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 170, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Gauge Manufacturer", 50, wri.PageSize.Height - 182, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, dtg.Rows[0].ItemArray[6].ToString(), wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 182, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Run Depth (TVD)", 50, wri.PageSize.Height - 194, 0);
                cb.EndText();
                try
                {
                    depth = MainForm.convert_depth_elevation(Convert.ToDouble(depth) + Convert.ToDouble(dtg.Rows[0].ItemArray[11]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 194, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Date Gauge On Bottom", 50, wri.PageSize.Height - 206, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, date_bottom, wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 206, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Gauge Type", wri.PageSize.Width / 2, wri.PageSize.Height - 170, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, dtg.Rows[0].ItemArray[5].ToString(), wri.PageSize.Width - 50, wri.PageSize.Height - 170, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Gauge Maximum Range", wri.PageSize.Width/2, wri.PageSize.Height - 182, 0);
                cb.EndText();
                try
                {
                    // Pressures are converted with gauge column 13 as the second argument of
                    // convert_pressure and printed in MainForm.p_unit with two decimals. A missing
                    // row or a non-numeric value leaves the field blank.
                    depth = MainForm.convert_pressure(Convert.ToDouble(dtg.Rows[0].ItemArray[7]), Convert.ToDouble(dtg.Rows[0].ItemArray[13]), MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width - 50, wri.PageSize.Height - 182, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Date Of Last Calibration", wri.PageSize.Width / 2, wri.PageSize.Height - 194, 0);
                cb.EndText();
                try
                {
                    // Unlike the event dates, column 10 goes to FromBinary without scaling, so it
                    // is read as a DateTime binary value. Only the date part is printed.
                    depth = DateTime.FromBinary(Convert.ToInt64(dtg.Rows[0].ItemArray[10])).ToString(MainForm.date_frmt);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width - 50, wri.PageSize.Height - 194, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Date Gauge Off Bottom", wri.PageSize.Width / 2, wri.PageSize.Height - 206, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, date_off, wri.PageSize.Width - 50, wri.PageSize.Height - 206, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                // The test-data block reuses the two-column layout, with rows at 246, 258, 270,
                // 282 and 294 below the top.
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Test Data", 50, wri.PageSize.Height - 226, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Producing Interval Top (MD)", 50, wri.PageSize.Height - 246, 0);
                cb.EndText();
                try
                {
                    // Production columns 3 and 4 give the top depths (MD, TVD), and columns 5 and
                    // 6 the bottom depths used further down. Each is converted to the report depth
                    // unit on its own.
                    depth = MainForm.convert_depth_elevation(Convert.ToDouble(dtt.Rows[0].ItemArray[3]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 246, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Producing Interval Top (TVD)", 50, wri.PageSize.Height - 258, 0);
                cb.EndText();
                try
                {
                    depth = MainForm.convert_depth_elevation(Convert.ToDouble(dtt.Rows[0].ItemArray[4]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 258, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "MPP Depth (TVD)", 50, wri.PageSize.Height - 270, 0);
                cb.EndText();
                try
                {
                    // MPP depth is the mean of the top and bottom TVD values; for example, (8000 +
                    // 8100) / 2 = 8050 before unit conversion.
                    depth = MainForm.convert_depth_elevation((Convert.ToDouble(dtt.Rows[0].ItemArray[4]) + Convert.ToDouble(dtt.Rows[0].ItemArray[6])) / 2, Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 270, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Tubing Pressure: Initial", 50, wri.PageSize.Height - 282, 0);
                cb.EndText();
                try
                {
                    // Report columns 28 and 29 give the initial tubing and casing pressures, and
                    // columns 30 and 31 the final ones. All four use gauge column 13 in the
                    // conversion.
                    depth = MainForm.convert_pressure(Convert.ToDouble(dtr.Rows[0].ItemArray[28]), Convert.ToDouble(dtg.Rows[0].ItemArray[13]), MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 282, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Casing Pressure: Initial", 50, wri.PageSize.Height - 294, 0);
                cb.EndText();
                try
                {
                    depth = MainForm.convert_pressure(Convert.ToDouble(dtr.Rows[0].ItemArray[29]), Convert.ToDouble(dtg.Rows[0].ItemArray[13]), MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width / 2 - 10, wri.PageSize.Height - 294, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                // The right-hand half of the test-data block starts at x = Width/2 and shares rows
                // with the left half.
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Producing Interval Bot (MD)", wri.PageSize.Width / 2, wri.PageSize.Height - 246, 0);
                cb.EndText();
                try
                {
                    depth = MainForm.convert_depth_elevation(Convert.ToDouble(dtt.Rows[0].ItemArray[5]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width - 50, wri.PageSize.Height - 246, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Producing Interval Bot (TVD)", wri.PageSize.Width / 2, wri.PageSize.Height - 258, 0);
                cb.EndText();
                try
                {
                    depth = MainForm.convert_depth_elevation(Convert.ToDouble(dtt.Rows[0].ItemArray[6]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width - 50, wri.PageSize.Height - 258, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Date Well Shut-In", wri.PageSize.Width / 2, wri.PageSize.Height - 270, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, date_shut, wri.PageSize.Width - 50, wri.PageSize.Height - 270, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Tubing Pressure: Final", wri.PageSize.Width / 2, wri.PageSize.Height - 282, 0);
                cb.EndText();
                try
                {
                    depth = MainForm.convert_pressure(Convert.ToDouble(dtr.Rows[0].ItemArray[30]), Convert.ToDouble(dtg.Rows[0].ItemArray[13]), MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width - 50, wri.PageSize.Height - 282, 0);
                cb.EndText();
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Casing Pressure: Final", wri.PageSize.Width / 2, wri.PageSize.Height - 294, 0);
                cb.EndText();
                try
                {
                    depth = MainForm.convert_pressure(Convert.ToDouble(dtr.Rows[0].ItemArray[31]), Convert.ToDouble(dtg.Rows[0].ItemArray[13]), MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
                }
                catch
                {
                    depth = "";
                }
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, depth, wri.PageSize.Width - 50, wri.PageSize.Height - 294, 0);
                cb.EndText();

                // Dispose of data tables
                dtr.Dispose();
                dtg.Dispose();
                dtt.Dispose();

                // Gradient table
                int j = 0;
                // highestHeight tracks, in points below the top, the lowest row drawn in a
                // non-gradient column, and the results block is placed after it. The value 600
                // stands only if no such cell is drawn.
                int highestHeight = 600;
                // ward is the count of visible grid columns after column 0 and splits the usable
                // width into equal slots. It is reused later as a flag in the results block.
                int ward = 0;
                // addition is the grid row at which the first page ran out of space, and
                // continuation pages resume from it.
                int addition = 0;
                int page = 1;
                // Column 0 is skipped both when counting and when drawing.
                for (int i = 1; i < dataGridViewGrad.Columns.Count; i++)
                    if (dataGridViewGrad.Columns[i].Visible)
                        ward++;

                // first is set when a non-gradient column ran out of page space, meaning rows
                // continue on another page.
                bool first = false;
                for (int i = 1; i < dataGridViewGrad.Columns.Count; i++)
                {
                    if (dataGridViewGrad.Columns[i].Visible)
                    {
                        // Column Headers
                        cb.BeginText();
                        cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                        // Each column is centred at 100 + ((Width - 100) / ward) * j; with Width
                        // 612 and 4 visible columns the spacing is 128, giving x = 100, 228, 356
                        // and 484. Headers are split at spaces into two lines, drawn 330 and 340
                        // below the top. A header with no space makes Split(' ')[1] throw and
                        // stops the drawing.
                        cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad.Columns[i].HeaderText.Split(' ')[0], 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - 330, 0);
                        cb.EndText();
                        cb.BeginText();
                        cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                        cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad.Columns[i].HeaderText.Split(' ')[1], 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - 340, 0);
                        cb.EndText();

                        // Gradient columns start at row 1 and draw row g at 350 + 20g, while other
                        // columns draw it at 360 + 20g. That places the value midway between rows
                        // g - 1 (340 + 20g) and g of the neighbouring columns.
                        if (dataGridViewGrad.Columns[i].HeaderText.Contains("Grad"))
                        {
                            for (int g = 1; g < dataGridViewGrad.Rows.Count; g++)
                            {
                                if (dataGridViewGrad[i, g].Value != null)
                                {
                                    cb.BeginText();
                                    cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                                    cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad[i, g].FormattedValue.ToString(), 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - (350 + (g * 20)), 0);
                                    cb.EndText();
                                    // Ends this column once the next row would pass the page
                                    // bottom; setting g to Rows.Count exits the loop. On a
                                    // 792-point page, 380 + 21 * 20 = 800 first exceeds 792 at g =
                                    // 20, so rows up to 20 are drawn. The check runs only after a
                                    // non-null cell.
                                    if (wri.PageSize.Height < 380 + ((g + 1) * 20))
                                    {
                                        g = dataGridViewGrad.Rows.Count;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other columns start at row 0. A null cell leaves its slot empty but
                            // keeps the row spacing.
                            for (int g = 0; g < dataGridViewGrad.Rows.Count; g++)
                            {
                                if (dataGridViewGrad[i, g].Value != null)
                                {
                                    cb.BeginText();
                                    cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                                    cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad[i, g].FormattedValue.ToString(), 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - (360 + (g * 20)), 0);
                                    cb.EndText();
                                    // After the loops this holds the position of the last non-null
                                    // cell drawn in the last non-gradient column.
                                    highestHeight = 360 + (g * 20);
                                    if (wri.PageSize.Height < 380 + ((g + 1) * 20))
                                    {
                                        // addition keeps the row where the break happened. The
                                        // next page starts non-gradient columns at this same row,
                                        // so that row appears on both pages.
                                        addition = g;
                                        g = dataGridViewGrad.Rows.Count;
                                        first = true;
                                    }
                                }
                            }
                        }

                        // j advances only for visible columns, so the drawn slots stay contiguous.
                        j++;
                    }
                }

                // No break means every row fit, so addition is pushed to Rows.Count and the
                // continuation loop is skipped.
                if (!first)
                    addition = dataGridViewGrad.Rows.Count;

                // Each pass finishes the current page, starts a new one, and draws the next slice
                // of rows from addition onward. Passes continue until one ends without a break.
                while (addition < dataGridViewGrad.Rows.Count)
                {
                    // Page Number
                    cb.BeginText();
                    cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                    // Page number centred 10 points above the bottom of the page that is about to
                    // be closed.
                    cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, "Page " + page, doc.PageSize.Width / 2, 10, 0);
                    cb.EndText();
                    try
                    {
                        // The logo is scaled to fit 25 by 25 points and placed at the bottom
                        // right. When img is null the call throws, the empty catch absorbs it, and
                        // the page has no logo.
                        img.ScaleToFit(25, 25);
                        img.SetAbsolutePosition(doc.PageSize.Width - 35, 10);
                        doc.Add(img);
                    }
                    catch
                    {

                    }

                    // Everything drawn after this goes to the new page through the same
                    // DirectContent.
                    doc.NewPage();

                    j = 0;
                    first = false;
                    // nextAddition collects this page's break row, while addition stays fixed for
                    // every column in the pass.
                    int nextAddition = addition;
                    for (int i = 1; i < dataGridViewGrad.Columns.Count; i++)
                    {
                        if (dataGridViewGrad.Columns[i].Visible)
                        {
                            // Column Headers
                            cb.BeginText();
                            cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                            // Continuation pages have no info block, so headers sit higher, at 50
                            // and 60 points below the top.
                            cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad.Columns[i].HeaderText.Split(' ')[0], 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - 50, 0);
                            cb.EndText();
                            cb.BeginText();
                            cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                            cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad.Columns[i].HeaderText.Split(' ')[1], 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - 60, 0);
                            cb.EndText();

                            if (dataGridViewGrad.Columns[i].HeaderText.Contains("Grad"))
                            {
                                // Gradient rows resume at addition + 1 and are drawn at 70 + 20k
                                // below the top, where k = g - addition. That puts them midway
                                // between the repeated row addition at 80 and row addition + 1 at
                                // 100.
                                for (int g = addition + 1; g < dataGridViewGrad.Rows.Count; g++)
                                {
                                    if (dataGridViewGrad[i, g].Value != null)
                                    {
                                        cb.BeginText();
                                        cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                                        cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad[i, g].FormattedValue.ToString(), 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - (70 + ((g - addition) * 20)), 0);
                                        cb.EndText();
                                        // On a 792-point page, 90 + (k + 1) * 20 first exceeds 792
                                        // at k = 35, so positions k = 0 to 35 fit.
                                        if (wri.PageSize.Height < 90 + ((g - addition + 1) * 20))
                                        {
                                            g = dataGridViewGrad.Rows.Count;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-gradient rows restart at addition itself, so the boundary
                                // row from the previous page is drawn again at the top.
                                for (int g = addition; g < dataGridViewGrad.Rows.Count; g++)
                                {
                                    if (dataGridViewGrad[i, g].Value != null)
                                    {
                                        cb.BeginText();
                                        cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                                        cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, dataGridViewGrad[i, g].FormattedValue.ToString(), 100 + ((wri.PageSize.Width - 100) / ward) * j, wri.PageSize.Height - (80 + ((g - addition) * 20)), 0);
                                        cb.EndText();
                                        highestHeight = 80 + ((g - addition) * 20);
                                        if (wri.PageSize.Height < 90 + ((g - addition + 1) * 20))
                                        {
                                            // With the 792-point example the break needs k of at
                                            // least 35, so nextAddition is at least addition + 35
                                            // and each pass moves forward.
                                            nextAddition = g;
                                            g = dataGridViewGrad.Rows.Count;
                                            first = true;
                                        }
                                    }
                                }
                            }

                            j++;
                        }
                    }

                    // Without a break this was the last slice; otherwise the next pass resumes
                    // from the break row.
                    if (!first)
                        addition = dataGridViewGrad.Rows.Count;
                    else
                        addition = nextAddition;

                    page++;
                }

                // Checks that the heading plus 20 points per result entry fits below
                // highestHeight. For example, highestHeight 760 with 3 entries needs 760 + 40 + 60
                // = 860 > 792, so the page is closed with its number and logo and the results
                // start on a fresh page.
                if (wri.PageSize.Height < highestHeight + 40 + gradientResults.Count * 20)
                {
                    // Page Number
                    cb.BeginText();
                    cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                    cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, "Page " + page, doc.PageSize.Width / 2, 10, 0);
                    cb.EndText();
                    try
                    {
                        img.ScaleToFit(25, 25);
                        img.SetAbsolutePosition(doc.PageSize.Width - 35, 10);
                        doc.Add(img);
                    }
                    catch
                    {

                    }
                    page++;
                    doc.NewPage();
                    // Zero restarts the results at the top of the new page, and the + 40 below
                    // then puts the heading 40 points down.
                    highestHeight = 0;
                }

                // The Results heading sits 40 points below the last table row or below the top of
                // a fresh page.
                highestHeight += 40;

                // Results
                cb.BeginText();
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, "Results", 50, wri.PageSize.Height - highestHeight, 0);
                cb.EndText();

                j = 0;
                // ward now acts as a column flag: 0 while lines go in the left half at x = 50, and
                // 1 once they have moved to the right half at Width/2.
                ward = 0;

                // Read Results
                for (int i = 0; i < gradientResults.Count; i++)
                {
                    // Only the text between the first and second comma of each entry is shown,
                    // split at newlines into one printed line each. An entry without a comma makes
                    // Split(',')[1] throw. j counts lines across all entries, 15 points apart.
                    for (int g = 0; g < gradientResults[i].Split(',')[1].Split('\n').Count(); g++)
                    {
                        cb.BeginText();
                        cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                        // When the next line would fall less than 20 points above the bottom, j
                        // resets and output moves to the right half, starting again at
                        // highestHeight + 20. With highestHeight 100 on a 792-point page, lines j
                        // = 0 to 43 go left and the 45th line starts the right half. Once ward is
                        // 1, every remaining line stays on the right.
                        if (wri.PageSize.Height - (highestHeight + 20 + (15 * j)) < 20 || ward == 1)
                        {
                            if (ward == 0)
                            {
                                j = 0;
                                ward = 1;
                            }
                            cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, gradientResults[i].Split(',')[1].Split('\n')[g], wri.PageSize.Width / 2, wri.PageSize.Height - (highestHeight + 20 + (15 * j)), 0);
                        }
                        else
                            cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, gradientResults[i].Split(',')[1].Split('\n')[g], 50, wri.PageSize.Height - (highestHeight + 20 + (15 * j)), 0);
                        cb.EndText();
                        j++;
                    }
                }

                // Page Number
                cb.BeginText();
                // The last page gets its page number here. No NewPage follows, so the current page
                // stays open for the caller.
                cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.EMBEDDED), 10);
                cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, "Page " + page, doc.PageSize.Width / 2, 10, 0);
                cb.EndText();

                try
                {
                    // Same logo placement as on earlier pages, and a null img is again absorbed by
                    // the catch.
                    img.ScaleToFit(25, 25);
                    img.SetAbsolutePosition(doc.PageSize.Width - 35, 10);
                    doc.Add(img);
                }
                catch
                {

                }
            }
            catch (Exception error)
            {
                // Shows the exception message without rethrowing, so the caller carries on as if
                // drawing had finished.
                System.Windows.Forms.MessageBox.Show(error.Message, "Error :(");
            }
        }
	}
}
