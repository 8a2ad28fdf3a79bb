// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class MainForm
    {
        /// <summary>
        /// Controls are declared without being created or added to the form, so each stays null
        /// until assigned.
        /// </summary>
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Button buttonDownloadJob;
        private System.Windows.Forms.Button buttonEndJob;
        private System.Windows.Forms.Button buttonStartJob;
        private System.Windows.Forms.Button buttonProgram;
        private System.Windows.Forms.Button buttonGaugeInfo;
        private System.Windows.Forms.Button buttonDeleteJob;
        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.Label labelPressureValue;
        private System.Windows.Forms.Label labelClockValue;
        private System.Windows.Forms.Label labelTemperatureValue;
        private System.Windows.Forms.Label labelMemoryDays;
        private System.Windows.Forms.Label labelBatteryDays;
        private System.Windows.Forms.Label labelMemoryValue;
        private System.Windows.Forms.Label labelBatteryValue;
        private System.Windows.Forms.ListBox listGaugeData;
        private RectangleShape shapeMemory;
        private RectangleShape shapeBattery;
        private System.Windows.Forms.TextBox textFixedRate;
        private System.Windows.Forms.RadioButton radioVariableRate;
        private System.Windows.Forms.RadioButton radioFixedRate;
        private System.Windows.Forms.TextBox textPressureTrigger;
        private System.Windows.Forms.DataGridView dgvVariableRate;
        private System.Windows.Forms.Label labelCurrentStatus;
        /// <summary>
        /// The context menu is declared but is attached to no control here.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextVariableRate;
        private System.Windows.Forms.Label labelDropFile;
        private System.Windows.Forms.Label labelSetup;
        private System.Windows.Forms.Button buttonSetup;
        /// <summary>
        /// rate is a grid column, not a control, and has no place on the form until a grid's
        /// Columns collection receives it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.SplitContainer splitVarRate;
        private System.Windows.Forms.ComboBox comboGaugePressUnit;
        private System.Windows.Forms.ComboBox comboGaugeTempUnit;
        private System.Windows.Forms.TextBox textOverrunRate;
        private System.Windows.Forms.Label labelRTDTemperatureValue;
        private System.Windows.Forms.CheckBox checkRTDEnable;
        /// <summary>
        /// Here btPausedHandle has type INTHANDLE, while the Bluetooth field list declares the same
        /// name as int.
        /// </summary>
        public static INTHANDLE btPausedHandle;
        public static int btDongleState;
        /// <summary>
        /// The two doubles start at 0 until assigned.
        /// </summary>
        public static double gauge_press;
        public static double cur_press_trig;
        public static string kc3_gauge;
        public static string kc3b_gauge;
        public static string kc3c_gauge;
        public static string t2g_gauge;
        public static string kos_gauge;
        public static string psg_gauge;
        /// <summary>
        /// The string and the two arrays start as null. Indexing dat_config or psg_setup before an
        /// array is assigned throws NullReferenceException.
        /// </summary>
        public static string drop_name;
        public static string[] dat_config;
        public static string[] psg_setup;
        /// <summary>
        /// The flags start false, so every check sees false until code sets them.
        /// </summary>
        public static bool gauge_test;
        public static bool already_backed;
        public static bool bluetooth_gauge;
        /// <summary>
        /// Unlike the Bluetooth list, CultureInfo is written here without its namespace.
        /// </summary>
        public static CultureInfo enCI;
        /// <summary>
        /// memoryImage is the only non-static field apart from the controls, so each form keeps its
        /// own bitmap, null until one is assigned.
        /// </summary>
        private Bitmap memoryImage;
    }
}
