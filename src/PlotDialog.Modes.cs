/*
 * A single dialog form that serves several unrelated jobs, picked by the integer mode passed to
 * the constructor. The constructor runs one loader per mode; each loader sizes the form, makes one
 * panel visible and fills its controls from saved settings, static MainForm values or form fields.
 * After the loader returns, the mode is kept in thisMode, and the Load, FormClosing and Resize
 * handlers switch on it so that each mode gets its own behaviour. Modes 0 and 2 share a panel, and
 * so do modes 4 and 5.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data.SQLite;
using System.Linq;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using InTheHand.Net; 
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace Dashboard_Professional
{
    public partial class PlotDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        public int md_unit = 0, calctvd_unit = 0;
        /// <summary>
        /// Gives mode 9 a name for the switch below. Its value must not match any of the literal
        /// case numbers, because duplicate case labels do not compile.
        /// </summary>
        public static class RequestType { public const int AxesConfig = 9; }

        /// <summary>
        /// InitializeComponent has to run first because every loader touches designer controls. A
        /// mode outside 0–10 runs no loader, so the form keeps its designer size and panel
        /// visibility. thisMode is assigned only after the loader, so loaders must not read it.
        /// </summary>
        public PlotDialog(int mode)
        {
            InitializeComponent();

            switch(mode){
                case 0: // dashboard: Add Job To Plot
                    loadAddToPlot();
                    break;
                case 1: // depthplot: Add Job To Plot
                    loadAddDepthToPlot();
                    break;
                case 2: // dashboard: Add Job To Report
                    loadAddToReport();
                    break;
                case 3: // dashboard: Edit Events
                    loadEditEvents();
                    break;
                case 4: // dashboard: Print Report File Selection
                    loadPrintReport();
                    break;
                case 5: // dashboard: Print Report / PDF Creation
                    loadFinalReport();
                    break;
                case 6: // MainForm: Setup PSG Dialog BOX
                    loadSetupPSG();
                    break;
                case 7: // dasboard: Print Dialog Box
                    loadPrintDialog();
                    break;
                case 8: // CustomMsgBox
                    loadCustMsgBox();
                    break;
                case RequestType.AxesConfig:
                    loadSetupAxes();
                    break;
                case 10:
                    loadBluetoothLive();
                    break;
            }
            thisMode = mode;
        }

        /// <summary>
        /// Runs when the form is first shown, after the constructor has set thisMode. In mode 6
        /// with showSIMPIN set, the setup is saved at once by calling the save handler with dummy
        /// sender and args. The event reselection runs in every mode. A row whose first cell is
        /// empty throws, which ends the loop and shows the message.
        /// </summary>
        private void PlotDialog_Load(object sender, EventArgs e)
        {
            switch (thisMode)
            {
                case 6: // loadSetupPSG
                    if (showSIMPIN) buttonSetupSave_Click(new object(), new EventArgs());
                    break;
                default:
                    break;
            }

            try
            {
                if (editEUID != null)
                {
                    dataGridViewEvents.ClearSelection();
                    for (int i = 0; i < dataGridViewEvents.RowCount; i++)
                    {
                        // Every row whose first cell matches is selected, not just the first one.
                        // editEUID stays set: the caller reselects the event by it afterwards.
                        if (dataGridViewEvents[0, i].Value.ToString() == editEUID)
                        {
                            dataGridViewEvents.Rows[i].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Only mode 7 writes anything back. A check box or text box that is disabled leaves its
        /// stored setting as it was. If textDataPages is not a whole number, Convert.ToInt32
        /// throws. The settings assigned before it stay changed in memory, but Save is skipped. The
        /// close itself is never cancelled.
        /// </summary>
        private void PlotDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (thisMode)
            {
                case 7: // dashboard: Print Dialog
                    try
                    {
                        Properties.Settings.Default.settingSelectPrinter = comboSelectPrinter.SelectedIndex;
                        Properties.Settings.Default.settingPaperSize = comboPaperSize.SelectedIndex;
                        if (checkTitlePage.Enabled) Properties.Settings.Default.settingPrintTitlePage = checkTitlePage.Checked;
                        if (checkEventsPage.Enabled) Properties.Settings.Default.settingPrintEventsPage = checkEventsPage.Checked;
                        if (checkDataPages.Enabled) Properties.Settings.Default.settingPrintDataPages = checkDataPages.Checked;
                        if (textDataPages.Enabled) Properties.Settings.Default.settingPrintDataPageCount = Convert.ToInt32(textDataPages.Text);
                        if (checkLinearPlot.Enabled) Properties.Settings.Default.settingPrintLinearPlot = checkLinearPlot.Checked;
                        if (checkDifferentialPlot.Enabled) Properties.Settings.Default.settingPrintDiffPlot = checkDifferentialPlot.Checked;
                        if (checkGradientsPage.Enabled) Properties.Settings.Default.settingPrintGradPage = checkGradientsPage.Checked;
                        if (checkGradientPlot.Enabled) Properties.Settings.Default.settingPrintGradPlot = checkGradientPlot.Checked;
                        Properties.Settings.Default.Save();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error - PlotDialog_FormClosing :(");
                    }
                    break;
                

                default:
                    break;
            }
        }

        /// <summary>
        /// In mode 10 the splitter is held 65 px below the first device panel's height. For
        /// example, a 200 px panel puts it at 265. The distance is compared first, so it is set
        /// only when it differs. Any exception, such as a distance the current window size cannot
        /// hold, is swallowed and leaves the splitter where it was.
        /// </summary>
        private void PlotDialog_Resize(object sender, EventArgs e)
        {
            switch (thisMode)
            {
                case 10:
                    try
                    {
                        if (splitContainerBTLive.SplitterDistance != panelBTDevice1.Size.Height + 65)
                            splitContainerBTLive.SplitterDistance = panelBTDevice1.Size.Height + 65;
                    }
                    catch { };
                 break;
                
            }
        }

        /// <summary>
        /// Clears the chosen job, the search and the sort. The default sort is a subquery ordering
        /// jobtable newest first by the lowercased date_ret text. The combo indices and search text
        /// are restored before update_maingrid(null), so the first grid fill already uses them.
        /// </summary>
        private void loadAddToPlot()
        {
            this.Size = new Size(793, 596);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            panelAddJob.Visible = true;
            buttonPlot.BackgroundImage = Properties.Resources.Plot_RedOnWhite_512x512;
            labelDBManager.Text = "Add Job To Plot";
            labelPlot.Text = "Plot";
            juid = "";
            search_str = "";
            sort_str = "(select * from jobtable order by lower(date_ret) desc)";

            comboDisplay.SelectedIndex = Properties.Settings.Default.settingDisplayDB;
            comboSortBy.SelectedIndex = Properties.Settings.Default.settingSortDB;

            textSearchDB.Text = MainForm.searchDB;

            update_maingrid(null);
        }

        /// <summary>
        /// Clears the selected depth entry before the depth grid is filled.
        /// </summary>
        private void loadAddDepthToPlot()
        {
            this.Size = new Size(409, 665);
            panelDepth.Visible = true;
            depthuid = "";

            update_depthgrid();
        }


        /// <summary>
        /// Matches loadAddToPlot line for line except for the button image and the two labels. A
        /// change to one usually belongs in both.
        /// </summary>
        private void loadAddToReport()
        {
            this.Size = new Size(793, 596);
            this.FormBorderStyle= FormBorderStyle.FixedSingle;
            panelAddJob.Visible = true;
            buttonPlot.BackgroundImage = Properties.Resources.Add_512x512;
            labelDBManager.Text = "Add Job To Report";
            labelPlot.Text = "Add";
            juid = "";
            search_str = "";
            sort_str = "(select * from jobtable order by lower(date_ret) desc)";

            comboDisplay.SelectedIndex = Properties.Settings.Default.settingDisplayDB;
            comboSortBy.SelectedIndex = Properties.Settings.Default.settingSortDB;

            textSearchDB.Text = MainForm.searchDB;

            update_maingrid(null);
        }

        /// <summary>
        /// Column 2 of the events grid is drawn in the x-axis colour. The check box labels embed
        /// the current pressure, temperature and depth units, with build-up rate as pressure unit
        /// per hour. The details stay disabled after populate_events until an event is picked.
        /// </summary>
        private void loadEditEvents()
        {
            this.Size = new Size(832, 665);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            panelEventsDialog.Visible = true;
            dataGridViewEvents.Columns[2].DefaultCellStyle.ForeColor = Properties.Settings.Default.settingXaxisColor; 

            dateTimeEvent.CustomFormat = MainForm.date_frmt +" "+ MainForm.time_frmt;
            checkEventPressure.Text = "Pressure (" + MainForm.get_pressure_str(MainForm.p_unit) + ") :";
            checkEventTemperature.Text = "Temperature (" + MainForm.get_temperature_str(MainForm.t_unit) + ") :";
            checkEventRTD.Text = "RTD Temp. (" + MainForm.get_temperature_str(MainForm.t_unit) + ") :";
            checkEventTVD.Text = "TVD (" + MainForm.get_depthElevation_str(Properties.Settings.Default.settingReportDepthUnit) + ") :";
            checkEventBuild.Text = "Build-Up Rate (" + MainForm.get_pressure_str(MainForm.p_unit)+"/hr) :";

            populate_events();
            enableEventDetails(false);
        }

        /// <summary>
        /// The small print panel starts with createPDF off. With gradPage set, the data page count
        /// is fixed at 1 and cannot be edited.
        /// </summary>
        private void loadPrintReport()
        {
            this.Size = new Size(353, 305);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            panelPrintReport.Visible = true;
            textMiniTitlePage.Text = title;
            createPDF = false;

            if (gradPage)
            {
                textMiniDataPages.Text = "1";
                textMiniDataPages.Enabled = false;
            }
        }

        /// <summary>
        /// Reuses the print panel from mode 4 on a resizable, maximisable form. It adds the PDF
        /// list, its add and move-up/down buttons and the PDF viewer, then builds the report page.
        /// </summary>
        private void loadFinalReport()
        {
            this.Size = new Size(818, 673);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            panelPrintReport.Visible = true;
            dataGridViewPDF.Visible = true;
            buttonAddPDF.Visible = true;
            labelAddPDF.Visible = true;
            buttonPDFMoveUp.Visible = true;
            labelPDFMoveUp.Visible = true;
            buttonPDFMoveDown.Visible = true;
            labelPDFMoveDown.Visible = true;
            axAcroPDF.Visible = true;

            createReportPage();
        }

        /// <summary>
        /// Resets eight slots of the status, serial, MAC and PIN arrays before loadPSGData refills
        /// them. Each array needs at least eight elements, or the constructor throws here, outside
        /// any try.
        /// </summary>
        private void loadSetupPSG()
        {
            this.Size = new Size(679, 639);
            panelSetupPSG.Visible = true;
            for (int i = 0; i < 8; i++)
            {
                swrmStatus[i] = 0;
                swrmSn[i] = "";
                swrmMac[i] = "";
                swrmPin[i] = "";
            }
            loadPSGData();
        }

        /// <summary>
        /// Lists installed printers, then restores the saved printer index. If that index is past
        /// the end, for instance after a printer was removed, SelectedIndex throws and the catch
        /// leaves nothing selected. Closing then saves -1. The second try is separate so the page
        /// options still load. A failure there skips every option after it, and those keep their
        /// designer values.
        /// </summary>
        private void loadPrintDialog()
        {
            this.Size = new Size(360, 460);
            panelPrintDialog.Visible = true;

            try
            {
                foreach (String sPrinters in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    comboSelectPrinter.Items.Add(sPrinters);
                }
                comboSelectPrinter.SelectedIndex = Properties.Settings.Default.settingSelectPrinter;
            }
            catch { }

            try
            {
                comboPaperSize.SelectedIndex = Properties.Settings.Default.settingPaperSize;
                checkTitlePage.Checked = Properties.Settings.Default.settingPrintTitlePage;
                checkEventsPage.Checked = Properties.Settings.Default.settingPrintEventsPage;
                checkDataPages.Checked = Properties.Settings.Default.settingPrintDataPages;
                textDataPages.Text = Properties.Settings.Default.settingPrintDataPageCount.ToString();
                checkLinearPlot.Checked = Properties.Settings.Default.settingPrintLinearPlot;
                checkDifferentialPlot.Checked = Properties.Settings.Default.settingPrintDiffPlot;
                checkGradientsPage.Checked = Properties.Settings.Default.settingPrintGradPage;
                checkGradientPlot.Checked = Properties.Settings.Default.settingPrintGradPlot;
            }
            catch { }
            
        }

        private void loadCustMsgBox()
        {
            // Sets up a small fixed box with no icon and no minimise or maximise buttons, titled
            // from custMsgBoxTitle.
            this.Size = new Size(300, 135);
            this.ShowIcon = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Text = custMsgBoxTitle;

            panelCustomMsgBox.Visible = true;
            // Reset to 0 each time the box is opened.
            custMsgBoxValue = 0;
        }

        /// <summary>
        /// setupXMin and setupXMax are seconds, turned into ticks for DateTime.FromBinary. A value
        /// that lands outside a picker's allowed range throws. The catch then shows it, and the
        /// interval and axis boxes after it stay unfilled.
        /// </summary>
        private void loadSetupAxes()
        {
            try
            {
                this.Size = new Size(565, 500);
                this.ShowIcon = false;
                this.MinimizeBox = false;
                this.MaximizeBox = false;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;

                panelSetupAxes.Visible = true;

                dateTimeSetupAxesTimeMin.CustomFormat = MainForm.date_frmt + " " + MainForm.time_frmt;
                dateTimeSetupAxesTimeMax.CustomFormat = MainForm.date_frmt + " " + MainForm.time_frmt;
                dateTimeSetupAxesTimeMin.Value = DateTime.FromBinary(Convert.ToInt64(setupXMin) * TimeSpan.TicksPerSecond);
                dateTimeSetupAxesTimeMax.Value = DateTime.FromBinary(Convert.ToInt64(setupXMax) * TimeSpan.TicksPerSecond);

                // Picks the largest unit the interval strictly exceeds, treating a month as 30
                // days (2,592,000 s). For example, 7200 s is over 3600, so it shows 2 with index
                // 2. Exactly 3600 is not over 3600, so it falls to minutes and shows 60 with index
                // 1. Indices 0–4 must match the combo's order from seconds to months.
                if ((setupXInt) > (86400 * 30)) // atleast a month
                {
                    textSetupAxesTimeInterval.Text = (setupXInt / (86400 * 30)).ToString();
                    comboSetupAxesTimeInterval.SelectedIndex = 4;
                }
                else if ((setupXInt) > 86400) // atleast a day
                {
                    textSetupAxesTimeInterval.Text = (setupXInt / 86400).ToString();
                    comboSetupAxesTimeInterval.SelectedIndex = 3;
                }
                else if ((setupXInt) > 3600) // atleast an hour
                {
                    textSetupAxesTimeInterval.Text = (setupXInt / 3600).ToString();
                    comboSetupAxesTimeInterval.SelectedIndex = 2;
                }
                else if ((setupXInt) > 60) // atleast a minute
                {
                    textSetupAxesTimeInterval.Text = (setupXInt / 60).ToString();
                    comboSetupAxesTimeInterval.SelectedIndex = 1;
                }
                else // seconds
                {
                    textSetupAxesTimeInterval.Text = setupXInt.ToString();
                    comboSetupAxesTimeInterval.SelectedIndex = 0;
                }

                // The pressure (Y) and temperature (Y2) axis limits and intervals are shown as
                // their plain ToString text.
                textSetupAxesPressMin.Text = setupYMin.ToString();
                textSetupAxesPressMax.Text = setupYMax.ToString();
                textSetupAxesPressInt.Text = setupYInt.ToString();

                textSetupAxesTempMin.Text = setupY2Min.ToString();
                textSetupAxesTempMax.Text = setupY2Max.ToString();
                textSetupAxesTempInt.Text = setupY2Int.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - loadSetupAxes :(");
            }
        }

    }
}
