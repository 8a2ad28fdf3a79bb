using System;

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

        public void btPairThread()
        {
            throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins");
        }

        public void btPairThreadDePod()
        {
            throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins");
        }
    }
}
