// Left out of the build (see README, "Left out"): parts of PlotDialog taken out of PlotDialog.LivePlotPaint.cs.
namespace Dashboard_Professional
{
    partial class PlotDialog
    {
        // ---- copy of buttonSetupSave_Click (kept: PlotDialog.PsgSetupSave.cs, which also sends the setup over Bluetooth)
        private void buttonSetupSave_Click(object sender, EventArgs e)
        {
            // The outer catch only covers creating the form and starting the delegate; failures
            // inside the delegate go to its own catch.
            try
            {
                var wt = new WaitForm();
                // Action.BeginInvoke runs this body on a thread-pool thread, so the handler
                // returns at once while the save is polled.
                new Action(() => {
                    String statusString;
                    try
                    {
                        // A btDongleState of 2 selects the BluetoothClassic path; any other value
                        // uses BluetoothService.
                        if (MainForm.btDongleState == 2)
                        {
                            statusString = BluetoothClassic.btStatusString;
                            // busy is set before the save starts, and the loop below keeps polling
                            // every 5 ms until it reads false.
                            BluetoothClassic.btDevices[MainForm.btPausedHandle].busy = true;
                            // btStackSaveSetup receives btPausedHandle + 1, while btDevices is
                            // indexed by btPausedHandle itself.
                            BluetoothClassic.btStackSaveSetup(MainForm.btPausedHandle + 1);
                            while (BluetoothClassic.btDevices[MainForm.btPausedHandle].busy)
                            {
                                // Only a changed status string is sent to the dialog, so its text
                                // updates once for each change rather than on every 5 ms pass.
                                if (statusString != BluetoothClassic.btStatusString)
                                {
                                    statusString = BluetoothClassic.btStatusString;
                                    if (wt.InvokeRequired) wt.BeginInvoke((Action)(()=> wt.update_text(BluetoothClassic.btStatusString)));
                                }
                                Thread.Sleep(5);
                            }
                        }
                        else
                        {
                            // The service path does the same through the device's own service
                            // object: it sets busy, starts the save and polls busy.
                            statusString = BluetoothService.btStatusString;
                            BluetoothService.btDevices[MainForm.btPausedHandle].service.busy = true;
                            BluetoothService.btDevices[MainForm.btPausedHandle].service.btStackSaveSetup();
                            while (BluetoothService.btDevices[MainForm.btPausedHandle].service.busy)
                            {
                                if (statusString != BluetoothService.btStatusString)
                                {
                                    statusString = BluetoothService.btStatusString;
                                    if (wt.InvokeRequired) wt.BeginInvoke((Action)(() => wt.update_text(BluetoothService.btStatusString)));
                                }
                                Thread.Sleep(5);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is shown through the dialog's UI thread, because this body
                        // runs on a pool thread.
                        if (InvokeRequired) BeginInvoke((Action)(() => MessageBox.Show(ex.Message, "Error - buttonSetupSave_Click :(")));
                    }
                    // Close and Dispose are queued on the wait form's thread after either path
                    // ends, whether or not it failed.
                    if (wt.InvokeRequired)
                    {
                        wt.BeginInvoke((Action)(() => wt.Close()));
                        wt.BeginInvoke((Action)(() => wt.Dispose()));
                    }
                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                // Only failures while creating the wait form or starting the delegate reach this
                // message.
                MessageBox.Show(ex.Message, "Error - buttonSetupSave_Click :(");
            }
        }
    }
}
