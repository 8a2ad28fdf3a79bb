/*
 * Keeps shared static setup tables for the form, runs a background thread that forwards pending
 * classic Bluetooth writes, and offers a test handler that fakes eight connected devices feeding a
 * live plot. The transmit thread polls classicWriteHandle: -1 means nothing is pending, and any
 * other value is passed to btStackProcessData and then cleared. The test handler fills btDevices,
 * pushes a fixed sample into a PlotDialog each second from a background thread while the dialog is
 * shown modally, then stops the thread and removes the fake devices.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;  //Importing DLL Files
using System.IO.Ports;
using System.Threading;
using System.Resources;
using Microsoft.Win32;
using System.Net.Mail;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime;
using System.Drawing.Printing;
using System.Security.Cryptography;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;


namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        public static int[] Var_rate = new int[10];
        public static int[] Var_no = new int[10];

        public static double[] PCoeff = new double[15];
        public static double[] TCoeff = new double[10];
        public static double[] RTDCoeff = new double[4];

        public static List<string> main_tree_array = new List<string>();
        public static List<string> cal_tree_array = new List<string>();
        public static List<string> job_array = new List<string>();
        public static bool annot_selected = false;
        public static bool depth_plot = false;     
        public static bool no_smooth = false;

        /// <summary>
        /// Fixed-length static tables shared by every MainForm instance; writing past their lengths
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static string[] dat_config = new string[100];
        public static string[] t2g_setup = new string[20];
        public static string[] bt_setup = new string[20];
        public static string[] sab_setup = new string[20];
        public static string[] psg_setup = new string[50];
        public static string[] psg_hw = new string[50];
        public static string[] kc3_hw = new string[100];

        private void startBtClassicTxThread()
        {
            // Cleared before the thread starts so a stale handle is not processed on its first
            // pass.
            BluetoothClassic.classicWriteHandle = -1;

            Thread Classic_Tx_Thr = new Thread(() =>
            {
                // The loop, and so the thread, ends as soon as the port is null or closed.
                while ((BluetoothClassic.classicBTPort != null) && (BluetoothClassic.classicBTPort.IsOpen))
                {
                    // Any exception is swallowed so polling continues while the port stays open.
                    try
                    {
                        if (BluetoothClassic.classicWriteHandle != -1)
                        {
                            // Spins without sleeping until classicProcessDataBusy is false, so the
                            // call below never starts while that flag is set.
                            while (BluetoothClassic.classicProcessDataBusy)
                                continue;
                            BluetoothClassic.btStackProcessData(BluetoothClassic.classicWriteHandle);
                            // Reset to -1 so the same handle is processed only once.
                            BluetoothClassic.classicWriteHandle = -1;
                        }
                        // The 1 ms pause keeps the idle poll from occupying a full core.
                        Thread.Sleep(1);
                    }
                    catch {}
                }
            })
            { CurrentCulture = enCI, CurrentUICulture = enCI, IsBackground=true};
            Classic_Tx_Thr.Start();
        }       

        private void buttonTestLive_Click(object sender, EventArgs e)
        {
            try
            {
                bool liveMode = true;
                //Added to emulate Live
                BluetoothService.btDevices = new System.Collections.Generic.List<BluetoothService.BtDevice>();
                // Builds eight fake entries named "Device 1" to "Device 8", each marked available.
                for (int i = 0; i < 8; i++)
                {
                    BluetoothService.btDevices.Add(new BluetoothService.BtDevice());
                    BluetoothService.btDevices[i].available = true;
                    // Each fake device gets its own service built with its list index.
                    BluetoothService.btDevices[i].service = new BluetoothService(null, i);
                    BluetoothService.btDevices[i].service.deviceStatus = 3;
                    BluetoothService.btDevices[i].deviceName = "Device " + (i + 1).ToString();
                }

               
                    int plot_mins = 10;
                    PlotDialog test_plot = new PlotDialog(plot_mins);

                    //Realtime testing using DataPoints proc to test performance of UpdateGraph...
                    System.Threading.Thread Sim_Data_PushThr = new System.Threading.Thread(() =>
                    {
                        PressData aPress = new PressData();

                        while (liveMode)
                        {
                            // Each pass appends another fixed sample, so the data grows by one row
                            // per second and every update redraws all rows.
                            aPress.array.Add(new int[] { 1000 * 500, 520, -150000,0 , 0 });
                            test_plot.UpdatePlot(aPress); //Doing a full update here
                            Thread.Sleep(1000);
                        }
                    });

                 

                    Sim_Data_PushThr.CurrentCulture = enCI;
                    Sim_Data_PushThr.CurrentUICulture = enCI;
                    Sim_Data_PushThr.IsBackground = true;
                    Sim_Data_PushThr.Start();

                    // Blocks until the plot is closed while the push thread keeps feeding it.
                    test_plot.ShowDialog();

                    // Stops the push thread once the dialog has closed.
                    if (Sim_Data_PushThr.IsAlive)
                        Sim_Data_PushThr.Abort();

                    liveMode = false;
                    test_plot.Dispose();

                // Removes the emulated devices so they do not linger after the test.
                BluetoothService.btDevices.Clear();
            
            }
            catch (Exception ex)
            {
                // Any failure during the test is reported in a message box instead of propagating.
                MessageBox.Show(ex.Message, "Error - buttonTestLive_Click :(");
            }
        }

    }
}
