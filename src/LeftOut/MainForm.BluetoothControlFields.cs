// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class MainForm
    {
        /// <summary>
        /// These are declarations only. Nothing here creates these controls, so each is null until
        /// assigned.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBTDevices;
        private System.Windows.Forms.Label labelBTScan;
        private System.Windows.Forms.Button buttonBTMoveDown;
        private System.Windows.Forms.Button buttonBTScan;
        private System.Windows.Forms.Label textBTStatus;
        private System.Windows.Forms.Button buttonBTGoLive;
        private System.Windows.Forms.Label labelBTConnect;
        private System.Windows.Forms.Button buttonBTConnect;
        private System.Windows.Forms.Button buttonBTMoveUp;
        /// <summary>
        /// These statics are shared by every MainForm instance. The ints start at 0 and the strings
        /// at null until set.
        /// </summary>
        public static int btPausedHandle;
        public static int btDongleState;
        public static string kc3_gauge;
        public static string bt_con;
        public static string kc3b_gauge;
        public static string kc3c_gauge;
        public static string t2g_gauge;
        public static string sab_device;
        public static string kos_gauge;
        public static string psg_gauge;
        /// <summary>
        /// enCI has no initializer here, so it stays null until something assigns a culture to it.
        /// </summary>
        public static System.Globalization.CultureInfo enCI;
    }
}
