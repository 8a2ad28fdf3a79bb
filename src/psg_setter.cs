namespace Dashboard_Professional
{
    /// <summary>
    /// Sets up a PSG after a battery reset (new_gauge), once the cleared configuration is saved:
    /// the gauge takes it up through the same refresh as after a job delete, which reloads its
    /// files and closes wt.
    /// </summary>
    public class psg_setter
    {
        public MainForm hf;
        public string[] ld;
        public WaitForm wt;

        public void psg_set()
        {
            hf.listGaugeThread(wt);
        }
    }
}
