/*
 * Tests the MainForm by calling its private handlers through reflection: dropping files on the
 * gauge panel, pressing the gauge info button, and checking for updates. The results are then
 * checked in the mounted gauge folder, the KC3 Data backups, the database and the mails that
 * smtp.py writes to disk. The Servers fixture starts the mail and update scripts once for the
 * whole class and shares one mail folder, so tests find their own mail either after a remembered
 * count or as the last one. Most tests start a form, tick its timer so it sees the gauge drive,
 * act, tick again once the drive is disposed, and then dispose the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Dashboard_Professional.Tests
{
    /// <summary>
    /// Firmware and program upload, calibration to the gauge, status e-mail and update check, against the
    /// stand-in gauge drive and the stand-in mail and update servers (stubs/servers; setup.sh has run).
    /// </summary>
    public class FirmwareTests : IClassFixture<FirmwareTests.Servers>
    {
        /// <summary>smtp.py and updates.py, running while these tests run.</summary>
        public sealed class Servers : IDisposable
        {
            /// <summary>
            /// A new folder name for each fixture, so mails from earlier runs never mix in. smtp.py
            /// writes there and Mails reads from it.
            /// </summary>
            public readonly string MailDir = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N"));
            readonly Process smtp, web;

            public Servers()
            {
                smtp = Start("smtp.py", "--dir " + MailDir, 587);
                web = Start("updates.py", "--software 9.9.9.9 --program 9.9.9 --firmware 9.9.9", 80);
            }

            /// <summary>
            /// Refuses to start if the port already answers, because another listener would take
            /// the traffic and the checks would see nothing. It then polls up to 100 times at 100
            /// ms, about 10 s, for the script to listen. If the port never opens, the process is
            /// still returned and the later asserts fail instead.
            /// </summary>
            static Process Start(string script, string args, int port)
            {
                if (Open(port)) throw new Exception("port " + port + " is taken: " + script + " cannot start");
                Process p = Process.Start(new ProcessStartInfo("python3", Path.Combine(Program.Repo, "stubs", "servers", script) + " " + args) { UseShellExecute = false });
                for (int i = 0; i < 100 && !Open(port); i++) System.Threading.Thread.Sleep(100);
                return p;
            }

            static bool Open(int port)
            {
                // A completed connect means something is listening. The client is closed at once.
                try { new TcpClient("127.0.0.1", port).Close(); return true; }
                catch (SocketException) { return false; }
            }

            public string[] Mails()
            {
                // Sorted by file name so the order is stable for Skip and Last. Returns an empty
                // array while the folder does not exist yet.
                return Directory.Exists(MailDir) ? Directory.GetFiles(MailDir).OrderBy(f => f).Select(File.ReadAllText).ToArray() : new string[0];
            }

            public void Dispose()
            {
                // Both scripts are killed, then the mail folder is removed with its contents.
                smtp.Kill();
                web.Kill();
                if (Directory.Exists(MailDir)) Directory.Delete(MailDir, true);
            }
        }

        readonly Servers servers;

        public FirmwareTests(Servers servers) { this.servers = servers; }

        /// <summary>
        /// Runs the form's timer handler once through Program.Call instead of waiting for the real
        /// timer.
        /// </summary>
        static void Tick(MainForm form) { Program.Call(form, "timerKC3_Tick", form, EventArgs.Empty); }

        /// <summary>Drops a file on the Gauge panel's drop area and lets the timer take it, answering the dialogs.</summary>
        static Dialogs Drop(MainForm form, string file, params string[] answers)
        {
            // The Dialogs object is created before the drop so the answers are ready for every
            // message box it raises. Callers still read Said after it is disposed.
            var d = new Dialogs(form, answers);
            using (d)
            {
                var data = new DataObject(DataFormats.FileDrop, new[] { file });
                // The event carries a FileDrop list holding the one path, as Explorer would
                // deliver it.
                Program.Call(form, "panelSmartDrop_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // The drop handler only takes the file, and this tick is what processes it.
                Tick(form);
            }
            return d;
        }

        /// <summary>
        /// Path.GetPathRoot gives the root of the current drive, for example "/" on Unix, which
        /// gives "/KC3 Data/name".
        /// </summary>
        static string KC3Data(string name) { return Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "KC3 Data", name); }

        [Theory]
        [InlineData("PSG", "PSG v3.2.07", 350208, "PSG.EXE", "From: 331 - ")]
        [InlineData("KOS", "KOS v1.0.07", 131072, "KOS.EXE", "Firmware update from ")]
        public void DroppedHexFlashesTheGaugeAndRestoresItsFiles(string type, string label, int size, string program, string body)
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive(label, "--type " + type + " --serial 331 --jobs 2 --samples 20"))
            {
                Tick(form);
                // The hex file sits beside the gauge folder, named after it, so it lies outside
                // the mounted drive.
                string hex = Path.Combine(g.Folder, "..", Path.GetFileName(g.Folder) + ".hex");
                // One byte short of the expected size; for KOS that is 131071 bytes. The form must
                // reject it and write no BOOT.HEX.
                File.WriteAllBytes(hex, new byte[size - 1]);
                Assert.Contains("Error :(: HEX file size incorrect.", Drop(form, hex, "Yes", "OK").Said);
                Assert.False(File.Exists(Path.Combine(g.Mount, "BOOT.HEX")));

                // Snapshot of the files that must survive the flash, limited to those that exist
                // on this drive.
                var kept = new[] { "CONFIG.DAT", "SETUP.DAT", program }.Where(f => File.Exists(Path.Combine(g.Mount, f))).ToDictionary(f => f, f => File.ReadAllBytes(Path.Combine(g.Mount, f)));
                byte[] job = File.ReadAllBytes(Path.Combine(g.Mount, "JOB002.KC3"));
                // CreateDirectory makes sure the folder exists, so GetFiles does not throw on a
                // first run. The count lets later checks see only new backups.
                int backups = Directory.CreateDirectory(KC3Data("")).GetFiles("Bootload (*").Length;
                int mails = servers.Mails().Length;
                File.WriteAllBytes(hex, new byte[size]);
                Assert.Contains("Success :): Done. Please unplug and replug usb.", Drop(form, hex, "Yes", "OK").Said);

                string[] saved = Directory.GetFiles(KC3Data(""), "Bootload (*").OrderBy(f => f).ToArray();
                // Exactly two new backups are expected, and one of them must be byte-equal to
                // JOB002.KC3.
                Assert.Equal(backups + 2, saved.Length);
                Assert.Contains(saved, f => File.ReadAllBytes(f).SequenceEqual(job));
                Assert.Empty(Directory.GetFiles(g.Mount, "*.KC3"));                 // the flash wiped the jobs ...
                Assert.False(File.Exists(Path.Combine(g.Mount, "BOOT.HEX")));
                foreach (var f in kept)                                             // ... and the program put these back
                    Assert.Equal(f.Value, File.ReadAllBytes(Path.Combine(g.Mount, f.Key)));
                // Single fails if the flash sent no mail, or more than one, since the count was
                // taken.
                string mail = servers.Mails().Skip(mails).Single();
                // The subject starts with the serial that was passed to the drive.
                Assert.Contains("Subject: 331 - 40 - 0\n", mail);
                Assert.Contains(body, mail);
                // Only the label before: the stand-in drive's mount point can exist a moment before it is
                // mounted again, and a label read then is the parent mount's.
                Assert.Contains("/media/" + label + " to ", mail);
                File.Delete(hex);
            }
            // Ticks once more after the drive is gone, before the form is disposed.
            Tick(form);
            form.Dispose();
        }

        [Theory]
        [InlineData("PSG", "PSG v3.2.08", 524288)]
        [InlineData("KC3", "KC3 v1.0.08", 327680)]
        public void DroppedExeReplacesTheGaugeProgram(string type, string label, int limit)
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive(label, "--type " + type + " --serial 332"))
            {
                Tick(form);
                string exe = Path.Combine(g.Folder, "..", Path.GetFileName(g.Folder) + ".exe");
                // One byte over the limit; for PSG that is 524289 bytes.
                File.WriteAllBytes(exe, new byte[limit + 1]);
                Assert.Contains("Error :(: EXE file size incorrect.", Drop(form, exe, "Yes", "OK").Said);
                // 5000 bytes counting 0..255 and wrapping, so a wrong or truncated copy shows up
                // in the comparison.
                byte[] program = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
                File.WriteAllBytes(exe, program);
                // "Yes" confirms the replace prompt and "OK" closes the success box.
                var d = Drop(form, exe, "Yes", "OK");
                Assert.Contains("Executable Upload: Are you sure you want to replace on-board software?", d.Said);
                Assert.Contains("Success :): Dashboard Lite Updated.", d.Said);
                Assert.Equal(program, File.ReadAllBytes(Path.Combine(g.Mount, type + ".EXE")));
                // Only the last mail is checked, so the EXE upload must be the newest mail sent.
                Assert.Contains(type + ".EXE update from  to ", servers.Mails().Last());
                File.Delete(exe);
            }
            Tick(form);
            form.Dispose();
        }

        [Fact]
        public void DroppedCalibrationGoesToTheDatabaseTheGaugeAndTheMail()
        {
            MainForm form = Program.Start();
            // Both drives share serial 333. The second drive only supplies a CONFIG.DAT with a
            // different calibration id and date.
            using (var g = new GaugeDrive("KC3 v1.0.09", "--type KC3 --serial 333 --calib-id 7 --calib-date 15/01/2024"))
            using (var cal = new GaugeDrive("KC3 v1.0.10", "--type KC3 --serial 333 --calib-id 42 --calib-date 20/02/2025"))
            {
                Tick(form);
                string dat = Path.Combine(g.Folder, "..", Path.GetFileName(g.Folder) + ".dat");
                // The other drive's CONFIG.DAT is dropped onto the first drive as a .dat file.
                File.Copy(Path.Combine(cal.Folder, "CONFIG.DAT"), dat);
                var d = Drop(form, dat, "Yes", "OK");
                Assert.Contains("Success :): Done. Please unplug and replug usb to upload new calibration to gauge.", d.Said);
                // The calibration date from the dropped file must now be stored in caltable.
                Assert.Equal("20/02/2025", Program.Query("select calibdate from caltable where calid = '00042A'").Rows[0][0]);
                Assert.Equal(File.ReadAllBytes(dat), File.ReadAllBytes(Path.Combine(g.Mount, "CONFIG.DAT")));
                // The mail names both the drive's old date and the dropped file's date.
                Assert.Contains("Calibration update from 15/01/2024 to 20/02/2025", servers.Mails().Last());
                File.Delete(dat);
            }
            Tick(form);
            form.Dispose();
        }

        [Fact]
        public void DroppedPsgSetupReplacesALongerOne()
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive("PSG v3.1.05", "--type PSG --serial 336 --fw 3.1.05"))
            {
                Tick(form);
                string made = g.Folder + "-new", dat = made + ".dat";
                // gauge.py make builds a fresh PSG folder whose SETUP.DAT is the replacement.
                Program.Run("python3", Path.Combine(Program.Repo, "stubs", "gauge", "gauge.py") + " make " + made + " --type PSG --serial 336");
                File.Copy(Path.Combine(made, "SETUP.DAT"), dat);
                // Guards the premise: the new SETUP.DAT must be shorter, so an in-place write that
                // kept the old tail would fail the comparison below.
                Assert.True(new FileInfo(dat).Length < new FileInfo(Path.Combine(g.Mount, "SETUP.DAT")).Length);
                // The dialog text is not checked here, only the resulting file.
                Drop(form, dat, "Yes", "OK");
                Assert.Equal(File.ReadAllBytes(dat), File.ReadAllBytes(Path.Combine(g.Mount, "SETUP.DAT")));
                Directory.Delete(made, true);
                File.Delete(dat);
            }
            Tick(form);
            form.Dispose();
        }

        [Fact]
        public void StatusReportMailsTheGaugeConfiguration()
        {
            MainForm form = Program.Start();
            using (var g = new GaugeDrive("KC3 v1.0.11", "--type KC3 --serial 334"))
            {
                Tick(form);
                // "Yes" answers the question the gauge info button asks before it sends the
                // report.
                using (new Dialogs(form, "Yes"))
                    Program.Click(form, "buttonGaugeInfo_Click");
                string mail = servers.Mails().Last();
                Assert.Contains("Subject: 334 - 200 - 0\n", mail);
                // The file's CRLF line ends are turned to LF before searching, because the mail is
                // matched with "\n" line ends.
                Assert.Contains(File.ReadAllText(Path.Combine(g.Mount, "CONFIG.DAT")).Replace("\r\n", "\n"), mail);
                Assert.Contains("Dashboard Professional v", mail);
            }
            Tick(form);
            form.Dispose();
        }

        /// <summary>Sets and saves the user setting Settings.settingUpdateOnStart (the class is internal).</summary>
        static void UpdateOnStart(bool on)
        {
            // Reflection is needed because the Settings class is internal to the form's assembly.
            Type settings = typeof(MainForm).Assembly.GetType("Dashboard_Professional.Properties.Settings");
            object current = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty("settingUpdateOnStart").SetValue(current, on);
            // Save persists the value, so the next Program.Start reads it.
            settings.GetMethod("Save").Invoke(current, null);
        }

        [Fact]
        public void UpdateCheckAtStartAndFromTheAboutBoxOffersTheNewVersion()
        {
            string backup = Path.Combine(Program.DataFolder, "backup");
            MainForm form;
            // Set before the form starts so the start-up check runs. The finally block turns it
            // off even if start-up throws, so later tests start without a check.
            UpdateOnStart(true);
            try
            {
                // There is no form yet, so null is passed. "No" declines the offered update.
                using (var d = new Dialogs(null, f => { }, "No"))
                {
                    form = Program.Start();
                    Assert.Contains(d.Said, s => s.StartsWith("Current version 2.4.0.4: New software update available version 9.9.9.9."));
                }
            }
            finally { UpdateOnStart(false); }
            // The start-up check stores the files it fetches in the backup folder. These sizes are
            // the same as the HEX sizes used in the flash test.
            Assert.Equal(131072, new FileInfo(Path.Combine(backup, "QuartzRTD.HEX")).Length);
            Assert.Equal(350208, new FileInfo(Path.Combine(backup, "PSGNewPiezo.HEX")).Length);
            Assert.True(File.Exists(Path.Combine(backup, "BT_CON.EXE")));
            // The second line of dashupload.txt holds the software version that updates.py serves.
            Assert.Equal("9.9.9.9", File.ReadAllLines(Path.Combine(backup, "dashupload.txt"))[1]);

            // When the AboutForm appears, the callback presses its Check for Updates button. "No"
            // declines the offer and "OK" closes the up-to-date message.
            using (var d = new Dialogs(form, f => { if (f is AboutForm) f.Controls.OfType<Button>().Single(b => b.Text == "Check for Updates").PerformClick(); }, "No", "OK"))
            {
                // Clicking the logo opens the about box that the callback acts on.
                Program.Call(form, "pictureLogo_Click", form, EventArgs.Empty);
                Assert.Contains(d.Said, s => s.StartsWith("Current version 2.4.0.4: New software update available version 9.9.9.9."));
                // Both the offer and the up-to-date message must appear from the same check.
                Assert.Contains("Success :): Software is up to date.", d.Said);
            }
            form.Dispose();
        }
    }
}
