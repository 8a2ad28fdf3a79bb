using System;
using System.Threading;
using InTheHand.Net.Sockets;

namespace Dashboard_Professional
{
    /// <summary>
    /// The device that buttonBTConnect_Click pairs or connects (name, address, PIN or device info),
    /// the reply of the dongle, and the wait form that the thread closes.
    /// </summary>
    public class BTThreadIO
    {
        public string btName;
        public string btAddress;
        public string btPin;
        public BluetoothDeviceInfo btDeviceInfo;
        public string reply;
        public WaitForm wt;

        /// <summary>
        /// Radio: waits while the link buttonBTConnect_Click started to the last listed device is
        /// connecting (its retries included); service_BluetoothStateChanged marks it available once
        /// connected.
        /// </summary>
        public void btConnectToThread()
        {
            BluetoothService service = BluetoothService.btDevices[BluetoothService.btDevices.Count - 1].service;
            while (service.getState() == BluetoothService.STATE_CONNECTING)
                Thread.Sleep(5);
            closeWait(wt);
        }

        /// <summary>
        /// BT900: opens an SPP link to btAddress; reply is the dongle's answer (null: none).
        /// </summary>
        public void btConnectToThreadDePod()
        {
            reply = BluetoothClassic.classicConnect(btAddress);
            closeWait(wt);
        }

        /// <summary>
        /// BT900: asks to pair with btAddress; reply is the dongle's answer ("Pair Result:", "PIN Req:").
        /// </summary>
        public void btPairThreadDePod()
        {
            reply = BluetoothClassic.classicPair(btAddress);
            closeWait(wt);
        }

        /// <summary>
        /// Ends a wait form's ShowDialog from its worker, once ShowDialog has made the form's window.
        /// </summary>
        internal static void closeWait(WaitForm wt)
        {
            while (!wt.InvokeRequired)
                Thread.Sleep(10);
            wt.Invoke(wt.closeDelegate);
        }

        /// <summary>
        /// One 5 ms wait of a worker: shows the stack's status text on its wait form when it changed.
        /// </summary>
        internal static string showStatus(WaitForm wt, string shown, string status)
        {
            if (shown != status && wt.IsHandleCreated)
                wt.BeginInvoke(new Action<string>(wt.update_text), status);
            Thread.Sleep(5);
            return status;
        }
    }
}
