/*
 * Drives the Bluetooth side of the main form: connecting devices, running a live session, and
 * restoring a paused device as the on-screen gauge. It also handles disconnecting, stopping a scan
 * and receiving data from a single-port dongle. When btDongleState is 2 it uses the fixed
 * eight-slot BluetoothClassic table; any other value uses the BluetoothService device list. Every
 * blocking step follows one pattern: a WaitForm with a status text, a background thread running
 * one of its routines, and a modal ShowDialog that holds the UI until the form closes, after which
 * a thread still alive is aborted. The receive thread joins per-handle chunks into 515-byte
 * packets and hands each finished one to BluetoothClassic.rxBuff with its handle. Calls share
 * btPausedHandle, bluetooth_gauge and each device's busy, available and deviceStatus fields.
 */
using System;
using System.Windows.Forms;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Threading;
using System.Media;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Dashboard_Professional.Properties;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
		#region EventHandler(s)

        /// <summary>
        /// Runs a live session over every available device in order: it resumes the device recorded
        /// in btPausedHandle, connects each available device, shows the plot dialog and stops live
        /// mode on devices left in status 3. Finally, if a paused device is recorded again, it puts
        /// that device back in pause mode and loads its setup text as the current gauge. With no
        /// available device it does nothing.
        /// </summary>
        private void buttonBTGoLive_Click(object sender, EventArgs e)
        {
            try
            {
				Thread bt;
				WaitForm waitForm;

				// Value 2 selects the eight-slot BluetoothClassic table; any other value uses the
				// BluetoothService list, bounded by its Count, and the WaitForm routines with the
				// Multi suffix.
				if (btDongleState == 2)
                {
					// Classic BT DongleCount //

					int dgcount = 0;
					// The count only decides whether to go on; e.g. slots 0 and 5 available give
					// 2, while 0 skips the whole session.
					for (int i = 0; i < 8; i++)
						if (BluetoothClassic.btDevices[i].available)
							dgcount++;

					if (dgcount > 0)
                    {
						// Check BT Pause State and Resume it if paused //

						if (btPausedHandle != -1)
                        {
							// Exit Pause Mode on to-Be Paused Dongle First //

							if (BluetoothClassic.btDevices[btPausedHandle].deviceStatus != 0)
							{
								BluetoothClassic.btStatusString = BluetoothClassic.btDevices[btPausedHandle].deviceName + " -> Exiting pause mode...";

								waitForm = new WaitForm(BluetoothClassic.btStatusString, 0);

								// The worker runs the mode routine while ShowDialog blocks this
								// handler; the dialog closing is what lets the code continue, and
								// a worker still running then is aborted. IsBackground keeps such
								// a thread from holding the process open on exit.
								bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutine));
								bt.CurrentCulture = enCI;
								bt.CurrentUICulture = enCI;
								bt.IsBackground = true;
								bt.Start();
								waitForm.ShowDialog();

								// If Thread IsAlive //
								if (bt.IsAlive)
									bt.Abort();

								// A device still busy after the resume step has its flag cleared
								// so later steps treat it as idle.
								if (BluetoothClassic.btDevices[btPausedHandle].busy)
									BluetoothClassic.btDevices[btPausedHandle].busy = false;
							}

							// Cleared whether or not the device needed resuming, so the pause
							// block further down runs only if btPausedHandle holds a handle again
							// after the connect and plot steps.
							btPausedHandle = -1;
						}

						// Connect available bluetooth devices //

						for (int i = 0; i < 8; i++)
							if (BluetoothClassic.btDevices[i].available)
								connectClassicBTDevice(i);

						// The plot dialog is modal, so the stop loop below runs only after the
						// user closes it; Dispose frees the form at once because a form shown with
						// ShowDialog is not disposed on close.
						PlotDialog plt = new PlotDialog(10);
						plt.ShowDialog();
						plt.Dispose();

						// Stop live mode on available ones //

						for (int i = 0; i < 8; i++)
							if (BluetoothClassic.btDevices[i].available)
								if (BluetoothClassic.btDevices[i].deviceStatus == 3)
								{
									// First, we need to stop the device from engaging in LIVE Mode //

									waitForm = new WaitForm(BluetoothClassic.btDevices[i].deviceName + " -> Stopping live mode...", 0);

									// Only slots reporting status 3 get this stop step; slots with
									// other statuses are left as they are.
									bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutine));
									bt.CurrentCulture = enCI;
									bt.CurrentUICulture = enCI;
									bt.IsBackground = true;
									bt.Start();
									waitForm.ShowDialog();

									// If Thread IsAlive //
									if (bt.IsAlive)
										bt.Abort();

									// A device still busy after the stop step is also taken out of
									// pause mode, then marked not busy.
									if (BluetoothClassic.btDevices[i].busy)
									{
										// Exit Pause Mode air-synced on all available dongle(s)
										BluetoothClassic.btStatusString = BluetoothClassic.btDevices[i].deviceName + " -> Exiting pause mode...";

										waitForm = new WaitForm(BluetoothClassic.btStatusString, 0);

										bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutine));
										bt.CurrentCulture = enCI;
										bt.CurrentUICulture = enCI;
										bt.IsBackground = true;
										bt.Start();
										waitForm.ShowDialog();

										// If Thread IsAlive //
										if (bt.IsAlive)
											bt.Abort();

										BluetoothClassic.btDevices[i].busy = false;
									}
								}

						// The available check skips a recorded handle whose slot has dropped out
						// during the session.
						if ((btPausedHandle != -1) && (BluetoothClassic.btDevices[btPausedHandle].available))
						{
							// Engage Pause Mode on paused dongle(s)

							if ((psg_gauge != null) || (t2g_gauge != null) || (kc3c_gauge != null) || (kc3b_gauge != null) || (kc3_gauge != null) || (kos_gauge != null))
							{ MessageBox.Show("Please unplug all G-CON(s) or PSG(s) from USB first. Then press OK.", "Error :("); }

							// The same gauge fields are tested again after the user presses OK;
							// MessageBox.Show runs a message loop, so events handled while the box
							// is open may clear them. If one is still set, pausing stops here with
							// btPausedHandle reset to -1 and no gauge loaded.
							if ((psg_gauge != null) || (t2g_gauge != null) || (kc3c_gauge != null) || (kc3b_gauge != null) || (kc3_gauge != null) || (kos_gauge != null))
							{ MessageBox.Show("G-CON(s) or PSG(s) still connected. Paused mode failed.", "Error :("); btPausedHandle = -1; return; }

							waitForm = new WaitForm(BluetoothClassic.btDevices[btPausedHandle].deviceName + " -> Entering pause mode...", 0);

							bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutine));
							bt.CurrentCulture = enCI;
							bt.CurrentUICulture = enCI;
							bt.IsBackground = true;
							bt.Start();
							waitForm.ShowDialog();

							// If Thread IsAlive //
							if (bt.IsAlive)
								bt.Abort();

							// If the device is still busy after entering pause mode, an exit step
							// runs; busy is cleared on the next statement either way.
							if (BluetoothClassic.btDevices[btPausedHandle].busy)
							{
								// Exit Pause Mode air-synced on paused dongle(s)
								BluetoothClassic.btStatusString = BluetoothClassic.btDevices[btPausedHandle].deviceName + " -> Exiting pause mode...";

								waitForm = new WaitForm(BluetoothClassic.btStatusString, 0);

								bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutine));
								bt.CurrentCulture = enCI;
								bt.CurrentUICulture = enCI;
								bt.IsBackground = true;
								bt.Start();
								waitForm.ShowDialog();

								// If Thread IsAlive //
								if (bt.IsAlive)
									bt.Abort();
							}

							BluetoothClassic.btDevices[btPausedHandle].busy = false;

							// The status left after these steps picks how the setup text is
							// loaded: 0 fills dat_config and kc3_hw, 3 or 4 also fill psg_setup
							// and write the diagnostics to psg_hw. Any other value throws, and the
							// outer catch reports it.
							switch (BluetoothClassic.btDevices[btPausedHandle].deviceStatus)
							{
								case 0:

									// KC3, KC3B and KC3C USB or BT in DAT//

									if ((BluetoothClassic.cur_con != "") && (BluetoothClassic.hw_diag != ""))
									{
										// Each CR LF separated line goes to the same index of the
										// target array; e.g. "A\r\nB\r\n" splits into "A", "B" and
										// "" and fills indexes 0 to 2. A text with more lines than
										// the array holds throws IndexOutOfRangeException, which
										// the outer catch shows.
										for (int i = 0; i < BluetoothClassic.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											dat_config[i] = BluetoothClassic.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										for (int i = 0; i < BluetoothClassic.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											kc3_hw[i] = BluetoothClassic.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										// bluetooth_gauge is set before new_gauge runs;
										// disconnectClassicBTDevice later tests it to decide
										// whether to call no_gauge.
										bluetooth_gauge = true;

										new_gauge();
									}
									else
										throw new Exception("Could not load gauge data! Please try again.");

									break;

								case 3:
								case 4:

									// PSG USB or BT in DAT//

									if ((BluetoothClassic.cur_con != "") && (BluetoothClassic.psg_setup != "") && (BluetoothClassic.hw_diag != ""))
									{
										for (int i = 0; i < BluetoothClassic.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											dat_config[i] = BluetoothClassic.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										for (int i = 0; i < BluetoothClassic.psg_setup.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											psg_setup[i] = BluetoothClassic.psg_setup.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										for (int i = 0; i < BluetoothClassic.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											psg_hw[i] = BluetoothClassic.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										bluetooth_gauge = true;

										new_gauge();
									}
									else
										throw new Exception("Could not load gauge data! Please try again.");

									break;

								default:
									throw new Exception("Unknown bluetooth device! Please try again.");
							}
						}
					}
                }
                else
                {
					// Classic Multipoint BT DongleCount //

					int dgcount = 0;
					// Same sequence as the eight-slot branch, but busy, deviceStatus and the setup
					// texts live on each device's service object, and the list size comes from
					// Count instead of 8.
					for (int i = 0; i < BluetoothService.btDevices.Count; i++)
						if (BluetoothService.btDevices[i].available)
							dgcount++;

					if (dgcount > 0)
					{
						// Check BT Pause State and Resume it if paused //

						if (btPausedHandle != -1)
						{
							// Exit Pause Mode on to-Be Paused Dongle First //

							if (BluetoothService.btDevices[btPausedHandle].service.deviceStatus != 0)
							{
								BluetoothService.btStatusString = BluetoothService.btDevices[btPausedHandle].deviceName + " -> Exiting pause mode...";

								waitForm = new WaitForm(BluetoothService.btStatusString, 0);

								bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutineMulti));
								bt.CurrentCulture = enCI;
								bt.CurrentUICulture = enCI;
								bt.IsBackground = true;
								bt.Start();
								waitForm.ShowDialog();

								// If Thread IsAlive //
								if (bt.IsAlive)
									bt.Abort();

								if (BluetoothService.btDevices[btPausedHandle].service.busy)
									BluetoothService.btDevices[btPausedHandle].service.busy = false;
							}

							btPausedHandle = -1;
						}

						// Connect available bluetooth devices //

						for (int i = 0; i < BluetoothService.btDevices.Count; i++)
							if (BluetoothService.btDevices[i].available)
								connectClassicBTDevice(i);

						PlotDialog plt = new PlotDialog(10);
						plt.ShowDialog();
						plt.Dispose();

						// Stop live mode on available ones //

						for (int i = 0; i < BluetoothService.btDevices.Count; i++)
							if (BluetoothService.btDevices[i].available)
								if (BluetoothService.btDevices[i].service.deviceStatus == 3)
								{
									// First, we need to stop the device from engaging in LIVE Mode //

									waitForm = new WaitForm(BluetoothService.btDevices[i].deviceName + " -> Stopping live mode...", 0);

									bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutineMulti));
									bt.CurrentCulture = enCI;
									bt.CurrentUICulture = enCI;
									bt.IsBackground = true;
									bt.Start();
									waitForm.ShowDialog();

									// If Thread IsAlive //
									if (bt.IsAlive)
										bt.Abort();

									if (BluetoothService.btDevices[i].service.busy)
									{
										// Exit Pause Mode air-synced on all available dongle(s)
										BluetoothService.btStatusString = BluetoothService.btDevices[i].deviceName + " -> Exiting pause mode...";

										waitForm = new WaitForm(BluetoothService.btStatusString, 0);

										bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutineMulti));
										bt.CurrentCulture = enCI;
										bt.CurrentUICulture = enCI;
										bt.IsBackground = true;
										bt.Start();
										waitForm.ShowDialog();

										// If Thread IsAlive //
										if (bt.IsAlive)
											bt.Abort();

										BluetoothService.btDevices[i].service.busy = false;
									}
								}

						if ((btPausedHandle != -1) && (BluetoothService.btDevices[btPausedHandle].available))
						{
							// Engage Pause Mode on paused dongle(s)

							if ((psg_gauge != null) || (t2g_gauge != null) || (kc3c_gauge != null) || (kc3b_gauge != null) || (kc3_gauge != null) || (kos_gauge != null))
							{ MessageBox.Show("Please unplug all G-CON(s) or PSG(s) from USB first. Then press OK.", "Error :("); }

							if ((psg_gauge != null) || (t2g_gauge != null) || (kc3c_gauge != null) || (kc3b_gauge != null) || (kc3_gauge != null) || (kos_gauge != null))
							{ MessageBox.Show("G-CON(s) or PSG(s) still connected. Paused mode failed.", "Error :("); btPausedHandle = -1; return; }

							waitForm = new WaitForm(BluetoothService.btDevices[btPausedHandle].deviceName + " -> Entering pause mode...", 0);

							bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutineMulti));
							bt.CurrentCulture = enCI;
							bt.CurrentUICulture = enCI;
							bt.IsBackground = true;
							bt.Start();
							waitForm.ShowDialog();

							// If Thread IsAlive //
							if (bt.IsAlive)
								bt.Abort();

							if (BluetoothService.btDevices[btPausedHandle].service.busy)
							{
								// Exit Pause Mode air-synced on paused dongle(s)
								BluetoothService.btStatusString = BluetoothService.btDevices[btPausedHandle].deviceName + " -> Exiting pause mode...";

								waitForm = new WaitForm(BluetoothService.btStatusString, 0);

								bt = new Thread(new ThreadStart(waitForm.StartBTModeRoutineMulti));
								bt.CurrentCulture = enCI;
								bt.CurrentUICulture = enCI;
								bt.IsBackground = true;
								bt.Start();
								waitForm.ShowDialog();

								// If Thread IsAlive //
								if (bt.IsAlive)
									bt.Abort();
							}

							BluetoothService.btDevices[btPausedHandle].service.busy = false;

							// Here cur_con, psg_setup and hw_diag come from the paused device's
							// own service, whereas the eight-slot branch reads single shared
							// BluetoothClassic fields.
							switch (BluetoothService.btDevices[btPausedHandle].service.deviceStatus)
							{
								case 0:

									// KC3, KC3B and KC3C USB or BT in DAT//

									if ((BluetoothService.btDevices[btPausedHandle].service.cur_con != "") && (BluetoothService.btDevices[btPausedHandle].service.hw_diag != ""))
									{
										for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											dat_config[i] = BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											kc3_hw[i] = BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										bluetooth_gauge = true;

										new_gauge();
									}
									else
										throw new Exception("Could not load gauge data! Please try again.");

									break;

								case 3:
								case 4:

									// PSG USB or BT in DAT//

									if ((BluetoothService.btDevices[btPausedHandle].service.cur_con != "") && (BluetoothService.btDevices[btPausedHandle].service.psg_setup != "") && (BluetoothService.btDevices[btPausedHandle].service.hw_diag != ""))
									{
										for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											dat_config[i] = BluetoothService.btDevices[btPausedHandle].service.cur_con.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											psg_setup[i] = BluetoothService.btDevices[btPausedHandle].service.psg_setup.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										for (int i = 0; i < BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None).Count(); i++)
											psg_hw[i] = BluetoothService.btDevices[btPausedHandle].service.hw_diag.Split(new[] { "\r\n" }, StringSplitOptions.None)[i];

										bluetooth_gauge = true;

										new_gauge();
									}
									else
										throw new Exception("Could not load gauge data! Please try again.");

									break;

								default:
									throw new Exception("Unknown bluetooth device! Please try again.");
							}
						}
					}
                }
            }
            catch (Exception err)
            {
				// Any failure inside the session, including the thrown load errors, ends the
				// handler here; devices already connected or stopped stay in that state.
				MessageBox.Show(err.Message, "Error - buttonBTGoLive_Click :(");
            }
        }

		/// <summary>
		/// Keeps a device's available flag in step with its service: state 2 sets it, any other
		/// state clears it. Exceptions, such as a handle outside the list, are swallowed so the
		/// event source never sees them.
		/// </summary>
		private void service_BluetoothStateChanged(object sender, BluetoothEventArgs e)
		{
			try
			{
				int state = BluetoothService.btDevices[e.handle].service.getState();

				if (state == 2)
				{
					BluetoothService.btDevices[e.handle].available = true;
				}
				else
				{
					BluetoothService.btDevices[e.handle].available = false;
				}
			}
			catch
			{
			}
		}

		#endregion

		/// <summary>
		/// Connects one device by handle, which indexes the BluetoothClassic table or the
		/// BluetoothService list depending on btDongleState. After the connect routine, a device
		/// still busy gets an exit-pause step, then busy is cleared and deviceStatus set to -1.
		/// Errors are shown and not rethrown, so buttonBTGoLive_Click goes on with the next device.
		/// </summary>
		private void connectClassicBTDevice(int handle)
        {
			Thread bt;

			try
            {
				if (btDongleState == 2)
				{
					// Classic Singlepoint BT Connect //

					ThreadStart StartBTConnectRoutineThread = null;

					BluetoothClassic.btStatusString = BluetoothClassic.btDevices[handle].deviceName + " -> Initializing...";

					WaitForm waitForm = new WaitForm(BluetoothClassic.btStatusString, 0);

					bt = new Thread(new ThreadStart(waitForm.StartBTConnectRoutine));
					bt.CurrentCulture = enCI;
					bt.CurrentUICulture = enCI;
					bt.IsBackground = true;
					bt.Start();
					waitForm.ShowDialog();

					// If Thread IsAlive //
					if (bt.IsAlive)
						bt.Abort();

					// Exit Pause Mode on Paused Dongle(s) //

					if (BluetoothClassic.btDevices[handle].busy)
					{
						BluetoothClassic.btStatusString = BluetoothClassic.btDevices[handle].deviceName + " -> Exiting pause mode...";

						waitForm = new WaitForm(BluetoothClassic.btStatusString, 0);

						// The delegate is built from the newly created waitForm, so the worker
						// runs that form's mode routine with this step's status text.
						if (StartBTConnectRoutineThread == null)
							StartBTConnectRoutineThread = new ThreadStart(waitForm.StartBTModeRoutine);

						bt = new Thread(StartBTConnectRoutineThread);
						bt.CurrentCulture = enCI;
						bt.CurrentUICulture = enCI;
						bt.IsBackground = true;
						bt.Start();
						waitForm.ShowDialog();

						// If Thread IsAlive //
						if (bt.IsAlive)
							bt.Abort();

						BluetoothClassic.btDevices[handle].busy = false;
						// -1 is also the status the receive thread writes into a slot when its
						// handle disconnects.
						BluetoothClassic.btDevices[handle].deviceStatus = -1;
					}
				}
                else
				{
					// Classic MultiPoint BT Connect //

					ThreadStart StartBTConnectRoutineThread = null;

					BluetoothService.btStatusString = BluetoothService.btDevices[handle].deviceName + " -> Initializing...";

					WaitForm waitForm = new WaitForm(BluetoothService.btStatusString, 0);

					bt = new Thread(new ThreadStart(waitForm.StartBTConnectRoutineMulti));
					bt.CurrentCulture = enCI;
					bt.CurrentUICulture = enCI;
					bt.IsBackground = true;
					bt.Start();
					waitForm.ShowDialog();

					// If Thread IsAlive //
					if (bt.IsAlive)
						bt.Abort();

					// Exit Pause Mode on Paused Dongle(s) //

					if (BluetoothService.btDevices[handle].service.busy)
                    {
						BluetoothService.btStatusString = BluetoothService.btDevices[handle].deviceName + " -> Exiting pause mode...";

						waitForm = new WaitForm(BluetoothService.btStatusString, 0);

						if (StartBTConnectRoutineThread == null)
							StartBTConnectRoutineThread = new ThreadStart(waitForm.StartBTModeRoutineMulti);

						bt = new Thread(StartBTConnectRoutineThread);
						bt.CurrentCulture = enCI;
						bt.CurrentUICulture = enCI;
						bt.IsBackground = true;
						bt.Start();
						waitForm.ShowDialog();

						// If Thread IsAlive //
						if (bt.IsAlive)
							bt.Abort();

						BluetoothService.btDevices[handle].service.busy = false;
						BluetoothService.btDevices[handle].service.deviceStatus = -1;
					}
				}
            }
            catch (Exception err)
            {
				MessageBox.Show(err.Message, "Error - connectClassicBTDevice :(");
            }
        }

        /// <summary>
        /// Returns the connect controls to their idle look with Go Live disabled, and clears the
        /// screen with no_gauge only when bluetooth_gauge is set.
        /// </summary>
        private void disconnectClassicBTDevice()
        {
            try
            {
				buttonBTGoLive.Enabled = false;
				buttonBTGoLive.BackgroundImage = Resources.StartJob_GreyOnWhite_512x512;
				labelBTConnect.Text = "Connect";
				buttonBTConnect.BackgroundImage = Resources.BluetoothConnect_Red_512x512;

				// If Screen is Bluetooth Gauge then we must refresh back to No Gauge
				if (bluetooth_gauge)
					no_gauge();
            }
            catch (Exception err)
            {
				MessageBox.Show(err.Message, "Error - disconnectClassicBTDevice :(");
            }
        }

		/// <summary>
		/// Acts only when exactly one row is selected.
		/// </summary>
		private void dgvBTDevices_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (dgvBTDevices.SelectedRows.Count == 1)
				{
					// Toggles the check box in column 0 of the clicked row (Mono raises CellClick
					// before the click selects it). A null cell value makes the cast throw, and the
					// catch leaves the row unchanged.
					dgvBTDevices.Rows[e.RowIndex].Cells[0].Value = !(bool)dgvBTDevices.Rows[e.RowIndex].Cells[0].Value;
				}
			}
			catch
			{
			}
		}

		private void stopBTScanning()
		{
			try
			{
				Thread StopScan;

				// btScan is cleared before the stop routine starts; the progress bar switches to
				// block style at once and is hidden only after the wait form closes.
				progressBtScan.Style = ProgressBarStyle.Blocks;
				btScan = false;

				// Create a separate Stop Thread //

				WaitForm waitForm = new WaitForm("Stopping scan...", 0);

				StopScan = new Thread(new ThreadStart(waitForm.StartBTStopScanRoutine));
				StopScan.CurrentCulture = enCI;
				StopScan.CurrentUICulture = enCI;
				StopScan.IsBackground = true;
				StopScan.Start();
				waitForm.ShowDialog();

				// If Thread IsAlive //

				if (StopScan.IsAlive)
					StopScan.Abort();

				progressBtScan.Visible = false;
				textBTStatus.Text = "Please scan or select device(s) to connect to...";
				labelBTScan.Text = "Scan";
				buttonBTScan.BackgroundImage = Resources.BluetoothScan___Red___512x512;
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, "Error - stopBTScanning :(");
			}
		}

		/// <summary>
		/// Runs the disconnect routine, then lists any devices still available to judge the result.
		/// With none left, the scan, move and grid controls are enabled again and the connect
		/// controls are reset through disconnectClassicBTDevice. Otherwise the user is told some
		/// devices stayed connected, and those controls stay as they were.
		/// </summary>
		private void btDisconnectAll()
		{
			try
			{
				int connectedCount = 0;

				// Create a separate Stop Thread //

				WaitForm waitForm = new WaitForm("Disconnecting from all devices ...", 0);

				Thread disconnect = new Thread(new ThreadStart(waitForm.StartBTDisconnectRoutine));
				disconnect.CurrentCulture = enCI;
				disconnect.CurrentUICulture = enCI;
				disconnect.IsBackground = true;
				disconnect.Start();
				waitForm.ShowDialog();

				// If Thread IsAlive //

				if (disconnect.IsAlive)
					disconnect.Abort();

				if (btDongleState == 2)
				{

					// Builds the status text from devices still available; e.g. available devices
					// named A and C give "Connected: A; C" and leave connectedCount at 2.
					for (int i = 0; i < 8; i++)
						if (BluetoothClassic.btDevices[i].available)
						{
							connectedCount++;

							if (connectedCount == 1)
							{
								textBTStatus.Text = "Connected: " + BluetoothClassic.btDevices[i].deviceName;
							}
							else if (connectedCount != 0)
							{
								textBTStatus.Text += "; " + BluetoothClassic.btDevices[i].deviceName;
							}
						}
				}
                else
				{
					for (int i = 0; i < BluetoothService.btDevices.Count; i++)
						if (BluetoothService.btDevices[i].available)
						{
							connectedCount++;

							if (connectedCount == 1)
							{
								textBTStatus.Text = "Connected: " + BluetoothService.btDevices[i].deviceName;
							}
							else if (connectedCount != 0)
							{
								textBTStatus.Text += "; " + BluetoothService.btDevices[i].deviceName;
							}
						}
				}

				// Only a count of zero is treated as success.
				if (connectedCount == 0)
				{
					buttonBTScan.Enabled = true;
					buttonBTScan.BackgroundImage = Resources.BluetoothScan___Red___512x512;

					disconnectClassicBTDevice();

					buttonBTMoveDown.Enabled = true;
					buttonBTMoveDown.BackgroundImage = Resources.MoveDown_Red_512x512;
					buttonBTMoveUp.Enabled = true;
					buttonBTMoveUp.BackgroundImage = Resources.MoveUp_Red_512x512;
					dgvBTDevices.Enabled = true;

					textBTStatus.Text = "Please scan or select device(s) to connect to...";
				}
				else
				{
					MessageBox.Show("Could not disconnect from one or more device(s).", "Error :(");
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, "Error - btDisconnect :(");
			}
		}

		/// <summary>
		/// Starts a background reader for BluetoothClassic.classicBTPort that runs until the port
		/// is null or closed. Each header line names a handle and a byte count, and the bytes that
		/// follow are appended to that handle's buffer. When exactly 515 have gathered, they are
		/// copied to BluetoothClassic.rxBuff and classicWriteHandle is set to the handle.
		/// </summary>
		private void startBtClassicRxThread()
		{
			// Classic BT RX Thread //

			Thread serialRX = new Thread(delegate()
			{
				while ((BluetoothClassic.classicBTPort != null) && (BluetoothClassic.classicBTPort.IsOpen))
				{
					int i, k, h;
					string buff;

					Action updateTextStatus = null;

					try
					{
						// Reads are held off while classicCmdMode is set; with no bytes waiting,
						// the loop sleeps 1 ms instead of spinning.
						if ((!BluetoothClassic.classicCmdMode) && (BluetoothClassic.classicBTPort.BytesToRead > 0))
						{
							// First look for any handle(s) that has disconnected in the stream before processing //

							try
							{
								// If ReadLine throws, whatever is buffered is taken with
								// ReadExisting instead.
								buff = BluetoothClassic.classicBTPort.ReadLine();
							}
							catch
							{
								buff = BluetoothClassic.classicBTPort.ReadExisting();
							}

							if (buff.Contains("\n --- Spp Disconnect: handle="))
							{
								// The handle is the single digit right after "handle=", minus one
								// to index the zero-based table; e.g. handle=3 clears slot 2.
								k = Convert.ToInt32(buff.Split(new string[] { "\n --- Spp Disconnect: handle=" }, StringSplitOptions.None)[1][0].ToString()) - 1;

								BluetoothClassic.btDevices[k].available = false;
								BluetoothClassic.btDevices[k].rssi = 0;
								BluetoothClassic.btDevices[k].deviceName = "";
								BluetoothClassic.btDevices[k].macId = "";
								BluetoothClassic.btDevices[k].deviceStatus = -1;
								BluetoothClassic.btDevices[k].busy = false;
								BluetoothClassic.btDevices[k].protocolState = 0;
								BluetoothClassic.btDevices[k].setup_dat = "";
								BluetoothClassic.btDevices[k].rxHandleBuffSize = 0;

								// The text box belongs to the UI thread, so the update is posted
								// with BeginInvoke, which does not wait for it to run.
								if (InvokeRequired)
								{
									if (updateTextStatus == null)
									    updateTextStatus = () => textBTStatus.Text = "No connections! Please scan/manage device(s) to continue";

									BeginInvoke(updateTextStatus);
								}

								// After a disconnect notice, the third newline-separated piece is
								// kept and parsed as the data header below; text with fewer pieces
								// throws, and the loop's catch drops this read.
								buff = buff.Split('\n')[2];
							}

							// The handle is the first character after the first colon and the byte
							// count is the whole field after the second; e.g. a second field
							// starting with 2 and a third field of 64 give h = 2 and i = 64, so 64
							// bytes go to slot 1. Only handles 1 to 8 reach a slot.
							h = Convert.ToInt32(buff.Split(':')[1][0].ToString());
							i = Convert.ToInt32(buff.Split(':')[2]);

							for (int p = 0; p < 8; p++)
							{
								if ((p + 1) == h)
								{
									for (int j = 0; j < i; j++)
									{
										// ReadByte blocks until each byte arrives, so all i bytes
										// of the chunk leave the port before the next header is
										// read.
										byte rxByte = (byte)BluetoothClassic.classicBTPort.ReadByte();

										// Bytes past 515 or past the buffer's length are counted
										// but not stored.
										if ((BluetoothClassic.btDevices[p].rxHandleBuffSize >= 0) && (BluetoothClassic.btDevices[p].rxHandleBuffSize < 515) && (BluetoothClassic.btDevices[p].rxHandleBuffSize < BluetoothClassic.btDevices[p].rxHandleBuff.Length))
											BluetoothClassic.btDevices[p].rxHandleBuff[BluetoothClassic.btDevices[p].rxHandleBuffSize] = rxByte;

										BluetoothClassic.btDevices[p].rxHandleBuffSize++;
									}

									// A chunk that brings the count to exactly 515 completes a
									// packet; e.g. 500 buffered plus a 15-byte chunk is copied
									// out, while 500 plus 20 reaches 520 and is dropped by the
									// reset below.
									if (BluetoothClassic.btDevices[p].rxHandleBuffSize == 515)
									{
										for (int jj = 0; jj < 515; jj++)
											BluetoothClassic.rxBuff[jj] = BluetoothClassic.btDevices[p].rxHandleBuff[jj];

										BluetoothClassic.btDevices[p].rxHandleBuffSize = 0;

										// classicWriteHandle is written after rxBuff is filled, so
										// it names the handle whose packet the buffer now holds.
										BluetoothClassic.classicWriteHandle = h;
									}
									else if (BluetoothClassic.btDevices[p].rxHandleBuffSize > 515)
									{
										BluetoothClassic.btDevices[p].rxHandleBuffSize = 0;
									}
								}
							}
						}
						else
						{
							Thread.Sleep(1);
						}
					}
					catch
					{
					}

				}
			} )

			{CurrentCulture = enCI, CurrentUICulture = enCI, IsBackground = true};
			// The thread runs in the background with enCI cultures, so it does not keep the
			// process alive, and it exits on its own once the port closes.
			serialRX.Start();
		}
	}
}
