/*
 * Starts the main window and holds its shared helpers. The constructor forces en-US culture, shows
 * a splash screen from a background thread and builds the designer controls. Then setup_globals
 * creates or opens the SQLite database in a folder on the working drive's root, deletes
 * non-numeric files from its data folder, and restores saved settings or first-run defaults. Load
 * runs an update check when enabled, closes the splash and opens the database panel; closing drops
 * an open Bluetooth link and saves settings. Static helpers convert psi, °C, metres and mKB to and
 * from indexed display units and return unit labels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;
using System.Timers;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;
using App = System.Windows.Forms;



using Microsoft.Win32;

using System.Data.SQLite;

using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        // Constructor
        public MainForm()
        {            
            // From here on, parsing and formatting on this thread use en-US rules, so decimals
            // read and print with '.' whatever the machine locale is. The machine culture is kept
            // in curCI first.
            enCI = new CultureInfo("en-US");
            curCI = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = enCI;
            Thread.CurrentThread.CurrentUICulture = enCI;

            // The splash is shown from its own thread, so status text can be pushed to it while
            // the constructor keeps working. IsBackground means that thread never keeps the
            // process alive on exit.
            Thread SplashScreenThread = new Thread(new ThreadStart(SplashScreen.ShowSplashScreen));
            SplashScreenThread.IsBackground = true;
            /* These are setting the cultures of the splash thread as well */
            SplashScreenThread.CurrentCulture = enCI;
            SplashScreenThread.CurrentUICulture = enCI;
            SplashScreenThread.Start();
            SplashScreen.UdpateStatusText("Initializing...");
            
            // Controls must exist before setup_globals runs, because it writes into combo boxes,
            // text boxes and radio buttons.
            InitializeComponent();

            setup_globals();
        }

        /// <summary>
        /// Label and editor lists for gauge details; each one starts empty when the form is
        /// constructed.
        /// </summary>
        private List<Label> labelGSN = new List<Label>();
        private List<TextBox> textGSN = new List<TextBox>();

        private List<Label> labelGPos = new List<Label>();
        private List<TextBox> textGPos = new List<TextBox>();

        private List<Label> labelGType = new List<Label>();
        private List<TextBox> textGType = new List<TextBox>();

        private List<Label> labelGManufacturer = new List<Label>();
        private List<TextBox> textGManufacturer = new List<TextBox>();

        private List<Label> labelGMaxPress = new List<Label>();
        private List<TextBox> textGMaxPress = new List<TextBox>();

        private List<Label> labelGResolution = new List<Label>();
        private List<TextBox> textGResolution = new List<TextBox>();

        private List<Label> labelGAccuracy = new List<Label>();
        private List<TextBox> textGAccuracy = new List<TextBox>();

        private List<Label> labelCDate = new List<Label>();
        private List<DateTimePicker> dateCDate = new List<DateTimePicker>();

        /// <summary>
        /// Depth offset rows carry a unit combo as well as a label and a text box.
        /// </summary>
        private List<Label> labelDepthOffset = new List<Label>();
        private List<TextBox> textDepthOffset = new List<TextBox>();
        private List<ComboBox> comboDepthOffsetUnit = new List<ComboBox>();
        #region INITIALIZE
        private void setup_globals()
        {
            // The root of the working directory's drive (for example "D:\", or "/") selects the
            // drive. The trailing backslash matters because file names are appended directly.
            try { cur_dir = Path.GetPathRoot(Directory.GetCurrentDirectory()) + "VELRIVEL Data\\DashboardPro\\"; }
            catch { MessageBox.Show("Could not create \"" + Path.GetPathRoot(Directory.GetCurrentDirectory()) + "VELRIVEL Data\\DashboardPro\\\". Please run as administrator."); Application.Exit(); }
            // Display formats: two-digit day, three-letter month and four-digit year, and 24-hour
            // time with seconds.
            date_frmt = "dd-MMM-yyyy";
            time_frmt = "HH:mm:ss";
            gauge_press = 0;
            try
            {
                search_str = null;
                // Default query source for the job grid is the bare table name. It is replaced
                // below by a sorted subquery when the database already exists.
                sort_str = "jobtable ";

                if (!Directory.Exists(cur_dir)) { Directory.CreateDirectory(cur_dir); }
                // A missing database file means first run. The file is created and the three
                // tables are built between begin and commit, so they are written as one unit.
                if (!System.IO.File.Exists(cur_dir + "database.db"))
                {
                    SplashScreen.UdpateStatusText("Creating database...");
                    SQLiteConnection.CreateFile(cur_dir + "database.db");
                    SQLiteConnection dbconn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    dbconn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(dbconn);
                    cmd.CommandText = "begin transaction";
                    cmd.ExecuteNonQuery();

                    // jobuid uses autoincrement, so ids of deleted jobs are not handed out again.
                    // configuid and calibuid share the primary key names of configtable and
                    // caltable. Dates are integer columns; most other fields are free text.
                    cmd.CommandText = "CREATE TABLE jobtable(jobuid integer primary key autoincrement, configuid integer, calibuid integer, raw_ind integer, calc_ind integer, job_name text, job_size integer, date_ret integer," +
                                      "wellname text, uwi text, field text, formation text, oil_company text, survey_type text, gauge_pos text, run text, notes text, toolsn text, date_start integer, date_end integer, company_add text," +
                                      "status text, license text, well_type text, kb_elev text, cf_elev text, gl_elev text, casing_depth text, casing_size text, tubing_depth text, tubing_size text, pbtd text, prod_through text," +
                                      "init_tubing text, final_tubing text, init_casing text, final_casing text, prod_int_top text, prod_int_bot text, " +
                                      "gps_latitude text, gps_longitude text, gps_altitude text, gps_time text, gps_satcount text," +
                                      "gps_satlvl text, gps_utc text)";
                    cmd.ExecuteNonQuery();

                    // configtable keeps ten varrate/varno pairs (0-9), and every value column is
                    // declared text.
                    cmd.CommandText = "CREATE TABLE configtable(configuid integer primary key, gaugesn text, selectedhw text, battsn text, timetrig text, fixedrate text, presstrigstart text,presstrigstop text, createjob text, battmax text, battcur text, presscur text, tempcur text, rtdcur text, logging text, timecur text, totalsamps text, resets text," +
                                      "varrate0 text, varrate1 text, varrate2 text, varrate3 text, varrate4 text, varrate5 text, varrate6 text, varrate7 text, varrate8 text, varrate9 text," +
                                      "varno0 text, varno1 text, varno2 text, varno3 text, varno4 text, varno5 text, varno6 text, varno7 text, varno8 text, varno9 text)";
                    cmd.ExecuteNonQuery();

                    // caltable holds 15 pressure, 10 temperature and 4 RTD coefficients plus
                    // gaugesn. rtdoffset is declared int; the other value columns are text.
                    cmd.CommandText = "CREATE TABLE caltable(calibuid integer primary key, calid text, calibdate text, maxpress text, minpress text, maxtemp text, mintemp text,pressoffset text, tempoffset text, pcoffset text, tcoffset text, pressscal text, tempscal text, rtdoffset int," +
                                     "pcoeff0 text, pcoeff1 text, pcoeff2 text, pcoeff3 text, pcoeff4 text, pcoeff5 text, pcoeff6 text, pcoeff7 text, pcoeff8 text, pcoeff9 text, pcoeff10 text, pcoeff11 text, pcoeff12 text," +
                                     "pcoeff13 text, pcoeff14 text, tcoeff0 text, tcoeff1 text, tcoeff2 text, tcoeff3 text, tcoeff4 text, tcoeff5 text, tcoeff6 text, tcoeff7 text, tcoeff8 text, tcoeff9 text," +
                                     "rtdcoeff0 text, rtdcoeff1 text, rtdcoeff2 text, rtdcoeff3 text, gaugesn text)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "commit";
                    cmd.ExecuteNonQuery();

                    dbconn.Close(); dbconn.Dispose(); cmd.Dispose();
                }
                else
                {
                    SplashScreen.UdpateStatusText("Loading database...");
                    // An existing database goes through fix_database first. The grid then loads
                    // the 8 jobs ordered by lower(date_ret) descending, which compares the integer
                    // dates as text.
                    fix_database();
                    display_str = 8;          // "TOP 8"
                    sort_str = "(select * from jobtable order by lower(date_ret) desc)";

                    update_maingrid(null);
                }

                // Directory.GetFiles lists files only, so the depth subfolder is never touched by
                // the cleanup below or counted by curDirMaxDataCount.
                if (!Directory.Exists(cur_dir + "data")) { Directory.CreateDirectory(cur_dir + "data"); }
                if (!Directory.Exists(cur_dir + "data\\depth")) { Directory.CreateDirectory(cur_dir + "data\\depth"); }
            }
            catch (Exception e) { MessageBox.Show(e.Message);  }

            try
            {
                SplashScreen.UdpateStatusText("Loading Settings...");
                // Clean any old data download files
                string[] files = new string[Directory.GetFiles(cur_dir + "data").Count()];

                files = Directory.GetFiles(cur_dir + "data");
                // Any file whose name has a non-digit character is deleted, and setting a to the
                // name length ends the scan for that file. For example, "42" is kept and "42.tmp"
                // is deleted at the '.'. Only all-digit names remain, which curDirMaxDataCount
                // relies on when it parses them as integers.
                for (int i = 0; i < files.Count(); i++)
                {
                    for (int a = 0; a < Path.GetFileName(files[i]).Length; a++)
                    {
                        if (Char.IsDigit(Path.GetFileName(files[i]), a) == false) { File.Delete(files[i]); a = Path.GetFileName(files[i]).Length; }
                    }
                }
            }
            catch (Exception e) {  MessageBox.Show(e.Message); }

            try
            {
                // Settings
                if (Properties.Settings.Default.settingNewRelease) { Properties.Settings.Default.Upgrade(); Properties.Settings.Default.settingNewRelease = false; Properties.Settings.Default.Save(); }
                // Any exception in this block, such as a stored index outside a combo's item
                // range, jumps to the catch. The catch overwrites every setting with defaults,
                // including those already applied here.
                comboDateFormat.SelectedIndex = Properties.Settings.Default.settingDateFormat;
                comboTimeFormat.SelectedIndex = Properties.Settings.Default.settingTimeFormat;
                comboPressUnit.SelectedIndex = Properties.Settings.Default.settingPressureUnit;
                comboTempUnit.SelectedIndex = Properties.Settings.Default.settingTemperatureUnit;
                comboDepthUnit.SelectedIndex = Properties.Settings.Default.settingDepthUnit;
                textDecimal.Text = Properties.Settings.Default.settingDecimal.ToString();
                buttonSetColor.BackColor = Properties.Settings.Default.settingReportColor;
                textServiceName.Text = Properties.Settings.Default.serviceName;
                textServiceAddress.Text = Properties.Settings.Default.serviceAddress;
                textServicePhone.Text = Properties.Settings.Default.servicePhone;
                // A non-empty serviceLogo is loaded as an image file path; an empty one uses the
                // embedded logo resource. If loading fails, the picture keeps whatever image it
                // already had.
                try { if (Properties.Settings.Default.serviceLogo.Equals("") == false) { Bitmap img = new Bitmap(Properties.Settings.Default.serviceLogo); pictureServiceLogo.Image = img; } else { pictureServiceLogo.Image = Dashboard_Professional.Properties.Resources.MIVOTOR_Logo; } } catch {}
                textExportFilter.Text = Properties.Settings.Default.settingExportFilter.ToString();
                comboColumn1.SelectedIndex = Properties.Settings.Default.settingExportColumn1;
                comboColumn2.SelectedIndex = Properties.Settings.Default.settingExportColumn2;
                comboColumn3.SelectedIndex = Properties.Settings.Default.settingExportColumn3;
                comboColumn4.SelectedIndex = Properties.Settings.Default.settingExportColumn4;
                comboColumn5.SelectedIndex = Properties.Settings.Default.settingExportColumn5;
                // Stored codes are 2 for days and 1 for hours; anything else means seconds.
                // saveSettings writes the same codes back.
                switch (Properties.Settings.Default.settingElapsedUnit) 
                { 
                    case 2 : radioDays.Checked = true; break; 
                    case 1 : radioHours.Checked = true; break; 
                    default : radioSeconds.Checked = true; break;
                }
                // Delimiter codes are 0 comma, 1 space and 2 tab; unknown values fall back to
                // comma, matching saveSettings.
                switch (Properties.Settings.Default.settingDelimiter) 
                {
                    case 1 : radioSpace.Checked = true; break;
                    case 2 : radioTab.Checked = true; break;
                    default : radioComma.Checked = true; break;    
                }
                checkHeader.Checked = Properties.Settings.Default.settingIncludeHeader;
                comboSortBy.SelectedIndex = Properties.Settings.Default.settingSortDB;
                comboDisplay.SelectedIndex = Properties.Settings.Default.settingDisplayDB;
            }
            catch  //First time usage
            {
                // These defaults apply on first run or whenever any stored value above fails to
                // apply.
                comboDateFormat.SelectedIndex = 3;
                comboTimeFormat.SelectedIndex = 0;
                comboPressUnit.SelectedIndex = 0;
                comboTempUnit.SelectedIndex = 0;
                comboDepthUnit.SelectedIndex = 0;
                textDecimal.Text = "3";
                buttonSetColor.BackColor = Color.FromArgb(180, 0, 0);
                textServiceName.Text = "MIVOTOR";
                textServiceAddress.Text = "Sampletown, ST";
                textServicePhone.Text = "1-555-555-0100";
                try { pictureServiceLogo.Image = Dashboard_Professional.Properties.Resources.MIVOTOR_Logo; }
                catch { }
                textExportFilter.Text = "1";
                comboColumn1.SelectedIndex = 1;
                comboColumn2.SelectedIndex = 2;
                comboColumn3.SelectedIndex = 3;
                comboColumn4.SelectedIndex = 4;
                comboColumn5.SelectedIndex = 5;
                radioHours.Checked = true;
                radioComma.Checked = true;
                checkHeader.Checked = true;
                comboSortBy.SelectedIndex = 0;
                comboDisplay.SelectedIndex = 0;
            }

            panelSmartDrop.BackgroundImage = Dashboard_Professional.Properties.Resources.MIVOTOR_Logo;

            // Runtime state for the connected gauge and downloads is reset before the dongle
            // check.
            batt_lvl = 0;                                          mem_lvl = 0;
            no_drives = 0;                                         gauge_test = false;
            drop_name = "";                                        file_download = "";
            textSearchDB.Text = "";

            // The dongle flags are cleared and dongleStateChanged runs once, so the current dongle
            // state is picked up at startup. After that, WndProc calls it on device changes.
            btServiceDongleRemoved = false;
            btDongleState = 0;
            dongleStateChanged();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form stays hidden while the splash is up and an update check may run.
            Hide();

            #region AUTOUPDATE
            // AUTO UPDATER
            if (Properties.Settings.Default.settingUpdateOnStart)
            {
                SplashScreen.UdpateStatusText("Checking for updates...");
                // The result of check_updates is ignored here; only pictureLogo_Click shows it to
                // the user.
                check_updates();
            }

            // The window title is the assembly product name followed by " v" and the assembly
            // version.
            Text = new AboutForm().AssemblyProduct + String.Format(" v{0}", new AboutForm().AssemblyVersion);
            #endregion AUTOUPDATER

            SplashScreen.UdpateStatusText("Starting Dashboard Pro...");
            // The splash closes before timerKC3 starts and the form is shown.
            SplashScreen.CloseSplashScreen();

            timerKC3.Enabled = true;

            Show();
            Activate();

            softwareModeSelection();                  //Selects operational mode of software. Plots/DongleApps etc
            // The database panel is the first view; its click handler is called directly with an
            // empty sender.
            btnMenuDatabase_Click("", new EventArgs());
            WindowState = FormWindowState.Normal;
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A button label reading "Disconnect" is taken as an open Bluetooth link. The connect
            // handler is invoked to close it before settings are saved.
            if (labelBTConnect.Text.Equals("Disconnect")) buttonBTConnect_Click(sender, e);
            saveSettings();
            // Mono's Application.Exit raises FormClosing again on this form (ApplicationExitCall);
            // .NET does not re-enter, so the call is made once either way.
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }
        // Used for device changed usb dongle checker
        protected override void WndProc(ref Message m)
        {
            // Default processing runs first. Only WM_DEVICECHANGE with DBT_DEVNODES_CHANGED, which
            // Windows sends when the device tree changes (such as a USB device plugged in or
            // removed), triggers a new dongle check. Other device-change events are ignored.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    switch ((int)m.WParam)
                    {
                        case DBT_DEVNODES_CHANGED:
                            dongleStateChanged();
                            break;
                    }
                    break;
            }
        }
        #endregion INITIALIZE
        #region PICTURELOGO


        private void pictureLogo_Click(object sender, EventArgs e)
        {
            AboutForm aboutBox = new AboutForm();
            // The about box returns Yes to request an update check. check_updates returning null
            // is reported as up to date; any other text is shown as an error.
            if (aboutBox.ShowDialog(this) == DialogResult.Yes)
            {
                string upd = check_updates();
                if (upd != null) { MessageBox.Show(upd, "Error :("); }
                else { MessageBox.Show("Software is up to date.", "Success :)"); }
            }

            // The mode is then re-selected and the database panel shown, whether or not an update
            // check ran.
            softwareModeSelection();                  //Selects operational mode of software. Plots/DongleApps etc
            btnMenuDatabase_Click(sender, e);
        }
        #endregion PICTURELOGO
        #region HELPER


        /// <summary>
        /// Copies form state into the application settings and persists it. Units come from p_unit,
        /// t_unit and d_unit rather than the combo boxes. If textDecimal or textExportFilter is not
        /// an integer, Convert.ToInt32 throws and the catch swallows it. Save is then never
        /// reached, so nothing is written to disk.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                Properties.Settings.Default.settingDateFormat = comboDateFormat.SelectedIndex;
                Properties.Settings.Default.settingTimeFormat = comboTimeFormat.SelectedIndex;
                Properties.Settings.Default.settingPressureUnit = p_unit;
                Properties.Settings.Default.settingTemperatureUnit = t_unit;
                Properties.Settings.Default.settingDepthUnit = d_unit;
                Properties.Settings.Default.settingDecimal = Convert.ToInt32(textDecimal.Text);
                Properties.Settings.Default.settingReportColor = buttonSetColor.BackColor;
                Properties.Settings.Default.serviceName = textServiceName.Text;
                Properties.Settings.Default.serviceAddress = textServiceAddress.Text;
                Properties.Settings.Default.servicePhone = textServicePhone.Text;
                Properties.Settings.Default.settingExportFilter = Convert.ToInt32(textExportFilter.Text);
                Properties.Settings.Default.settingExportColumn1 = comboColumn1.SelectedIndex;
                Properties.Settings.Default.settingExportColumn2 = comboColumn2.SelectedIndex;
                Properties.Settings.Default.settingExportColumn3 = comboColumn3.SelectedIndex;
                Properties.Settings.Default.settingExportColumn4 = comboColumn4.SelectedIndex;
                Properties.Settings.Default.settingExportColumn5 = comboColumn5.SelectedIndex;
                
                // These codes match the ones read in setup_globals.
                if (radioDays.Checked) Properties.Settings.Default.settingElapsedUnit = 2; 
                else if (radioHours.Checked) Properties.Settings.Default.settingElapsedUnit = 1; 
                else Properties.Settings.Default.settingElapsedUnit = 0;

                if (radioComma.Checked) Properties.Settings.Default.settingDelimiter = 0; 
                else if (radioSpace.Checked) Properties.Settings.Default.settingDelimiter = 1;
                else Properties.Settings.Default.settingDelimiter = 2;

                Properties.Settings.Default.settingIncludeHeader = checkHeader.Checked;
                Properties.Settings.Default.settingSortDB = comboSortBy.SelectedIndex;
                Properties.Settings.Default.settingDisplayDB = comboDisplay.SelectedIndex;
                
                Properties.Settings.Default.Save();
            }
            catch { }  
        }

        /// <summary>
        /// Converts an absolute pressure in psi to the unit index labelled by get_pressure_str.
        /// Indexes 1-7 only scale the value; 8-15 first subtract g_press to make a gauge value.
        /// Example: press 114.7, g_press 14.7 and unit 9 give 100 × 6.894757 = 689.4757 kPa(G).
        /// Index 0 and unknown indexes return the psi value unchanged.
        /// </summary>
        public static double convert_pressure(double press, double g_press, int unit)
        {
            switch (unit)
            {
                case 1: return press * 6.894757; // kPa(A)
                case 2: return press * 0.0680459639;  //atm(A)
                case 3: return press * 0.070307;//at(A)
                case 4: return press * 68.9475729;//mbar(A)
                case 5: return press * 0.0689475729;//bar(A)
                case 6: return press * 51.7149326;//Torr(A)
                case 7: return press * 0.07030695796553915; //kg/cm2(A)
                case 8: return press - g_press;//psig
                case 9: return (press - g_press) * 6.894757;//kPa(G)
                case 10: return (press - g_press) * 0.0680459639;//atm(g)
                case 11: return (press - g_press) * 0.070307;//at(g)
                case 12: return (press - g_press) * 68.9475729;//mbar(g)
                case 13: return (press - g_press) * 0.0689475729;//bar(G)
                case 14: return (press - g_press) * 51.7149326;//Torr(G)
                case 15: return (press - g_press) * 0.07030695796553915; //kg/cm2(G)
                default: return press; // psi
            }
        }
        /// <summary>
        /// Converts Celsius to °F (index 1) or K (index 2): 100 gives 212 °F or 373.15 K. Other
        /// indexes return °C unchanged.
        /// </summary>
        public static double convert_temperature(double temp, int unit)
        {
            switch (unit)
            {
                case 1: return (1.8 * temp) + 32; // F
                case 2: return temp + 273.15;          // K
                default: return temp;
            }
        }
        /// <summary>
        /// Converts metres to feet for index 1; other indexes keep metres.
        /// </summary>
        public static double convert_depth(double depth, int unit)
        {
            switch (unit)
            {
                case 1: return depth * 3.28084; // ft
                default: return depth; //m
            }
        }
        /// <summary>
        /// Input is a depth in mKB. CF and GL indexes shift it by the static valKB minus valCF or
        /// valGL, and the feet indexes then multiply by 3.28084. Example: valKB 10, valCF 8 and
        /// value 100 give 98 mCF (unit 1), or 98 × 3.28084 ≈ 321.52 ftCF (unit 4).
        /// </summary>
        public static double convert_depth_elevation(double value, int unit)
        {
            switch (unit)
            {
                case 1: return value - (valKB - valCF); // mCF no convert
                case 2: return value - (valKB - valGL); // mGL no convert
                case 3: return value * 3.28084; // ftKB
                case 4: return (value - (valKB - valCF)) * 3.28084; // ftCF
                case 5: return (value - (valKB - valGL)) * 3.28084; // ftGL
                default: return value; //mKB
            }
        }
        /// <summary>
        /// Inverse of convert_pressure: divides by the same factor and, for gauge indexes 8-15,
        /// adds min_press back. Example: 689.4757 at unit 9 with min_press 14.7 gives 100 + 14.7 =
        /// 114.7 psi. The round trip returns the starting value only when min_press equals the
        /// g_press used going the other way.
        /// </summary>
        public static double convert_psi(double value, double min_press, int unit)
        {
            try
            {
                switch (unit)
                {
                    case 1: return value / 6.894757; // kPa
                    case 2: return value / 0.0680459639;// atm
                    case 3: return value / 0.070307; // at
                    case 4: return value / 68.9475729; // mbar
                    case 5: return value / 0.0689475729; // bar
                    case 6: return value / 51.7149326; // Torr
                    case 7: return value / 0.07030695796553915; // kg/cm2
                    case 8: return value + min_press; // psig
                    case 9: return value / 6.894757 + min_press; // kpa(g)
                    case 10: return value / 0.0680459639 + min_press;// atm(g)
                    case 11: return value / 0.070307 + min_press; // at(g)
                    case 12: return value / 68.9475729 + min_press; // mbar(g)
                    case 13: return value / 0.0689475729 + min_press; // bar(g)
                    case 14: return value / 51.7149326 + min_press; // Torr(g)
                    case 15: return value / 0.07030695796553915 + min_press; // kg/cm2(g)
                    default: return value; // psi
                }
            }
            catch { return value; }
        }
        /// <summary>
        /// Inverse of convert_temperature: 212 °F or 373.15 K both give 100 °C.
        /// </summary>
        public static double convert_degc(double value, int unit)
        {
            switch (unit)
            {
                case 1: return 5 * (value - 32) / 9; // F                            
                case 2: return value - 273.15;                    // K
                default: return value;
            }
        }
        /// <summary>
        /// Converts a temperature difference, so °F uses only the 5/9 scale and no 32 offset: an 18
        /// °F difference gives 10 °C. Kelvin differences equal Celsius ones, so index 2 falls
        /// through to the default.
        /// </summary>
        public static double convert_degcDiff(double value, int unit)
        {
            switch (unit)
            {
                case 1: return (5 * value / 9); // F                            
                default: return value;
            }
        }
        /// <summary>
        /// Inverse of convert_depth: 328.084 ft gives 100 m.
        /// </summary>
        public static double convert_m(double value, int unit)
        {
            switch (unit)
            {
                case 1: return value / 3.28084; // ft                            
                default: return value;
            }
        }
        /// <summary>
        /// Inverse of convert_depth_elevation, back to mKB. With valKB 10 and valCF 8, about 321.52
        /// ftCF (unit 4) gives 98 + 2 = 100 mKB.
        /// </summary>
        public static double convert_mKB(double value, int unit)
        {
            switch (unit)
            {
                case 1: return value + (valKB - valCF); // mCF 
                case 2: return value + (valKB - valGL); // mGL
                case 3: return value / 3.28084; // ftKB
                case 4: return (value / 3.28084) + (valKB - valCF); // ftCF
                case 5: return (value / 3.28084) + (valKB - valGL); // ftGL
                default: return value;
            }
        }
        /// <summary>
        /// Labels use the same indexes as convert_pressure and convert_psi; \xB2 is the superscript
        /// two in kg/cm².
        /// </summary>
        public static string get_pressure_str(int unit)
        {
            switch (unit)
            {
                case 1: return "kPa(A)";
                case 2: return "atm(A)";
                case 3: return "at(A)";
                case 4: return "mbar(A)";
                case 5: return "bar(A)";
                case 6: return "torr(A)";
                case 7: return "kg/cm\xB2(A)";

                case 8: return "psi(G)";
                case 9: return "kPa(G)";
                case 10: return "atm(G)";
                case 11: return "at(G)";
                case 12: return "mbar(G)";
                case 13: return "bar(G)";
                case 14: return "torr(G)";
                case 15: return "kg/cm\xB2(G)";
                default: return "psi(A)";
            }
        }
        /// <summary>
        /// Character 176 is the degree sign.
        /// </summary>
        public static string get_temperature_str(int unit)
        {
            switch (unit)
            {
                case 1: return Convert.ToChar(176) + "F";
                case 2: return "K";
                default: return Convert.ToChar(176) + "C";
            }
        }
        public static string get_depth_str(int unit)
        {
            switch (unit)
            {
                case 1: return "ft";
                default: return "m";
            }
        }
        /// <summary>
        /// Indexes match convert_depth_elevation and convert_mKB.
        /// </summary>
        public static string get_depthElevation_str(int unit)
        {
            switch (unit)
            {
                case 1: return "mCF";
                case 2: return "mGL";
                case 3: return "ftKB";
                case 4: return "ftCF";
                case 5: return "ftGL";
                default: return "mKB";
            }
        }
        /// <summary>
        /// Reads fixed positions 0-1, 3-4 and 6-7, so separators are never checked: "12:34:56"
        /// gives 43200 + 2040 + 56 = 45296. Short or non-numeric text returns -1, and so does any
        /// total of 86400 or more, such as "24:00:00".
        /// </summary>
        public static int convertTimeToInt(string time)
        {
            // time format is HH:MM:SS. Converts to elapsed seconds
            int val = 0;
            try
            {
                int hr = Convert.ToInt32(time.Substring(0, 2));
                int min = Convert.ToInt32(time.Substring(3, 2));
                int sec = Convert.ToInt32(time.Substring(6, 2));

                val = hr * 3600 + min * 60 + sec;
                if (val >= 24 * 3600) { val = -1; }
            }
            catch { return -1; }
            return val;
        }
        /// <summary>
        /// Returns the next free numeric data file name: one more than the largest file name in the
        /// data folder, or 0 when the folder holds no files. Example: files "3" and "10" give 11.
        /// Names are parsed with Convert.ToInt32, so a non-numeric name or one beyond int range
        /// throws to the caller.
        /// </summary>
        public static int curDirMaxDataCount()
        {
            // Get the next highest data file amount
            int maxDataCount = 0;
            string[] data_files = new string[Directory.GetFiles(cur_dir + "data").Count()];
            int[] numCheck = new int[Directory.GetFiles(cur_dir + "data").Count()];

            data_files = Directory.GetFiles(cur_dir + "data");

            for (int i = 0; i < data_files.Count(); i++)
            {
                numCheck[i] = Convert.ToInt32(Path.GetFileName(data_files[i]));
            }

            if (numCheck.Count() != 0) maxDataCount = numCheck.Max() + 1;
            else maxDataCount = 0;

            return maxDataCount;
        }
        /// <summary>
        /// The version is taken from 11 characters starting at index 11 of dat_config[3]; the
        /// numbers come after the first 'v'. For example, v3.2.7 gives true, v3.2.6 gives false and
        /// v4.0.0 gives true. The middle number is compared as well. Any short or unparsable text
        /// returns false.
        /// </summary>
        public static bool isPSGv327()
        {
            try
            {
                string swVersion = dat_config[3].Substring(11, 11);
                string ver = swVersion.Split('v')[1];
                // Parts are compared as numbers, not text, so v3.10.0 counts as newer than v3.2.7.
                if (new Version(Convert.ToInt32(ver.Split('.')[0]), Convert.ToInt32(ver.Split('.')[1]), Convert.ToInt32(ver.Split('.')[2])) >= new Version(3, 2, 7)) return true;
                else return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Runs the same test on a whole name: the text after the first 'v' (up to any next 'v')
        /// must start with three dot-separated integers. "fw v3.10.0" gives 3.10.0, which is at
        /// least 3.2.7, so true. "v3.2.7-rc" fails to parse its third part and gives false.
        /// </summary>
        public static bool isPSGv327(string fwName)
        {
            try
            {
                string swVersion = fwName;
                string ver = swVersion.Split('v')[1];
                if (new Version(Convert.ToInt32(ver.Split('.')[0]), Convert.ToInt32(ver.Split('.')[1]), Convert.ToInt32(ver.Split('.')[2])) >= new Version(3, 2, 7)) return true;
                else return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// SHA-256 of the UTF-8 text as hex pairs joined by '-', e.g. "9F-86-...".
        /// </summary>
        public static string Sha256(string text)
        {
            // Hex digits come out uppercase. Null text throws ArgumentNullException from GetBytes.
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)));
        }
        #endregion HELPER
        #region NAVIGATION_BUTTONS
        /// <summary>
        /// Each menu handler gives its own button a white background with dark red text, resets the
        /// other four buttons to the dark style and shows only its own panel. All three handlers
        /// hide the ASCII and calibration panels.
        /// </summary>
        private void btnMenuGauge_Click(object sender, EventArgs e)
        {
            btnMenuGauge.ForeColor = Color.FromArgb(180, 0, 0);
            btnMenuGauge.BackColor = Color.White;
            btnMenuDatabase.ForeColor = Color.White;
            btnMenuDatabase.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuSettings.ForeColor = Color.White;
            btnMenuSettings.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuBluetooth.ForeColor = Color.White;
            btnMenuBluetooth.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuReports.ForeColor = Color.White;
            btnMenuReports.BackColor = Color.FromArgb(20, 20, 20);
            panelGauge.Visible = true;
            panelDatabase.Visible = false;
            panelASCII.Visible = false;
            panelCalibration.Visible = false;
            panelSettings.Visible = false;
            panelBluetooth.Visible = false;
            panelReport.Visible = false;
        }
        /// <summary>
        /// This is also the start-up view: MainForm_Load and pictureLogo_Click call it directly.
        /// </summary>
        private void btnMenuDatabase_Click(object sender, EventArgs e)
        {
            btnMenuGauge.ForeColor = Color.White;
            btnMenuGauge.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuDatabase.ForeColor = Color.FromArgb(180, 0, 0);
            btnMenuDatabase.BackColor = Color.White;
            btnMenuSettings.ForeColor = Color.White;
            btnMenuSettings.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuBluetooth.ForeColor = Color.White;
            btnMenuBluetooth.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuReports.ForeColor = Color.White;
            btnMenuReports.BackColor = Color.FromArgb(20, 20, 20);
            panelGauge.Visible = false;
            panelDatabase.Visible = true;
            panelASCII.Visible = false;
            panelCalibration.Visible = false;
            panelSettings.Visible = false;
            panelBluetooth.Visible = false;
            panelReport.Visible = false;
        }
        /// <summary>
        /// Values on the settings panel are loaded in setup_globals and written back by
        /// saveSettings when the form closes.
        /// </summary>
        private void btnMenuSettings_Click(object sender, EventArgs e)
        {
            btnMenuGauge.ForeColor = Color.White;
            btnMenuGauge.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuDatabase.ForeColor = Color.White;
            btnMenuDatabase.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuSettings.ForeColor = Color.FromArgb(180, 0, 0);
            btnMenuSettings.BackColor = Color.White;
            btnMenuBluetooth.ForeColor = Color.White;
            btnMenuBluetooth.BackColor = Color.FromArgb(20, 20, 20);
            btnMenuReports.ForeColor = Color.White;
            btnMenuReports.BackColor = Color.FromArgb(20, 20, 20);
            panelGauge.Visible = false;
            panelDatabase.Visible = false;
            panelASCII.Visible = false;
            panelCalibration.Visible = false;
            panelSettings.Visible = true;
            panelBluetooth.Visible = false;
            panelReport.Visible = false;
        }
        #endregion NAVIGATION_BUTTONS
    }
}
