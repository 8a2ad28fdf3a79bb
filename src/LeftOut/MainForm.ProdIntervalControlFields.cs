// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class MainForm
    {
        /// <summary>
        /// Grid and tree references; like every control field here, each stays null until the
        /// form's initialization code assigns it.
        /// </summary>
        private DataGridView dataGridViewReport;
        private TreeView treeViewJobDB;
        private DataGridView dataGridViewProdInt;
        private Button buttonAddProdInt;
        private Label labelDelCancelProdInt;
        private Button buttonDelCancelProdInt;
        private Label labelEditSaveProdInt;
        private Button buttonEditSaveProdInt;
        /// <summary>
        /// Top and base each have a plain, a "1" and a "2" box for MD and for TVD, and each has one
        /// combo for the unit.
        /// </summary>
        private ComboBox comboTVDCalcUnit;
        private ComboBox comboMDUnit;
        private TextBox textTopTVD;
        private TextBox textTopMD;
        private TextBox textTopTVD2;
        private TextBox textTopTVD1;
        private TextBox textTopMD2;
        private TextBox textTopMD1;
        private TextBox textBaseMD1;
        private TextBox textBaseTVD;
        private TextBox textBaseMD2;
        private TextBox textBaseMD;
        private TextBox textBaseTVD2;
        private TextBox textBaseTVD1;
        /// <summary>
        /// Static, so one flag is shared by every MainForm instance; it starts false.
        /// </summary>
        public static bool newProdInt = false;
        /// <summary>
        /// Static ints with no initializer, so both read 0 until something assigns them.
        /// </summary>
        public static int p_unit, t_unit;
        /// <summary>
        /// These static fields are null until assigned, so calling a member on them first, such as
        /// job_array.Add, throws NullReferenceException.
        /// </summary>
        public static string cur_dir;
        public static string date_frmt, time_frmt;
        public static List<string> job_array;
    }
}
