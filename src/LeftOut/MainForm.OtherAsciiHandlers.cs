// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.ExportKc3.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- another design's copy of buttonASCIICancel_Click (kept: MainForm.ImportMailCalibration.cs)
        /// <summary>
        /// Updates the main grid row for jobuid on a worker thread while the UI thread waits.
        /// </summary>
        private void buttonASCIICancel_Click(object sender, EventArgs e)
        {
            WaitForm wt = new WaitForm("Saving Graph", "Saving Graph");
            wt.Show();
            // add to main grid database add job single entry
            //new thread for operations
            Thread thr1 = new Thread(() => update_maingrid(jobuid));
            thr1.Start();

            while (thr1.IsAlive)
            {
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => labelCurrentStatus.Text = ""));
            }

            if (wt.InvokeRequired)
            {
                wt.BeginInvoke((Action)(() => wt.Close()));
                wt.BeginInvoke((Action)(() => wt.Dispose()));
            }
        }
        // ---- another design's copy of buttonASCIIApply_Click (kept: MainForm.ImportMailCalibration.cs)
        /// <summary>
        /// The save dialog runs on the UI thread before the worker starts. The export itself runs
        /// on the worker while the UI thread spins.
        /// </summary>
        private void buttonASCIIApply_Click(object sender, EventArgs e)
        {
            WaitForm wt = new WaitForm("Saving Graph", "Saving Graph");
            wt.Show();

            TreeNode hittest = treeView1.SelectedNode;

            // save the corrected data
            try
            {
                if (saveExportFile.ShowDialog() == DialogResult.OK)
                {
                    //new thread for operations
                    Thread thr1 = new Thread(() =>
                    {
                        export_ascii(main_tree_array[hittest.Index], saveExportFile.FileName);

                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke((Action)(() => labelCurrentStatus.Text = ""));
                        }

                        if (wt.InvokeRequired)
                        {
                            wt.BeginInvoke((Action)(() => wt.Close()));
                            wt.BeginInvoke((Action)(() => wt.Dispose()));
                        }
                    });
                    thr1.Start();

                    // The UI thread is blocked here until export_ascii finishes. Close and Dispose
                    // posted by the worker run only after this handler returns.
                    while (thr1.IsAlive)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonASCIIApply_Click :(");
            }
        }
        // ---- another product's handler: btPanel/flowLayoutPanel2/4, BTScan, AddBTListRow4 exist nowhere; wired nowhere
        /// <summary>
        /// Powers on any switched-off radio, runs BTScan on a worker, and lists paired devices as
        /// soon as any are reported, even before the scan ends.
        /// </summary>
        private void tsBTConnect_Click(object sender, EventArgs e)
        {
            try
            {
                BluetoothDeviceInfo device;
                String devName;
                String reply;
                String pairedAddresses;
                Boolean btPair;
                WaitForm wt = new WaitForm("Loading", "Scanning bluetooth devices.");
                wt.Show();
                btPair = false;
                foreach (BluetoothRadio r in BluetoothRadio.AllRadios)
                {
                    if (r.Mode == RadioMode.PowerOff)
                    {
                        r.Mode = RadioMode.Discoverable;
                    }
                }

                reply = "";
                pairedAddresses = "";

                //new thread for operations
                Thread thr1 = new Thread(() => BTScan(ref reply, ref pairedAddresses));
                thr1.Start();

                while (thr1.IsAlive)
                {
                    // btPair makes the paired list build only once, on the first non-empty result.
                    if ((pairedAddresses != "") && (!btPair))
                    {
                        btPair = true;

                        wt.Close();
                        wt.Dispose();
                        btPanel.Visible = true;
                        btPanel.BringToFront();

                        flowLayoutPanel2.Controls.Clear();
                        flowLayoutPanel4.Controls.Clear();

                        // Addresses come packed as 12 hex digits each, which is 48 bits. A
                        // trailing part shorter than 12 characters is ignored.
                        while (pairedAddresses.Length >= 12)
                        {
                            BluetoothAddress address = new BluetoothAddress(Convert.ToInt64(pairedAddresses.Substring(0, 12), 16));
                            pairedAddresses = pairedAddresses.Substring(12);

                            device = new BluetoothDeviceInfo(address);
                            devName = device.DeviceName;
                            // A "**" prefix marks authenticated devices in the list.
                            if (device.Authenticated) devName = "**" + devName;

                            AddBTListRow4(false, device.DeviceAddress.ToString(), true, devName);
                        }
                    }
                }

                // Discovered devices are listed only when no paired list was shown during the
                // scan.
                if ((reply != "") && (btPair == false))
                {
                    btPair = true;

                    wt.Close();
                    wt.Dispose();
                    btPanel.Visible = true;
                    btPanel.BringToFront();

                    flowLayoutPanel2.Controls.Clear();
                    flowLayoutPanel4.Controls.Clear();

                    while (reply.Length >= 12)
                    {
                        BluetoothAddress address = new BluetoothAddress(Convert.ToInt64(reply.Substring(0, 12), 16));
                        reply = reply.Substring(12);

                        device = new BluetoothDeviceInfo(address);
                        devName = device.DeviceName;
                        if (device.Authenticated) devName = "**" + devName;

                        // The third argument is false for discovered devices and true for paired
                        // ones.
                        AddBTListRow4(false, device.DeviceAddress.ToString(), false, devName);
                    }
                }

                if (this.InvokeRequired)
                {
                    this.BeginInvoke((Action)(() => labelCurrentStatus.Text = ""));
                }

                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke((Action)(() => wt.Dispose()));
                }
            }
            catch { }
        }
    }
}
