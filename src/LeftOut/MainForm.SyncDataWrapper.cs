// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.DatabaseButtons.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- wrapper copy of sync_data (kept: MainForm.SyncAndHexUpload.cs)
        /// <summary>
        /// Runs the sync of juid_m and juid_s on a worker thread while the modal wait form blocks
        /// the UI.
        /// </summary>
        void sync_data(string juid_m, string juid_s)
        {
            sync_gauge_data sgd = new sync_gauge_data();
            sgd.juid_m = juid_m;
            sgd.juid_s = juid_s;
            sgd.lo = this;
            try
            {
                Thread x;
                syncdata syn = new syncdata();
                syn.ss = sgd;
                syn.wt = new WaitForm("Syncronizing Datasets...", 0);
                x = new Thread(syn.func_syncdata);
                // The worker gets enCI culture, so number and date text it produces does not
                // follow the user's regional settings.
                x.CurrentCulture = enCI;
                x.CurrentUICulture = enCI;
                // As a background thread it will not keep the process alive after the form exits.
                x.IsBackground = true;
                x.Start();
                syn.wt.ShowDialog();
                // Once the wait form closes, a worker that is still running is aborted rather than
                // left to finish.
                if (x.IsAlive)
                    x.Abort();
            }
            catch
            {

            }
        }
    }
}
