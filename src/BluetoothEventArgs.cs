using System;

namespace Dashboard_Professional
{
    /// <summary>
    /// Raised by BluetoothService when a link's state changes: the device's handle (its index in
    /// btDevices) and the new state (STATE_*).
    /// </summary>
    public class BluetoothEventArgs : EventArgs
    {
        public int handle;
        public int state;
    }
}
