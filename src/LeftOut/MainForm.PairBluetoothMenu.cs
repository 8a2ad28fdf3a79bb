// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.DeleteWorkers.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- handler of MainForm.MenuStrip.Designer.cs's menu (another product's design): reads its menu items and the missing Shortcut_Bluetooth, LoadBT, ThreadA
        /// <summary>
        /// Shared by the Refresh Devices and None Found! items. It opens Shortcut_Bluetooth while
        /// no device list has loaded or while the BtSearch setting is off; otherwise it reloads the
        /// list through LoadBT.
        /// </summary>
        private void pairBluetoothToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // This relies on the exact text "None Found!" set in the designer. If one is changed
            // without the other, every click takes the LoadBT branch whenever BtSearch is on.
            if (btNotFoundToolStripMenuItem.Text.Equals("None Found!") || !Properties.Settings.Default.BtSearch)
            {
                Shortcut_Bluetooth device = new Shortcut_Bluetooth(PSG3BluetoothAutoSearchToolStripMenuItem);
                // ShowDialog on a disposed form throws ObjectDisposedException, so the dialog is
                // shown only if construction left it undisposed.
                if (device.IsDisposed == false)
                {
                    device.ShowDialog();
                }
            }
            else
            {
                wait = new WaitForm();
                ThreadA = new Thread(this.LoadBT);
                // A background thread does not keep the process alive, so LoadBT can be cut off
                // when the application exits. ThreadA and wait are overwritten on each click, so
                // only the latest ones stay referenced.
                ThreadA.IsBackground = true;
                ThreadA.Start();
            }
        }
    }
}
