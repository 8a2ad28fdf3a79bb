using System;
using InTheHand.Net.Bluetooth;

namespace Dashboard_Professional
{
    /// <summary>
    /// Pairs the device of infoThread with its PIN. errorCode: 0 paired, 1 not ready, 2 invalid
    /// PIN, 3 PIN request timeout, 4 unknown error.
    /// </summary>
    public class BTPairingIO
    {
        public BTThreadIO infoThread;
        public int errorCode;

        /// <summary>
        /// Radio: pairs infoThread.btDeviceInfo with infoThread.btPin.
        /// </summary>
        public void btPairThread()
        {
            try
            {
                if (!BluetoothSecurity.PairRequest(infoThread.btDeviceInfo.DeviceAddress, infoThread.btPin))
                    errorCode = 2;
            }
            catch { errorCode = 4; }
            BTThreadIO.closeWait(infoThread.wt);
        }

        /// <summary>
        /// BT900: answers the dongle's PIN request with infoThread.btPin; "Pair Result: 0 " is paired,
        /// another result a refused PIN, no result a timeout.
        /// </summary>
        public void btPairThreadDePod()
        {
            string reply = BluetoothClassic.classicPin(infoThread.btPin);
            if (reply == "")
                errorCode = 1;
            else if (!reply.Contains("Pair Result:"))
                errorCode = 3;
            else if (!reply.Contains("Pair Result: 0 "))
                errorCode = 2;
            BTThreadIO.closeWait(infoThread.wt);
        }
    }
}
