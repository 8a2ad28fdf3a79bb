using System;

namespace Dashboard_Professional
{
    /// <summary>
    /// Sets up a PSG after a battery reset (new_gauge): the form, the configuration lines and the
    /// wait form that psg_set closes.
    /// </summary>
    public class psg_setter
    {
        public MainForm hf;
        public string[] ld;
        public WaitForm wt;

        public void psg_set()
        {
            throw new NotImplementedException("Gauge panel jobs, run against a stand-in gauge drive");
        }
    }
}
