// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.GaugeFileActions.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void button10_Click(object sender, EventArgs e)
        {
            if (kos_found.Text != "")
            {

                string juid = kos_found.Text;

                uploaddownloadkos(juid);
            }

        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void metroTile10_Click(object sender, EventArgs e)
        {

            wait_image.Enabled = false;
            // This runs on a worker thread, so UI updates inside it must go through Invoke.
            Task.Factory.StartNew(() => look4it());
        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void metroTile3_Click(object sender, EventArgs e)
        {
            wait_image.Enabled = false;
            Task.Factory.StartNew(() => kill_BT_CON());

        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void metroTile4_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() => clear_logs());
        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void sABOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void webToolStripGen_Click(object sender, EventArgs e)
        {

        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void dontUseToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void metroTile30_Click(object sender, EventArgs e)
        {
            long juid = empty_google_kb0();

            if (mainGrid.SelectedRows.Count >= 1)
            {
                // Only the first selected row is uploaded.
                upload_kc3b(mainGrid.SelectedRows[0].Cells["UID"].Value.ToString(), false);
            }
        }
        // ---- another product's handler: its controls (kos_found, wait_image, mainGrid, metroTile*) and helpers exist nowhere; wired nowhere
        private void metroTile31_Click(object sender, EventArgs e)
        {
            long juid = empty_google_kb1();

            if (mainGrid.SelectedRows.Count >= 1)
                upload_kc3c(mainGrid.SelectedRows[0].Cells["UID"].Value.ToString(), false);
        }
    }
}
