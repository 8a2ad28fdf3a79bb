/*
 * Builds the opening pages of a pressure survey PDF for the report selected by repuid and lists
 * them in the preview grid. Report, gauge, job time-span, event and perforation rows are read from
 * the SQLite database into five DataTables, and the connection is closed before any drawing
 * starts. A cover page is then drawn directly on the content layer, followed by survey information
 * and sequence-of-events pages built from nested PdfPTables. The result is written to
 * finalHeader.pdf under MainForm.cur_dir and reopened to count its pages. Nearly every field is
 * read in its own try/catch, so a missing row or unparsable value leaves that item blank or out
 * rather than stopping the report.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Media;
using System.Resources;
using System.Windows.Forms.DataVisualization.Charting;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dashboard_Professional
{
	public partial class PlotDialog : Form
	{
		/// <summary>
		/// Expects repuid to be set before the call, and overwrites any existing finalHeader.pdf.
		/// When it finishes, it has appended one dataGridViewPDF row per generated page. Settings
		/// supply the logo path, accent colour, depth unit and the service contact lines. MainForm
		/// supplies the unit conversions, unit labels and date/time formats.
		/// </summary>
		private void createReportPage()
		{
			// Only failures outside the many inner try blocks reach this outer handler, such as
			// opening the database, creating the output file or closing the document.
			try
			{
				// A single counter is reused by every loop below; each loop resets it, so the
				// order of the sections does not matter to it.
				int i = 0;
				// Scratch string reused for each field. It is reset to "" before every read so
				// that a failed read shows blank instead of the previous field's value.
				string text = "";
				
				// Database connection for report data
				SQLiteConnection sqlCon8 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
				sqlCon8.Open();
				// One command object serves all five queries; only CommandText changes between
				// them.
				SQLiteCommand sqlCmd8 = new SQLiteCommand(sqlCon8);
				// The @repuid parameter is bound once and stays in the parameter collection for
				// every later query that names it.
				sqlCmd8.Parameters.AddWithValue("@repuid", repuid);
				
				// Load report data from various tables
				DataTable dataTable = new DataTable();
				// If this query fails, dataTable stays empty. Every later Rows[0] read then throws
				// inside its own catch, so those fields come out blank or are skipped.
				try
				{
					// Only the first row is ever used. Fields are taken by column position
					// (ItemArray[n]), so the reptable column order must match the indexes used
					// below.
					sqlCmd8.CommandText = "select * from reptable where repuid = @repuid";
					SQLiteDataReader sqlOut8 = sqlCmd8.ExecuteReader();
					// Load consumes the whole reader. The reader is closed and disposed before the
					// command runs its next query.
					dataTable.Load(sqlOut8);
					sqlOut8.Close();
					sqlOut8.Dispose();
				}
				catch
				{
				}
				
				DataTable dataTable2 = new DataTable();
				try
				{
					// One row per gauge. The number of rows later sets how many columns the gauge
					// table gets.
					sqlCmd8.CommandText = "select * from repjobtable where repuid = @repuid";
					SQLiteDataReader sqlOut9 = sqlCmd8.ExecuteReader();
					dataTable2.Load(sqlOut9);
					sqlOut9.Close();
					sqlOut9.Dispose();
				}
				catch
				{
				}
				
				DataTable dataTable3 = new DataTable();
				try
				{
					// The job is taken from column 2 of the first gauge row only. With no gauge
					// rows, Rows[0] throws, dataTable3 stays empty, and the date range, start date
					// and final date are all omitted.
					sqlCmd8.Parameters.AddWithValue("@jobuid", dataTable2.Rows[0].ItemArray[2].ToString());
					// Both columns hold DateTime values in ToBinary form; they are read back with
					// DateTime.FromBinary.
					sqlCmd8.CommandText = "select date_start, date_end from jobtable where jobuid = @jobuid";
					SQLiteDataReader sqlOut10 = sqlCmd8.ExecuteReader();
					dataTable3.Load(sqlOut10);
					sqlOut10.Close();
					sqlOut10.Dispose();
				}
				catch
				{
				}
				
				DataTable dataTable4 = new DataTable();
				try
				{
					// The subquery orders events by filetime and the outer select filters them to
					// this report. Loops below that keep the last matching row therefore depend on
					// the order in which rows come back.
					sqlCmd8.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
					SQLiteDataReader sqlOut11 = sqlCmd8.ExecuteReader();
					dataTable4.Load(sqlOut11);
					sqlOut11.Close();
					sqlOut11.Dispose();
				}
				catch
				{
				}
				
				DataTable dataTable5 = new DataTable();
				try
				{
					// Perforation rows for the report. Columns 2 to 6 feed the perforations table.
					sqlCmd8.CommandText = "select * from prodtable where repuid = @repuid";
					SQLiteDataReader sqlOut12 = sqlCmd8.ExecuteReader();
					dataTable5.Load(sqlOut12);
					sqlOut12.Close();
					sqlOut12.Dispose();
				}
				catch
				{
				}
				
				// Close database connection
				sqlCon8.Close();
				// All data is now in memory, so the connection is not needed during PDF
				// generation.
				sqlCon8.Dispose();
				sqlCmd8.Dispose();
				
				// Load company logo
				iTextSharp.text.Image img = null;
				// With no logo configured, or when loading fails, img stays null. The three logo
				// blocks then throw on img and are caught, so no page gets a logo.
				if (Dashboard_Professional.Properties.Settings.Default.serviceLogo != "")
				{
					try
					{
						img = iTextSharp.text.Image.GetInstance(Dashboard_Professional.Properties.Settings.Default.serviceLogo);
					}
					catch
					{
					}
				}
				
				// iTextSharp document for report
				iTextSharp.text.Document rptDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter);
				// Letter size is 612 by 792 points, with the origin at the bottom left.
				// FileMode.Create truncates any previous finalHeader.pdf.
				PdfWriter writer = PdfWriter.GetInstance(rptDoc, new FileStream(MainForm.cur_dir + "finalHeader.pdf", FileMode.Create));
				// The document has to be opened before pages or content are added. The first
				// NewPage gives the cover page.
				rptDoc.Open();
				rptDoc.NewPage();
				
				// === HEADER PAGE ===
				PdfContentByte cb = writer.DirectContent;
				
				// Title
				cb.BeginText();
				// Each text block sets its own font inside BeginText/EndText. The title baseline
				// starts at x=300, y=710 and runs rightward from near mid-page.
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica-Oblique", "Cp1252", true), 16f);
				cb.SetTextMatrix(300f, 710f);
				cb.ShowText("PRESSURE SURVEY REPORT");
				cb.EndText();
				
				// Line under title
				cb.SetColorStroke(new BaseColor((int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.R,
					(int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.G,
					(int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.B,
					(int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.A));
				// Stroke and fill use the same configured colour so that the bar's outline and
				// body match.
				cb.SetColorFill(new BaseColor((int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.R,
					(int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.G,
					(int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.B,
					(int)Dashboard_Professional.Properties.Settings.Default.settingReportColor.A));
				// Traces a closed rectangle from x=50 to page width − 50 (562 on Letter), between
				// y=695 and y=700. This gives a 5-point accent bar under the title.
				cb.MoveTo(50f, 700f);
				cb.LineTo((float)rptDoc.PageSize.Width - 50f, 700f);
				cb.LineTo((float)rptDoc.PageSize.Width - 50f, 695f);
				cb.LineTo(50f, 695f);
				cb.LineTo(50f, 700f);
				cb.ClosePathFillStroke();
				// Resets both colours so that the cover text below is not tinted with the accent
				// colour.
				cb.SetColorStroke(BaseColor.Black);
				cb.SetColorFill(BaseColor.Black);
				
				// Company Name
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", "Cp1252", true), 28f);
				text = "";
				// Column 2 is also shown as "Company Name" on the info page.
				try { text = dataTable.Rows[0].ItemArray[2].ToString(); }
				catch { }
				// Alignment 1 centres on x = width/2 = 306. The baselines step down 30 points per
				// line: 396+120=516 here, then 486, 456, 426 and 396 for the date line.
				cb.ShowTextAligned(1, text, (float)writer.PageSize.Width / 2f, (float)writer.PageSize.Height / 2f + 120f, 0f);
				cb.EndText();
				
				// Well Name
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica-Bold", "Cp1252", true), 28f);
				text = "";
				try { text = dataTable.Rows[0].ItemArray[4].ToString(); }
				catch { }
				cb.ShowTextAligned(1, text, (float)writer.PageSize.Width / 2f, (float)writer.PageSize.Height / 2f + 90f, 0f);
				cb.EndText();
				
				// UWI
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica-Bold", "Cp1252", true), 28f);
				text = "";
				try { text = dataTable.Rows[0].ItemArray[5].ToString(); }
				catch { }
				cb.ShowTextAligned(1, text, (float)writer.PageSize.Width / 2f, (float)writer.PageSize.Height / 2f + 60f, 0f);
				cb.EndText();
				
				// Licence No
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica-Bold", "Cp1252", true), 28f);
				text = "";
				// The prefix is added only when the column is non-empty, so a blank licence leaves
				// the line empty instead of showing a bare label.
				try { if (dataTable.Rows[0].ItemArray[8].ToString() != "") text = "Licence No.: " + dataTable.Rows[0].ItemArray[8].ToString(); }
				catch { }
				cb.ShowTextAligned(1, text, (float)writer.PageSize.Width / 2f, (float)writer.PageSize.Height / 2f + 30f, 0f);
				cb.EndText();
				
				// Date range
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", "Cp1252", true), 28f);
				text = "";
				DateTime t;
				try
				{
					// If dataTable3 is empty or the values are not integers, the catch leaves text
					// empty and the date line is blank.
					t = DateTime.FromBinary(Convert.ToInt64(dataTable3.Rows[0].ItemArray[0]));
					// Times are dropped only for this comparison: a start and end on the same
					// calendar day show as one date, while different days give "start - end" in
					// MMM dd, yyyy form.
					t = t.Date;
					if (t.Equals(DateTime.FromBinary(Convert.ToInt64(dataTable3.Rows[0].ItemArray[1])).Date))
					{
						// The full value is re-read, but the format prints only the date, so the
						// output matches the truncated value.
						t = DateTime.FromBinary(Convert.ToInt64(dataTable3.Rows[0].ItemArray[0]));
						text = t.ToString("MMM dd, yyyy");
					}
					else
					{
						t = DateTime.FromBinary(Convert.ToInt64(dataTable3.Rows[0].ItemArray[0]));
						string text2 = t.ToString("MMM dd, yyyy");
						string text3 = " - ";
						t = DateTime.FromBinary(Convert.ToInt64(dataTable3.Rows[0].ItemArray[1]));
						text = text2 + text3 + t.ToString("MMM dd, yyyy");
					}
				}
				catch
				{
				}
				// Drawn at the vertical centre of the page, 30 points below the licence line.
				cb.ShowTextAligned(1, text, (float)writer.PageSize.Width / 2f, (float)writer.PageSize.Height / 2f, 0f);
				cb.EndText();
				
				// Company footer info
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", "Cp1252", true), 12f);
				// Alignment 2 right-aligns at x = width − 50. The three contact lines sit at
				// y=195, 180 and 165, 15 points apart.
				cb.ShowTextAligned(2, Dashboard_Professional.Properties.Settings.Default.serviceName.ToString(), (float)rptDoc.PageSize.Width - 50f, 195f, 0f);
				cb.EndText();
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", "Cp1252", true), 12f);
				cb.ShowTextAligned(2, Dashboard_Professional.Properties.Settings.Default.serviceAddress.ToString(), (float)rptDoc.PageSize.Width - 50f, 180f, 0f);
				cb.EndText();
				cb.BeginText();
				cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", "Cp1252", true), 12f);
				cb.ShowTextAligned(2, Dashboard_Professional.Properties.Settings.Default.servicePhone.ToString(), (float)rptDoc.PageSize.Width - 50f, 165f, 0f);
				cb.EndText();
				
				// Logo on header page
				try
				{
					// Fits within a 100×100 box, keeping the aspect ratio. The lower-left corner
					// is placed at (width − 150, 50), which is (462, 50) on Letter.
					img.ScaleToFit(100f, 100f);
					img.SetAbsolutePosition((float)rptDoc.PageSize.Width - 150f, 50f);
					rptDoc.Add(img);
				}
				catch { }
				
				// === INFO PAGE 1 ===
				iTextSharp.text.Font font2 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12f, 0, BaseColor.Black);
				// Style 5 combines bold (1) and underline (4); font3 is used for section and
				// column headings.
				iTextSharp.text.Font font3 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12f, 5, BaseColor.Black);
				
				rptDoc.NewPage();
				
				// A one-column outer table. Each section table is added to it as a single cell, so
				// the sections stack vertically across the full width.
				PdfPTable infoTable = new PdfPTable(1);
				// A single cell object is reused for every cell in the info page. Its alignment,
				// colspan and padding are changed between AddCell calls to set the look of the
				// cells that follow.
				PdfPCell pdfCell = new PdfPCell();
				// Style 3 is bold plus italic, at 20 points.
				pdfCell.Phrase = new iTextSharp.text.Phrase("Survey Information", new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 20f, 3, BaseColor.Black));
				pdfCell.HorizontalAlignment = 1;
				pdfCell.Colspan = 1;
				pdfCell.Border = 0;
				infoTable.AddCell(pdfCell);
				infoTable.WidthPercentage = 100f;
				
				// Well Information table
				PdfPTable wellInfoTable = new PdfPTable(2);
				// The heading spans both columns. The padding changes after it switch the cell to
				// the indented settings used for label/value pairs.
				pdfCell.Phrase = new iTextSharp.text.Phrase("Well Information:", font3);
				pdfCell.HorizontalAlignment = 1;
				pdfCell.Colspan = 2;
				pdfCell.Border = 0;
				pdfCell.Padding = 5f;
				wellInfoTable.AddCell(pdfCell);
				pdfCell.Colspan = 1;
				pdfCell.Padding = 0f;
				pdfCell.PaddingTop = 3f;
				pdfCell.PaddingRight = 25f;
				pdfCell.PaddingLeft = 25f;
				pdfCell.PaddingBottom = 1f;
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[2].ToString();
					// Every pair follows this pattern: a right-aligned label in the left column,
					// then a left-aligned value in the right column. When the value is empty both
					// cells are skipped, so the two-column rows never get out of step.
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Company Name", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[3].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Address", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[4].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Well Name", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[5].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("UWI", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[6].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Field", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[7].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Formation", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[8].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Licence No.", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Because " Well" is always appended, text is never empty. The Status row
					// appears whenever the report row exists, even if columns 13 and 12 are blank.
					text = dataTable.Rows[0].ItemArray[13].ToString() + " " + dataTable.Rows[0].ItemArray[12].ToString() + " Well";
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Status", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[14].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Producing Through", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = MainForm.convert_depth_elevation(Convert.ToDouble(dataTable.Rows[0].ItemArray[32]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Tubing Depth", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// PBTD uses column 25, with the same conversion and skip-on-failure behaviour
					// as tubing depth.
					text = MainForm.convert_depth_elevation(Convert.ToDouble(dataTable.Rows[0].ItemArray[25]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("PBTD", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Diameters are stored in millimetres. When the depth unit label contains
					// "ft", they are shown in inches using 0.0393701 in/mm, for example 73.0 mm →
					// 2.87 in; otherwise the raw value is shown as mm.
					if (MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).Contains("ft"))
						text = (Convert.ToDouble(dataTable.Rows[0].ItemArray[18]) * 0.0393701).ToString("0.00") + " in";
					else
						text = Convert.ToDouble(dataTable.Rows[0].ItemArray[18]).ToString("0.00") + " mm";
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Inner Tubing", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Outer tubing comes from column 20, inner casing from column 19; both use the
					// same mm/inch rule.
					if (MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).Contains("ft"))
						text = (Convert.ToDouble(dataTable.Rows[0].ItemArray[20]) * 0.0393701).ToString("0.00") + " in";
					else
						text = Convert.ToDouble(dataTable.Rows[0].ItemArray[20]).ToString("0.00") + " mm";
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Outer Tubing", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					if (MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).Contains("ft"))
						text = (Convert.ToDouble(dataTable.Rows[0].ItemArray[19]) * 0.0393701).ToString("0.00") + " in";
					else
						text = Convert.ToDouble(dataTable.Rows[0].ItemArray[19]).ToString("0.00") + " mm";
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Inner Casing", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Elevations are stored in metres and use an explicit factor instead of
					// convert_depth_elevation. For example, 850.00 m × 3.28084 gives 2788.71 ft
					// when the depth unit label contains "ft".
					if (MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).Contains("ft"))
						text = (Convert.ToDouble(dataTable.Rows[0].ItemArray[9]) * 3.28084).ToString("0.00") + " ft";
					else
						text = Convert.ToDouble(dataTable.Rows[0].ItemArray[9]).ToString("0.00") + " m";
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("KB Elevation", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					if (MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).Contains("ft"))
						text = (Convert.ToDouble(dataTable.Rows[0].ItemArray[10]) * 3.28084).ToString("0.00") + " ft";
					else
						text = Convert.ToDouble(dataTable.Rows[0].ItemArray[10]).ToString("0.00") + " m";
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("CF Elevation", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					if (MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).Contains("ft"))
						text = (Convert.ToDouble(dataTable.Rows[0].ItemArray[11]) * 3.28084).ToString("0.00") + " ft";
					else
						text = Convert.ToDouble(dataTable.Rows[0].ItemArray[11]).ToString("0.00") + " m";
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("GL Elevation", font2); pdfCell.HorizontalAlignment = 2; wellInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; wellInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				// The finished well section becomes one cell of the outer table.
				infoTable.AddCell(wellInfoTable);
				
				// Test Information table
				PdfPTable testInfoTable = new PdfPTable(2);
				// Same heading-then-pairs layout as the well section, with the padding reset to
				// the pair settings after the heading.
				pdfCell.Phrase = new iTextSharp.text.Phrase("Test Information:", font3);
				pdfCell.HorizontalAlignment = 1;
				pdfCell.Colspan = 2;
				pdfCell.Border = 0;
				pdfCell.Padding = 5f;
				testInfoTable.AddCell(pdfCell);
				pdfCell.Colspan = 1;
				pdfCell.Padding = 0f;
				pdfCell.PaddingTop = 3f;
				pdfCell.PaddingRight = 25f;
				pdfCell.PaddingLeft = 25f;
				pdfCell.PaddingBottom = 1f;
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[21].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Test Type", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[22].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Test Purpose", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = dataTable.Rows[0].ItemArray[23].ToString();
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("H2S Present", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// The full start timestamp, in MainForm's date and time formats, unlike the
					// date-only cover line.
					t = DateTime.FromBinary(Convert.ToInt64(dataTable3.Rows[0].ItemArray[0]));
					text = t.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Start Test Date", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Scans every event and keeps the last one whose column 16 is "1". If none
					// matches, text stays empty and the Well Shut-In row is skipped.
					for (i = 0; i < dataTable4.Rows.Count; i++)
					{
						if (dataTable4.Rows[i].ItemArray[16].ToString() == "1")
						{
							// Column 2 is multiplied by 10,000,000 to turn seconds into
							// 100-nanosecond ticks. FromBinary then reads the result as a tick
							// count, so 1 becomes one second past DateTime.MinValue.
							t = DateTime.FromBinary(Convert.ToInt64(dataTable4.Rows[i].ItemArray[2]) * 10000000L);
							text = t.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
						}
					}
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Well Shut-In", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					t = DateTime.FromBinary(Convert.ToInt64(dataTable3.Rows[0].ItemArray[1]));
					text = t.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Final Test Date", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Column 28 is converted to the display pressure unit with a fixed 14.0 as the
					// second argument. The gauge and event rows pass a per-row column in that
					// position instead.
					text = MainForm.convert_pressure(Convert.ToDouble(dataTable.Rows[0].ItemArray[28]), 14.0, MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Initial Tubing Pressure", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = MainForm.convert_pressure(Convert.ToDouble(dataTable.Rows[0].ItemArray[30]), 14.0, MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Final Tubing Pressure", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Initial casing pressure comes from column 29 and final casing pressure from
					// column 31, both converted the same way.
					text = MainForm.convert_pressure(Convert.ToDouble(dataTable.Rows[0].ItemArray[29]), 14.0, MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Initial Casing Pressure", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					text = MainForm.convert_pressure(Convert.ToDouble(dataTable.Rows[0].ItemArray[31]), 14.0, MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Final Casing Pressure", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				text = "";
				try
				{
					// Column 27 is converted to the display temperature unit. A non-numeric value
					// throws and the row is skipped.
					text = MainForm.convert_temperature(Convert.ToDouble(dataTable.Rows[0].ItemArray[27]), MainForm.t_unit).ToString("0.00") + " " + MainForm.get_temperature_str(MainForm.t_unit);
					if (text != "") { pdfCell.Phrase = new iTextSharp.text.Phrase("Surface Temperature", font2); pdfCell.HorizontalAlignment = 2; testInfoTable.AddCell(pdfCell); if (dataTable.Rows[0].ItemArray[27].ToString() != "") pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2); else pdfCell.Phrase = new iTextSharp.text.Phrase(" ", font2); pdfCell.HorizontalAlignment = 0; testInfoTable.AddCell(pdfCell); }
				}
				catch { }
				
				// The test section is added below the well section in the outer table.
				infoTable.AddCell(testInfoTable);
				
				// Perforations table
				PdfPTable perfTable = new PdfPTable(3);
				pdfCell.Phrase = new iTextSharp.text.Phrase("Perforation(s):", font3);
				pdfCell.HorizontalAlignment = 1;
				pdfCell.Colspan = 3;
				pdfCell.Border = 0;
				pdfCell.Padding = 5f;
				perfTable.AddCell(pdfCell);
				pdfCell.Colspan = 1;
				pdfCell.Padding = 0f;
				pdfCell.PaddingTop = 3f;
				pdfCell.PaddingBottom = 3f;
				pdfCell.Phrase = new iTextSharp.text.Phrase("Formation", font3);
				perfTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase("Measured Depth (" + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit) + ")", font3);
				perfTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase("True Vertical Depth (" + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit) + ")", font3);
				perfTable.AddCell(pdfCell);
				// Horizontal alignment is still 1 from the heading, so perforation cells are
				// centred. Only the bottom padding changes for the data rows.
				pdfCell.PaddingBottom = 1f;
				
				// A single try covers the whole loop, so a value that fails to convert stops the
				// adding of perforation rows at that point.
				try
				{
					for (i = 0; i < dataTable5.Rows.Count; i++)
					{
						// Each interval shows its top and, when present, " - " and its bottom,
						// both converted to the report depth unit. A missing top with a present
						// bottom leaves the text starting with " - ".
						pdfCell.Phrase = new iTextSharp.text.Phrase(dataTable5.Rows[i].ItemArray[2].ToString(), font2);
						perfTable.AddCell(pdfCell);
						text = "";
						if (dataTable5.Rows[i].ItemArray[3].ToString() != "") text = MainForm.convert_depth_elevation(Convert.ToDouble(dataTable5.Rows[i].ItemArray[3]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
						if (dataTable5.Rows[i].ItemArray[5].ToString() != "") text += " - " + MainForm.convert_depth_elevation(Convert.ToDouble(dataTable5.Rows[i].ItemArray[5]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
						pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2);
						perfTable.AddCell(pdfCell);
						text = "";
						// TVD uses columns 4 and 6 in the same top/bottom way that measured depth
						// uses columns 3 and 5.
						if (dataTable5.Rows[i].ItemArray[4].ToString() != "") text = MainForm.convert_depth_elevation(Convert.ToDouble(dataTable5.Rows[i].ItemArray[4]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
						if (dataTable5.Rows[i].ItemArray[6].ToString() != "") text += " - " + MainForm.convert_depth_elevation(Convert.ToDouble(dataTable5.Rows[i].ItemArray[6]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
						pdfCell.Phrase = new iTextSharp.text.Phrase(text, font2);
						perfTable.AddCell(pdfCell);
					}
				}
				catch { }
				
				// Added even when there are no perforations, in which case only its two header
				// rows appear.
				infoTable.AddCell(perfTable);
				
				// Gauge Information table
				try
				{
					// One label column plus one column per gauge; with no gauges it is a
					// single-column table. This whole section is inside one try, so any failure
					// here drops the gauge table from the page entirely.
					PdfPTable gaugeTable = new PdfPTable(1 + dataTable2.Rows.Count);
					pdfCell.Phrase = new iTextSharp.text.Phrase("Gauge(s) Information:", font3);
					pdfCell.HorizontalAlignment = 1;
					pdfCell.Colspan = 1 + dataTable2.Rows.Count;
					pdfCell.Border = 0;
					pdfCell.Padding = 5f;
					gaugeTable.AddCell(pdfCell);
					pdfCell.Colspan = 1;
					pdfCell.Padding = 0f;
					pdfCell.PaddingTop = 3f;
					pdfCell.PaddingBottom = 3f;
					// A blank top-left cell over the label column, so that gauge names line up
					// over their own columns.
					pdfCell.Phrase = new iTextSharp.text.Phrase(" ", font3);
					gaugeTable.AddCell(pdfCell);
					for (i = 0; i < dataTable2.Rows.Count; i++)
					{
						// The gauge name comes from column 4.
						pdfCell.Phrase = new iTextSharp.text.Phrase(dataTable2.Rows[i].ItemArray[4].ToString() + " Gauge", font3);
						gaugeTable.AddCell(pdfCell);
					}
					// The rows below are filled one row at a time: a label and then one cell per
					// gauge, which exactly fills the 1 + gauge-count columns.
					pdfCell.PaddingBottom = 1f;
					pdfCell.Phrase = new iTextSharp.text.Phrase("Serial Number", font2);
					gaugeTable.AddCell(pdfCell);
					for (i = 0; i < dataTable2.Rows.Count; i++)
					{
						pdfCell.Phrase = new iTextSharp.text.Phrase(dataTable2.Rows[i].ItemArray[3].ToString(), font2);
						gaugeTable.AddCell(pdfCell);
					}
					pdfCell.Phrase = new iTextSharp.text.Phrase("Calibration Date", font2);
					gaugeTable.AddCell(pdfCell);
					for (i = 0; i < dataTable2.Rows.Count; i++)
					{
						// Column 10 is a binary DateTime and is printed with the date format only.
						pdfCell.Phrase = new iTextSharp.text.Phrase(DateTime.FromBinary(Convert.ToInt64(dataTable2.Rows[i].ItemArray[10])).ToString(MainForm.date_frmt), font2);
						gaugeTable.AddCell(pdfCell);
					}
					pdfCell.Phrase = new iTextSharp.text.Phrase("Pressure Range", font2);
					gaugeTable.AddCell(pdfCell);
					for (i = 0; i < dataTable2.Rows.Count; i++)
					{
						// The range comes from column 7, with column 13 passed as the conversion's
						// second argument.
						pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.convert_pressure(Convert.ToDouble(dataTable2.Rows[i].ItemArray[7]), Convert.ToDouble(dataTable2.Rows[i].ItemArray[13]), MainForm.p_unit).ToString("0.00") + " " + MainForm.get_pressure_str(MainForm.p_unit), font2);
						gaugeTable.AddCell(pdfCell);
					}
					
					// Run depth info
					double num = -1.0, num2 = -1.0, num3 = -1.0, num4 = -1.0, num5 = -1.0, num6 = -1.0;
					for (i = 0; i < dataTable4.Rows.Count; i++)
					{
						if (dataTable4.Rows[i].ItemArray[14].ToString() == "1" || dataTable4.Rows[i].ItemArray[15].ToString() == "1")
						{
							// Each value is read on its own, so a blank column keeps the value
							// from an earlier matching event, or the sentinel.
							try { num = Convert.ToDouble(dataTable4.Rows[i].ItemArray[7]); } catch { }
							try { num2 = Convert.ToDouble(dataTable4.Rows[i].ItemArray[8]); } catch { }
							try { num3 = Convert.ToDouble(dataTable4.Rows[i].ItemArray[9]); } catch { }
							try { num4 = Convert.ToDouble(dataTable4.Rows[i].ItemArray[10]); } catch { }
							try { num5 = Convert.ToDouble(dataTable4.Rows[i].ItemArray[11]); } catch { }
							try { num6 = Convert.ToDouble(dataTable4.Rows[i].ItemArray[12]); } catch { }
						}
					}
					// Run-depth rows appear only when a logged depth was found. Each gauge's depth
					// is num plus that gauge's offset in column 11.
					if (num != -1.0)
					{
						pdfCell.Phrase = new iTextSharp.text.Phrase("Run Depth (LOG)", font2);
						gaugeTable.AddCell(pdfCell);
						for (i = 0; i < dataTable2.Rows.Count; i++)
						{
							pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.convert_depth_elevation(num + Convert.ToDouble(dataTable2.Rows[i].ItemArray[11]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit), font2);
							gaugeTable.AddCell(pdfCell);
						}
						// When num3 is known, TVD is linearly interpolated: num5 + (MD −
						// num3)/(num4 − num3) × (num6 − num5), where MD = num + offset. For
						// example, num3=1000, num4=2000, num5=900, num6=1700 and MD=1500 give 900
						// + 0.5 × 800 = 1300.
						if (num3 != -1.0)
						{
							pdfCell.Phrase = new iTextSharp.text.Phrase("Run Depth (TVD)", font2);
							gaugeTable.AddCell(pdfCell);
							for (i = 0; i < dataTable2.Rows.Count; i++)
							{
								pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.convert_depth_elevation(num5 + (num + Convert.ToDouble(dataTable2.Rows[i].ItemArray[11]) - num3) / (num4 - num3) * (num6 - num5), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit), font2);
								gaugeTable.AddCell(pdfCell);
							}
						}
						else
						{
							// Without interpolation points, TVD is num2 plus the gauge's offset.
							pdfCell.Phrase = new iTextSharp.text.Phrase("Run Depth (TVD)", font2);
							gaugeTable.AddCell(pdfCell);
							for (i = 0; i < dataTable2.Rows.Count; i++)
							{
								pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.convert_depth_elevation(num2 + Convert.ToDouble(dataTable2.Rows[i].ItemArray[11]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00") + " " + MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit), font2);
								gaugeTable.AddCell(pdfCell);
							}
						}
					}
					
					infoTable.AddCell(gaugeTable);
				}
				catch { }
				
				// The outer table flows onto as many pages as it needs. The page count is read
				// back from the finished file later instead of being assumed.
				rptDoc.Add(infoTable);
				
				// Logo on page 1
				try
				{
					// The same image is rescaled to 25×25 and placed at (width − 35, 10), the
					// bottom-right corner of whichever page is current after the table.
					img.ScaleToFit(25f, 25f);
					img.SetAbsolutePosition((float)rptDoc.PageSize.Width - 35f, 10f);
					rptDoc.Add(img);
				}
				catch { }
				
				// === INFO PAGE 2 (Events) ===
				rptDoc.NewPage();
				
				iTextSharp.text.Font font4 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12f, 0, BaseColor.Black);
				// Style 1 is bold; it is used for the event table's header and identity text.
				iTextSharp.text.Font font5 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12f, 1, BaseColor.Black);
				
				// A fresh cell object is created here, so none of the info page's padding or
				// alignment carries over.
				PdfPTable eventsTable = new PdfPTable(5);
				pdfCell = new PdfPCell();
				pdfCell.Phrase = new iTextSharp.text.Phrase("Sequence of Events", new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 20f, 3, BaseColor.Black));
				pdfCell.HorizontalAlignment = 1;
				pdfCell.Colspan = 5;
				pdfCell.Border = 0;
				pdfCell.Padding = 0f;
				pdfCell.PaddingTop = 2f;
				pdfCell.PaddingLeft = 0f;
				pdfCell.PaddingRight = 0f;
				pdfCell.PaddingBottom = 2f;
				// Colspan is still 5 after this title, so the company, well name, UWI and blank
				// cells below each take a full row.
				eventsTable.AddCell(pdfCell);
				eventsTable.WidthPercentage = 100f;
				
				// Company, well name and UWI
				text = "";
				// Each read has its own catch, so a missing report row only blanks these lines.
				try { text = dataTable.Rows[0].ItemArray[2].ToString(); } catch { }
				pdfCell.Phrase = new iTextSharp.text.Phrase(text, font4);
				eventsTable.AddCell(pdfCell);
				text = "";
				try { text = dataTable.Rows[0].ItemArray[4].ToString(); } catch { }
				pdfCell.Phrase = new iTextSharp.text.Phrase(text, font5);
				eventsTable.AddCell(pdfCell);
				text = "";
				try { text = dataTable.Rows[0].ItemArray[5].ToString(); } catch { }
				pdfCell.Phrase = new iTextSharp.text.Phrase(text, font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase(" ", font5);
				eventsTable.AddCell(pdfCell);
				
				// With WidthPercentage at 100, only the ratios 3:1:4:1:1 matter. On Letter, 612 ×
				// 0.8 = 489.6 gives 146.88, 48.96, 195.84, 48.96 and 48.96.
				float[] widths = new float[5];
				widths[0] = (float)rptDoc.PageSize.Width * 0.8f * 0.3f;
				widths[1] = (float)rptDoc.PageSize.Width * 0.8f * 0.1f;
				widths[2] = (float)rptDoc.PageSize.Width * 0.8f * 0.4f;
				widths[3] = (float)rptDoc.PageSize.Width * 0.8f * 0.1f;
				widths[4] = (float)rptDoc.PageSize.Width * 0.8f * 0.1f;
				eventsTable.SetWidths(widths);
				
				// From here on, each cell fills one of the five columns.
				pdfCell.Colspan = 1;
				pdfCell.Phrase = new iTextSharp.text.Phrase("Date Time", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase("TVD", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase("Event", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase("Press.", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase("Temp.", font5);
				eventsTable.AddCell(pdfCell);
				
				// A second header row shows the date/time format and the depth, pressure and
				// temperature unit labels under their headings, with the event column left blank.
				pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.date_frmt + " " + MainForm.time_frmt, font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.get_depthElevation_str(Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit), font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase("", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.get_pressure_str(MainForm.p_unit), font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase(MainForm.get_temperature_str(MainForm.t_unit), font5);
				eventsTable.AddCell(pdfCell);
				
				// A full-width blank row separates the headers from the data.
				pdfCell.Colspan = 5;
				pdfCell.Phrase = new iTextSharp.text.Phrase(" ", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Colspan = 1;
				
				// Events rows
				for (i = 0; i < dataTable4.Rows.Count; i++)
				{
				    // Each event has its own try, so a bad value in one row does not stop later
				    // rows.
				    try
					{
						// Rows alternate between light grey for even i and white for odd i. The
						// colour stays on the cell until it is reset after the loop.
						if (i % 2 == 0) pdfCell.BackgroundColor = new BaseColor(240, 240, 240);
						else pdfCell.BackgroundColor = BaseColor.White;
						
						// Uses the same seconds-to-ticks conversion as the Well Shut-In date.
						t = DateTime.FromBinary(Convert.ToInt64(dataTable4.Rows[i].ItemArray[2]) * 10000000L);
						text = t.ToString(MainForm.date_frmt + " " + MainForm.time_frmt);
						pdfCell.Phrase = new iTextSharp.text.Phrase(text, font4);
						eventsTable.AddCell(pdfCell);
						
						text = "";
						// Column 8 is converted to the report depth unit. A blank column leaves
						// the cell empty but still added, so the row keeps its five cells.
						if (dataTable4.Rows[i].ItemArray[8].ToString() != "") text = MainForm.convert_depth_elevation(Convert.ToDouble(dataTable4.Rows[i].ItemArray[8]), Dashboard_Professional.Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
						pdfCell.Phrase = new iTextSharp.text.Phrase(text, font4);
						eventsTable.AddCell(pdfCell);
						
						pdfCell.Phrase = new iTextSharp.text.Phrase(dataTable4.Rows[i].ItemArray[3].ToString(), font4);
						eventsTable.AddCell(pdfCell);
						
						text = "";
						// Pressure is shown only when both the reading (column 4) and the second
						// conversion input (column 20) are present.
						if (dataTable4.Rows[i].ItemArray[4].ToString() != "" && dataTable4.Rows[i].ItemArray[20].ToString() != "")
							text = MainForm.convert_pressure(Convert.ToDouble(dataTable4.Rows[i].ItemArray[4]), Convert.ToDouble(dataTable4.Rows[i].ItemArray[20]), MainForm.p_unit).ToString("0.00");
						pdfCell.Phrase = new iTextSharp.text.Phrase(text, font4);
						eventsTable.AddCell(pdfCell);
						
						text = "";
						// Temperature comes from column 5, converted to the display temperature
						// unit when present.
						if (dataTable4.Rows[i].ItemArray[5].ToString() != "") text = MainForm.convert_temperature(Convert.ToDouble(dataTable4.Rows[i].ItemArray[5]), MainForm.t_unit).ToString("0.00");
						pdfCell.Phrase = new iTextSharp.text.Phrase(text, font4);
						eventsTable.AddCell(pdfCell);
					}
					catch { }
				}
				
				// Resets the shading so the closing rows are white, and returns to full-width
				// cells.
				pdfCell.BackgroundColor = BaseColor.White;
				pdfCell.Colspan = 5;
				pdfCell.Phrase = new iTextSharp.text.Phrase(" ", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase(" ", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.Phrase = new iTextSharp.text.Phrase(" ", font5);
				eventsTable.AddCell(pdfCell);
				// The "Comments:" label is still centred. The alignment switches to left only for
				// the comment text from column 34.
				pdfCell.Phrase = new iTextSharp.text.Phrase("Comments: ", font5);
				eventsTable.AddCell(pdfCell);
				pdfCell.HorizontalAlignment = 0;
				text = "";
				try { text = dataTable.Rows[0].ItemArray[34].ToString(); } catch { }
				pdfCell.Phrase = new iTextSharp.text.Phrase(text, font4);
				eventsTable.AddCell(pdfCell);
				
				// Like the info table, this table can continue onto further pages.
				rptDoc.Add(eventsTable);
				
				// Logo on events page
				try
				{
					// The small logo lands on the page where the event table ends.
					img.ScaleToFit(25f, 25f);
					img.SetAbsolutePosition((float)rptDoc.PageSize.Width - 35f, 10f);
					rptDoc.Add(img);
				}
				catch { }
				
				// Close writes out the PDF. It has to finish before PdfReader opens the same file
				// below.
				rptDoc.Close();
				rptDoc.Dispose();
				
				// Add header pages to PDF preview
				PdfReader pdfReader = new PdfReader(MainForm.cur_dir + "finalHeader.pdf");
				for (i = 0; i < pdfReader.NumberOfPages; i++)
					this.dataGridViewPDF.Rows.Add(new object[]
					{
						true,
						i + 1,
						"Report Info.",
						MainForm.cur_dir + "finalHeader.pdf"
					});
				pdfReader.Close();
				pdfReader.Dispose();
				
				// The tables are disposed only on success. When an exception jumps to the outer
				// catch, these lines are not reached.
				dataTable5.Dispose();
				dataTable4.Dispose();
				dataTable3.Dispose();
				dataTable2.Dispose();
				dataTable.Dispose();
			}
			catch (Exception ex)
			{
				// Shows only the exception message. No grid rows are added when the failure
				// happens before the page count step.
				MessageBox.Show(ex.Message, "Error :(");
			}
		}
	}
}
