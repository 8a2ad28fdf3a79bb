/*
 * Sends a firmware image, named by file path, to the first connected device found, checking eight
 * path fields in a fixed order from psg_gauge to bt_con. For the chosen device it opens the image
 * and that device's companion files under its path as read-only BinaryReaders. It then checks the
 * image's byte length against the value required for that branch and asks the user to confirm. On
 * a yes it calls backup_data, passes the readers and this form to a per-device worker object, runs
 * the worker's drawload on a background thread set to MainForm.enCI culture, and blocks on the
 * worker's modal WaitForm. When the dialog closes it aborts the thread if it is still alive,
 * reports success unless autoup is set, and closes the readers; any exception is shown as a
 * message box.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Printing;

using System.Data.SQLite;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;

using AxAcroPDFLib;

using iTextSharp.text.pdf;

namespace Dashboard_Professional
{
	/// <summary>
	/// Main Form.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only one branch ever runs because of the else-if chain: if psg_gauge and kc3_gauge are
		/// both set, only the psg_gauge branch runs. Each path field is joined to the file name by
		/// plain string concatenation, so it must already end with a directory separator for names
		/// such as "CONFIG.DAT" to resolve inside that folder.
		/// </summary>
		void upload_hex(string file_name)
		{
			// One catch covers every branch. For example, a missing SETUP.DAT or executable makes
			// File.Open throw, and the user sees that message instead of the confirmation prompt.
			try
			{
				//---------------- PSG ---------------
				if(psg_gauge != null)
				{
					// The image and all three companion files are opened before the size check, so
					// each one must exist even when the image later proves to be the wrong length.
					// FileShare.Read still lets other readers open the same files.
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader configinput = new BinaryReader(File.Open(psg_gauge + "CONFIG.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader setupinput = new BinaryReader(File.Open(psg_gauge + "SETUP.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader psgexeinput = new BinaryReader(File.Open(psg_gauge + "PSG.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					// The length must match exactly. A 350207- or 350209-byte file skips the
					// prompt and goes to the error message. The bt_con branch also requires 350208
					// bytes, kos, kc3c, kc3b and kc3 require 131072, and sab requires 65536.
					if(hexinput.BaseStream.Length == 350208)
					{
						// If the user answers No, control falls through to the Close calls below:
						// no backup is made and no thread is started.
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis will delete all data and may take upto 20 minutes.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							// The worker receives every open reader and this form. success starts
							// false, so the closing success box appears only if the flag is true
							// once the wait dialog has closed.
							App_Lang lang = new App_Lang();
							lang.hexinput = hexinput;
							lang.configinput = configinput;
							lang.setupinput = setupinput;
							lang.psgexeinput = psgexeinput;
							lang.main_form = this;
							lang.success = false;

							// backup_data runs on the UI thread after the user confirms and before
							// the worker thread starts, so it finishes before any upload work
							// begins.
							backup_data();

							lang.body = "Firmware update from ";

							labelCurrentStatus.Text = "Uploading new firmware to gauge. Please wait...";
							// The WaitForm is assigned before the thread starts, so lang.wt
							// already holds it when drawload begins running.
							lang.wt = new WaitForm("Uploading new firmware to gauge...", 1200);

							// drawload runs off the UI thread. IsBackground keeps the thread from
							// holding the process open at exit, and enCI sets its formatting and
							// resource culture no matter what the user's locale is.
							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							// ShowDialog blocks here while still pumping UI messages. The code
							// below runs only after the wait form closes.
							lang.wt.ShowDialog();

							// If the dialog closes while drawload is still running, the thread is
							// aborted so that the Close calls below do not run while it is still
							// reading.
							if(oThread.IsAlive)
								oThread.Abort();

							// When autoup is set the success box is skipped. A false success shows
							// nothing at this point.
							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						// A wrong length shows this message and then still reaches the Close
						// calls, so every opened file is released.
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					// This point is reached after a declined prompt, a finished dialog or a size
					// mismatch. In each of those cases all four readers opened in this branch are
					// closed here.
					hexinput.Close();
					configinput.Close();
					setupinput.Close();
					psgexeinput.Close();
				}
				else if(t2g_gauge != null)
				{
					// The t2g_gauge branch follows the same steps as the first branch, reading
					// TORTUGO.EXE and using a T2G_Lang worker, with the same 350208-byte length
					// and 1200 WaitForm value.
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader configinput = new BinaryReader(File.Open(t2g_gauge + "CONFIG.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader setupinput = new BinaryReader(File.Open(t2g_gauge + "SETUP.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader t2gexeinput = new BinaryReader(File.Open(t2g_gauge + "TORTUGO.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					if(hexinput.BaseStream.Length == 350208)
					{
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis will delete all data and may take upto 20 minutes.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							T2G_Lang lang = new T2G_Lang();
							lang.hexinput = hexinput;
							lang.configinput = configinput;
							lang.setupinput = setupinput;
							lang.t2gexeinput = t2gexeinput;
							lang.main_form = this;
							lang.success = false;

							backup_data();

							lang.body = "Firmware update from ";

							labelCurrentStatus.Text = "Uploading new firmware to gauge. Please wait...";
							lang.wt = new WaitForm("Uploading new firmware to gauge...", 1200);

							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							lang.wt.ShowDialog();

							if(oThread.IsAlive)
								oThread.Abort();

							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					hexinput.Close();
					configinput.Close();
					setupinput.Close();
					t2gexeinput.Close();
				}
				else if(kos_gauge != null)
				{
					// The kos branch opens no SETUP.DAT, so its worker gets only the image,
					// CONFIG.DAT and KOS.EXE.
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader configinput = new BinaryReader(File.Open(kos_gauge + "CONFIG.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader kosexeinput = new BinaryReader(File.Open(kos_gauge + "KOS.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					// kos, kc3c, kc3b and kc3 all require a 131072-byte image.
					if(hexinput.BaseStream.Length == 131072)
					{
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis will delete all data and may take upto 20 minutes.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							KOS_Lang lang = new KOS_Lang();
							lang.hexinput = hexinput;
							lang.configinput = configinput;
							lang.kosexeinput = kosexeinput;
							lang.main_form = this;
							lang.success = false;

							backup_data();

							lang.body = "Firmware update from ";

							labelCurrentStatus.Text = "Uploading new firmware to gauge. Please wait...";
							lang.wt = new WaitForm("Uploading new firmware to gauge...", 1200);

							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							lang.wt.ShowDialog();

							if(oThread.IsAlive)
								oThread.Abort();

							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					hexinput.Close();
					configinput.Close();
					kosexeinput.Close();
				}
				else if(kc3c_gauge != null)
				{
					// The kc3c branch matches the kos branch apart from its executable name and
					// worker type.
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader configinput = new BinaryReader(File.Open(kc3c_gauge + "CONFIG.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader kc3cexeinput = new BinaryReader(File.Open(kc3c_gauge + "KC3C.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					if(hexinput.BaseStream.Length == 131072)
					{
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis will delete all data and may take upto 20 minutes.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							App_Lang_KC3C lang = new App_Lang_KC3C();
							lang.hexinput = hexinput;
							lang.configinput = configinput;
							lang.kc3cexeinput = kc3cexeinput;
							lang.main_form = this;
							lang.success = false;

							backup_data();

							lang.body = "Firmware update from ";

							labelCurrentStatus.Text = "Uploading new firmware to gauge. Please wait...";
							lang.wt = new WaitForm("Uploading new firmware to gauge...", 1200);

							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							lang.wt.ShowDialog();

							if(oThread.IsAlive)
								oThread.Abort();

							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					hexinput.Close();
					configinput.Close();
					kc3cexeinput.Close();
				}
				else if(kc3b_gauge != null)
				{
					// The kc3b branch matches the kc3c branch apart from its executable name and
					// worker type.
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader configinput = new BinaryReader(File.Open(kc3b_gauge + "CONFIG.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader kc3bexeinput = new BinaryReader(File.Open(kc3b_gauge + "KC3B.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					if(hexinput.BaseStream.Length == 131072)
					{
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis will delete all data and may take upto 20 minutes.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							App_Lang_KC3B lang = new App_Lang_KC3B();
							lang.hexinput = hexinput;
							lang.configinput = configinput;
							lang.kc3bexeinput = kc3bexeinput;
							lang.main_form = this;
							lang.success = false;

							backup_data();

							lang.body = "Firmware update from ";

							labelCurrentStatus.Text = "Uploading new firmware to gauge. Please wait...";
							lang.wt = new WaitForm("Uploading new firmware to gauge...", 1200);

							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							lang.wt.ShowDialog();

							if(oThread.IsAlive)
								oThread.Abort();

							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					hexinput.Close();
					configinput.Close();
					kc3bexeinput.Close();
				}
				else if(kc3_gauge != null)
				{
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader configinput = new BinaryReader(File.Open(kc3_gauge + "CONFIG.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader kc3exeinput = new BinaryReader(File.Open(kc3_gauge + "KC3.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					if(hexinput.BaseStream.Length == 131072)
					{
						// Unlike the kc3c and kc3b branches, the kc3 prompt mentions 5 minutes,
						// and 300 is passed to WaitForm instead of 1200.
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis will delete all data and may take upto 5 minutes.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							App_Lang_KC3 lang = new App_Lang_KC3();
							lang.hexinput = hexinput;
							lang.configinput = configinput;
							lang.kc3exeinput = kc3exeinput;
							lang.main_form = this;
							lang.success = false;

							backup_data();

							lang.body = "Firmware update from ";

							labelCurrentStatus.Text = "Uploading new firmware to gauge. Please wait...";
							lang.wt = new WaitForm("Uploading new firmware to gauge...", 300);

							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							lang.wt.ShowDialog();

							if(oThread.IsAlive)
								oThread.Abort();

							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					hexinput.Close();
					configinput.Close();
					kc3exeinput.Close();
				}
				else if(sab_device != null)
				{
					// The sab branch opens SETUP.DAT but no CONFIG.DAT, and it requires a
					// 65536-byte image.
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader setupinput = new BinaryReader(File.Open(sab_device + "SETUP.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader sabexeinput = new BinaryReader(File.Open(sab_device + "SAB.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					if(hexinput.BaseStream.Length == 65536)
					{
						// This prompt leaves out the data-deletion warning, although backup_data
						// is still called below.
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis may take upto 1 minute.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							App_Lang_SAB lang = new App_Lang_SAB();
							lang.hexinput = hexinput;
							lang.setupinput = setupinput;
							lang.sabexeinput = sabexeinput;
							lang.main_form = this;
							lang.success = false;

							backup_data();

							lang.body = "Firmware update from ";

							// The status label and wait text here say "device" rather than
							// "gauge", and WaitForm gets 60, matching the one-minute prompt.
							labelCurrentStatus.Text = "Uploading new firmware to device. Please wait...";
							lang.wt = new WaitForm("Uploading new firmware to device...", 60);

							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							lang.wt.ShowDialog();

							if(oThread.IsAlive)
								oThread.Abort();

							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					hexinput.Close();
					setupinput.Close();
					sabexeinput.Close();
				}
				else if(bt_con != null)
				{
					// The bt_con branch, like the sab branch, uses SETUP.DAT and an executable but
					// no CONFIG.DAT, while checking the same 350208-byte length as the psg and t2g
					// branches.
					BinaryReader hexinput = new BinaryReader(File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader setupinput = new BinaryReader(File.Open(bt_con + "SETUP.DAT", FileMode.Open, FileAccess.Read, FileShare.Read));
					BinaryReader btconexeinput = new BinaryReader(File.Open(bt_con + "BT_CON.EXE", FileMode.Open, FileAccess.Read, FileShare.Read));

					if(hexinput.BaseStream.Length == 350208)
					{
						if(MessageBox.Show("Are you sure you want to upload new firmware to gauge?\nThis may take upto 2 minutes.", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							App_Lang_BT lang = new App_Lang_BT();
							lang.hexinput = hexinput;
							lang.setupinput = setupinput;
							lang.btconexeinput = btconexeinput;
							lang.main_form = this;
							lang.success = false;

							backup_data();

							lang.body = "Firmware update from ";

							labelCurrentStatus.Text = "Uploading new firmware to device. Please wait...";
							// The value 120 pairs with the two-minute wording in this branch's
							// prompt.
							lang.wt = new WaitForm("Uploading new firmware to device...", 120);

							Thread oThread = new Thread(new ThreadStart(lang.drawload));
							oThread.CurrentCulture = MainForm.enCI;
							oThread.CurrentUICulture = MainForm.enCI;
							oThread.IsBackground = true;
							oThread.Start();
							lang.wt.ShowDialog();

							if(oThread.IsAlive)
								oThread.Abort();

							if (!autoup && lang.success)
								MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
						}
					}
					else
					{
						MessageBox.Show("HEX file size incorrect.", "Error :(");
					}

					// Only the three readers this branch opened are closed here.
					hexinput.Close();
					setupinput.Close();
					btconexeinput.Close();
				}
				else
				{
					// This runs only when all eight path fields are null, so no file is opened and
					// nothing needs closing.
					MessageBox.Show("No tool connected.", "Error :(");
				}
			}
			catch (Exception e)
			{
				// Only the exception text is shown. The method then returns normally, and the
				// caller gets no signal that the upload failed.
				MessageBox.Show(e.Message);
			}
		}
	}
}
