/*
 * Declares the PlotDialog form's fields and its disposal logic. The fields are mostly Windows
 * Forms, chart, ActiveX and PowerPacks controls, grouped by name prefix into a database tree,
 * depth and event grids, report and print options, setup, cellular, Bluetooth, display, a custom
 * message box, axis limits and a live Bluetooth view with eight device blocks. Alongside them sit
 * state fields: many are static, so every instance of the form shares them, and the rest belong to
 * each instance. Dispose releases the components container when called with disposing set to true,
 * then hands off to the base Form so the window and its child controls are released.
 */
namespace Dashboard_Professional
{
    using System.Configuration.Install;
    using System.Data.SQLite;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Security.Cryptography;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using AxAcroPDFLib;
    using InTheHand.Net;
    using InTheHand.Net.Bluetooth;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Microsoft.Win32;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.PowerPacks;
    using ICSharpCode.SharpZipLib.Core;
    using ICSharpCode.SharpZipLib.Zip;

    public partial class PlotDialog : Form
    {
        /// <summary>
        /// Each control field from here down to buttonSetupSWRM is declared without an initializer,
        /// so it stays null until assigned. Any code that reads one of them must run after the
        /// field has been created, or it will throw a NullReferenceException.
        /// </summary>
        private Panel panelAddJob;
        private TreeView treeViewDB;
        private Label labelPlot;
        private Button buttonPlot;
        private Label labelDBManager;
        private Panel panelPlotDialog;
        private Panel panelDepth;
        private Label labelPlotDepth;
        private Button buttonPlotDepth;
        private RichTextBox richTextBoxDepthPreview;
        private Label labelDepthPreview;
        private Label labelDepthListLabel;
        private Label labelAddDepthToPlot;
        /// <summary>
        /// A DataGridView, like dataGridViewEvents and dataGridViewPDF below, holds its rows in the
        /// grid itself. Code that reads a selected row has to cope with the grid having no rows or
        /// no current row.
        /// </summary>
        private DataGridView dataGridViewDepth;
        private Label labelDepthDelete;
        private Button buttonDepthDelete;
        private Panel panelEventsDialog;
        private DataGridView dataGridViewEvents;
        private Label labelDelCancelEvent;
        private Button buttonDelCancelEvent;
        private Label labelEditSaveEvent;
        private Button buttonEditSaveEvent;
        private Label labelEventsPanel;
        private TextBox textEventName;
        private Label labelEventDetails;
        private Label labelEventInReport;
        private DateTimePicker dateTimeEvent;
        private CheckBox checkEventComments;
        private RichTextBox textEventComments;
        private TextBox textEventPressure;
        private TextBox textEventRTD;
        private CheckBox checkEventGradStop;
        private CheckBox checkEventRTD;
        private CheckBox checkEventTemperature;
        private TextBox textEventTemperature;
        private CheckBox checkEventDateTime;
        private CheckBox checkEventPressure;
        private CheckBox checkEventName;
        private TextBox textEventTVD2;
        private Label labelEventTVD2;
        private TextBox textEventTVD1;
        private Label labelEventTVD1;
        private TextBox textEventMD2;
        private Label labelEventMD2;
        private TextBox textEventMD1;
        private Label labelEventMD1;
        private Label labelTVDCalculator;
        private TextBox textEventTVD;
        private CheckBox checkEventTVD;
        private TextBox textEventMD;
        private CheckBox checkEventMD;
        private TextBox textEventHours;
        private Label labelEventHours;
        private Button buttonEventBuild;
        private TextBox textEventBuild;
        private CheckBox checkEventBuild;
        private Label labelAddEvent;
        private Button buttonAddEvent;
        private ComboBox comboTVDCalcUnit;
        private ComboBox comboMDUnit;
        /// <summary>
        /// The four event-grid columns and the four PDF-grid columns further down are held as typed
        /// fields. Code can therefore reach a column by reference instead of by a hard-coded index,
        /// which would break if the column order changed.
        /// </summary>
        private DataGridViewTextBoxColumn dgvEventsColumnEventsuid;
        private DataGridViewTextBoxColumn dgvEventsColumnFileTime;
        private DataGridViewTextBoxColumn dgvEventsColumnDateTime;
        private DataGridViewTextBoxColumn dgvEventsColumnName;
        private Button buttonTVDCalculator;
        private Panel panelPrintReport;
        private Label labelPrintReport;
        private Label labelCreatePDF;
        private Button buttonCreatePDF;
        private CheckBox checkTitlePage;
        private TextBox textDataPages;
        private CheckBox checkDataPages;
        private CheckBox checkEventOffBottom;
        private CheckBox checkEventOnBottom;
        private CheckBox checkEventShutIn;
        private DataGridView dataGridViewPDF;
        private Label labelAddPDF;
        private Button buttonAddPDF;
        private Label labelPDFMoveDown;
        private Button buttonPDFMoveDown;
        private Label labelPDFMoveUp;
        private Button buttonPDFMoveUp;
        /// <summary>
        /// openPDF and savePDF are file dialogs kept as fields, not created per call. Their filter
        /// and file-name settings therefore persist on the object between uses.
        /// </summary>
        private OpenFileDialog openPDF;
        private DataGridViewCheckBoxColumn dgvPDFColumnInclude;
        private DataGridViewTextBoxColumn dgvPDFColumnPage;
        private DataGridViewTextBoxColumn dgvPDFColumnName;
        private DataGridViewTextBoxColumn dgvPDFColumnFileName;
        private SaveFileDialog savePDF;
        /// <summary>
        /// AxAcroPDF is an ActiveX wrapper generated for a COM control. Creating it depends on that
        /// COM control being installed and registered on the machine running the form.
        /// </summary>
        private AxAcroPDF axAcroPDF;
        private Panel panelSetupPSG;
        private Label labelSetupPSG;
        private Label labelSetupCancel;
        private Button buttonSetupCancel;
        private Label labelSetupSave;
        private Button buttonSetupSave;
        private ComboBox comboDisplay;
        private ComboBox comboSortBy;
        private Label label1;
        private Label labelSearchDB;
        private Label labelDisplayDB;
        private Label labelSortDB;
        private TextBox textSearchDB;
        private RichTextBox textNotes;
        private Label labelNotes;
        private Label textGagueSN;
        private Label labelGaugeSN;
        private Label labelFileName;
        private TextBox textFileName;
        private TextBox textGaugePosition;
        private Label labelWellName;
        private Label labelGaugePosition;
        private TextBox textWellName;
        private TextBox textSurveyType;
        private Label labelUWI;
        private Label labelSurveyType;
        private TextBox textUWI;
        private TextBox textCompany;
        private Label labelField;
        private Label labelCompany;
        private TextBox textField;
        private TextBox textFormation;
        private Label labelFormation;
        private Panel panelPrintDialog;
        private CheckBox checkGradientPlot;
        private CheckBox checkDifferentialPlot;
        private CheckBox checkLinearPlot;
        private CheckBox checkGradientsPage;
        private CheckBox checkEventsPage;
        private ComboBox comboPaperSize;
        private Label labelPaperSize;
        private ComboBox comboSelectPrinter;
        private Label labelSelectPrinter;
        private Label labelCreatePrintPDF;
        private Label labelPrintCancel;
        private Button buttonPDF;
        private Button buttonPrintCancel;
        private Label labelPrint;
        private Button buttonPrint;
        private Label labelPrintDetails;
        private CheckBox checkMiniPlotPage;
        private TextBox textMiniDataPages;
        private CheckBox checkMiniDataPages;
        private CheckBox checkMiniTitlePage;
        private TextBox textMiniTitlePage;
        private Label labelGaugeName;
        private TextBox textGaugeName;
        private Label textPSGGaugeSN;
        private TextBox textUserPhone;
        private Label labelGSMUserPhone;
        private Label textTestConnection;
        private Label labelTestConnection;
        private Label labelGSMCellular;
        private Label textBatteryDays;
        private Label labelBatteryDays;
        private Panel panelCellular;
        private ComboBox comboCellOnRateTx;
        private ComboBox comboCellOnRate;
        private TextBox textCellHighPAlarm;
        private TextBox textCellLowPAlarm;
        private Label labelGPS;
        private Label labelGSMMessageRate;
        private Label labelCellHighPAlarm;
        private ComboBox comboCellLowPAlarmTx;
        private ComboBox comboCellHighPAlarmTx;
        private Label labelCellLowPAlarm;
        private ComboBox comboCellAlarmRate;
        private Label labelGSMAlarmRepeatRate;
        private Panel panelBluetooth;
        private ComboBox comboBTState;
        private Label labelBTState;
        private Label labelBluetooth;
        private Panel panelGPS;
        private ComboBox comboGPSState;
        private Label labelGPSState;
        private Panel panelDisplay;
        private Label labelDispBkOffTime;
        private TextBox textDispOffTime;
        private Label labelDispBkOnTime;
        private TextBox textDispOnTime;
        private ComboBox comboDispState;
        private Label labelDispState;
        private Label labelDisplay;
        private Label labelDispOrientation;
        private ComboBox comboDispOrientation;
        private Panel panelDisp;
        private Panel panelBTMomOn;
        private TextBox textBTOnTime;
        private Label labelBTOnTime;
        private Label labelBTOffTime;
        private TextBox textBTOffTime;
        private Label labelBTPin;
        private TextBox textBTPin;
        private Panel panelCustomMsgBox;
        private Panel panelCustomMsgBoxButtons;
        private Label labelCustMsgBox;
        private Button buttonCustMsgCancel;
        private Button buttonCustMsgOverwrite;
        private Button buttonCustMsgSaveAs;
        private Panel panelSetupAxes;
        private Label labelSetupAxes;
        private Label labelSetupAxesCancel;
        private Button buttonSetupAxesCancel;
        private Label labelSetupAxesPlot;
        private Button buttonSetupAxesPlot;
        private DateTimePicker dateTimeSetupAxesTimeMin;
        private GroupBox groupBoxSetupAxesTime;
        private Label labelSetupAxesTimeMax;
        private DateTimePicker dateTimeSetupAxesTimeMax;
        private Label labelSetupAxesTimeMin;
        private Label labelSetupAxesTimeInterval;
        private TextBox textSetupAxesTimeInterval;
        private GroupBox groupBoxSetupAxesTemp;
        private TextBox textSetupAxesTempMin;
        private TextBox textSetupAxesTempMax;
        private Label labelSetupAxesTempMax;
        private Label labelSetupAxesTempMin;
        private GroupBox groupBoxSetupAxesPress;
        private TextBox textSetupAxesPressMin;
        private TextBox textSetupAxesPressMax;
        private Label labelSetupAxesPressInt;
        private TextBox textSetupAxesPressInt;
        private Label labelSetupAxesPressMax;
        private Label labelSetupAxesPressMin;
        private Label labelSetupAxesNote;
        private Label labelSetupAxesTempInt;
        private ComboBox comboSetupAxesTimeInterval;
        private TextBox textSetupAxesTempInt;
        private Button buttonSetupConnection;
        private Panel panelBluetoothLive;
        private Label labelBTLiveHeader;
        private SplitContainer splitContainerBTLive;
        private FlowLayoutPanel flowLayoutLiveMode;
        private Panel panelBTLiveHeader;
        /// <summary>
        /// Devices 1 to 8 each repeat the same set of fields: a panel, memory, battery and clock
        /// labels, RTD, temperature and pressure check boxes, a button, a name label, and a
        /// ShapeContainer holding five RectangleShape fields. Per-device code therefore has eight
        /// parallel sets of names to address.
        /// </summary>
        private Panel panelBTDevice1;
        private Label labelDeviceName1;
        private TextBox textPlotDuration;
        private Label labelPlotDuration;
        private CheckBox checkRTDBTDevice1;
        private CheckBox checkTempBTDevice1;
        private CheckBox checkPressBTDevice1;
        /// <summary>
        /// chartBTLive comes from System.Windows.Forms.DataVisualization.Charting. Its series and
        /// axes live on the chart object, so the live plot state is held in this control.
        /// </summary>
        private Chart chartBTLive;
        private Label labelMemBTDevice1;
        private Label labelBattBTDevice1;
        private Label labelClockBTDevice1;
        /// <summary>
        /// The Timer type is written in full because System.Threading is also imported and defines
        /// its own Timer, so the short name would be ambiguous. This Windows Forms timer raises
        /// Tick on the UI thread, which means handlers can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer btLiveTimer;
        /// <summary>
        /// PowerPacks shapes are drawn only inside a ShapeContainer. Each RectangleShape field in a
        /// device block must therefore belong to that block's container, for example rectMemDevice1
        /// to shapeContainer1.
        /// </summary>
        private ShapeContainer shapeContainer1;
        private RectangleShape rectMemDevice1;
        private RectangleShape rectMemBackDevice1;
        private RectangleShape rectBattDevice1;
        private RectangleShape rectBattPosDevice1;
        private RectangleShape rectBattBackDevice1;
        private Button buttonBTDevice1;
        private Panel panelBTDevice2;
        private Label labelMemBTDevice2;
        private Label labelBattBTDevice2;
        private Label labelClockBTDevice2;
        private CheckBox checkRTDBTDevice2;
        private CheckBox checkTempBTDevice2;
        private CheckBox checkPressBTDevice2;
        private Button buttonBTDevice2;
        private Label labelDeviceName2;
        private ShapeContainer shapeContainer2;
        private RectangleShape rectMemDevice2;
        private RectangleShape rectMemBackDevice2;
        private RectangleShape rectBattDevice2;
        private RectangleShape rectBattPosDevice2;
        private RectangleShape rectBattBackDevice2;
        private Panel panelBTDevice3;
        private Label labelMemBTDevice3;
        private Label labelBattBTDevice3;
        private Label labelClockBTDevice3;
        private CheckBox checkRTDBTDevice3;
        private CheckBox checkTempBTDevice3;
        private CheckBox checkPressBTDevice3;
        private Button buttonBTDevice3;
        private Label labelDeviceName3;
        private ShapeContainer shapeContainer3;
        private RectangleShape rectMemDevice3;
        private RectangleShape rectMemBackDevice3;
        private RectangleShape rectBattDevice3;
        private RectangleShape rectBattPosDevice3;
        private RectangleShape rectBattBackDevice3;
        private Panel panelBTDevice4;
        private Label labelMemBTDevice4;
        private Label labelBattBTDevice4;
        private Label labelClockBTDevice4;
        private CheckBox checkRTDBTDevice4;
        private CheckBox checkTempBTDevice4;
        private CheckBox checkPressBTDevice4;
        private Button buttonBTDevice4;
        private Label labelDeviceName4;
        private ShapeContainer shapeContainer4;
        private RectangleShape rectMemDevice4;
        private RectangleShape rectMemBackDevice4;
        private RectangleShape rectBattDevice4;
        private RectangleShape rectBattPosDevice4;
        private RectangleShape rectBattBackDevice4;
        private Panel panelBTDevice5;
        private Label labelMemBTDevice5;
        private Label labelBattBTDevice5;
        private Label labelClockBTDevice5;
        private CheckBox checkRTDBTDevice5;
        private CheckBox checkTempBTDevice5;
        private CheckBox checkPressBTDevice5;
        private Button buttonBTDevice5;
        private Label labelDeviceName5;
        private ShapeContainer shapeContainer5;
        private RectangleShape rectMemDevice5;
        private RectangleShape rectMemBackDevice5;
        private RectangleShape rectBattDevice5;
        private RectangleShape rectBattPosDevice5;
        private RectangleShape rectBattBackDevice5;
        private Panel panelBTDevice6;
        private Label labelMemBTDevice6;
        private Label labelBattBTDevice6;
        private Label labelClockBTDevice6;
        private CheckBox checkRTDBTDevice6;
        private CheckBox checkTempBTDevice6;
        private CheckBox checkPressBTDevice6;
        private Button buttonBTDevice6;
        private Label labelDeviceName6;
        private ShapeContainer shapeContainer6;
        private RectangleShape rectMemDevice6;
        private RectangleShape rectMemBackDevice6;
        private RectangleShape rectBattDevice6;
        private RectangleShape rectBattPosDevice6;
        private RectangleShape rectBattBackDevice6;
        private Panel panelBTDevice7;
        private Label labelMemBTDevice7;
        private Label labelBattBTDevice7;
        private Label labelClockBTDevice7;
        private CheckBox checkRTDBTDevice7;
        private CheckBox checkTempBTDevice7;
        private CheckBox checkPressBTDevice7;
        private Button buttonBTDevice7;
        private Label labelDeviceName7;
        private ShapeContainer shapeContainer7;
        private RectangleShape rectMemDevice7;
        private RectangleShape rectMemBackDevice7;
        private RectangleShape rectBattDevice7;
        private RectangleShape rectBattPosDevice7;
        private RectangleShape rectBattBackDevice7;
        private Panel panelBTDevice8;
        private Label labelMemBTDevice8;
        private Label labelBattBTDevice8;
        private Label labelClockBTDevice8;
        private CheckBox checkRTDBTDevice8;
        private CheckBox checkTempBTDevice8;
        private CheckBox checkPressBTDevice8;
        private Button buttonBTDevice8;
        private Label labelDeviceName8;
        private ShapeContainer shapeContainer8;
        private RectangleShape rectMemDevice8;
        private RectangleShape rectMemBackDevice8;
        private RectangleShape rectBattDevice8;
        private RectangleShape rectBattPosDevice8;
        private RectangleShape rectBattBackDevice8;
        private Button buttonLivePlotDuration;
        private Button buttonSetupSWRM;
        /// <summary>
        /// thisMode is an instance field that starts at 0, so each new PlotDialog begins in mode 0
        /// whatever an earlier dialog was left in.
        /// </summary>
        public int thisMode = 0;
        /// <summary>
        /// These string fields are static. Their values are shared by every PlotDialog instance and
        /// outlive a closed form for the life of the application domain. Any that has not been
        /// assigned is null, not empty, so string operations on it need a null check.
        /// </summary>
        public static string search_str;
        public static string sort_str;
        public static string juid;
        public static string depthuid;
        public static string repuid;
        public static string editEUID;
        /// <summary>
        /// min_press is static and starts at 0.0 until something assigns it.
        /// </summary>
        public static double min_press;
        /// <summary>
        /// new_event and rtd_en are per-instance and default to false when the form object is
        /// created.
        /// </summary>
        public bool new_event;
        public bool rtd_en;
        /// <summary>
        /// display_str is an int despite its name, and it is the one counter here that starts at 1
        /// rather than 0.
        /// </summary>
        public int display_str = 1;
        /// <summary>
        /// These static report flags all start false. title and pages start null, so a fresh
        /// process has no page types selected until code sets them.
        /// </summary>
        public static bool titlePage;
        public static bool dataPage;
        public static bool plotPage;
        public static bool createPDF;
        public static bool gradPage;
        public static string title;
        public static string pages;
        /// <summary>
        /// The three static test flags default to false and, being static, are seen by every
        /// PlotDialog instance.
        /// </summary>
        public static bool testConnection;
        public static bool testSIMPIN;
        public static bool testBTSlaves;
        /// <summary>
        /// These static strings start as string.Empty rather than null. Reading Length or
        /// concatenating them is safe until something assigns null. APNAuthType below is a static
        /// int with a default of 0.
        /// </summary>
        public static string WebServer = string.Empty;
        public static string APNName = string.Empty;
        public static string APNUserName = string.Empty;
        public static string APNPassword = string.Empty;
        public static string APNDNS1 = string.Empty;
        public static string APNDNS2 = string.Empty;
        public static string APNStaticIP = string.Empty;
        public static int APNAuthType;
        /// <summary>
        /// showSIMPIN is initialized to false explicitly, which is the same value it would get by
        /// default.
        /// </summary>
        public bool showSIMPIN = false;
        /// <summary>
        /// The four setupPSG fields are per-instance numbers that start at 0 (or 0.0 for
        /// setupPSGMinPress) each time a PlotDialog is constructed.
        /// </summary>
        public int setupPSGFixedRate;
        public int setupPSGPUnit;
        public int setupPSGTUnit;
        public double setupPSGMinPress;
        /// <summary>
        /// printBasicPdf starts true while createBasicPdf defaults to false. A new form therefore
        /// has the first flag set and the second cleared until code changes them.
        /// </summary>
        public bool printBasicPdf = true;
        public bool createBasicPdf;
        /// <summary>
        /// custMsgBoxValue and custMsgBoxTitle are static. A value stored through one instance is
        /// read back unchanged through any other, and it stays until overwritten.
        /// </summary>
        public static int custMsgBoxValue;
        public static string custMsgBoxTitle;
        /// <summary>
        /// setupAxesChanged starts false. The nine doubles below form three Min, Max and Int
        /// triples for X, Y and Y2, and each starts at 0.0. Before assignment every triple
        /// therefore describes a range from 0 to 0 with an interval of 0.
        /// </summary>
        public static bool setupAxesChanged;
        public static double setupXMin;
        public static double setupXMax;
        public static double setupXInt;
        public static double setupYMin;
        public static double setupYMax;
        public static double setupYInt;
        public static double setupY2Min;
        public static double setupY2Max;
        public static double setupY2Int;
        /// <summary>
        /// livePlotDuration is per-instance and starts at 0 until assigned.
        /// </summary>
        public int livePlotDuration;

        /// <summary>
        /// Overrides the Dispose(bool) hook of the standard dispose pattern. The public Dispose()
        /// reaches it with disposing set to true, while a finalizer passes false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on the true path, because during finalization they
            // may already have been finalized. The null test covers a form whose components
            // container was never created.
            if (disposing && (this.components != null))
            {
                // Disposing the container disposes every component that was added to it, releasing
                // them all with one call.
                this.components.Dispose();
            }
            // The base call runs on both paths, so the Form still releases its window handle and
            // disposes its child controls, including the panels, grids and charts declared above.
            base.Dispose(disposing);
        }
    }
}
