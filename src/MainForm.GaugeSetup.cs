/*
 * Runs the gauge setup workflow and keeps the sample-rate, pressure-trigger and file-drop controls
 * of the main form in step. The Setup button opens a PlotDialog, then reloads psg_setup from
 * SETUP.DAT under the gauge path or from the Bluetooth layer's psg_setup text. If the dialog set
 * one of PlotDialog's static test flags, it runs a timed wait on a worker thread that closes a
 * WaitForm. Rate and trigger edits call update_days and enable_program; cur_press_trig, drop_name
 * and gauge_test hold the shared results. no_gauge puts every control back to the disconnected
 * state and clears all gauge references.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Data.SQLite;
using INTHANDLE = System.Int32;
using System.Windows.Forms;
using System.Configuration;
using System.Configuration.Install;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms.VisualStyles;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Logging;
using Microsoft.VisualBasic.PowerPacks;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;
using System.Windows.Forms.DataVisualization.Charting;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;
using Dashboard_Professional.Properties;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Core;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using StreamReader = System.IO.StreamReader;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        #region Variables

        #endregion

        #region Buttons
        /// <summary>
        /// Opens setup only for a file-based gauge (psg_gauge set) or a Bluetooth gauge whose
        /// config allows it, and after returning may run one of three timed tests and then re-enter
        /// itself or reconnect.
        /// </summary>
        private void buttonSetup_Click(object sender, EventArgs e)
        {
            try
            {
                // Character 22 of dat_config[2] must be "C" for a Bluetooth gauge; a line shorter
                // than 23 characters throws in Substring and the outer catch shows the message.
                if (psg_gauge != null || (bluetooth_gauge && dat_config[2].Substring(22, 1).Equals("C")))
                {
                    Boolean cont = true;

                    // While the label reads "Program", the user must save first: answering No, or
                    // a failed set_configuration, stops the setup.
                    if (labelProgram.Text.Equals("Program"))
                    {
                        if (MessageBox.Show("Would you like to save configuration?", "Please Save Configuration First!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            cont = set_configuration();
                        else
                            cont = false;
                    }

                    if (cont)
                    {
                        PlotDialog Plot = new PlotDialog(6);
                        // Convert.ToInt32 throws on a non-numeric fixed rate, which ends the
                        // method in the outer catch before the dialog opens.
                        Plot.setupPSGFixedRate = Convert.ToInt32(textFixedRate.Text);
                        Plot.setupPSGMinPress = gauge_press;
                        // The test flags are static and outlive each dialog, so they are cleared
                        // here; afterwards only a flag set inside this dialog can start a test.
                        PlotDialog.testConnection = false;
                        PlotDialog.testSIMPIN = false;
                        PlotDialog.testBTSlaves = false;
                        Plot.ShowDialog();

                        if (psg_gauge != null)
                        {
                            // The path is joined by plain concatenation, so psg_gauge must already
                            // end with a directory separator.
                            StreamReader stream2 = new StreamReader(psg_gauge + "SETUP.DAT");
                            int i = 0;
                            // Each line goes into psg_setup in order; a file with more lines than
                            // psg_setup holds throws IndexOutOfRangeException, caught below.
                            while (!stream2.EndOfStream)
                            {
                                psg_setup[i] = stream2.ReadLine();
                                i++;
                            }
                            stream2.Close();
                        }
                        else if (bluetooth_gauge)
                        {
                            // With btDongleState 2 the setup text comes from BluetoothClassic;
                            // otherwise it comes from the service of the device at btPausedHandle.
                            // Either way it is split on CRLF, one entry per line.
                            if (btDongleState == 2)
                            {
                                for (int i = 0; i < BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                    psg_setup[i] = BluetoothClassic.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                            else
                            {
                                for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
                                    psg_setup[i] = BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new string[] { "\r\n" }, StringSplitOptions.None)[i];
                            }
                        }

                        // Recomputed after the reload because psg_setup may now hold values
                        // changed in the dialog.
                        update_days();

                        // Only one test runs per pass, chosen in the order SIM PIN, connection,
                        // then slaves; any flag left set is cleared by the reset above when setup
                        // is entered again.
                        if (PlotDialog.testConnection || PlotDialog.testSIMPIN || PlotDialog.testBTSlaves)
                        {
                            bool bluetoothMode = false;
                            String text = "";
                            Int32 waitSecs = 0;

                            if (PlotDialog.testSIMPIN)
                            {
                                if (bluetooth_gauge)
                                    text = "SIM PIN test... Click cancel when display turns off.";
                                else
                                    text = "Testing SIM PIN...";
                                // The SIM PIN test waits up to 120 seconds; the other two wait up
                                // to 300.
                                waitSecs = 60 * 2; //2 minutes;
                                PlotDialog.testSIMPIN = false;
                            }
                            else if (PlotDialog.testConnection)
                            {
                                if (bluetooth_gauge)
                                    text = "DB Web test... Click cancel when display turns off.";
                                else
                                    text = "Testing Dashboard Web Connection...";
                                waitSecs = 60 * 5; //5 minutes;
                                PlotDialog.testConnection = false;
                            }
                            else if (PlotDialog.testBTSlaves)
                            {
                                if (bluetooth_gauge)
                                    text = "SWRM Slave(s)... Click cancel when display turns off.";
                                else
                                    text = "Setting up SWRM slave(s)...";
                                waitSecs = 60 * 5; //5 minutes;
                                PlotDialog.testBTSlaves = false;
                            }

                            // For a Bluetooth gauge the connect handler is called now and again
                            // once the wait ends, so the worker can watch the link state in
                            // between.
                            if (bluetooth_gauge)
                            {
                                buttonBTConnect_Click(sender, e);
                                bluetoothMode = true;
                            }

                            // The status label keeps the test text until the wait ends, when it is
                            // cleared.
                            labelCurrentStatus.Text = text;

                            WaitForm waitform = new WaitForm(text, waitSecs);

                            // The worker only decides when the WaitForm closes on its own; the
                            // user can also close it earlier with Cancel.
                            Thread test = new Thread(() =>
                            {
                                if (bluetooth_gauge && bluetoothMode)
                                {
                                    // Runs waitSecs / 5 passes, for example 120 / 5 = 24, sleeping
                                    // 5 seconds only while the link is down. Once the service
                                    // reports connected, or the classic port is open, the
                                    // remaining passes run without sleeping and the wait ends
                                    // almost at once.
                                    for (int i = 0; i < waitSecs / 5; i++)
                                    {
                                        if (btDongleState == 1 && BluetoothService.btDevices[btPausedHandle].service.getState() != BluetoothService.STATE_CONNECTED)
                                        {
                                            Thread.Sleep(5000);
                                        }
                                        else if (btDongleState == 2 && !BluetoothClassic.classicBTPort.IsOpen)
                                        {
                                            Thread.Sleep(5000);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without Bluetooth mode the wait is fixed: the full waitSecs,
                                    // or 30 seconds if bluetooth_gauge was set meanwhile.
                                    if (bluetooth_gauge)
                                        Thread.Sleep(30 * 1000); //30 seconds
                                    else
                                        Thread.Sleep(waitSecs * 1000);
                                }

                                try
                                {
                                    // Invoke moves the abort onto the UI thread that owns the
                                    // form; if the form is already gone Invoke throws
                                    // InvalidOperationException, which is ignored because the wait
                                    // is over anyway.
                                    waitform.Invoke(new UpdateAbort(waitform.abort));
                                }
                                catch (InvalidOperationException) { }

                            });

                            // Runs the worker under the enCI culture, the same as other threads
                            // that use enCI.
                            test.CurrentCulture = enCI;
                            test.CurrentUICulture = enCI;
                            // A background thread does not keep the process alive if the
                            // application exits during the wait.
                            test.IsBackground = true;
                            test.Start();

                            // Blocks here until the worker aborts the form or the user closes it;
                            // a worker still sleeping is then aborted so it cannot call into a
                            // closed form.
                            waitform.ShowDialog();
                            if (test.IsAlive)
                                test.Abort();

                            labelCurrentStatus.Text = "";
                            // Bluetooth mode reconnects through the connect handler; otherwise
                            // setup opens again so the user sees the gauge state after the test.
                            if (bluetoothMode)
                                buttonBTConnect_Click(sender, e);
                            else
                                buttonSetup_Click(sender, e);
                        }

                        // Disposed only after any test and re-entry have finished, so the inner
                        // call opens and disposes its own dialog first.
                        Plot.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonSetup_Click :(");
            }
        }
        #endregion

        #region Fixed Rate / Variable Rate
        /// <summary>
        /// memoryImage must already hold a capture from CaptureScreen; it is drawn unscaled at the
        /// page origin.
        /// </summary>
        private void printConfiguration_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //Draw the captured image of the form onto the printed page...
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }

        /// <summary>
        /// Copies the form's client area into memoryImage through BitBlt between two device
        /// contexts. The bitmap is sized to the whole form, but only the client rectangle is
        /// copied, so the border area is not filled from the screen.
        /// </summary>
        private void CaptureScreen()
        {
            //Create grPanel graphics and get the size of the form
            Graphics grPanel = this.CreateGraphics();
            Size gsPanel = Size;

            //Create a memoryimage bitmap object.
            memoryImage = new Bitmap(gsPanel.Width, gsPanel.Height, grPanel);

            //Create g1 graphics to draw a copy of the form on it...
            Graphics g1 = Graphics.FromImage(memoryImage);

            //Get the device context of both graphics objects...
            IntPtr dc1 = grPanel.GetHdc();
            // Each GetHdc must be matched by ReleaseHdc before either Graphics object is used
            // again for drawing.
            IntPtr dc2 = g1.GetHdc();

            //Using the BitBlt Windows API, Bit-Block Transfer the
            //image data from the form's graphics to the memoryimage
            BitBlt(dc2, 0, 0, ClientRectangle.Width, ClientRectangle.Height, dc1, 0, 0, 13369376);

            //Release the device contexts of both graphics objects
            grPanel.ReleaseHdc(dc1);
            g1.ReleaseHdc(dc2);
        }

        /// <summary>
        /// Shows the single rate box and collapses the grid panel; the handler does not read
        /// Checked and applies this layout whenever the event fires.
        /// </summary>
        private void radioFixedRate_CheckedChanged(object sender, EventArgs e)
        {
            dgvVariableRate.Enabled = false;
            textFixedRate.Visible = true;
            splitVarRate.Panel1Collapsed = true;
            enable_program(true);
            update_days();
        }

        /// <summary>
        /// Mirror of the fixed-rate handler: enables the grid and shows its panel so per-step rates
        /// can be edited.
        /// </summary>
        private void radioVariableRate_CheckedChanged(object sender, EventArgs e)
        {
            dgvVariableRate.Enabled = true;
            textFixedRate.Visible = false;
            splitVarRate.Panel1Collapsed = false;
            enable_program(true);
            update_days();
        }

        /// <summary>
        /// Copies the text into the overrun box, which copies it back; the loop stops because
        /// setting a TextBox to the text it already holds does not raise TextChanged again.
        /// </summary>
        private void textFixedRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                textOverrunRate.Text = textFixedRate.Text;

                Int32 rate;
                // Day estimates are only refreshed for a whole number, for example "60"; "6.5" or
                // an empty box skips update_days but still calls enable_program.
                if (Int32.TryParse(textFixedRate.Text, out rate))
                {
                    update_days();
                }

                enable_program(true);
            }
            catch { }
        }

        private void textOverrunRate_TextChanged(object sender, EventArgs e)
        {
            textFixedRate.Text = textOverrunRate.Text;
        }

        private void dgvVariableRate_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row indexes 0–9 give at most 10 rates; an edit on an eleventh row removes that
                // row.
                if (e.RowIndex > 9)
                {
                    dgvVariableRate.EndEdit();
                    MessageBox.Show("Cannot add more than 10 rates.");
                    dgvVariableRate.Rows.RemoveAt(e.RowIndex);
                }
                else if ((e.ColumnIndex == 0 && (Convert.ToInt32(dgvVariableRate[e.ColumnIndex, e.RowIndex].Value) > 0 && Convert.ToInt32(dgvVariableRate[e.ColumnIndex, e.RowIndex].Value) < 65536)) || e.ColumnIndex == 1)
                {
                    update_days();
                    enable_program(true);
                }
                else
                {
                    // An empty cell converts to 0 and also lands here, so it is reset to 30.
                    dgvVariableRate[e.ColumnIndex, e.RowIndex].Value = 30;
                    MessageBox.Show("Variable rate must be between 1 - 65535 secs.");
                }
            }
            catch (Exception ex)
            {
                // Text that will not convert to a number throws FormatException here; the cell is
                // likewise reset to 30.
                MessageBox.Show(ex.Message);
                dgvVariableRate[e.ColumnIndex, e.RowIndex].Value = 30;
            }
        }

        /// <summary>
        /// Keeps day estimates in step when rows go away, including the RemoveAt above and the
        /// context-menu items.
        /// </summary>
        private void dgvVariableRate_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            update_days();
            enable_program(true);
        }

        private void dgvVariableRate_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Selects the row under the pointer before the context menu opens, so Insert
                    // and Remove act on that row. Clicking outside any row gives RowIndex -1,
                    // Rows[-1] throws, and the catch disables the menu.
                    DataGridView.HitTestInfo hit = dgvVariableRate.HitTest(e.X, e.Y);
                    dgvVariableRate.ClearSelection();
                    dgvVariableRate.Rows[hit.RowIndex].Selected = true;

                    if (dgvVariableRate.SelectedRows.Count > 0)
                        contextVariableRate.Enabled = true;
                    else
                        contextVariableRate.Enabled = false;
                }
            }
            catch { contextVariableRate.Enabled = false; }
        }

        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvVariableRate.SelectedRows.Count != 0)
            {
                // Inserts one empty row at the selected index, pushing the selected row down by
                // one.
                try { dgvVariableRate.Rows.Insert(dgvVariableRate.SelectedRows[0].Index, 1); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
                MessageBox.Show("Please select a valid row.");
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvVariableRate.SelectedRows.Count != 0)
            {
                try { dgvVariableRate.Rows.RemoveAt(dgvVariableRate.SelectedRows[0].Index); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
                MessageBox.Show("Please select a valid row.");
        }

        private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try { dgvVariableRate.Rows.Clear(); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        /// <summary>
        /// Stores the trigger as cur_press_trig, converted back from the chosen display unit by the
        /// divisor for each index. Indexes 8–15 repeat the divisors of 0–7 and then add
        /// gauge_press. Example: index 1 with 68.94757 gives 68.94757 / 6.894757 = 10; index 8 with
        /// 5 and gauge_press 14.7 gives 19.7.
        /// </summary>
        private void textPressureTrigger_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Double pressureTrig;

                // Text that will not parse leaves cur_press_trig unchanged and skips
                // enable_program.
                if (Double.TryParse(textPressureTrigger.Text, out pressureTrig))
                {
                    switch (comboGaugePressUnit.SelectedIndex)
                    {
                        case 1:
                            cur_press_trig = pressureTrig / 6.894757;
                            break;
                        case 2:
                            cur_press_trig = pressureTrig / 0.0680459639;
                            break;
                        case 3:
                            cur_press_trig = pressureTrig / 0.070307;
                            break;
                        case 4:
                            cur_press_trig = pressureTrig / 68.9475729;
                            break;
                        case 5:
                            cur_press_trig = pressureTrig / 0.0689475729;
                            break;
                        case 6:
                            cur_press_trig = pressureTrig / 51.7149326;
                            break;
                        case 7:
                            cur_press_trig = pressureTrig / 0.07030695796553915;
                            break;
                        case 8:
                            cur_press_trig = pressureTrig + gauge_press;
                            break;
                        case 9:
                            cur_press_trig = (pressureTrig / 6.894757) + gauge_press;
                            break;
                        case 10:
                            cur_press_trig = (pressureTrig / 0.0680459639) + gauge_press;
                            break;
                        case 11:
                            cur_press_trig = (pressureTrig / 0.070307) + gauge_press;
                            break;
                        case 12:
                            cur_press_trig = (pressureTrig / 68.9475729) + gauge_press;
                            break;
                        case 13:
                            cur_press_trig = (pressureTrig / 0.0689475729) + gauge_press;
                            break;
                        case 14:
                            cur_press_trig = (pressureTrig / 51.7149326) + gauge_press;
                            break;
                        case 15:
                            cur_press_trig = (pressureTrig / 0.07030695796553915) + gauge_press;
                            break;
                        default:
                            cur_press_trig = pressureTrig;
                            break;
                    }

                    enable_program(true);
                }
            }
            catch { }
        }

        private void checkRTDEnable_CheckedChanged(object sender, EventArgs e)
        {
            update_days();
            enable_program(true);
        }

        /// <summary>
        /// Accepts the drop only when the first file has one of the listed extensions; other files
        /// in the drop are ignored.
        /// </summary>
        private void panelSmartDrop_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            try
            {
                // Only the first dropped file is considered. Upper-casing makes the extension test
                // case-insensitive; drop_name keeps the path as given.
                string upper = files[0].ToUpper();

                if (upper.EndsWith(".EXE") || upper.EndsWith(".DAT") || upper.EndsWith(".HEX") || upper.EndsWith(".KC3") || upper.EndsWith(".SRO") ||
                    upper.EndsWith(".HP-DATA"))
                {
                    // gauge_test and drop_name record the dropped file, and the repaint below lets
                    // the panel show the change. A rejected extension leaves both unchanged but
                    // still repaints.
                    gauge_test = true;
                    drop_name = files[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            Invalidate();
        }

        /// <summary>
        /// Sets the Copy effect only for an accepted extension; otherwise the effect stays at its
        /// default and the drop is refused.
        /// </summary>
        private void panelSmartDrop_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                try
                {
                    // Upper-cased only for the extension test, the same as in the drop handler.
                    string upper = files[0].ToUpper();

                    if (upper.EndsWith(".EXE") || upper.EndsWith(".DAT") || upper.EndsWith(".HEX") || upper.EndsWith(".KC3") || upper.EndsWith(".SRO") ||
                        upper.EndsWith(".HP-DATA"))
                    {
                        e.Effect = DragDropEffects.Copy;
                        labelDropFile.Visible = true;
                        // Shows just the file name.
                        labelDropFile.Text = Path.GetFileName(files[0]);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Hides the file name shown on entry when the pointer leaves the panel without dropping.
        /// </summary>
        private void panelSmartDrop_DragLeave(object sender, EventArgs e)
        {
            labelDropFile.Visible = false;
        }

        /// <summary>
        /// Shows "N/A" values, grey button images and disabled inputs. All gauge references are
        /// cleared and bluetooth_gauge turned off, so the Setup guard and other gauge checks see no
        /// gauge. It then switches to the database view through its menu handler.
        /// </summary>
        private void no_gauge()
        {
            try
            {
                labelHeader.Text = "Gauge Name: N/A";
                labelPressureValue.Text = "N/A";
                labelPressureValue.Enabled = false;
                labelTemperatureValue.Text = "N/A";
                labelTemperatureValue.Enabled = false;
                labelRTDTemperatureValue.Text = "N/A";
                labelRTDTemperatureValue.Enabled = false;
                labelClockValue.Text = "N/A";
                labelClockValue.Enabled = false;
                labelBatteryValue.Text = "N/A";
                labelBatteryValue.Enabled = false;
                labelBatteryDays.Text = "N/A";
                labelBatteryDays.Enabled = false;
                labelMemoryValue.Text = "N/A";
                labelMemoryValue.Enabled = false;
                labelMemoryDays.Text = "N/A";
                labelMemoryDays.Enabled = false;
                buttonDownloadJob.BackgroundImage = Resources.Download_Grey_512x512;
                buttonDeleteJob.BackgroundImage = Resources.Delete_GreyOnWhite_512x512;
                buttonGaugeInfo.BackgroundImage = Resources.GaugeInfo_Grey_512x512;
                buttonDownloadJob.Enabled = false;
                buttonDeleteJob.Enabled = false;
                buttonGaugeInfo.Enabled = false;
                // Zero width empties the battery and memory bar shapes.
                shapeBattery.Width = 0;
                shapeMemory.Width = 0;
                listGaugeData.Items.Clear();
                // Reading "Print" rather than "Program" also keeps the save prompt in the setup
                // handler from firing.
                labelProgram.Text = "Print";
                buttonProgram.BackgroundImage = Resources.Print_GreyOnWhite_512x512;
                buttonStartJob.BackgroundImage = Resources.StartJob_GreyOnWhite_512x512;
                buttonEndJob.BackgroundImage = Resources.EndJob_GreyOnWhite_512x512;
                buttonProgram.Enabled = false;
                buttonStartJob.Enabled = false;
                buttonEndJob.Enabled = false;
                labelSetup.Visible = false;
                buttonSetup.Visible = false;
                radioFixedRate.Enabled = false;
                radioVariableRate.Enabled = false;
                textFixedRate.Enabled = false;
                dgvVariableRate.Enabled = false;
                textFixedRate.Visible = true;
                splitVarRate.Panel1Collapsed = true;
                textPressureTrigger.Enabled = false;
                comboGaugePressUnit.Enabled = false;
                comboGaugeTempUnit.Enabled = false;
                checkRTDEnable.Enabled = false;
                psg_gauge = null;
                t2g_gauge = null;
                kos_gauge = null;
                kc3c_gauge = null;
                kc3b_gauge = null;
                kc3_gauge = null;
                bluetooth_gauge = false;
                btnMenuDatabase_Click("", new System.EventArgs());

                // Cleared so the next gauge starts with already_backed false.
                already_backed = false;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
