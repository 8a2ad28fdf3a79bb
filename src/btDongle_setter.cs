using System;
using System.Threading;

namespace Dashboard_Professional
{
    /// <summary>
    /// Sets up a Bluetooth gauge after a battery reset (new_gauge): the configuration lines and
    /// the wait form that btDongle_set closes.
    /// </summary>
    public class btDongle_setter
    {
        public string[] ld;
        public WaitForm wt;

        /// <summary>
        /// The configuration is saved already (config_save): takes the gauge at
        /// MainForm.btPausedHandle out of pause (USB) mode, so that it starts again with it.
        /// </summary>
        public void btDongle_set()
        {
            if (MainForm.btDongleState == 2)
            {
                BluetoothClassic.BtDevice device = BluetoothClassic.btDevices[MainForm.btPausedHandle];
                device.busy = true;
                BluetoothClassic.btStackUSBEnable(false, MainForm.btPausedHandle + 1);
                while (device.busy && device.available)
                    Thread.Sleep(5);
            }
            else
            {
                BluetoothService service = BluetoothService.btDevices[MainForm.btPausedHandle].service;
                service.busy = true;
                service.btStackUSBEnable(false);
                while (service.busy && service.getState() == BluetoothService.STATE_CONNECTED)
                    Thread.Sleep(5);
            }
            BTThreadIO.closeWait(wt);
        }
    }
}
