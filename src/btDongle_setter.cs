using System;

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

        public void btDongle_set()
        {
            throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins");
        }
    }
}
