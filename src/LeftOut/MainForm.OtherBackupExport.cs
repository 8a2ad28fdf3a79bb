// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.ImportMailCalibration.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- worker body inside backup_data's thread (a block, not a member): another product's export (Export_to_KC3/ASCII/Zip, get_last_row_id, MessageResult, "honeypot.hp-data"); this program's backup is copy_bootload_files(job_list, wt)
            string[] file = new string[job_list.Count];
            for (int a = 0; a < job_list.Count; a++)
            {
              // Files are named by position in job_list, e.g. data/0.dat, data/1.dat.
              file[a] = "data/" + a.ToString() + ".dat";
              if (job_list[a].Contains(".KC3"))
              {
                Export_to_KC3((int)get_last_row_id("select jobuid from jobtable"), cur_dir + "data/" + (get_last_row_id("select jobuid from jobtable") + 1) + ".KC3", true);
              }
              else
                Export_to_ASCII(job_list[a], cur_dir + file[a], false, true);
            }

            // The zip result is kept in MessageResult for the caller to report.
            MessageResult = Export_to_Zip(cur_dir + "honeypot.hp-data", file);
    }
}
