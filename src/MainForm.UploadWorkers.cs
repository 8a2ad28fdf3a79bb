/*
 * Uploads firmware sets to removable devices and replaces single programs on them, each job held
 * in a small nested class whose fields the caller fills before running its upload or replace
 * method. An upload reads three readers fully, writes BOOT.HEX, waits for the device path to exist
 * again, writes the config or setup file and the program, then mails a subject built from fixed
 * slices of shared config lines and a body recording the volume label before and after. The
 * replace jobs overwrite one program and mail its old and new product versions. The upload and
 * replace methods all end by queueing a status clear, then a wait-form close and dispose, to the
 * UI thread, which happens only when they run off that thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Dashboard_Professional
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private sealed partial class KosUpload
		{
			/// <summary>
			/// Form whose status label is cleared and whose send_mail sends the report; error boxes
			/// and the status clear are marshalled to its thread.
			/// </summary>
			public MainForm owner;

			/// <summary>
			/// Holds the three open readers. Each must sit at the start of its stream, since
			/// ReadBytes takes bytes from the current position and returns fewer when fewer remain.
			/// </summary>
			public KOS_Lang files;

			/// <summary>
			/// Caller-supplied start of the mail body. The upload appends "&lt;label before&gt; to
			/// &lt;label after&gt;", so reusing an instance keeps growing it.
			/// </summary>
			public string body;

			/// <summary>
			/// Stays false unless every write and send_mail returned without throwing.
			/// </summary>
			public bool success;

			/// <summary>
			/// Wait dialog that is closed and then disposed through its own thread at the end,
			/// whether the upload succeeded or not.
			/// </summary>
			public WaitForm wt;

			/// <summary>
			/// Queued to the owner's thread by BeginInvoke, since the label may only be touched
			/// there.
			/// </summary>
			private void ClearStatus()
			{
				this.owner.labelCurrentStatus.Text = "";
			}

			public void UploadKosFiles()
			{
				try
				{
					// All three files are read into memory before anything is written, so a
					// failing reader aborts before the device is touched.
					byte[] hexBytes = this.files.hexinput.ReadBytes((int)this.files.hexinput.BaseStream.Length);
					byte[] configBytes = this.files.configinput.ReadBytes((int)this.files.configinput.BaseStream.Length);
					byte[] programBytes = this.files.kosexeinput.ReadBytes((int)this.files.kosexeinput.BaseStream.Length);
					// Records the volume label before BOOT.HEX is written; after the last write
					// the label is read again, so a body of "Updated " becomes "Updated OLDLABEL
					// to NEWLABEL".
					this.body = this.body + new DriveInfo(MainForm.kos_gauge).VolumeLabel + " to ";
					// The path is plain concatenation, so kos_gauge must end with a separator, as
					// a drive root such as E:\ does; DriveInfo above takes the same root.
					BinaryWriter hexWriter = new BinaryWriter(File.Create(MainForm.kos_gauge + "BOOT.HEX"));
					// Any failure writing or closing BOOT.HEX is swallowed, so the upload still
					// goes on to the wait and the other two files.
					try
					{
						// The flag is raised before BOOT.HEX and lowered only after KOS.EXE is
						// written, spanning all three writes; if a step in between throws, this
						// method does not lower it.
						MainForm.gauge_test = true;
						hexWriter.Write(hexBytes);
						hexWriter.Close();
					}
					catch
					{
					}
					// Pauses, then spins with no delay until the gauge path exists again,
					// expecting the path may vanish after BOOT.HEX is written; the thread blocks
					// with no time limit while it is missing.
					System.Threading.Thread.Sleep(1000);
					do
					{
					}
					while (!Directory.Exists(MainForm.kos_gauge));
					// File.Create truncates an existing CONFIG.DAT. Unlike BOOT.HEX, a failure
					// here or at KOS.EXE goes to the outer catch and leaves success false.
					BinaryWriter configWriter = new BinaryWriter(File.Create(MainForm.kos_gauge + "CONFIG.DAT"));
					configWriter.Write(configBytes);
					configWriter.Close();
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.kos_gauge + "KOS.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					MainForm.gauge_test = false;
					this.body += new DriveInfo(MainForm.kos_gauge).VolumeLabel;
					string subject = string.Concat(new string[]
					{
						MainForm.dat_config[1].Substring(16, 3),
						" - ",
						Convert.ToInt64(MainForm.dat_config[81].Substring(0, 10)).ToString(),
						" - ",
						Convert.ToInt64(MainForm.dat_config[82].Substring(0, 10)).ToString()
					});
					// success is set only after send_mail returns, so a throw from mailing also
					// leaves it false.
					this.owner.send_mail(subject, this.body);
					this.success = true;
				}
				catch (Exception ex)
				{
					Action value = null;
					// The error box is only shown when this runs off the form's thread. When it
					// runs on the UI thread, the exception is dropped without a message. Invoke
					// waits for it: on Mono a box still open when the wait form closes leaves the
					// wait form's ShowDialog hanging (here and in the classes below).
					if (this.owner.InvokeRequired)
					{
						MainForm form = this.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - upload_hex :(");
							};
						}
						form.Invoke(value);
					}
				}
				// Runs after both success and a caught error; the label is cleared only when
				// called off the owner's thread, since otherwise nothing is queued.
				if (this.owner.InvokeRequired)
				{
					this.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				// Close and Dispose are queued in that order to the wait form's thread, which runs
				// them in order, so the form is closed before it is disposed. Called on that
				// thread, neither runs and the form stays open.
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			/// <summary>
			/// Closing ends the form's modal ShowDialog, if it was shown that way.
			/// </summary>
			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			/// <summary>
			/// Queued after CloseWaitForm, so the form is released only once it is closed.
			/// </summary>
			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		/// <summary>
		/// Three-reader bundle read by Kc3cUpload.Upload; the third reader supplies KC3C.EXE.
		/// </summary>
		private sealed class Kc3cFiles
		{
			public BinaryReader hexinput;

			public BinaryReader configinput;

			public BinaryReader kc3cexeinput;
		}

		/// <summary>
		/// Same sequence, field roles and failure rules as KosUpload, aimed at kc3c_gauge and
		/// writing KC3C.EXE.
		/// </summary>
		private sealed class Kc3cUpload
		{
			public MainForm.Kc3cFiles files;

			public bool success;

			public string body;

			public WaitForm wt;

			public MainForm owner;

			private void ClearStatus()
			{
				this.owner.labelCurrentStatus.Text = "";
			}

			public void Upload()
			{
				try
				{
					byte[] hexBytes = this.files.hexinput.ReadBytes((int)this.files.hexinput.BaseStream.Length);
					byte[] configBytes = this.files.configinput.ReadBytes((int)this.files.configinput.BaseStream.Length);
					byte[] programBytes = this.files.kc3cexeinput.ReadBytes((int)this.files.kc3cexeinput.BaseStream.Length);
					this.body = this.body + new DriveInfo(MainForm.kc3c_gauge).VolumeLabel + " to ";
					// kc3c_gauge must end with a separator, since file names are appended
					// directly.
					BinaryWriter hexWriter = new BinaryWriter(File.Create(MainForm.kc3c_gauge + "BOOT.HEX"));
					try
					{
						// gauge_test is one static flag shared by every upload class here, raised
						// for the three writes and lowered after KC3C.EXE.
						MainForm.gauge_test = true;
						hexWriter.Write(hexBytes);
						hexWriter.Close();
					}
					catch
					{
					}
					// Same unbounded wait for the device path to exist again after BOOT.HEX.
					System.Threading.Thread.Sleep(1000);
					do
					{
					}
					while (!Directory.Exists(MainForm.kc3c_gauge));
					BinaryWriter configWriter = new BinaryWriter(File.Create(MainForm.kc3c_gauge + "CONFIG.DAT"));
					configWriter.Write(configBytes);
					configWriter.Close();
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.kc3c_gauge + "KC3C.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					MainForm.gauge_test = false;
					this.body += new DriveInfo(MainForm.kc3c_gauge).VolumeLabel;
					string subject = string.Concat(new string[]
					{
						MainForm.dat_config[1].Substring(16, 3),
						" - ",
						Convert.ToInt64(MainForm.dat_config[81].Substring(0, 10)).ToString(),
						" - ",
						Convert.ToInt64(MainForm.dat_config[82].Substring(0, 10)).ToString()
					});
					this.owner.send_mail(subject, this.body);
					this.success = true;
				}
				catch (Exception ex)
				{
					Action value = null;
					// As in KosUpload, the error box appears only when running off the owner's
					// thread.
					if (this.owner.InvokeRequired)
					{
						MainForm form = this.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - upload_hex :(");
							};
						}
						form.Invoke(value);
					}
				}
				if (this.owner.InvokeRequired)
				{
					this.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		/// <summary>
		/// Three-reader bundle read by Kc3bUpload.Upload; the third reader supplies KC3B.EXE.
		/// </summary>
		private sealed class Kc3bFiles
		{
			public BinaryReader hexinput;

			public BinaryReader configinput;

			public BinaryReader kc3bexeinput;
		}

		/// <summary>
		/// Same sequence and rules as KosUpload, aimed at kc3b_gauge and writing KC3B.EXE.
		/// </summary>
		private sealed class Kc3bUpload
		{
			public MainForm.Kc3bFiles files;

			public bool success;

			public string body;

			public WaitForm wt;

			public MainForm owner;

			private void ClearStatus()
			{
				this.owner.labelCurrentStatus.Text = "";
			}

			public void Upload()
			{
				try
				{
					byte[] hexBytes = this.files.hexinput.ReadBytes((int)this.files.hexinput.BaseStream.Length);
					byte[] configBytes = this.files.configinput.ReadBytes((int)this.files.configinput.BaseStream.Length);
					byte[] programBytes = this.files.kc3bexeinput.ReadBytes((int)this.files.kc3bexeinput.BaseStream.Length);
					this.body = this.body + new DriveInfo(MainForm.kc3b_gauge).VolumeLabel + " to ";
					BinaryWriter hexWriter = new BinaryWriter(File.Create(MainForm.kc3b_gauge + "BOOT.HEX"));
					try
					{
						MainForm.gauge_test = true;
						hexWriter.Write(hexBytes);
						hexWriter.Close();
					}
					catch
					{
					}
					// Blocks with no time limit until kc3b_gauge exists again.
					System.Threading.Thread.Sleep(1000);
					do
					{
					}
					while (!Directory.Exists(MainForm.kc3b_gauge));
					BinaryWriter configWriter = new BinaryWriter(File.Create(MainForm.kc3b_gauge + "CONFIG.DAT"));
					configWriter.Write(configBytes);
					configWriter.Close();
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.kc3b_gauge + "KC3B.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					MainForm.gauge_test = false;
					this.body += new DriveInfo(MainForm.kc3b_gauge).VolumeLabel;
					// Built from the same config lines as the other gauge uploads, so every one of
					// them mails an identical subject shape.
					string subject = string.Concat(new string[]
					{
						MainForm.dat_config[1].Substring(16, 3),
						" - ",
						Convert.ToInt64(MainForm.dat_config[81].Substring(0, 10)).ToString(),
						" - ",
						Convert.ToInt64(MainForm.dat_config[82].Substring(0, 10)).ToString()
					});
					this.owner.send_mail(subject, this.body);
					this.success = true;
				}
				catch (Exception ex)
				{
					Action value = null;
					if (this.owner.InvokeRequired)
					{
						MainForm form = this.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - upload_hex :(");
							};
						}
						form.Invoke(value);
					}
				}
				if (this.owner.InvokeRequired)
				{
					this.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				// Close is queued before Dispose, as in the other upload classes.
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		/// <summary>
		/// Three-reader bundle read by Kc3Upload.Upload; the third reader supplies KC3.EXE.
		/// </summary>
		private sealed class Kc3Files
		{
			public BinaryReader hexinput;

			public BinaryReader configinput;

			public BinaryReader kc3exeinput;
		}

		/// <summary>
		/// Same sequence and rules as KosUpload, aimed at kc3_gauge and writing KC3.EXE.
		/// </summary>
		private sealed class Kc3Upload
		{
			public MainForm.Kc3Files files;

			public bool success;

			public string body;

			public WaitForm wt;

			public MainForm owner;

			private void ClearStatus()
			{
				this.owner.labelCurrentStatus.Text = "";
			}

			public void Upload()
			{
				try
				{
					byte[] hexBytes = this.files.hexinput.ReadBytes((int)this.files.hexinput.BaseStream.Length);
					byte[] configBytes = this.files.configinput.ReadBytes((int)this.files.configinput.BaseStream.Length);
					byte[] programBytes = this.files.kc3exeinput.ReadBytes((int)this.files.kc3exeinput.BaseStream.Length);
					this.body = this.body + new DriveInfo(MainForm.kc3_gauge).VolumeLabel + " to ";
					BinaryWriter hexWriter = new BinaryWriter(File.Create(MainForm.kc3_gauge + "BOOT.HEX"));
					try
					{
						MainForm.gauge_test = true;
						hexWriter.Write(hexBytes);
						hexWriter.Close();
					}
					catch
					{
					}
					// Blocks with no time limit until kc3_gauge exists again.
					System.Threading.Thread.Sleep(1000);
					do
					{
					}
					while (!Directory.Exists(MainForm.kc3_gauge));
					BinaryWriter configWriter = new BinaryWriter(File.Create(MainForm.kc3_gauge + "CONFIG.DAT"));
					configWriter.Write(configBytes);
					configWriter.Close();
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.kc3_gauge + "KC3.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					MainForm.gauge_test = false;
					this.body += new DriveInfo(MainForm.kc3_gauge).VolumeLabel;
					string subject = string.Concat(new string[]
					{
						MainForm.dat_config[1].Substring(16, 3),
						" - ",
						Convert.ToInt64(MainForm.dat_config[81].Substring(0, 10)).ToString(),
						" - ",
						Convert.ToInt64(MainForm.dat_config[82].Substring(0, 10)).ToString()
					});
					this.owner.send_mail(subject, this.body);
					this.success = true;
				}
				catch (Exception ex)
				{
					Action value = null;
					if (this.owner.InvokeRequired)
					{
						MainForm form = this.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - upload_hex :(");
							};
						}
						form.Invoke(value);
					}
				}
				if (this.owner.InvokeRequired)
				{
					this.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		/// <summary>
		/// Reader bundle for SabUpload; the second reader is a setup file written as SETUP.DAT, not
		/// CONFIG.DAT.
		/// </summary>
		private sealed class SabFiles
		{
			public BinaryReader hexinput;

			public BinaryReader setupinput;

			public BinaryReader sabexeinput;
		}

		/// <summary>
		/// Same write order and wait as KosUpload, aimed at sab_device, but mails a subject taken
		/// from sab_setup instead of dat_config.
		/// </summary>
		private sealed class SabUpload
		{
			public MainForm.SabFiles files;

			public bool success;

			public string body;

			public WaitForm wt;

			public MainForm owner;

			private void ClearStatus()
			{
				this.owner.labelCurrentStatus.Text = "";
			}

			public void Upload()
			{
				try
				{
					byte[] hexBytes = this.files.hexinput.ReadBytes((int)this.files.hexinput.BaseStream.Length);
					byte[] setupBytes = this.files.setupinput.ReadBytes((int)this.files.setupinput.BaseStream.Length);
					byte[] programBytes = this.files.sabexeinput.ReadBytes((int)this.files.sabexeinput.BaseStream.Length);
					this.body = this.body + new DriveInfo(MainForm.sab_device).VolumeLabel + " to ";
					BinaryWriter hexWriter = new BinaryWriter(File.Create(MainForm.sab_device + "BOOT.HEX"));
					try
					{
						MainForm.gauge_test = true;
						hexWriter.Write(hexBytes);
						hexWriter.Close();
					}
					catch
					{
					}
					// Blocks with no time limit until sab_device exists again.
					System.Threading.Thread.Sleep(1000);
					do
					{
					}
					while (!Directory.Exists(MainForm.sab_device));
					BinaryWriter setupWriter = new BinaryWriter(File.Create(MainForm.sab_device + "SETUP.DAT"));
					setupWriter.Write(setupBytes);
					setupWriter.Close();
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.sab_device + "SAB.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					MainForm.gauge_test = false;
					this.body += new DriveInfo(MainForm.sab_device).VolumeLabel;
					string subject = MainForm.sab_setup[1].Substring(11, 5) + " - " + Convert.ToInt64(MainForm.sab_setup[12].Substring(9, 10)).ToString();
					this.owner.send_mail(subject, this.body);
					this.success = true;
				}
				catch (Exception ex)
				{
					Action value = null;
					if (this.owner.InvokeRequired)
					{
						MainForm form = this.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - upload_hex :(");
							};
						}
						form.Invoke(value);
					}
				}
				if (this.owner.InvokeRequired)
				{
					this.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		/// <summary>
		/// Reader bundle for BtConUpload; the second reader is written as SETUP.DAT and the third
		/// as BT_CON.EXE.
		/// </summary>
		private sealed class BtConFiles
		{
			public BinaryReader hexinput;

			public BinaryReader setupinput;

			public BinaryReader btconexeinput;
		}

		/// <summary>
		/// Same write order and wait as SabUpload, aimed at bt_con, with its subject from bt_setup.
		/// </summary>
		private sealed class BtConUpload
		{
			public MainForm.BtConFiles files;

			public bool success;

			public string body;

			public WaitForm wt;

			public MainForm owner;

			private void ClearStatus()
			{
				this.owner.labelCurrentStatus.Text = "";
			}

			public void Upload()
			{
				try
				{
					byte[] hexBytes = this.files.hexinput.ReadBytes((int)this.files.hexinput.BaseStream.Length);
					byte[] setupBytes = this.files.setupinput.ReadBytes((int)this.files.setupinput.BaseStream.Length);
					byte[] programBytes = this.files.btconexeinput.ReadBytes((int)this.files.btconexeinput.BaseStream.Length);
					this.body = this.body + new DriveInfo(MainForm.bt_con).VolumeLabel + " to ";
					BinaryWriter hexWriter = new BinaryWriter(File.Create(MainForm.bt_con + "BOOT.HEX"));
					try
					{
						MainForm.gauge_test = true;
						hexWriter.Write(hexBytes);
						hexWriter.Close();
					}
					catch
					{
					}
					// Blocks with no time limit until bt_con exists again.
					System.Threading.Thread.Sleep(1000);
					do
					{
					}
					while (!Directory.Exists(MainForm.bt_con));
					BinaryWriter setupWriter = new BinaryWriter(File.Create(MainForm.bt_con + "SETUP.DAT"));
					setupWriter.Write(setupBytes);
					setupWriter.Close();
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.bt_con + "BT_CON.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					MainForm.gauge_test = false;
					this.body += new DriveInfo(MainForm.bt_con).VolumeLabel;
					string subject = MainForm.bt_setup[1].Substring(12, 3) + " - " + Convert.ToInt64(MainForm.bt_setup[15].Substring(9, 10)).ToString();
					this.owner.send_mail(subject, this.body);
					this.success = true;
				}
				catch (Exception ex)
				{
					Action value = null;
					if (this.owner.InvokeRequired)
					{
						MainForm form = this.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - upload_hex :(");
							};
						}
						form.Invoke(value);
					}
				}
				if (this.owner.InvokeRequired)
				{
					this.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		/// <summary>
		/// owner supplies the UI thread and send_mail; file_name is the path whose ProductVersion
		/// is mailed as the new version, read from that path and not from the written copy.
		/// </summary>
		private sealed class ExeUpdateTarget
		{
			public MainForm owner;

			public string file_name;
		}

		/// <summary>
		/// Single reader, read from its current position to the stream length.
		/// </summary>
		private sealed class ExeInput
		{
			public BinaryReader exeinput;
		}

		/// <summary>
		/// Overwrites PSG.EXE on psg_gauge and mails the version change; unlike the uploads it has
		/// no wait loop, no gauge_test and no success flag.
		/// </summary>
		private sealed class PsgExeUpdate
		{
			public MainForm.ExeInput input;

			public MainForm.ExeUpdateTarget target;

			public WaitForm wt;

			private void ClearStatus()
			{
				this.target.owner.labelCurrentStatus.Text = "";
			}

			public void Replace()
			{
				try
				{
					byte[] programBytes = this.input.exeinput.ReadBytes((int)this.input.exeinput.BaseStream.Length);
					// The old version is read before the overwrite; with no existing file it is
					// empty, so the body reads "PSG.EXE update from  to " followed by the new
					// version.
					string previousVersion = File.Exists(MainForm.psg_gauge + "PSG.EXE") ? FileVersionInfo.GetVersionInfo(MainForm.psg_gauge + "PSG.EXE").ProductVersion : "";
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.psg_gauge + "PSG.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					string body = string.Concat(new string[]
					{
						"PSG.EXE update from ",
						previousVersion,
						" to ",
						FileVersionInfo.GetVersionInfo(this.target.file_name).ProductVersion
					});
					Application.DoEvents();
					// Same dat_config subject rule as the gauge uploads.
					string subject = string.Concat(new string[]
					{
						MainForm.dat_config[1].Substring(16, 3),
						" - ",
						Convert.ToInt64(MainForm.dat_config[81].Substring(0, 10)).ToString(),
						" - ",
						Convert.ToInt64(MainForm.dat_config[82].Substring(0, 10)).ToString()
					});
					this.target.owner.send_mail(subject, body);
					// The success box appears only when autoup is false and this runs off the
					// owner's thread; Invoke waits for it, so cleanup is delayed until it is
					// dismissed.
					if (!MainForm.autoup && this.target.owner.InvokeRequired)
					{
						this.target.owner.Invoke(new Action(delegate
						{
							MessageBox.Show("Dashboard Lite Updated.", "Success :)");
						}));
					}
				}
				catch (Exception ex)
				{
					Action value = null;
					if (this.target.owner.InvokeRequired)
					{
						MainForm form = this.target.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - replace_exe :(");
							};
						}
						form.Invoke(value);
					}
				}
				if (this.target.owner.InvokeRequired)
				{
					// Cleanup runs after both success and a caught error, and only off the owner's
					// and wait form's threads.
					this.target.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		/// <summary>
		/// Same steps and rules as PsgExeUpdate, writing TORTUGO.EXE on t2g_gauge.
		/// </summary>
		private sealed class TortugoExeUpdate
		{
			public MainForm.ExeInput input;

			public MainForm.ExeUpdateTarget target;

			public WaitForm wt;

			private void ClearStatus()
			{
				this.target.owner.labelCurrentStatus.Text = "";
			}

			public void Replace()
			{
				try
				{
					byte[] programBytes = this.input.exeinput.ReadBytes((int)this.input.exeinput.BaseStream.Length);
					// Empty when no TORTUGO.EXE exists yet, leaving "from  to" in the body.
					string previousVersion = File.Exists(MainForm.t2g_gauge + "TORTUGO.EXE") ? FileVersionInfo.GetVersionInfo(MainForm.t2g_gauge + "TORTUGO.EXE").ProductVersion : "";
					BinaryWriter programWriter = new BinaryWriter(File.Create(MainForm.t2g_gauge + "TORTUGO.EXE"));
					programWriter.Write(programBytes);
					programWriter.Close();
					string body = string.Concat(new string[]
					{
						"TORTUGO.EXE update from ",
						previousVersion,
						" to ",
						FileVersionInfo.GetVersionInfo(this.target.file_name).ProductVersion
					});
					Application.DoEvents();
					string subject = string.Concat(new string[]
					{
						MainForm.dat_config[1].Substring(16, 3),
						" - ",
						Convert.ToInt64(MainForm.dat_config[81].Substring(0, 10)).ToString(),
						" - ",
						Convert.ToInt64(MainForm.dat_config[82].Substring(0, 10)).ToString()
					});
					this.target.owner.send_mail(subject, body);
					// Same rule as PsgExeUpdate: no success box during an automatic update or on
					// the owner's thread.
					if (!MainForm.autoup && this.target.owner.InvokeRequired)
					{
						this.target.owner.Invoke(new Action(delegate
						{
							MessageBox.Show("Dashboard Lite Updated.", "Success :)");
						}));
					}
				}
				catch (Exception ex)
				{
					Action value = null;
					if (this.target.owner.InvokeRequired)
					{
						MainForm form = this.target.owner;
						if (value == null)
						{
							value = delegate
							{
								MessageBox.Show(ex.Message, "Error - replace_exe :(");
							};
						}
						form.Invoke(value);
					}
				}
				if (this.target.owner.InvokeRequired)
				{
					this.target.owner.BeginInvoke(new Action(this.ClearStatus));
				}
				if (this.wt.InvokeRequired)
				{
					this.wt.BeginInvoke(new Action(this.CloseWaitForm));
					this.wt.BeginInvoke(new Action(this.DisposeWaitForm));
				}
			}

			public void CloseWaitForm()
			{
				this.wt.Close();
			}

			public void DisposeWaitForm()
			{
				this.wt.Dispose();
			}
		}

		private sealed partial class ExeUpdateState
		{
			/// <summary>
			/// Same input, target and wait-form trio that PsgExeUpdate and TortugoExeUpdate carry;
			/// this declaration adds no methods.
			/// </summary>
			public MainForm.ExeInput input;

			public MainForm.ExeUpdateTarget target;

			public WaitForm wt;
		}
	}
}
