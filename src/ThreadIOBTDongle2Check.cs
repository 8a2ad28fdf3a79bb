using System;

namespace Dashboard_Professional
{
    /// <summary>
    /// Checks through the BT900 dongle whether the device of infoThread is paired already;
    /// currentPass is cleared when it has to be paired.
    /// </summary>
    public class ThreadIOBTDongle2Check
    {
        public BTThreadIO infoThread;
        public BTPairingIO tempPairingBTIO;
        public bool currentPass;

        public void BTDongle2CheckThread()
        {
            currentPass = BluetoothClassic.classicIsPaired(infoThread.btAddress);
            BTThreadIO.closeWait(infoThread.wt);
        }
    }
}
