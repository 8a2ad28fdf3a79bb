/*
 * Drives two panels of the main form: the productivity-interval depth fields and the Bluetooth
 * dongle and device list. Selecting a productivity row loads its stored MD, TVD and survey values
 * from prodtable in database.db into text boxes. Editing an MD box recomputes its TVD, and the two
 * calc buttons linearly interpolate TVD between two survey points. The well KB, CF and GL boxes
 * keep their metre values in the shared fields valKB, valCF and valGL. dongleStateChanged is a
 * state machine on btDongleState that detects a dongle in state 0, moves to state 1, 2 or 3, and
 * falls back to 0 when that dongle disappears. buttonBTScan_Click runs a background scan loop that
 * posts its results through BeginInvoke to the update methods, which add unlisted devices to
 * dgvBTDevices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using Microsoft.VisualBasic.Devices;

using iTextSharp.text;
using iTextSharp.text.pdf;

using AxAcroPDFLib;

using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;

using System.Timers;

using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using Dashboard_Professional.Properties;

namespace Dashboard_Professional
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // Productivity/Intervals datarow
        private void dataGridViewProdInt_SelectionChanged(System.Object sender, System.EventArgs e)
        {
            // Any failure in the query or the value conversions ends here and is shown in a
            // message box.
            try
            {
                // Nothing happens without a selected row. The first cell of the first selected row
                // is used as the produid key.
                if (dataGridViewProdInt.SelectedRows.Count > 0)
                {
                    SQLiteConnection sqlite_conn;
                    // The path is built by plain concatenation, so cur_dir must already end with a
                    // directory separator.
                    sqlite_conn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    sqlite_conn.Open();

                    SQLiteCommand sqlite_cmd;
                    sqlite_cmd = new SQLiteCommand(sqlite_conn);
                    DataTable DT;
                    DT = new DataTable();

                    // The key is bound as a parameter instead of being spliced into the SQL text.
                    sqlite_cmd.CommandText = "select * from prodtable where produid= @produid";
                    sqlite_cmd.Parameters.AddWithValue("@produid", dataGridViewProdInt.SelectedRows[0].Cells[0].Value);
                    SQLiteDataReader sqlite_datareader;
                    sqlite_datareader = sqlite_cmd.ExecuteReader();
                    // All matching rows are loaded, but only Rows[0] is read below. If no row
                    // matches, Rows[0] throws and the catch reports it.
                    DT.Load(sqlite_datareader);
                    sqlite_datareader.Close();
                    sqlite_datareader.Dispose();

                    // Both unit combos are reset to the report depth unit first, so every value
                    // filled in below is converted with that same unit index.
                    comboMDUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;
                    comboTVDCalcUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;

                    // Columns 3 to 6 feed top MD, top TVD, base MD and base TVD. A database null
                    // gives an empty string from ToString, which leaves the box empty. Setting
                    // textTopMD fires textTopMD_TextChanged, which overwrites textTopTVD from the
                    // MD. The stored TVD is written on the next line, after that event, so the
                    // stored value is what stays.
                    if (DT.Rows[0].ItemArray[3].ToString() != "") textTopMD.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[3]), comboMDUnit.SelectedIndex).ToString("0.00"); else textTopMD.Text = "";
                    if (DT.Rows[0].ItemArray[4].ToString() != "") textTopTVD.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[4]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00"); else textTopTVD.Text = "";
                    if (DT.Rows[0].ItemArray[5].ToString() != "") textBaseMD.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[5]), comboMDUnit.SelectedIndex).ToString("0.00"); else textBaseMD.Text = "";
                    if (DT.Rows[0].ItemArray[6].ToString() != "") textBaseTVD.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[6]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00"); else textBaseTVD.Text = "";

                    // Columns 7 to 14 hold the two survey points, MD1, MD2, TVD1 and TVD2, first
                    // for the top and then for the base. They are shown in the TVD-calc unit.
                    if (DT.Rows[0].ItemArray[7].ToString() != "") textTopMD1.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[7]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textTopMD1.Text = "";
                    if (DT.Rows[0].ItemArray[8].ToString() != "") textTopMD2.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[8]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textTopMD2.Text = "";
                    if (DT.Rows[0].ItemArray[9].ToString() != "") textTopTVD1.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[9]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textTopTVD1.Text = "";
                    if (DT.Rows[0].ItemArray[10].ToString() != "") textTopTVD2.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[10]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textTopTVD2.Text = "";

                    if (DT.Rows[0].ItemArray[11].ToString() != "") textBaseMD1.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[11]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textBaseMD1.Text = "";
                    if (DT.Rows[0].ItemArray[12].ToString() != "") textBaseMD2.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[12]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textBaseMD2.Text = "";
                    if (DT.Rows[0].ItemArray[13].ToString() != "") textBaseTVD1.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[13]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textBaseTVD1.Text = "";
                    if (DT.Rows[0].ItemArray[14].ToString() != "") textBaseTVD2.Text = convert_depth_elevation(Convert.ToDouble(DT.Rows[0].ItemArray[14]), comboTVDCalcUnit.SelectedIndex).ToString("0.00"); else textBaseTVD2.Text = "";

                    // The connection, command and table are released only on the success path.
                    sqlite_conn.Close();
                    sqlite_conn.Dispose();
                    sqlite_cmd.Dispose();
                    DT.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
                return;
            }
        }
        /// <summary>
        /// Keeps textTopTVD in step with textTopMD while the user types. The MD goes through
        /// convert_mKB with the MD unit index, then through convert_depth_elevation with the report
        /// unit. An empty box clears the TVD.
        /// </summary>
        private void textTopMD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textTopMD.Text == "") textTopTVD.Text = "";
                else textTopTVD.Text = convert_depth_elevation(convert_mKB(Convert.ToDouble(textTopMD.Text), comboMDUnit.SelectedIndex), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
            }
            catch { }
        }
        /// <summary>
        /// Same as textTopMD_TextChanged, but for the base MD and base TVD boxes.
        /// </summary>
        private void textBaseMD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBaseMD.Text == "") textBaseTVD.Text = "";
                else textBaseTVD.Text = convert_depth_elevation(convert_mKB(Convert.ToDouble(textBaseMD.Text), comboMDUnit.SelectedIndex), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
            }
            catch { }
        }
        /// <summary>
        /// Computes top TVD by linear interpolation between two survey stations. The actual MD and
        /// the survey values are each passed through convert_mKB with their own unit combo, so the
        /// inputs share one basis before the arithmetic.
        /// </summary>
        private void buttonTopTVDCalc_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // x is MD and y is TVD: x1,y1 and x2,y2 are the survey stations, and x0 is the
                // depth being solved for.
                Double x0, x1, x2, y1, y2, val;
                x0 = convert_mKB(Convert.ToDouble(textTopMD.Text), comboMDUnit.SelectedIndex); //Actual MD.
                x1 = convert_mKB(Convert.ToDouble(textTopMD1.Text), comboTVDCalcUnit.SelectedIndex); //Survey MD 1.
                x2 = convert_mKB(Convert.ToDouble(textTopMD2.Text), comboTVDCalcUnit.SelectedIndex); //Survey MD 2.
                y1 = convert_mKB(Convert.ToDouble(textTopTVD1.Text), comboTVDCalcUnit.SelectedIndex); //Survey TVD 1.
                y2 = convert_mKB(Convert.ToDouble(textTopTVD2.Text), comboTVDCalcUnit.SelectedIndex); //Survey TVD 2.
                // Example: x1=1000, x2=1100, y1=950, y2=1040, x0=1050 gives 950 + (50/100)*90 =
                // 995. An x0 outside x1..x2 extrapolates along the same line. With x1 equal to x2
                // the double division gives Infinity or NaN rather than an exception, and that
                // result is formatted into the box.
                val = y1 + ((x0 - x1) / (x2 - x1)) * (y2 - y1);
                // The result is converted back to the report unit and shown with two decimals.
                textTopTVD.Text = convert_depth_elevation(val, Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
                return;
            }
        }
        /// <summary>
        /// Same interpolation as buttonTopTVDCalc_Click, using the base MD and the base survey
        /// boxes and writing textBaseTVD.
        /// </summary>
        private void buttonBaseTVDCalc_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                Double x0, x1, x2, y1, y2, val;
                x0 = convert_mKB(Convert.ToDouble(textBaseMD.Text), comboMDUnit.SelectedIndex); //Actual MD.
                x1 = convert_mKB(Convert.ToDouble(textBaseMD1.Text), comboTVDCalcUnit.SelectedIndex); //Survey MD 1.
                x2 = convert_mKB(Convert.ToDouble(textBaseMD2.Text), comboTVDCalcUnit.SelectedIndex); //Survey MD 2.
                y1 = convert_mKB(Convert.ToDouble(textBaseTVD1.Text), comboTVDCalcUnit.SelectedIndex); //Survey TVD 1.
                y2 = convert_mKB(Convert.ToDouble(textBaseTVD2.Text), comboTVDCalcUnit.SelectedIndex); //Survey TVD 2.
                // Same formula as the top calculation: TVD = y1 + ((x0 - x1) / (x2 - x1)) * (y2 -
                // y1).
                val = y1 + ((x0 - x1) / (x2 - x1)) * (y2 - y1);
                textBaseTVD.Text = convert_depth_elevation(val, Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
                return;

            }
        }
        /// <summary>
        /// Stores the KB value in metres via convert_m with the KB unit combo.
        /// </summary>
        private void textWellKB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                valKB = convert_m(Convert.ToDouble(textWellKB.Text), comboKBUnit.SelectedIndex);
            }
            catch
            {
                // Empty or non-numeric text resets valKB to 0.0 rather than keeping the last good
                // value.
                valKB = 0.0;
            }
        }
        /// <summary>
        /// Stores the CF value in metres via convert_m with the CF unit combo. Bad text resets
        /// valCF to 0.0.
        /// </summary>
        private void textWellCF_TextChanged(object sender, EventArgs e)
        {
            try
            {
                valCF = convert_m(Convert.ToDouble(textWellCF.Text), comboCFUnit.SelectedIndex);
            }
            catch
            {
                valCF = 0.0;
            }
        }
        /// <summary>
        /// Stores the GL value in metres via convert_m with the GL unit combo. Bad text resets
        /// valGL to 0.0.
        /// </summary>
        private void textWellGL_TextChanged(object sender, EventArgs e)
        {
            try
            {
                valGL = convert_m(Convert.ToDouble(textWellGL.Text), comboGLUnit.SelectedIndex);
            }
            catch
            {
                valGL = 0.0;
            }
        }

        /// <summary>
        /// State machine on btDongleState. State 0 probes for a dongle in a fixed order: the first
        /// USB ID pair, then the serial port, then any radio the stack supports. States 1 to 3 only
        /// check that their own dongle is still present and return to 0 if it is not. States 1 and
        /// 3 also set btServiceDongleRemoved on removal, and while that flag is true, state 0
        /// detects nothing.
        /// </summary>
        private void dongleStateChanged()
        {
            // Every exception in here is swallowed. btDongleState keeps whatever value it had
            // reached when the throw happened.
            try
            {
                int i, j; List<BluetoothDeviceInfo> storedDevices; String vendorIdString, productIdString;
                Guid guid = default(Guid); String devName = "";
                vendorIdString = productIdString = ""; devName = "";
                // 0 is first entry, 1 is the first USB dongle, 2 is the serial-port dongle and 3
                // is system Bluetooth. The labels come from the case comments and the text the
                // branches write.
                switch (btDongleState) //State.
                {
                    case 0: //1st entry.
                        // This branch needs both the USB match and FindBluetoothDevice to succeed,
                        // and the removed flag to be false.
                        if (DeviceManagement.FindUsbDevice("0A12", "0001", ref vendorIdString, ref productIdString, ref guid) && DeviceManagement.FindBluetoothDevice(ref vendorIdString, ref productIdString, ref guid) && !btServiceDongleRemoved) //IS BT820.
                        {
                            //Remove BT paired Device Start.
                            storedDevices = new List<BluetoothDeviceInfo>();
                            BluetoothClient btClient = new BluetoothClient();
                            // With these InTheHand flags (authenticated, remembered, no unknown),
                            // this lists up to 100 devices the system already knows without
                            // running an inquiry. Each of them is then unpaired.
                            storedDevices = btClient.DiscoverDevices(100, true, true, false).ToList();
                            this.dgvBTDevices.Enabled = true;
                            for (i = 0; i < storedDevices.Count; i++)
                            {
                                // A failed removal is simply skipped. The continue adds nothing
                                // beyond that.
                                if (!BluetoothSecurity.RemoveDevice(storedDevices[i].DeviceAddress))
                                    continue;
                            }
                            //Remove BT paired Device End.
                            textBTDongle.Text = "Using Recommended! (BT820)";
                            textBTStatus.Text = "Please scan or select device(s) to connect to...";
                            buttonBTScan.Enabled = true;
                            buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothScan___Red___512x512;
                            // Starts the radio path with an empty service device list.
                            BluetoothService.btDevices = new List<BluetoothService.BtDevice>();
                            // The move and connect buttons are enabled only if the grid already
                            // has rows. Go Live is kept disabled until a connection is made.
                            if (this.dgvBTDevices.Rows.Count != 0)
                            {
                                this.buttonBTMoveDown.Enabled = true; this.buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Red_512x512;
                                this.buttonBTMoveUp.Enabled = true; this.buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Red_512x512;
                                this.buttonBTConnect.Enabled = true; this.buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothConnect_Red_512x512;
                                this.labelBTConnect.Text = "Connect";
                                this.buttonBTGoLive.Enabled = false;
                                this.buttonBTGoLive.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_GreyOnWhite_512x512;
                            }
                            // Calls the Bluetooth menu handler directly with throwaway sender and
                            // event objects.
                            this.btnMenuBluetooth_Click(new System.Object { }, new System.EventArgs { });
                            // The state is set last, so an exception earlier in this branch leaves
                            // state 0 and the next call probes again.
                            btDongleState = 1; //State.
                        }
                        else if (DeviceManagement.FindComPort("0403", "6001", ref vendorIdString, ref productIdString, ref guid, ref devName) && !btServiceDongleRemoved) //IS BT900.
                        {
                            String reply = null; String pairedAddresses = null;
                            // State 2 is set before the connection attempt. It stays 2 even if no
                            // reply or no OK prompt comes back, because case 2 only checks that
                            // the USB device is still present.
                            btDongleState = 2; //State.
                            // The wait form is shown modally below. The worker closes it when it
                            // is done.
                            WaitForm wait = new WaitForm("Connecting to dongle...", 0);
                            Thread connectingBTClassicThread = new System.Threading.Thread((() =>
                            {
                                int retry = 0;
                                reply = BluetoothClassic.connectBtClassicDevice(devName, 6);
                                // One initial attempt plus up to three retries while retry is 0, 1
                                // and 2, so four attempts at most before reply stays null.
                                while (reply == null && retry <= 2) //No Response from BT900.
                                {
                                    retry += 1;
                                    reply = BluetoothClassic.connectBtClassicDevice(devName, 6);
                                }
                                if (reply != null)
                                {
                                    if (reply.Contains("+SPPREMOTEADD:"))
                                    {
                                        // 14 is the length of the marker, so this keeps everything
                                        // after "+SPPREMOTEADD:".
                                        pairedAddresses = Microsoft.VisualBasic.Strings.Right(reply, reply.Length - reply.IndexOf("+SPPREMOTEADD:") - 14);
                                        // Cuts at the prompt and drops the two characters before
                                        // it. Example: "AA BB\r\nOK\r\n>" has the prompt at index
                                        // 7, and Left(…, 5) gives "AA BB".
                                        pairedAddresses = Microsoft.VisualBasic.Strings.Left(pairedAddresses, pairedAddresses.IndexOf("OK\r\n>") - 2);
                                    }
                                }
                                // Closing the wait form from the worker is what lets ShowDialog
                                // return on the UI thread.
                                BTThreadIO.closeWait(wait);
                            })) { CurrentCulture = enCI, CurrentUICulture = enCI, IsBackground = true };
                            connectingBTClassicThread.Start();
                            // ShowDialog blocks the UI thread until the worker closes the wait
                            // form. The worker writes reply and pairedAddresses, and this thread
                            // reads them only after that.
                            wait.ShowDialog();
                            // If the worker is still running after the dialog has closed, it is
                            // aborted before its results are read.
                            if (connectingBTClassicThread.IsAlive)
                            connectingBTClassicThread.Abort();
                            if (reply != null)
                            {
                                // The grid is filled and the Rx and Tx threads are started only
                                // when the reply contains the OK prompt.
                                if (reply.Contains("OK\r\n>"))
                                {
                                    // The setting holds space-separated "name|address" entries.
                                    // List.Remove drops only the first empty entry.
                                    List<String> btDevicesTable = Dashboard_Professional.Properties.Settings.Default.btNamesAddresses.Split(' ').ToList(); //Get the stored names and addresses int the table.
                                    this.dgvBTDevices.Enabled = true; btDevicesTable.Remove("");
                                    if (pairedAddresses != null)
                                    {
                                        // For each paired address, every stored entry whose text
                                        // contains it adds a row. Column 1 gets the name, the Tag
                                        // gets the address string, and the check column starts
                                        // false.
                                        for (i = 0; i < pairedAddresses.Split(' ').Count(); i++)
                                        {
                                            for (j = 0; j < (btDevicesTable.Count()); j++)
                                            {
                                                if (btDevicesTable[j].Contains(pairedAddresses.Split(' ')[i]))
                                                {
                                                    this.dgvBTDevices.Rows.Add(new object[] { false, btDevicesTable[j].Split('|')[0] });
                                                    this.dgvBTDevices[1, this.dgvBTDevices.RowCount - 1].Tag = btDevicesTable[j].Split('|')[1];
                                                }
                                            }
                                        }
                                    }
                                    textBTDongle.Text = "Using Recommended! (BT900)";
                                    textBTStatus.Text = "Please scan or select device(s) to connect to...";
                                    buttonBTScan.Enabled = true;
                                    buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothScan___Red___512x512;
                                    // Clears slots 0 to 7, so BluetoothClassic.btDevices must have
                                    // at least eight entries.
                                    for (i = 0; i < 8; i++) //reset to blank each device.
                                    {
                                        BluetoothClassic.btDevices[i] = new BluetoothClassic.BtDevice();
                                        BluetoothClassic.btDevices[i].available = false;
                                        BluetoothClassic.btDevices[i].deviceStatus = -1;
                                    }
                                    if (this.dgvBTDevices.Rows.Count != 0)
                                    {
                                        this.buttonBTMoveDown.Enabled = true; this.buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Red_512x512;
                                        this.buttonBTMoveUp.Enabled = true; this.buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Red_512x512;
                                        this.buttonBTConnect.Enabled = true; this.buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothConnect_Red_512x512;
                                        this.labelBTConnect.Text = "Connect";
                                        this.buttonBTGoLive.Enabled = false;
                                        this.buttonBTGoLive.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_GreyOnWhite_512x512;
                                    }
                                    // The receive and transmit threads start only after a
                                    // successful connection on this path.
                                    startBtClassicRxThread(); //thread for decoding each incoming string.
                                    startBtClassicTxThread();
                                    this.btnMenuBluetooth_Click(new object { }, new EventArgs { }); //Reload devices table.
                                }
                            }
                        }
                        else if (BluetoothRadio.IsSupported && !btServiceDongleRemoved) //is Unknown.
                        {
                            //Remove BT paired Device Start.
                            storedDevices = new List<BluetoothDeviceInfo>();
                            BluetoothClient btClient = new BluetoothClient();
                            storedDevices = btClient.DiscoverDevices(100, true, true, false).ToList();
                            this.dgvBTDevices.Enabled = true;
                            for (i = 0; i < storedDevices.Count; i++)
                            {
                                if (!BluetoothSecurity.RemoveDevice(storedDevices[i].DeviceAddress))
                                    continue;
                            }
                            //Remove BT paired Device End.
                            textBTDongle.Text = "Using Unknown!";
                            textBTStatus.Text = "Please scan or select device(s) to connect to...";
                            buttonBTScan.Enabled = true;
                            buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothScan___Red___512x512;
                            BluetoothService.btDevices = new List<BluetoothService.BtDevice>();
                            if (this.dgvBTDevices.Rows.Count != 0)
                            {
                                this.buttonBTMoveDown.Enabled = true; this.buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Red_512x512;
                                this.buttonBTMoveUp.Enabled = true; this.buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Red_512x512;
                                this.buttonBTConnect.Enabled = true; this.buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothConnect_Red_512x512;
                                this.labelBTConnect.Text = "Connect";
                                this.buttonBTGoLive.Enabled = false;
                                this.buttonBTGoLive.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_GreyOnWhite_512x512;
                            }
                            this.btnMenuBluetooth_Click(new System.Object { }, new System.EventArgs { });
                            // As in state 1, the state is written last, so a throw above leaves
                            // state 0 for the next probe.
                            btDongleState = 3; //State.
                        }
                        break;
                    case 1:
                        // Only the USB ID pair is rechecked here. FindBluetoothDevice is not
                        // called again.
                        if (!DeviceManagement.FindUsbDevice("0A12", "0001", ref vendorIdString, ref productIdString, ref guid))
                        {
                            textBTDongle.Text = "Cannot connect!";
                            textBTStatus.Text = "Please close and re-open Dashboard Professional!";
                            buttonBTScan.Enabled = false;
                            buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothScan_Grey_512x512;
                            // Clearing btScan ends any running scan loop at its next check.
                            btScan = false;
                            //kill the threads if started.
                            disconnectClassicBTDevice(); //BT206 or BT900.
                            //clear the data grid view.
                            this.dgvBTDevices.Rows.Clear();
                            //set to default button images
                            this.dgvBTDevices.Enabled = false;
                            this.buttonBTMoveDown.Enabled = false; this.buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Grey_512x512;
                            this.buttonBTMoveUp.Enabled = false; this.buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Grey_512x512;
                            this.buttonBTConnect.Enabled = false; this.buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothConnect_Grey_512x512;
                            btDongleState = 0; //State.
                            // Once set, this flag blocks every detection branch in state 0.
                            btServiceDongleRemoved = true;
                        }
                        break;
                    case 2:
                        // Presence is checked with FindUsbDevice on the second ID pair, while
                        // detection used FindComPort.
                        if (!DeviceManagement.FindUsbDevice("0403", "6001", ref vendorIdString, ref productIdString, ref guid))
                        {
                            textBTDongle.Text = "N/A";
                            textBTStatus.Text = "N/A";
                            buttonBTScan.Enabled = false;
                            buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothScan_Grey_512x512;
                            btScan = false;
                            //kill the threads if started.
                            disconnectClassicBTDevice(); //BT206 or BT900.
                            //clear the data grid view.
                            this.dgvBTDevices.Rows.Clear();
                            //set to default button images
                            this.dgvBTDevices.Enabled = false;
                            this.buttonBTMoveDown.Enabled = false; this.buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Grey_512x512;
                            this.buttonBTMoveUp.Enabled = false; this.buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Grey_512x512;
                            this.buttonBTConnect.Enabled = false; this.buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothConnect_Grey_512x512;
                            // Unlike states 1 and 3, this path does not set
                            // btServiceDongleRemoved, so this dongle can be detected again in
                            // state 0.
                            btDongleState = 0; //State.
                        }
                        break;
                    case 3: //System Bluetooth.
                        // Leaves state 3 only when the stack reports no supported radio.
                        if (!BluetoothRadio.IsSupported)
                        {
                            textBTDongle.Text = "Cannot connect!";
                            textBTStatus.Text = "Please close and re-open Dashboard Professional!";
                            buttonBTScan.Enabled = false;
                            buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothScan_Grey_512x512;
                            btScan = false;
                            //kill the threads if started.
                            disconnectClassicBTDevice(); //BT206 or BT900.
                            //clear the data grid view.
                            this.dgvBTDevices.Rows.Clear();
                            //set to default button images
                            this.dgvBTDevices.Enabled = false;
                            this.buttonBTMoveDown.Enabled = false; this.buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Grey_512x512;
                            this.buttonBTMoveUp.Enabled = false; this.buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Grey_512x512;
                            this.buttonBTConnect.Enabled = false; this.buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothConnect_Grey_512x512;
                            btDongleState = 0;
                            btServiceDongleRemoved = true;
                        }
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// The label text decides the action: "Scan" starts scanning, anything else calls
        /// stopBTScanning. A thread running the scan delegate is started on both paths, but its
        /// loop runs only while btScan is true.
        /// </summary>
        private void buttonBTScan_Click(System.Object sender, System.EventArgs e)
        {
            ThreadStart startBTClassicScan = null;
            try
            {
                if ((labelBTScan.Text.Equals("Scan")))
                {
                    btScan = true;
                    textBTStatus.Text = "Scanning for new devices...";
                    labelBTScan.Text = "Stop";
                    buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.EndJob_RedOnWhite_512x512;
                }
                else
                {
                    stopBTScanning();
                }
                // startBTClassicScan is always null at this point, so the delegate is rebuilt on
                // every click.
                if ((startBTClassicScan == null))
                    startBTClassicScan = delegate
                    {
                        // The delegate runs on a worker thread, so UI changes are posted to the
                        // form with BeginInvoke.
                        this.BeginInvoke(new Action((() =>
                        {
                            this.progressBtScan.Visible = true;
                            this.progressBtScan.Style = ProgressBarStyle.Marquee;
                        })));
                        // Each pass is one complete scan. The loop ends when btScan is cleared
                        // elsewhere, for example by the dongle removal paths.
                        while (btScan)
                        {
                            List<String> scanData = new List<String>();
                            btScanning = true; //Critical to protect from sendCommand start, disable when complete.
                            string reply;
                            int i;
                            BluetoothClassic.BtDevice cd;
                            string macID;
                            string rssi;
                            string FriendlyName;
                            // State 2 scans through the BT900 command. Every other state uses
                            // radio discovery.
                            if ((btDongleState == 2))
                            {
                                reply = null;
                                reply = BluetoothClassic.classicScan(12);
                                if (reply != null && reply.Contains("OK\r\n>"))
                                {
                                    List<BluetoothClassic.BtDevice> btDevices = new List<BluetoothClassic.BtDevice>();
                                    try
                                    {
                                        // Only the text before the first '\r' is split, on '\n',
                                        // so scan lines must be separated by bare line feeds. A
                                        // line such as "MAC: <id> <rssi>" gives the address at
                                        // field 1.
                                        scanData.AddRange(reply.Split('\r')[0].Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));
                                        for (i = 0; i < scanData.Count; i++)
                                        {
                                            try
                                            {
                                                // A MAC line with fewer than three space-separated
                                                // fields throws on indexing, and the empty catch
                                                // skips only that entry.
                                                if (scanData[i].Contains("MAC:"))
                                                {
                                                    cd = new BluetoothClassic.BtDevice();
                                                    macID = scanData[i].Split(' ')[1];
                                                    rssi = scanData[i].Split(' ')[2];
                                                    FriendlyName = "";
                                                    // Looks ahead through the following lines until the
                                                    // next MAC line. The last "- Tag 0x09:" line in that
                                                    // range sets the name.
                                                    for (int j = i + 1, loopTo = scanData.Count; j < loopTo; j++)
                                                    {
                                                        // Setting j to Count ends the look-ahead at the next
                                                        // device's MAC line.
                                                        if (scanData[j].Contains("MAC:"))
                                                            j = scanData.Count;
                                                        else if (scanData[j].Contains("- Tag 0x09:"))
                                                        {
                                                            // Only the text between the first and second colon
                                                            // is kept, so a name that itself contains ':' is cut
                                                            // short.
                                                            FriendlyName = scanData[j].Split(':')[1].Trim();
                                                        }
                                                    }
                                                    cd.macId = macID;
                                                    cd.deviceName = FriendlyName;
                                                    cd.rssi = 0;
                                                    cd.available = false;
                                                    cd.deviceStatus = -1;
                                                    btDevices.Add(cd);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // BeginInvoke does not wait for the grid update, so the next
                                    // scan pass can start at once.
                                    this.BeginInvoke(new System.Action(() => updateDgvBTClassicScan(btDevices)));
                                }
                            }
                            else
                            {
                                List<BluetoothDeviceInfo> devices = new List<BluetoothDeviceInfo>();
                                BluetoothClient btClient = new BluetoothClient();
                                // With the last flag true, unknown devices are included, so this
                                // runs an inquiry as well as listing known devices. At most 100
                                // are returned.
                                devices = btClient.DiscoverDevices(100, true, true, true).ToList();
                                if (devices.Count > 0)
                                {
                                    List<BluetoothService.BtDevice> btDevices = new List<BluetoothService.BtDevice>();
                                    try
                                    {
                                        for (i = 0; i < devices.Count; i++)
                                        {
                                            // Only devices whose ClassOfDevice value equals 7936
                                            // are kept. All others are dropped.
                                            if ((devices[i].ClassOfDevice.Value.Equals(7936U)))
                                            {

                                                BluetoothService.BtDevice serviceDevice = new BluetoothService.BtDevice();
                                                serviceDevice.available = false;
                                                serviceDevice.rssi = devices[i].Rssi;
                                                serviceDevice.deviceName = devices[i].DeviceName;
                                                // The BluetoothDeviceInfo is kept so that
                                                // updateDgvBTServiceScan can store it in the row
                                                // Tag.
                                                serviceDevice.device = devices[i];
                                                serviceDevice.service = null;
                                                btDevices.Add(serviceDevice);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Posted whenever discovery returned anything, even if the
                                    // class filter left the list empty.
                                    this.BeginInvoke(new System.Action(() => updateDgvBTServiceScan(btDevices)));
                                }
                            }
                            btScanning = false; //Critical to protect from sendCommand start, disable when complete.  
                        }
                        // Hides the progress bar once the loop has ended.
                        this.BeginInvoke(new System.Action((() =>
                        {
                            this.progressBtScan.Visible = false;
                        })));
                    };

                // A background thread with the enCI culture, so an unfinished scan cannot keep the
                // process alive.
                Thread btScanThread = new System.Threading.Thread(startBTClassicScan) { CurrentCulture = enCI, CurrentUICulture = MainForm.enCI, IsBackground = true };
                btScanThread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonBTScan_Click :(");
                return;
            }
        }

        /// <summary>
        /// Moves the selected row down by one. The row is removed and reinserted one index later,
        /// and the same column's cell is selected again. Example: with 3 rows and row 1 selected,
        /// the row is removed and inserted at index 2, which makes it the last row.
        /// </summary>
        private void buttonBTMoveDown_Click(System.Object sender, System.EventArgs e)
        {
            DataGridView dgv = this.dgvBTDevices;
            try
            {
                //total number of rows
                int rowCount = dgv.Rows.Count;
                //get index of the row for the selected cell
                int rowIndex = dgv.SelectedCells[0].OwningRow.Index;
                // The last row cannot move down, so nothing happens.
                if (rowIndex == rowCount - 1) return;
                //get index of the column for the selected cell
                int colIndex = dgv.SelectedCells[0].OwningColumn.Index;
                DataGridViewRow selectedRow = dgv.Rows[rowIndex];
                dgv.Rows.Remove(selectedRow);
                dgv.Rows.Insert(rowIndex + 1, selectedRow);
                dgv.ClearSelection();
                // ClearSelection above ensures only the moved cell ends up selected.
                dgv.Rows[rowIndex + 1].Cells[colIndex].Selected = true;
            }
            catch { };
        }

        /// <summary>
        /// Mirror of buttonBTMoveDown_Click: moves the selected row up by one. With no selected
        /// cell, SelectedCells[0] throws and the empty catch ignores it.
        /// </summary>
        private void buttonBTMoveUp_Click(System.Object sender, System.EventArgs e)
        {
            DataGridView dgv = this.dgvBTDevices;
            try
            {
                //total number of rows
                int rowCount = dgv.Rows.Count;
                //get index of the row for the selected cell
                int rowIndex = dgv.SelectedCells[0].OwningRow.Index;
                // The first row cannot move up, so nothing happens.
                if (rowIndex == 0) return;
                //get index of the column for the selected cell
                int colIndex = dgv.SelectedCells[0].OwningColumn.Index;
                DataGridViewRow selectedRow = dgv.Rows[rowIndex];
                dgv.Rows.Remove(selectedRow);
                dgv.Rows.Insert(rowIndex - 1, selectedRow);
                dgv.ClearSelection();
                dgv.Rows[rowIndex - 1].Cells[colIndex].Selected = true;
            }
            catch { };
        }

        /// <summary>
        /// Adds the devices of a BT900 scan that the grid does not list yet (name, address in the
        /// Tag), keeping the rows and checks already there.
        /// </summary>
        private void updateDgvBTClassicScan(List<BluetoothClassic.BtDevice> btDevices)
        {
            // Checks each scanned device against every row by comparing its MAC with the Tag text.
            // Example: scanned A and B with A already listed adds only B as a new unchecked row at
            // the bottom.
            for (int i = 0; i < btDevices.Count; i++)
            {
                bool listed = false;
                for (int j = 0; j < dgvBTDevices.Rows.Count; j++)
                    if (dgvBTDevices[1, j].Tag.ToString() == btDevices[i].macId) listed = true;
                if (!listed)
                {
                    dgvBTDevices.Rows.Add(new object[] { false, btDevices[i].deviceName });
                    dgvBTDevices[1, dgvBTDevices.RowCount - 1].Tag = btDevices[i].macId;
                }
            }
            enableDgvBTButtons();
        }

        /// <summary>
        /// Same as updateDgvBTClassicScan for a radio scan; the Tag holds the BluetoothDeviceInfo.
        /// </summary>
        private void updateDgvBTServiceScan(List<BluetoothService.BtDevice> btDevices)
        {
            // Same check as updateDgvBTClassicScan, but each Tag is cast to BluetoothDeviceInfo
            // and compared by DeviceAddress. Every row must therefore carry that type in its Tag.
            for (int i = 0; i < btDevices.Count; i++)
            {
                bool listed = false;
                for (int j = 0; j < dgvBTDevices.Rows.Count; j++)
                    if (((BluetoothDeviceInfo)dgvBTDevices[1, j].Tag).DeviceAddress.Equals(btDevices[i].device.DeviceAddress)) listed = true;
                if (!listed)
                {
                    dgvBTDevices.Rows.Add(new object[] { false, btDevices[i].deviceName });
                    dgvBTDevices[1, dgvBTDevices.RowCount - 1].Tag = btDevices[i].device;
                }
            }
            // Runs after each merge so that the buttons light up once the first device appears.
            enableDgvBTButtons();
        }

        /// <summary>
        /// Enables the move and connect buttons when the grid has rows. It never disables them and
        /// does not touch the Connect label or Go Live.
        /// </summary>
        private void enableDgvBTButtons()
        {
            if (this.dgvBTDevices.Rows.Count != 0)
            {
                this.buttonBTMoveDown.Enabled = true; this.buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Red_512x512;
                this.buttonBTMoveUp.Enabled = true; this.buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Red_512x512;
                this.buttonBTConnect.Enabled = true; this.buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothConnect_Red_512x512;
            }
        }
    }
}
