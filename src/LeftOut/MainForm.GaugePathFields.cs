// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class MainForm
    {
        public static string kc3_gauge = "Keller KC3";               // Keller KC3
        public static string bt_con = "Keller Bluetooth Module";	// Bluetooth connector
        public static string kc3b_gauge = "Keller KC3B";             // Keller KC3B
        public static string kc3c_gauge = "Keller KC3C";             // Keller KC3C
        public static string t2g_gauge = "T2 Gauge";                 // SGS T2 Gauge
        public static string sab_device = "Bluetooth SPP (SAB)";	// Bluetooth SAB low-energy device
        public static string kos_gauge = "Keller KOS Tool";          // Keller KOS Tool
        public static string psg_gauge = "Panex PSG Tool";           // Panex PSG
    }
}
