/*
 * Connects and disconnects the Bluetooth devices ticked in the dgvBTDevices grid, toggling on the
 * text of labelBTConnect. With btDongleState equal to 2 it works through a dongle, reading text
 * replies and filling the fixed eight-slot BluetoothClassic.btDevices table. Otherwise it uses
 * InTheHand BluetoothDeviceInfo objects and rebuilds the BluetoothService.btDevices list. Every
 * checked device is first paired and then, in a second pass, connected. Each slow step runs on a
 * background thread while a modal WaitForm holds the UI thread, and one shared BTThreadIO object
 * carries name, address, PIN and reply between the handler and those threads.
 */
using System;
using System.Windows.Forms;

using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;

using System.Threading;

using Microsoft.VisualBasic;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {



        #region Bluetooth
        /// <summary>
        /// The label text is the state flag: "Connect" runs the pair-then-connect sequence,
        /// "Disconnect" tears everything down. Every failure, including the validation messages
        /// thrown here, ends in the single catch at the bottom.
        /// </summary>
        private void buttonBTConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Scanning is stopped first, because a scan left running would overlap the pairing
                // and connecting below.
                if (labelBTScan.Text.Equals("Stop"))//if scanning, stop bt scanning
                {
                    stopBTScanning();
                }
                if (labelBTConnect.Text.Equals("Connect"))//Connect device(s)
                {
                    // A Bluetooth connect is refused while any of these USB gauge fields is still
                    // set. The exception goes straight to the message box in the catch.
                    if (bt_con != null || sab_device != null || psg_gauge != null || t2g_gauge != null || kc3c_gauge != null || kc3b_gauge != null || kc3_gauge != null || kos_gauge != null)
                    {
                        throw new System.Exception("Please un-plug all USB gauge(s) first.");
                    }

                    int i, j, checkCount = 0, errorCode;
                    System.Threading.Thread checkThread;
                    bool upDp_list;
                    String temp_str, temp_str2;
                    ThreadStart pairingFuncDePod = null, pairingFunc = null, connectToFunc = null, connectToFuncDePod = null;

                    // This one object is reused for every device in both passes. Its fields are
                    // overwritten per device, and the worker threads read from and write to it.
                    BTThreadIO infoThread = new BTThreadIO();
                    infoThread.btName = "";
                    infoThread.btPin = "";
                    infoThread.btAddress = "";
                    infoThread.reply = null;
                    infoThread.btDeviceInfo = null;

                    // The cap depends on the mode: at most 7 devices without the dongle and 8 with
                    // it. With the dongle, 8 matches the eight slots scanned later in
                    // BluetoothClassic.btDevices.
                    checkCount = 0;
                    for (i = 0; i < dgvBTDevices.Rows.Count; i++)//loop through each device
                        if ((bool)dgvBTDevices[0, i].Value)
                            checkCount++;
                    if (checkCount == 0)
                        throw new System.Exception("Please check device(s) to connect to.");
                    else if (checkCount > 7 && btDongleState != 2)
                        throw new System.Exception("Cannot connect more than 7 devices.");
                    else if (checkCount > 8 && btDongleState == 2)
                        throw new System.Exception("Cannot connect more than 8 devices.");

                    // Pairing pass. Every checked row must pair before any connection is tried,
                    // and the first device with a non-zero error code cancels the whole run.
                    for (i = 0; i < dgvBTDevices.Rows.Count; i++)//loop through each device
                    {
                        if ((bool)dgvBTDevices[0, i].Value)//if device was selected
                        {
                            // pairingFunc is cleared on every device, so the ThreadStart built
                            // below always binds to this iteration's tempPairingBTIO and never to
                            // an earlier one.
                            checkThread = null;
                            pairingFunc = null;
                            BTPairingIO tempPairingBTIO = new BTPairingIO();
                            tempPairingBTIO.infoThread = infoThread;
                            tempPairingBTIO.errorCode = 0;

                            // Dongle mode: column 1's Tag holds the address as text, not a
                            // BluetoothDeviceInfo.
                            if (btDongleState == 2) //Dongle
                            {
                                // currentPass starts true. The check thread may clear it, and the
                                // handler reads it only after the dialog closes.
                                ThreadIOBTDongle2Check check = new ThreadIOBTDongle2Check();
                                check.tempPairingBTIO = tempPairingBTIO;
                                check.infoThread = infoThread;
                                check.currentPass = true;

                                infoThread.btName = dgvBTDevices[1, i].Value.ToString();
                                infoThread.btAddress = dgvBTDevices[1, i].Tag.ToString();
                                infoThread.wt = new WaitForm("Checking " + infoThread.btName + "...", 0);
                                checkThread = new System.Threading.Thread(check.BTDongle2CheckThread);
                                checkThread.CurrentCulture = enCI;
                                checkThread.CurrentUICulture = enCI;
                                checkThread.IsBackground = true;

                                // ShowDialog blocks this handler until the WaitForm closes. A
                                // thread that is still running at that point is aborted, so the
                                // next step never overlaps it.
                                checkThread.Start();
                                infoThread.wt.ShowDialog();
                                if (checkThread.IsAlive)
                                    checkThread.Abort();

                                // Pairing is tried only when the check cleared currentPass. If the
                                // check passed, errorCode stays 0 and the device goes straight to
                                // the saved-list update.
                                if (!check.currentPass)
                                {
                                    infoThread.wt = new WaitForm("Pairing " + infoThread.btName + "...", 0);
                                    // This delegate binds to the shared infoThread, so it is built
                                    // once and reused for later devices.
                                    if (pairingFuncDePod == null)
                                        pairingFuncDePod = new ThreadStart(infoThread.btPairThreadDePod);
                                    checkThread = new System.Threading.Thread(pairingFuncDePod);
                                    checkThread.CurrentCulture = enCI;
                                    checkThread.CurrentUICulture = enCI;
                                    checkThread.IsBackground = true;

                                    checkThread.Start();
                                    infoThread.wt.ShowDialog();
                                    if (checkThread.IsAlive)
                                        checkThread.Abort();

                                    // The pairing reply decides the outcome: "Pair Result: 0 "
                                    // counts as success, "PIN Req:" asks the user for a PIN and
                                    // pairs again, and any other reply sets code 1 (not ready).
                                    if (infoThread.reply.Contains("Pair Result: 0 "))
                                        tempPairingBTIO.errorCode = 0;
                                    else if (infoThread.reply.Contains("PIN Req:"))
                                    {
                                        // The InputBox returns an empty string when the user
                                        // cancels, and that is mapped to code 2 (invalid pin).
                                        infoThread.btPin = Interaction.InputBox("Enter 4-digit Pin For " + infoThread.btName + " :", "Bluetooth Pin Required", "0000", -1, -1);
                                        if (infoThread.btPin == "")
                                            tempPairingBTIO.errorCode = 2; //invalid pin
                                        else//start pairing thread
                                        {
                                            infoThread.wt = new WaitForm("Pairing " + infoThread.btName + "...", 0);
                                            if (pairingFunc == null)
                                                pairingFunc = new ThreadStart(tempPairingBTIO.btPairThreadDePod);
                                            checkThread = new System.Threading.Thread(pairingFunc);
                                            checkThread.CurrentCulture = enCI;
                                            checkThread.CurrentUICulture = enCI;
                                            checkThread.IsBackground = true;

                                            checkThread.Start();
                                            infoThread.wt.ShowDialog();
                                            if (checkThread.IsAlive)
                                                checkThread.Abort();
                                        }
                                    }
                                    else
                                        tempPairingBTIO.errorCode = 1; //not ready
                                }
                                // A successful pairing is recorded in the btNamesAddresses
                                // setting. The setting is a space-separated list of "name|address"
                                // entries, and each address should appear at most once.
                                if (tempPairingBTIO.errorCode == 0)
                                {
                                    upDp_list = false;
                                    // If the address is already known under a different name,
                                    // every entry ending in "|address" is removed before the new
                                    // pair is added. Example: "A|11 B|22" with device C at 22
                                    // becomes "A|11", then "A|11 C|22".
                                    if (Dashboard_Professional.Properties.Settings.Default.btNamesAddresses.Contains(infoThread.btAddress))
                                    {
                                        temp_str = infoThread.btName + "|" + infoThread.btAddress;
                                        if (Dashboard_Professional.Properties.Settings.Default.btNamesAddresses.Contains(temp_str))
                                            upDp_list = false;
                                        else
                                        {
                                            temp_str2 = Dashboard_Professional.Properties.Settings.Default.btNamesAddresses;
                                            Dashboard_Professional.Properties.Settings.Default.btNamesAddresses = String.Join(" ", Array.FindAll(temp_str2.Split(' '), s => !s.EndsWith("|" + infoThread.btAddress)));
                                            Dashboard_Professional.Properties.Settings.Default.Save();
                                            upDp_list = true;
                                        }
                                    }
                                    else
                                        upDp_list = true;
                                    // When the list is empty the first entry is added without a
                                    // leading space, so Split(' ') never yields an empty first
                                    // item.
                                    if (upDp_list)
                                    {
                                        if (Dashboard_Professional.Properties.Settings.Default.btNamesAddresses.Equals(""))
                                        {
                                            Dashboard_Professional.Properties.Settings.Default.btNamesAddresses += infoThread.btName + "|" + infoThread.btAddress;
                                            Dashboard_Professional.Properties.Settings.Default.Save();
                                        }
                                        else
                                        {
                                            Dashboard_Professional.Properties.Settings.Default.btNamesAddresses += " " + infoThread.btName + "|" + infoThread.btAddress;
                                            Dashboard_Professional.Properties.Settings.Default.Save();
                                        }
                                    }
                                }
                            }
                            else//no dongle
                            {
                                // Non-dongle mode: the Tag holds a BluetoothDeviceInfo. Refresh
                                // updates its Authenticated flag before the check below.
                                infoThread.btName = dgvBTDevices[1, i].Value.ToString();
                                infoThread.btDeviceInfo = (BluetoothDeviceInfo)dgvBTDevices[1, i].Tag;
                                infoThread.btDeviceInfo.Refresh();
                                // Only an unauthenticated device is asked for a PIN and paired. An
                                // authenticated one keeps errorCode 0.
                                if (!infoThread.btDeviceInfo.Authenticated)//need connection password?
                                {
                                    infoThread.btPin = Interaction.InputBox("Enter 4-digit Pin For " + infoThread.btName + " :", "Bluetooth Pin Required", "0000", -1, -1);
                                    if (infoThread.btPin == "")
                                        tempPairingBTIO.errorCode = 2; //invalid pin
                                    else//start pairing thread
                                    {
                                        infoThread.wt = new WaitForm("Pairing " + infoThread.btName + "...", 0);
                                        if (pairingFunc == null)
                                            pairingFunc = new ThreadStart(tempPairingBTIO.btPairThread);
                                        checkThread = new System.Threading.Thread(pairingFunc);
                                        checkThread.CurrentCulture = enCI;
                                        checkThread.CurrentUICulture = enCI;
                                        checkThread.IsBackground = true;

                                        checkThread.Start();
                                        infoThread.wt.ShowDialog();
                                        if (checkThread.IsAlive)
                                            checkThread.Abort();
                                    }
                                }//if
                            }
                            // Codes 1 to 4 each throw, which cancels the rest of the run. Devices
                            // paired earlier stay paired and stay in the saved list. Any other
                            // value falls through and the loop goes on.
                            switch (tempPairingBTIO.errorCode)
                            {
                                case 1: throw new System.Exception("Device not ready (" + infoThread.btName + "). Connection(s) cancelled. Please try again.");
                                case 2: throw new System.Exception("Invalid Pin (" + infoThread.btName + "). Connection(s) cancelled. Please try again.");
                                case 3: throw new System.Exception("Pin request timeout (" + infoThread.btName + "). Connection(s) cancelled. Please try again.");
                                case 4: throw new System.Exception("Unknown Error (" + infoThread.btName + "). Connection(s) cancelled. Please try again.");
                            }
                        }//if device was selected
                    }

                    // Connection pass. checkCount is reset here and ends up deciding whether the
                    // UI switches to the connected state.
                    if (btDongleState == 2)//Dongle?
                    {
                        checkCount = 0;
                        for (i = 0; i < dgvBTDevices.Rows.Count; i++)//loop through each device
                        {
                            if ((bool)dgvBTDevices[0, i].Value)//if device was selected
                            {
                                infoThread.btName = dgvBTDevices[1, i].Value.ToString();
                                // The Tag is cast straight to String here, while the pairing pass
                                // used ToString on the same Tag.
                                infoThread.btAddress = (String)dgvBTDevices[1, i].Tag;

                                infoThread.wt = new WaitForm("Connecting to " + infoThread.btName + "...", 0);
                                if (connectToFuncDePod == null)
                                    connectToFuncDePod = new ThreadStart(infoThread.btConnectToThreadDePod);
                                checkThread = new System.Threading.Thread(connectToFuncDePod);
                                checkThread.CurrentCulture = enCI;
                                checkThread.CurrentUICulture = enCI;
                                checkThread.IsBackground = true;

                                checkThread.Start();
                                infoThread.wt.ShowDialog();
                                if (checkThread.IsAlive)
                                    checkThread.Abort();

                                // A null reply means the connect thread produced nothing. The user
                                // is warned and the loop moves on to the next device without
                                // stopping the run.
                                if (infoThread.reply == null)
                                    MessageBox.Show("Could not connect to " + infoThread.btName + ". Please try again.", "Warning!");
                                else if (infoThread.reply.Contains("ERROR"))
                                    MessageBox.Show("Please unplug and replug the Bluetooth Dongle and wait for a minute before trying to connect.", "Fatal Error!");
                                else
                                {
                                    // The slot index is read from the reply. It is the second
                                    // character of the text after the first '=', taken as a single
                                    // digit, minus 1. Example: if that text is "x3...", the digit
                                    // is 3 and the slot is 2.
                                    errorCode = Convert.ToInt32((infoThread.reply.Split(new char[] { '=' }))[1][1].ToString()) - 1;

                                    // The slot is fully reset before being marked available, so
                                    // nothing from an earlier connection in that slot survives:
                                    // status is not set, the receive buffer is empty and live data
                                    // is fresh.
                                    BluetoothClassic.btDevices[errorCode].rssi = 0;
                                    BluetoothClassic.btDevices[errorCode].deviceName = infoThread.btName;
                                    BluetoothClassic.btDevices[errorCode].macId = infoThread.btAddress;
                                    BluetoothClassic.btDevices[errorCode].deviceStatus = -1; //not set
                                    BluetoothClassic.btDevices[errorCode].busy = false;
                                    BluetoothClassic.btDevices[errorCode].protocolState = 0;
                                    BluetoothClassic.btDevices[errorCode].setup_dat = "";
                                    // The receive buffer is allocated at 515 bytes and its fill
                                    // count starts at zero.
                                    BluetoothClassic.btDevices[errorCode].rxHandleBuff = new byte[515];
                                    BluetoothClassic.btDevices[errorCode].rxHandleBuffSize = 0;
                                    BluetoothClassic.btDevices[errorCode].liveData = new BluetoothClassic.LiveSample();
                                    BluetoothClassic.btDevices[errorCode].available = true;

                                    // Every available slot among the eight is counted, including
                                    // slots still available from before this run. A count of 1
                                    // starts a new status line; a higher count appends "; name".
                                    checkCount = 0;
                                    for (j = 0; j < 8; j++)//loop through each device
                                        if (BluetoothClassic.btDevices[j].available) //device connected already?
                                            checkCount++;
                                    if (checkCount == 1)
                                    {
                                        textBTStatus.Text = "Connected: " + infoThread.btName;
                                        buttonBTGoLive.Enabled = true;
                                        buttonBTGoLive.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_RedOnWhite_512x512;
                                    }
                                    else if (checkCount > 0)
                                    {
                                        textBTStatus.Text += "; " + infoThread.btName;
                                        buttonBTGoLive.Enabled = true;
                                        buttonBTGoLive.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_RedOnWhite_512x512;
                                    }
                                }
                            }//if
                        }//for
                    }//Dongle?
                    else//no dongle
                    {
                        // Non-dongle connect: the service list is rebuilt from scratch. Each
                        // entry's list index is passed to its BluetoothService, so entries must
                        // keep their positions.
                        checkCount = 0;
                        BluetoothService.btDevices.Clear();
                        for (i = 0; i < dgvBTDevices.Rows.Count; i++)//loop through each device
                        {
                            if ((bool)dgvBTDevices[0, i].Value)//if device was selected
                            {
                                infoThread.btName = dgvBTDevices[1, i].Value.ToString();
                                infoThread.btDeviceInfo = (BluetoothDeviceInfo)dgvBTDevices[1, i].Tag;

                                // Each entry starts not available. The wait below ends with the
                                // entry either marked available or still not available, and the
                                // test after it reads that flag.
                                BluetoothService.btDevices.Add(new BluetoothService.BtDevice());
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].available = false;
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].rssi = infoThread.btDeviceInfo.Rssi;
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].deviceName = infoThread.btDeviceInfo.DeviceName;
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].device = infoThread.btDeviceInfo;
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].service = new BluetoothService(infoThread.btDeviceInfo, BluetoothService.btDevices.Count - 1);
                                // service_BluetoothStateChanged is attached before connect() is
                                // called, so no state change raised by the connect is missed.
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].service.BluetoothStateChanged += new EventHandler<BluetoothEventArgs>(service_BluetoothStateChanged);
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].service.resetRetry();
                                // connect() is started before the wait thread. The WaitForm and
                                // btConnectToThread then cover the time until the entry reports
                                // available.
                                BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].service.connect();

                                infoThread.wt = new WaitForm("Connecting to " + infoThread.btName + "...", 0);
                                if (connectToFunc == null)
                                    connectToFunc = new ThreadStart(infoThread.btConnectToThread);
                                checkThread = new System.Threading.Thread(connectToFunc);
                                checkThread.CurrentCulture = enCI;
                                checkThread.CurrentUICulture = enCI;
                                checkThread.IsBackground = true;

                                checkThread.Start();
                                infoThread.wt.ShowDialog();
                                if (checkThread.IsAlive)
                                    checkThread.Abort();

                                // A device that did not become available is disconnected, and
                                // setting i to the row count ends the loop, so later checked
                                // devices are skipped.
                                if (!BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].available)
                                {
                                    BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].service.disconnect();
                                    MessageBox.Show("Could not connect to " + infoThread.btName + ". Please try again.", "Warning!");
                                    i = dgvBTDevices.Rows.Count;
                                }
                                else
                                {
                                    // The test inside the loop reads the newest entry, which is
                                    // available here, so checkCount ends equal to the list size.
                                    // The first device starts the status text and later ones
                                    // append to it.
                                    checkCount = 0;
                                    for (j = 0; j < BluetoothService.btDevices.Count; j++)//loop through each device
                                        if (BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].available) //device connected already?
                                            checkCount++;
                                    if (checkCount == 1)
                                    {
                                        textBTStatus.Text = "Connected: " + infoThread.btName;
                                        buttonBTGoLive.Enabled = true;
                                        buttonBTGoLive.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_RedOnWhite_512x512;
                                    }
                                    else if (checkCount > 0)
                                    {
                                        textBTStatus.Text += "; " + infoThread.btName;
                                        buttonBTGoLive.Enabled = true;
                                        buttonBTGoLive.BackgroundImage = Dashboard_Professional.Properties.Resources.StartJob_RedOnWhite_512x512;
                                    }
                                }
                            }//if
                        }//for
                    }//no dongle

                    // btPausedHandle is reset to -1 on every connect attempt, whether or not any
                    // device connected.
                    btPausedHandle = -1;
                    // The form switches to the connected state only when checkCount is non-zero.
                    // In non-dongle mode a later failure keeps the count from the last success, so
                    // the earlier devices still count as connected.
                    if (checkCount > 0)
                    {
                        // Scan, reorder and grid editing are locked while connected, so the device
                        // list cannot change under the open connections.
                        buttonBTScan.Enabled = false;
                        buttonBTScan.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothScan_Grey_512x512;
                        buttonBTMoveDown.Enabled = false;
                        buttonBTMoveDown.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveDown_Grey_512x512;
                        buttonBTMoveUp.Enabled = false;
                        buttonBTMoveUp.BackgroundImage = Dashboard_Professional.Properties.Resources.MoveUp_Grey_512x512;

                        labelBTConnect.Text = "Disconnect";
                        buttonBTConnect.BackgroundImage = Dashboard_Professional.Properties.Resources.BluetoothDisconnect_512x512;
                        dgvBTDevices.Enabled = false;
                        // Going live starts straight away through the Go Live handler, with the
                        // same sender and event args.
                        buttonBTGoLive_Click(sender, e);
                    }
                }
                else if (labelBTConnect.Text.Equals("Disconnect"))
                {
                    // The Disconnect state closes all connections through btDisconnectAll.
                    btDisconnectAll();
                }
            }
            catch (Exception e1)
            {
                // Every exception, whether a validation message thrown above or a failure inside
                // the steps, is shown here, and the form stays in whatever state it had reached.
                MessageBox.Show(e1.Message, "Error - buttonBTConnect_Click :(");
            }
        }
        #endregion
    }
}
