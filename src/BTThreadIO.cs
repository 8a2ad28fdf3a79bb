using System;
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

        public void btConnectToThread()
        {
            throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins");
        }

        public void btConnectToThreadDePod()
        {
            throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins");
        }

        public void btPairThreadDePod()
        {
            throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins");
        }
    }
}
