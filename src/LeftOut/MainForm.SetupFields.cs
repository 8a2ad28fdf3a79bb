// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class MainForm
    {
        public static string cur_dir;		//app directory
        /// <summary>
        /// These must already hold at least 15, 10 and 4 elements. Every calibration import
        /// overwrites them.
        /// </summary>
        public static double[] PCoeff;		//Calibration pcoeff
        public static double[] TCoeff;		//Calibration tcoeff
        public static double[] RTDCoeff;	//Calibration rtdcoeff
        public static string[] dat_config;	//gauge config
        public static string[] bt_setup;	//bt_con setup
        public static string[] sab_setup;	//sab setup
        public static string[] psg_setup;	//psg setup
    }
}
