/*
 * Drives the main form's gauge panel end to end. Each test starts a MainForm and opens a
 * GaugeDrive whose option string fixes the gauge type, serial, job and sample counts and settings.
 * It then calls the form's handlers by name and checks labels, the job list, database rows and
 * files on the drive's mount. Inside the drive's using block, one timer tick makes the form take
 * up the gauge; after the block, a further tick must let it go. Clicks that raise windows are
 * wrapped in Dialogs objects, which take the listed answers, and the tests read what was shown
 * from Said.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Dashboard_Professional.Tests
{
    /// <summary>Gauge panel jobs against the stand-in gauge drive.</summary>
    public class GaugeTests
    {
        /// <summary>
        /// Runs the form's timer handler once, with the form as sender; the assertions after each
        /// drive change depend on this handler having seen it.
        /// </summary>
        static void Tick(MainForm form) { Program.Call(form, "timerKC3_Tick", form, EventArgs.Empty); }

        /// <summary>
        /// Fetches a field of the form by its name, typed as T, so tests can read and set controls
        /// the form does not expose.
        /// </summary>
        static T C<T>(MainForm form, string name) { return Program.Get<T>(form, name); }

        /// <summary>
        /// The job list as strings; the tests compare it with file names such as JOB001.KC3, and an
        /// empty array means no gauge jobs are listed.
        /// </summary>
        static string[] Jobs(MainForm form) { return C<ListBox>(form, "listGaugeData").Items.Cast<string>().ToArray(); }

        [Fact]
        public void AttachShowsTheGaugeAndDetachClearsIt()
        {
            MainForm form = Program.Start();
            // Serial 321, two jobs of 20 samples and a battery level of 50; the label becomes the
            // firmware revision text the form reports.
            using (var g = new GaugeDrive("KC3 v9.9.01", "--type KC3 --serial 321 --jobs 2 --samples 20 --battery 50"))
            {
                Tick(form);
                // kc3_gauge is static, so it outlives the form instance; here it must equal the
                // drive root, and after the drive goes it must be null.
                Assert.Equal(g.Root, MainForm.kc3_gauge);
                Assert.Equal("Gauge Name: 321", C<Label>(form, "labelHeader").Text);
                // Only the start is checked: battery 50 from the options shows with two decimals
                // as 50.00 %.
                Assert.StartsWith("50.00 %", C<Label>(form, "labelBatteryValue").Text);
                Assert.Equal(new[] { "JOB001.KC3", "JOB002.KC3" }, Jobs(form));
            }
            // The drive is disposed by now, so this tick must detach the gauge and empty the job
            // list.
            Tick(form);
            Assert.Null(MainForm.kc3_gauge);
            Assert.Empty(Jobs(form));
            form.Dispose();
        }

        [Fact]
        public void DownloadSavesTheJobAndItsSamples()
        {
            MainForm form = Program.Start();
            // A name built from the tick count keeps the saved job and its file distinct from
            // those of earlier runs.
            string name = "T" + DateTime.Now.Ticks;
            using (var g = new GaugeDrive("KC3 v9.9.02", "--type KC3 --serial 322 --jobs 2 --samples 40"))
            {
                Tick(form);
                // Selecting the first job before Download is required; the edit fields are filled
                // from it, and the well name defaults to "Well " plus serial and job number.
                C<ListBox>(form, "listGaugeData").SelectedIndex = 0;
                Program.Click(form, "buttonDownloadJob_Click");
                Assert.Equal("Well 322-1", C<TextBox>(form, "textWellName").Text);
                C<TextBox>(form, "textFileName").Text = name;
                C<TextBox>(form, "textWellName").Text = "North 7";
                // The save click is wrapped so that any window it raises is answered and does not
                // block the test.
                using (var d = new Dialogs(form))
                    Program.Click(form, "buttonEdit_Click");
                // The job is found by its unique name; calc_ind is then passed to the two-argument
                // Query to read that job's data set.
                var job = Program.Query("select calc_ind, wellname, toolsn from jobtable where job_name = '" + name + "'");
                Assert.Equal("North 7", job.Rows[0][1]);
                Assert.Equal("322", job.Rows[0][2]);
                var data = Program.Query("select count(*), min(pressure) from calctable", job.Rows[0][0].ToString());
                // One stored row per sample: --samples 40 gives 40, and count(*) comes back as a
                // long.
                Assert.Equal(40L, data.Rows[0][0]);
                // The drive's Summary text holds the first calc_pressure; it must equal the
                // smallest stored pressure to three decimals.
                double first = double.Parse(Regex.Match(g.Summary, "\"calc_pressure\": ([0-9.]+)").Groups[1].Value);
                Assert.Equal(first, (double)data.Rows[0][1], 3);
            }
            // The downloaded copy is written to a KC3 Data folder at the root of the current
            // drive; deleting it stops files piling up across runs.
            File.Delete(Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "KC3 Data", name + ".KC3"));
            form.Dispose();
        }

        /// <summary>
        /// The same delete flow runs for a KC3 and a TORTUGO gauge; both list their jobs as .KC3
        /// files.
        /// </summary>
        [Theory]
        [InlineData("KC3 v9.9.03", "KC3")]
        [InlineData("TORTUGO v9.9.03", "TORTUGO")]
        public void DeleteAndDeleteAllRemoveJobsFromTheGauge(string label, string type)
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive(label, "--type " + type + " --serial 323 --jobs 3 --samples 10"))
            {
                Tick(form);
                C<ListBox>(form, "listGaugeData").SelectedIndex = 0;
                // Yes confirms the delete; no shown text may begin with Error.
                using (var d = new Dialogs(form, "Yes"))
                {
                    Program.Click(form, "buttonDeleteJob_Click");
                    Assert.DoesNotContain(d.Said, s => s.StartsWith("Error"));
                }
                Assert.Equal(new[] { "JOB002.KC3", "JOB003.KC3" }, Jobs(form));
                // The deleted job must be gone from the mount, not only from the list.
                Assert.False(File.Exists(Path.Combine(g.Mount, "JOB001.KC3")));
                using (var d = new Dialogs(form, "Yes"))
                {
                    Program.Click(form, "deleteAllToolStripMenuItem_Click");
                    Assert.DoesNotContain(d.Said, s => s.StartsWith("Error"));
                }
                Assert.Empty(Jobs(form));
                Assert.Empty(Directory.GetFiles(g.Mount, "*.KC3"));
                // For TORTUGO the form also fills a static setup array, whose third entry carries
                // the serial as ID.
                if (type == "TORTUGO") Assert.Equal("ID = 323", MainForm.t2g_setup[2]);
            }
            form.Dispose();
        }

        [Fact]
        public void ProgramWritesTheConfigurationAndPrintsIt()
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive("KC3 v9.9.04", "--type KC3 --serial 324 --fixed-rate 30 --trigger 30"))
            {
                Tick(form);
                C<TextBox>(form, "textFixedRate").Text = "99999";
                using (var d = new Dialogs(form, "No", "OK"))
                {
                    Program.Click(form, "buttonProgram_Click");
                    Assert.Contains(d.Said, s => s.StartsWith("Program error: Fixed rate/ Overrun must be between 1 - 65535 seconds."));
                    Assert.DoesNotContain(d.Said, s => s.StartsWith("Gauge Programmed :)"));
                }
                // Config(n) reads one configuration line from the drive; numbers are zero-padded
                // to five digits, so 30 reads 00030.
                Assert.Equal("FIXED SAMPLE RATE = 00030", g.Config(6));
                C<TextBox>(form, "textFixedRate").Text = "60";
                C<TextBox>(form, "textPressureTrigger").Text = "45";
                using (new Dialogs(form, "No"))
                    Program.Click(form, "buttonProgram_Click");
                Assert.Equal("FIXED SAMPLE RATE = 00060", g.Config(6));
                Assert.Equal("PRESSURE TRIGGER START = 00045", g.Config(7));
                // CONFIG.DAT must keep its fixed size of 2048 bytes after the rewrite.
                Assert.Equal(2048, new FileInfo(Path.Combine(g.Mount, "CONFIG.DAT")).Length);

                // The same button now prints the captured configuration screen (to the CUPS PDF printer).
                string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
                // Files already in the PDF folder are counted first, so the new print shows up as
                // one extra file.
                int before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs).Length : 0;
                using (new Dialogs(form, "OK"))
                    Program.Click(form, "buttonProgram_Click");
                // Polls up to 100 times at 200 ms, about 20 s, for the print to arrive; the check
                // then needs exactly one new file.
                for (int i = 0; i < 100 && (!Directory.Exists(pdfs) || Directory.GetFiles(pdfs).Length == before); i++)
                    System.Threading.Thread.Sleep(200);
                Assert.Equal(before + 1, Directory.GetFiles(pdfs).Length);
            }
            form.Dispose();
        }

        [Fact]
        public void StartAndEndJobSetTheLoggingLines()
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive("KC3 v9.9.05", "--type KC3 --serial 325"))
            {
                Tick(form);
                using (new Dialogs(form, "OK"))
                {
                    // Start must set both CREATE JOB and LOGGING to 1, and End must set both back
                    // to 0; one Dialogs covers both clicks with OK.
                    Program.Click(form, "buttonStartJob_Click");
                    Assert.Equal("CREATE JOB = 1", g.Config(9));
                    Assert.Equal("LOGGING = 1", g.Config(76));
                    Program.Click(form, "buttonEndJob_Click");
                    Assert.Equal("CREATE JOB = 0", g.Config(9));
                    Assert.Equal("LOGGING = 0", g.Config(76));
                }
            }
            form.Dispose();
        }

        [Fact]
        public void GaugeInfoShowsConfigurationAndDiagnostics()
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive("KC3 v9.9.06", "--type KC3 --serial 326"))
            {
                Tick(form);
                using (var d = new Dialogs(form, "No"))
                {
                    Program.Click(form, "buttonGaugeInfo_Click");
                    // Single: exactly one shown text may begin with Gauge Information, and it
                    // carries name, firmware and sensor lines.
                    string info = d.Said.Single(s => s.StartsWith("Gauge Information"));
                    Assert.Contains("Gauge Name = 326", info);
                    Assert.Contains("Firmware Revision = KC3 v9.9.06", info);
                    Assert.Contains("PRESSURE = PIEZO", info);
                }
            }
            form.Dispose();
        }

        [Theory]
        [InlineData("")]
        [InlineData(" --fw 3.3.00")]
        public void PsgSetupSavesSetupDat(string firmware)
        {
            MainForm form = Program.Start();
            // Runs with the default firmware and with --fw 3.3.00 appended; both must give the
            // same SETUP.DAT layout.
            using (var g = new GaugeDrive("PSG v3.2.97", "--type PSG --serial 327 --battery 60" + firmware))
            {
                Tick(form);
                Assert.Equal(g.Root, MainForm.psg_gauge);
                // An action instead of fixed answers: it fills the setup window's pin and name and
                // then saves.
                using (new Dialogs(form, f =>
                {
                    Program.Get<TextBox>(f, "textBTPin").Text = "4321";
                    Program.Get<TextBox>(f, "textGaugeName").Text = "PSG999";
                    Program.Click(f, "buttonSetupSave_Click");
                }))
                    Program.Click(form, "buttonSetup_Click");
                string[] setup = File.ReadAllLines(Path.Combine(g.Mount, "SETUP.DAT"));
                // The gauge name is quoted and padded with spaces to 15 characters: PSG999 plus 9
                // spaces.
                Assert.Equal("\"PSG999         \"", setup[6]);
                Assert.Equal("1,4321", setup[7]);
                // SETUP.DAT must come out at exactly 838 bytes, so the padding of each field must
                // keep its width.
                Assert.Equal(838, new FileInfo(Path.Combine(g.Mount, "SETUP.DAT")).Length);
            }
            // A tick after the drive is gone lets the form drop the PSG gauge before it is
            // disposed.
            Tick(form);
            form.Dispose();
        }

        [Fact]
        public void ApnAndSlaveDialogsCheckAndHandBackTheirValues()
        {
            // With 0 the dialog shows the APN fields; the values it accepts are handed back
            // through PlotDialog's static fields.
            var apn = new Forms.CustomDialog(0);
            apn.Show();
            // 16 characters, one over the 15 allowed for DNS1, so Test Connection must refuse.
            Program.Get<TextBox>(apn, "textAPNDNS1").Text = "1234567890123456";
            using (var d = new Dialogs(apn, "OK"))
            {
                Program.Click(apn, "buttonAPNTestConnection_Click");
                Assert.Contains(d.Said, s => s.Contains("DNS1 cannot be greater that 15 characters"));
            }
            Program.Get<TextBox>(apn, "textAPNDNS1").Text = "8.8.8.8";
            Program.Get<TextBox>(apn, "textAPNName").Text = "internet";
            // With valid values there is no message to answer; the values land in PlotDialog and
            // testConnection becomes true.
            Program.Click(apn, "buttonAPNTestConnection_Click");
            Assert.Equal("8.8.8.8", PlotDialog.APNDNS1);
            Assert.Equal("internet", PlotDialog.APNName);
            Assert.True(PlotDialog.testConnection);

            var slaves = new Forms.CustomDialog(1);
            slaves.Show();
            DataGridView grid = Program.Get<DataGridView>(slaves, "dgvSetupSWRM");
            // A row with an empty first cell, serial 789 and the two-digit pin 12, which must be
            // refused for row 1.
            grid.Rows.Add("", "789", "12");
            using (var d = new Dialogs(slaves, "OK"))
            {
                Program.Click(slaves, "buttonSWRMSave_Click");
                Assert.Contains(d.Said, s => s.Contains("Invalid Bluetooth Pin for row 1, must be 4 digits."));
            }
            grid.Rows[0].Cells[2].Value = "1111";
            Program.Click(slaves, "buttonSWRMSave_Click");
            // After a valid save, entry 0 holds the serial, the pin and status 1 for the row.
            Assert.Equal(new object[] { "789", "1111", 1 }, new object[] { PlotDialog.swrmSn[0], PlotDialog.swrmPin[0], PlotDialog.swrmStatus[0] });
            Assert.True(PlotDialog.testBTSlaves);
        }

        [Fact]
        public void DroppedKc3FileIsImportedAsAJob()
        {
            MainForm form = Program.Start();
            string name = "D" + DateTime.Now.Ticks;
            using (var g = new GaugeDrive("KC3 v9.9.08", "--type KC3 --serial 328 --samples 30"))
            {
                // The copy is placed beside the drive folder under a lower-case .kc3 name, so the
                // drop does not come from the drive itself.
                string file = Path.Combine(g.Folder, "..", name + "-drop.kc3");
                File.Copy(Path.Combine(g.Folder, "JOB001.KC3"), file);
                var data = new DataObject(DataFormats.FileDrop, new[] { file });
                // Hands the drop handler a file-drop payload directly, as a drag onto the panel
                // would.
                Program.Call(form, "panelSmartDrop_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Tick(form);
                // Once the dropped file is loaded, the edit button's label reads Save.
                Assert.Equal("Save", C<Label>(form, "labelEdit").Text);
                C<TextBox>(form, "textFileName").Text = name;
                using (new Dialogs(form))
                    Program.Click(form, "buttonEdit_Click");
                var job = Program.Query("select calc_ind, toolsn from jobtable where job_name = '" + name + "'");
                Assert.Equal("328", job.Rows[0][1]);
                // --samples 30 gives 30 stored rows for the imported job.
                Assert.Equal(30L, Program.Query("select count(*) from calctable", job.Rows[0][0].ToString()).Rows[0][0]);
                File.Delete(file);
            }
            File.Delete(Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "KC3 Data", name + ".KC3"));
            form.Dispose();
        }
    }
}
