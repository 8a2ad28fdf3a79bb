/*
 * Part of the main window class that declares its process-wide static state and its private
 * control fields, and releases its components container on disposal. The static fields hold gauge
 * flags and levels, file and search strings, report values, display formats, unit indices and
 * cultures, and can be read and written from any class without a MainForm instance. Constants give
 * device-type codes and Windows device-change message values, and a gdi32 import exposes BitBlt
 * for copying pixels between device contexts.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.PowerPacks;

using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each public static flag is one value for the whole process, not one per form, so a
        /// change made by any window is seen by every other reader.
        /// </summary>
        public static bool gauge_test = false;  // flag for running in gauge test mode
        public static bool pz_en = false;   // flag to enable Panaz tool if displayable in live mode
        public static bool qd_en = false;   // flag to enable Quartzdyne tool if displayable in live mode
        public static bool rtd_en = false;  // flag to enable RTD sensor if installed in Panaz tool
        public static bool autoup = false;	// flag for auto upload at completion of download
        public static bool zoom_out_flag = false;   // for chart zoom-out
        public static bool zoom2_out_flag = false;  // for chart2 zoom-out
        public static bool newProdInt = false;  // flag for when creating new production interval
        public static bool already_backed = false;   // flag to determine if database was backed up already
        public static bool bluetooth_gauge = false; // flag for connecting to gauge via bluetooth
        public static bool busy_bluetooth_gauge = false; // flag while a setup is sent to a bluetooth gauge
        /// <summary>
        /// Typed as object, so any value can be stored here; null is its starting state.
        /// </summary>
        public static object dashViewCSN = null; // cleared by the chart window's time fix
        /// <summary>
        /// The five Bluetooth fields have no initializers, so they start as false and 0; a
        /// btDongleState of 0 equals DEVICE_NONE.
        /// </summary>
        public static bool btScan;
        public static bool btScanning;
        public static bool btServiceDongleRemoved;
        public static int btPausedHandle;
        public static int btDongleState;

        /// <summary>
        /// Four distinct compile-time codes, 0 to 3, suited to == tests or a switch; DEVICE_NONE is
        /// 0, the same as the default of an int that was never set.
        /// </summary>
        public const int DEVICE_NONE = 0;
        public const int DEVICE_BT820 = 1;
        public const int DEVICE_BT900 = 2;
        public const int DEVICE_STACK = 3;

        /**** GAUGE PARAMETERS ****/
        /// <summary>
        /// Both levels start at zero until a gauge reports real values.
        /// </summary>
        public static double batt_lvl = 0;                        // battery usage
        /// <summary>
        /// As a double, the level can carry fractional values rather than whole steps.
        /// </summary>
        public static double mem_lvl = 0;                         // flash memory usage 
        // KGA trip point settings:
        public static double gauge_press = 0.0;                   // maximum Pressure limit of gauge
        public static double cur_press_trig = 0.0;                //  most current pressure trigger

        /// <summary>
        /// These strings start as "" rather than null, so Length, comparisons or concatenation on
        /// them do not throw before a real value is stored.
        /// </summary>
        public static string drop_name = "";	// store drop file name for possibility of overwrite
        public static string cur_dir = "";
        public static int no_drives = 0;       // # of flash memory drive instances
        public static string file_download = "";

        /// <summary>
        /// Empty strings here mean no search text and no sort text have been set yet.
        /// </summary>
        public static string search_str = "";
        public static string sort_str = "";

        /// <summary>
        /// Without initializers both export values start at 0.0.
        /// </summary>
        public static double exportPosition;
        public static double exportSize;

        /**** ASCII IMPORT ****/
        public static int asc_header = 0;      // bool for having column headers in ascii file

        /**** REPORTS ****/
        // Equipment info:
        public static double valKB = 0.0;        // Kelly's Bushing value
        // Well Info:
        public static double valCF = 0.0;        // U-tube factor
        /// <summary>
        /// Report values start at 0.0, so arithmetic on them before a report supplies values uses
        /// zero instead of failing.
        /// </summary>
        public static double valGL = 0.0;        // Gas lift valve depth

        /**** DISPLAY SETTINGS ****/
        public static int display_str = 0;     // store sort/display state for use in treeView processing
        /// <summary>
        /// Custom .NET date format: M and d print without a leading zero and yyyy prints four
        /// digits, so the fifth of March formats as "3/5/" plus the year; "/" is the date separator
        /// of whichever culture is passed to the formatting call.
        /// </summary>
        public static string date_frmt = "M/d/yyyy";
        /// <summary>
        /// H is a 24-hour value without a leading zero, while mm and ss always have two digits, so
        /// 2:07:09 PM formats as "14:07:09" and 9:05:03 AM as "9:05:03"; ":" is the culture's time
        /// separator.
        /// </summary>
        public static string time_frmt = "H:mm:ss";

        /**** SYSTEM ****/
        // Starts culture info:
        public static System.Globalization.CultureInfo curCI = CultureInfo.CurrentUICulture;
        /// <summary>
        /// A fixed en-US culture gives "." as the decimal separator and "/" as the date separator
        /// whatever the user's locale, so text formatted or parsed with it stays the same on every
        /// machine.
        /// </summary>
        public static System.Globalization.CultureInfo enCI = new CultureInfo("en-US");

        /// <summary>
        /// Unlike the strings above, these start as null, so a reader must check for null before
        /// calling string members on them.
        /// </summary>
        public static string searchDB = null;   // for searching in database
        public static string rep_search = null; // for searching in report database

        /// <summary>
        /// The three unit selections start at 0, the first entry of a zero-based selection index.
        /// </summary>
        public static int p_unit = 0; // storage for selection changed
        public static int t_unit = 0; // storage for selection changed
        public static int d_unit = 0; // storage for selection changed

        /// <summary>
        /// Unassigned, date_trig holds default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        public static DateTime date_trig;

        /// <summary>
        /// A ThreadStart holds a parameterless void method that a Thread runs; this static field is
        /// null until a method is assigned.
        /// </summary>
        private static ThreadStart fr;

        /// <summary>
        /// BitBlt copies a nWidth by nHeight block of pixels from position (nXSrc, nYSrc) in the
        /// source device context to (nXDest, nYDest) in the destination; dwRop is the
        /// raster-operation code that decides how source and destination pixels combine.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        /// <summary>
        /// A Bitmap wraps a GDI+ image resource; the field is null until a bitmap is assigned.
        /// </summary>
        private System.Drawing.Bitmap memoryImage;

        /// <summary>
        /// In Win32 terms, 537 is 0x0219, the message sent to top-level windows when hardware
        /// configuration changes; 7 is the wParam value meaning a device was added to or removed
        /// from the system.
        /// </summary>
        private const int WM_DEVICECHANGE = 537;
        private const int DBT_DEVNODES_CHANGED = 7;

        // Form controls:
        private SplitContainer splitHeader;
        /// <summary>
        /// Control fields are private, so other classes reach these controls only through
        /// MainForm's own members; each field is null until a control is assigned to it.
        /// </summary>
        private PictureBox pictureLogo;
        private SplitContainer splitMenu;
        private Label labelHeader;
        private Label labelMenuMain;
        private Panel panelGauge;
        private Button buttonDownloadJob;
        private Label labelConfiguration;
        private Label labelStatus;
        private Button btnMenuGauge;
        private Button btnMenuDatabase;
        private Button buttonEndJob;
        private Button buttonStartJob;
        private Button buttonProgram;
        private Button buttonGaugeInfo;
        private Button buttonDeleteJob;
        private Label labelEndJob;
        private Label labelStartJob;
        private Label labelProgram;
        private Label labelGaugeInfo;
        private Label labelDeleteGaugeJob;
        private Label labelRefresh;
        private Label labelClock;
        private Label labelTemperature;
        private Label labelPressureValue;
        private Label labelPressure;
        private Label labelClockValue;
        private Label labelTemperatureValue;
        private Label labelBattery;
        private Label labelMemoryDays;
        private Label labelBatteryDays;
        private Label labelMemoryValue;
        private Label labelBatteryValue;
        private ListBox listGaugeData;
        private Label labelGaugeJobs;
        private Label labelMemory;
        /// <summary>
        /// PowerPacks RectangleShape objects are drawn only after they are added to a
        /// ShapeContainer's Shapes collection, which hosts them on a control.
        /// </summary>
        private ShapeContainer shapeContainer1;
        private RectangleShape shapeBattTop;
        private RectangleShape shapeMemoryTotal;
        private RectangleShape shapeBattTotal;
        private RectangleShape shapeMemory;
        private RectangleShape shapeBattery;
        private TextBox textFixedRate;
        private RadioButton radioVariableRate;
        private RadioButton radioFixedRate;
        private TextBox textPressureTrigger;
        private Label labelPressureTrigger;
        private DataGridView dgvVariableRate;
        private Label labelTemperatureUnit;
        private Label labelPressureUnit;
        private Panel panelSmartDrop;
        private Label labelCurrentStatus;
        /// <summary>
        /// Written in full because System.Threading, which is also imported, defines its own Timer;
        /// the Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timerKC3;
        private RichTextBox textPrintDiag;
        /// <summary>
        /// A PrintDocument produces output by raising PrintPage once per page, and the handler sets
        /// HasMorePages to ask for another; PrintDialog lets the user choose the printer settings
        /// for the document.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printConfiguration;
        private PrintDialog printDialogConfig;
        private ContextMenuStrip contextVariableRate;
        private ToolStripMenuItem insertToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem removeAllToolStripMenuItem;
        /// <summary>
        /// A ContextMenuStrip shows its items only for a control whose ContextMenuStrip property
        /// refers to it, or when shown explicitly.
        /// </summary>
        private ContextMenuStrip contextGaugeData;
        private ToolStripMenuItem downloadToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem deleteAllToolStripMenuItem;
        private CheckBox checkHeader;
        private Panel panelColumnSeperation;
        private RadioButton radioTab;
        private RadioButton radioSpace;
        private RadioButton radioComma;
        private Label labelColumnSeperation;
        private Panel panelElapsedTime;
        private RadioButton radioHours;
        private RadioButton radioSeconds;
        private Label labelElapsedTimeFormat;
        private Label labelColumn5;
        private Label labelColumn4;
        private Label labelColumn3;
        private Label labelColumn1;
        private Label labelColumn2;
        private Label labelSettingsTemperatureUnit;
        private Label labelSettingsPressureUnit;
        private Label labelTimeFormat;
        private Label labelDateFormat;
        private Label labelExport;
        private Button buttonExport;
        private Label labelSettings;
        private Label labelDropFile;
        /// <summary>
        /// OpenFileDialog and SaveFileDialog return the chosen path in FileName only when
        /// ShowDialog returns DialogResult.OK.
        /// </summary>
        private OpenFileDialog openImportFile;
        private Panel panelSettings;
        private Panel panelCalibration;
        private DataGridView dataGridViewCalibration;
        private RichTextBox textCalibration;
        private Label labelCalDelete;
        private Label labelCalCancel;
        private Label labelCalApply;
        private Button buttonCalDelete;
        private Button buttonCalCancel;
        private Button buttonCalApply;
        private Label labelCalibrations;
        private Panel panelASCII;
        private ContextMenuStrip contextDBMenu;
        private ToolStripMenuItem toolStripMenuItemChangeCal;
        private Label labelStartDateTime;
        private DateTimePicker dateTimePickerASCII;
        private Label labelASCIISN;
        private TextBox textASCIISN;
        private DataGridView dataGridViewASCII;
        private Panel panelASCIIDelimiter;
        private RadioButton radioASCIISemicolon;
        private RadioButton radioASCIITab;
        private RadioButton radioASCIISpace;
        private RadioButton radioASCIIComma;
        private Label labelASCIIDelimiter;
        private RichTextBox textASCIIPreview;
        private Label labelASCIICancel;
        private Button buttonASCIICancel;
        private Label labelLinesToParse;
        private TextBox textLinesToParse;
        private Label labelASCIIApply;
        private Button buttonASCIIApply;
        private Label labelImportASCII;
        private SaveFileDialog saveExportFile;
        private Label labelDepthUnit;
        /// <summary>
        /// One ToolTip component serves many controls, each given its text through SetToolTip.
        /// </summary>
        private ToolTip toolTipMainForm;
        private Button btnMenuSettings;
        private Panel panelReport;
        private Label labelDeleteCancelReport;
        private Button buttonDeleteCancelReport;
        private Label labelEditSaveReport;
        private Button buttonEditSaveReport;
        private PictureBox pictureServiceLogo;
        private Button buttonServiceLogo;
        private Label labelServiceAddress;
        private TextBox textServiceAddress;
        private Label labelServiceName;
        private TextBox textServiceName;
        private Label labelServiceCompanyInfo;
        private TabControl tabReportInfo;
        private TabPage tabPageWellInfo;
        private ComboBox comboWellInnerCasingUnit;
        private Label labelWellCompanyName;
        private ComboBox comboWellOuterTubingUnit;
        private TextBox textWellCompanyName;
        private ComboBox comboWellInnerTubingUnit;
        private TextBox textWellCompanyAddress;
        private ComboBox comboGLUnit;
        private Label labelWellCompanyAddress;
        private ComboBox comboCFUnit;
        private TextBox textWellWellName;
        private ComboBox comboKBUnit;
        private Label labelWellWellName;
        private Label labelWellInnerCasing;
        private TextBox textWellUWI;
        private TextBox textWellInnerCasing;
        private Label labelWellUWI;
        private Label labelWellOuterTubing;
        private TextBox textWellField;
        private TextBox textWellOuterTubing;
        private Label labelWellField;
        private Label labelWellInnerTubing;
        private TextBox textWellFormation;
        private TextBox textWellInnerTubing;
        private Label labelWellFormation;
        private Label labelWellGL;
        private TextBox textWellLicense;
        private TextBox textWellGL;
        private Label labelWellLicense;
        private Label labelWellCF;
        private Label labelWellType;
        private Label labelWellDrill;
        private Label labelWellStatus;
        private TextBox textWellCF;
        private ComboBox comboWellStatus;
        private Label labelWellPacker;
        private ComboBox comboWellType;
        private Label labelWellKB;
        private ComboBox comboWellDrill;
        private Label labelWellTubing;
        private Label labelWellFlow;
        private TextBox textWellKB;
        private ComboBox comboWellPacker;
        private ComboBox comboWellTubing;
        private ComboBox comboWellFlow;
        private TabPage tabPageTestInfo;
        private Label labelSerco;
        private TextBox textSerco;
        private ComboBox comboSurfaceTempUnit;
        private Label labelTestType;
        private ComboBox comboFinalCasingPressUnit;
        private TextBox textTestType;
        private ComboBox comboFinalTubingPressUnit;
        private Label labelTestPurpose;
        private ComboBox comboInitCasingPressUnit;
        private ComboBox comboH2S;
        private ComboBox comboInitTubingPressUnit;
        private Label labelH2S;
        private ComboBox comboTestPurpose;
        private Label labelSurfaceTemp;
        private TextBox textSurfaceTemp;
        private TextBox textInitTubingPress;
        private Label labelFinalCasingPress;
        private Label labelInitTubingPress;
        private TextBox textFinalCasingPress;
        private TextBox textInitCasingPress;
        private Label labelFinalTubingPress;
        private Label labelInitCasingPress;
        private TextBox textFinalTubingPress;
        private TabPage tabPageProdInt;
        private TabPage tabPageGaugeInfo;
        private TabControl tabPageGauge;
        private DataGridView dataGridViewReport;
        private PictureBox pictureSearchReportDB;
        private TextBox textSearchReportDB;
        private Label labelNewAddReport;
        private Button buttonNewAddReport;
        private Label labelReports;
        private OpenFileDialog openFileDialogLogo;
        private Label labelPlotReport;
        private Button buttonPlotReport;
        private TreeView treeViewJobDB;
        private Label labelCopyRemoveReport;
        private Button buttonCopyRemoveReport;
        private Label labelFinalDepthUnit;
        private ComboBox comboFinalDepthUnit;
        private DataGridView dataGridViewProdInt;
        private Label labelAddEvent;
        private Button buttonAddProdInt;
        private Label labelDelCancelProdInt;
        private Button buttonDelCancelProdInt;
        private Label labelEditSaveProdInt;
        private Button buttonEditSaveProdInt;
        private Button buttonTopTVDCalc;
        private ComboBox comboTVDCalcUnit;
        private ComboBox comboMDUnit;
        private TextBox textTopTVD;
        private TextBox textTopMD;
        private TextBox textTopTVD2;
        private Label labelTopTVD2;
        private TextBox textTopTVD1;
        private Label labelTopTVD1;
        private TextBox textTopMD2;
        private Label labelTopMD2;
        private TextBox textTopMD1;
        private Label labelTopMD1;
        private Label labellabelTopTVDCalc;
        private GroupBox groupProdIntBase;
        private Label labelBaseTVD;
        private Label labelBaseMD;
        private Label label5;
        private Button buttonBaseTVDCalc;
        private Label labelBaseMD1;
        private TextBox textBaseMD1;
        private Label labelBaseMD2;
        private TextBox textBaseTVD;
        private TextBox textBaseMD2;
        private TextBox textBaseMD;
        private Label labelBaseTVD1;
        private TextBox textBaseTVD2;
        private TextBox textBaseTVD1;
        private Label labelBaseTVD2;
        private GroupBox groupProdIntTop;
        private Label labelTopTVD;
        private Label labelTopMD;
        private Label labelFinalReport;
        private Button buttonFinalReport;
        private Label labelServicePhone;
        private TextBox textServicePhone;
        private TabPage tabPageComments;
        private RichTextBox textComments;
        private Label labelTubingDepth;
        private TextBox textTubingDepth;
        private ComboBox comboTubingDepthUnit;
        private DataGridViewTextBoxColumn dgvProdIntColumnUID;
        private DataGridViewTextBoxColumn dgvProdIntColumnName;
        private Label labelDecimal;
        private TextBox textDecimal;
        private Label label1;
        private Button buttonExportKC3;
        private Label labelExportFilter;
        private TextBox textExportFilter;
        private Button buttonSetColor;
        private ComboBox comboPBTDepthUnit;
        private TextBox textPBTDepth;
        private Label labelPBTDepth;
        private ToolStripMenuItem toolStripMenuItemNoSmooth;
        private Label labelSetup;
        private Button buttonSetup;
        /// <summary>
        /// These two text columns belong to a DataGridView; their cell values are objects and must
        /// be converted before numeric use.
        /// </summary>
        private DataGridViewTextBoxColumn rate;
        private DataGridViewTextBoxColumn duration;
        private SplitContainer splitVarRate;
        private ComboBox comboGaugePressUnit;
        private ComboBox comboGaugeTempUnit;
        private TextBox textOverrunRate;
        private Label labelOverrunRate;
        private Panel panelDatabase;
        private Label labelSearchDB;
        private Label labelDisplayDB;
        private Label labelSortDB;
        private Label labelImport;
        private Button buttonImport;
        private TreeView treeViewDB;
        private RichTextBox textNotes;
        private Label labelNotes;
        /// <summary>
        /// Despite the text prefix this is a Label, so it only displays a value and takes no typed
        /// input.
        /// </summary>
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
        private TextBox textSearchDB;
        private Label labelPlot;
        private Label labelDelete;
        private Label labelEdit;
        private Button buttonPlot;
        private Button buttonDelete;
        private Label labelJobInformation;
        private Button buttonEdit;
        private Label labelSaveSettings;
        private Button buttonSaveSettings;
        private ComboBox comboDisplay;
        private ComboBox comboSortBy;
        private Label labelDatabase;
        private Label labelRawData;
        private Label labelParsedData;
        private Label labelCalData;
        private Label labelCalsInDatabase;
        private ComboBox comboDateFormat;
        private ComboBox comboTempUnit;
        private ComboBox comboPressUnit;
        private ComboBox comboTimeFormat;
        private ComboBox comboDepthUnit;
        private Label labelPrintColor;
        private ComboBox comboColumn1;
        private ComboBox comboColumn5;
        private ComboBox comboColumn4;
        private ComboBox comboColumn3;
        private ComboBox comboColumn2;
        private Button btnMenuReports;
        private ToolStripMenuItem resetDataToolStripMenuItem;
        private ContextMenuStrip contextSettingsLogo;
        private ToolStripMenuItem clearToolStripMenuItem;
        private RadioButton radioDays;
        private Label labelASCIIAtmPress;
        private TextBox textASCIIAtmPress;
        private Label labelRTDTemperatureValue;
        private Label labelRTDTemperature;
        /// <summary>
        /// A CheckBox reports its state through Checked, and CheckedChanged fires whenever that
        /// state changes, whether by the user or by code.
        /// </summary>
        private CheckBox checkRTDEnable;
        private Button btnMenuBluetooth;
        private Panel panelBluetooth;
        /// <summary>
        /// ProgressBar.Value must stay between Minimum and Maximum, or setting it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ProgressBar progressBtScan;
        /// <summary>
        /// Like textGagueSN, these two text-named fields are Labels and show status only.
        /// </summary>
        private Label textBTDongle;
        private Label labelBTStatus;
        private Label labelBTDongle;
        private Label labelPanelBluetooth;
        /// <summary>
        /// A DataGridView shows one row per item; a check-box column's cell holds its checked state
        /// as a value to read or set.
        /// </summary>
        private DataGridView dgvBTDevices;
        private Button buttonTestLive;
        /// <summary>
        /// The check-box column holds true, false or null per cell, while the text column holds
        /// strings.
        /// </summary>
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Label labelBTMoveDown;
        private Label labelBTScan;
        private Button buttonBTMoveDown;
        private Button buttonBTScan;
        private Label textBTStatus;
        private Label labelBTGoLive;
        private Button buttonBTGoLive;
        private Label labelBTConnect;
        private Button buttonBTConnect;
        private Label labelBTMoveUp;
        private Button buttonBTMoveUp;

        /// <summary>
        /// disposing is true when Dispose() is called from code and false when reached from a
        /// finalizer; managed components are released only in the first case because during
        /// finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created, in which
            // case there is nothing extra to dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form call must still run in both cases, since it destroys the window handle
            // and disposes the child controls.
            base.Dispose(disposing);
        }
    }
}
