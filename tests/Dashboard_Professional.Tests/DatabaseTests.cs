/*
 * Tests MainForm's database side through its handlers. Each test makes gauge job files with the
 * gauge.py script, runs one job on a fresh form through With, and checks the rows that
 * Program.Query returns and the files that are written. Dialogs answers message boxes and file
 * dialogs, either by button text or by a callback, and its Said list carries the messages shown,
 * which the tests match. The settings test alone keeps its saved settings across a close and a
 * second start before With resets them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Dashboard_Professional.Tests
{
    /// <summary>Database, import, export, calibration and Settings panel jobs.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Reads a named control of the form through Program.Get.
        /// </summary>
        static T C<T>(MainForm form, string name) { return Program.Get<T>(form, name); }

        /// <summary>
        /// Runs a job on a freshly started MainForm and disposes it even when an assertion fails; the user settings the
        /// panels save (sort, display, units, export columns) go back to their defaults afterwards.
        /// </summary>
        static void With(Action<MainForm> job)
        {
            MainForm form = Program.Start();
            try { job(form); }
            finally { form.Dispose(); Settings.Reset(); }
        }

        /// <summary>The program's Properties.Settings.Default.</summary>
        static System.Configuration.ApplicationSettingsBase Settings
        {
            // Reached by reflection because the Settings class is internal to the program
            // assembly.
            get { return (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("Dashboard_Professional.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>Job files from the stand-in gauge script (stubs/gauge), made in a new folder without mounting it.</summary>
        static string MakeJobs(string args, out string summary)
        {
            // A GUID-named folder under the temp path keeps runs apart; each caller deletes it
            // when done.
            string folder = Path.Combine(Path.GetTempPath(), "db-" + Guid.NewGuid().ToString("N"));
            // summary receives the script's printed output, which Num reads expected values from.
            summary = Program.Run("python3", Path.Combine(Program.Repo, "stubs", "gauge", "gauge.py") + " make " + folder + " " + args);
            return folder;
        }

        /// <summary>
        /// Takes the first number after "key": in the summary; the pattern allows sign, decimals
        /// and exponent. For example, "calc_pressure": 1234.5 gives 1234.5. A missing key leaves an
        /// empty group, and double.Parse throws.
        /// </summary>
        static double Num(string summary, string key) { return double.Parse(Regex.Match(summary, "\"" + key + "\": ([-0-9.e]+)").Groups[1].Value); }

        [Fact]
        public void ImportKc3StoresTheJobAndItsSamples()
        {
            string summary;
            // The GPS option is written with = so the negative latitude stays attached to it.
            string folder = MakeJobs("--serial 401 --samples 60 --well Import-1 --gps=-33.5,151.25,120,9", out summary);
            With(form =>
            {
                using (var d = new Dialogs(form, "OK"))
                    Program.Call(form, "import_data", Path.Combine(folder, "JOB001.KC3"));
                // raw_ind and calc_ind name the job's raw and calc sets, each queried separately
                // below.
                var job = Program.Query("select raw_ind, calc_ind, job_name, wellname, toolsn from jobtable");
                Assert.Equal(1, job.Rows.Count);
                Assert.Equal(new object[] { "JOB001", "Import-1", "401" }, new[] { job.Rows[0][2], job.Rows[0][3], job.Rows[0][4] });
                var raw = Program.Query("select count(*), min(filetime), max(filetime) from rawtable", job.Rows[0][0].ToString());
                Assert.Equal(60L, raw.Rows[0][0]);
                // The lowest and highest filetime of the 60 raw samples must equal the script's
                // first and last filetime.
                Assert.Equal((long)Num(summary, "first_filetime"), raw.Rows[0][1]);
                Assert.Equal((long)Num(summary, "last_filetime"), raw.Rows[0][2]);
                var calc = Program.Query("select pressure, temperature from calctable order by suid limit 1", job.Rows[0][1].ToString());
                Assert.Equal(Num(summary, "calc_pressure"), (double)calc.Rows[0][0], 3);
                // The import leaves the new job selected in the tree.
                Assert.Equal("JOB001", C<TreeView>(form, "treeViewDB").SelectedNode.Text);
                // jobtable returns the GPS fields as text, so they are compared as strings.
                Assert.Equal(new object[] { "-33.5", "151.25", "120", "9" }, Program.Query("select gps_latitude, gps_longitude, gps_altitude, gps_satcount from jobtable").Rows[0].ItemArray);
            });
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Sets a column's role and unit in the ASCII grid as a user picks them from its two combo rows. Under Mono,
        /// replacing a cell (as CellEndEdit does with the unit cell) inserts it, so columns are set left to right; the
        /// user then clicks a data cell, which leaves the picker rows (a shifted current cell fails to paint).
        /// </summary>
        static void Role(MainForm form, int column, string role, string unit)
        {
            DataGridView grid = C<DataGridView>(form, "dataGridViewASCII");
            grid.Rows[0].Cells[column].Value = role;
            // Setting Value in code raises no CellEndEdit, so it is called by hand. It replaces
            // the unit cell for the chosen role before the unit is set.
            Program.Call(form, "dataGridViewASCII_CellEndEdit", grid, new DataGridViewCellEventArgs(column, 0));
            grid.Rows[1].Cells[column].Value = unit;
            grid.CurrentCell = grid.Rows[2].Cells[column];
        }

        [Fact]
        public void AsciiImportConvertsTheColumnsIntoAJob()
        {
            With(form =>
            {
                // Ticks modulo 100000 give a short name that varies between runs; the job is named
                // after the file without its extension.
                string file = Path.Combine(Path.GetTempPath(), "run" + DateTime.Now.Ticks % 100000 + ".csv");
                // A title line, a units line, then three rows: 0 h, 212 °F, 689.4757 kPa; 0.5 h,
                // 32 °F, 1378.9514 kPa; 1.25 h, 50 °F, 100 kPa.
                File.WriteAllLines(file, new[] { "Test file", "hours,degF,kPa,index", "0,212,689.4757,1", "0.5,32,1378.9514,2", "1.25,50,100,3" });
                C<OpenFileDialog>(form, "openImportFile").FileName = file;
                Program.Call(form, "import_data", file);
                // A plain text file opens the ASCII panel instead of importing at once.
                Assert.True(C<Panel>(form, "panelASCII").Visible);
                C<RadioButton>(form, "radioASCIIComma").Checked = true;
                // Once comma is chosen, the grid splits the rows into the file's four columns.
                Assert.Equal(4, C<DataGridView>(form, "dataGridViewASCII").Columns.Count);
                Role(form, 0, "Elapsed Time", "Hours");
                Role(form, 1, "Temperature", "°F");
                using (var d = new Dialogs(form, "OK"))
                {
                    Program.Click(form, "buttonASCIIApply_Click");
                    // Apply checks in order: without a pressure column it stops here, and once
                    // that is set it stops on the missing start date.
                    Assert.Contains("Error :(: Please select a Pressure Column.", d.Said);
                }
                Role(form, 2, "Pressure", "kPa(A)");
                using (var d = new Dialogs(form, "OK"))
                {
                    Program.Click(form, "buttonASCIIApply_Click");
                    Assert.Contains("Error :(: Please select a Start Date.", d.Said);
                }
                DateTime start = new DateTime(2024, 3, 5, 10, 0, 0);
                C<DateTimePicker>(form, "dateTimePickerASCII").Value = start;
                C<TextBox>(form, "textASCIISN").Text = "A77";

                // A failure inside the import (an unreadable atmospheric pressure) is reported while the
                // wait form is up (a box left open when it closes hangs Mono), and nothing is written.
                string atm = C<TextBox>(form, "textASCIIAtmPress").Text;
                C<TextBox>(form, "textASCIIAtmPress").Text = "x";
                // The atmospheric pressure box is left holding "x" for this apply.
                using (var d = new Dialogs(form, "OK"))
                {
                    Program.Click(form, "buttonASCIIApply_Click");
                    Assert.Equal(new[] { "Error :(: Input string was not in a correct format." }, d.Said);
                }
                Assert.Equal(0L, Program.Query("select count(*) from jobtable").Rows[0][0]);
                // The original atmospheric pressure goes back before the real apply.
                C<TextBox>(form, "textASCIIAtmPress").Text = atm;
                using (var d = new Dialogs(form, "OK"))
                    Program.Click(form, "buttonASCIIApply_Click");
                var job = Program.Query("select raw_ind, toolsn, date_start, date_end from jobtable where job_name = '" + Path.GetFileNameWithoutExtension(file) + "'");
                Assert.Equal("A77", job.Rows[0][1]);
                // t0 is the start in whole seconds (ticks / 10^7); date_start stores those seconds
                // times 10^7.
                long t0 = start.Ticks / 10000000;
                Assert.Equal(t0 * 10000000, job.Rows[0][2]);
                var raw = Program.Query("select filetime, pressure, temperature from rawtable order by suid", job.Rows[0][0].ToString());
                // Elapsed hours 0, 0.5 and 1.25 become t0, t0 + 1800 and t0 + 4500 seconds.
                Assert.Equal(new object[] { t0, t0 + 1800, t0 + 4500 }, raw.Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray());
                // Samples are stored in psi and °C: 689.4757 kPa gives 100 psi, 100 kPa gives 100
                // / 6.894757 ≈ 14.504 psi, 212 °F gives 100 °C and 50 °F gives 10 °C.
                double[] psi = { 100, 200, 100 / 6.894757 }, degC = { 100, 0, 10 };
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(psi[i], (double)raw.Rows[i][1], 6);
                    Assert.Equal(degC[i], (double)raw.Rows[i][2], 6);
                }
                Assert.True(C<Panel>(form, "panelDatabase").Visible);

                // Elapsed time and depth only (semicolons): a depth set, in metres.
                string depth = Path.Combine(Path.GetTempPath(), "log" + DateTime.Now.Ticks % 100000 + ".txt");
                // Days 0, 0.25 and 0.5 against 0, 3280.84 and 6561.68 feet.
                File.WriteAllLines(depth, new[] { "days;feet", "0;0", "0.25;3280.84", "0.5;6561.68" });
                C<OpenFileDialog>(form, "openImportFile").FileName = depth;
                Program.Call(form, "import_data", depth);
                C<RadioButton>(form, "radioASCIISemicolon").Checked = true;
                Role(form, 0, "Elapsed Time", "Days");
                Role(form, 1, "Depth", "ft");
                C<DateTimePicker>(form, "dateTimePickerASCII").Value = start;
                Assert.True(C<Panel>(form, "panelASCII").Visible);
                using (new Dialogs(form, "OK"))
                    Program.Click(form, "buttonASCIIApply_Click");
                var set = Program.Query("select depthname, raw_ind from depthmaster");
                Assert.Equal(Path.GetFileNameWithoutExtension(depth), set.Rows[0][0]);
                // The depth rows live in a set under the depth folder, named by
                // depthmaster.raw_ind.
                var rows = Program.Query("select filetime, depth from depthtable order by suid", Path.Combine("depth", set.Rows[0][1].ToString()));
                // 0.25 day is 21600 s and 0.5 day is 43200 s after t0.
                Assert.Equal(new object[] { t0, t0 + 21600, t0 + 43200 }, rows.Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray());
                // Each depth is rounded to 3 decimals before the cast to int, so 3280.84 ft ×
                // 0.3048 ≈ 999.9999 m compares as 1000.
                Assert.Equal(new[] { 0, 1000, 2000 }, rows.Rows.Cast<System.Data.DataRow>().Select(r => (int)Math.Round((double)r[1], 3)).ToArray());
                Assert.True(C<Panel>(form, "panelDatabase").Visible);
            });
        }

        /// <summary>
        /// An .HP-DATA file as upload_hpdata reads it: a zip whose first entry holds 12-byte records (8-byte ticks,
        /// two UInt16, all little-endian). Records 0-6 carry the header (date and time format letters at 0 and 1,
        /// a 32-character UTF-16 gauge name at 14) and are marked 0xFFFF in bytes 10-11; 11 bytes follow the last
        /// record whose Adler32 equals the CRC32 of that record's last byte (10, so the last UInt16 is 2560-2815), then pad
        /// zero bytes.
        /// </summary>
        static string MakeHpData(DateTime start, int records, int pad)
        {
            var body = new MemoryStream();
            // 84 bytes hold the seven 12-byte header records.
            byte[] head = new byte[84];
            head[0] = (byte)'d'; head[1] = (byte)'H';
            System.Text.Encoding.Unicode.GetBytes("HPG-7".PadRight(32)).CopyTo(head, 14);
            for (int r = 0; r < 7; r++) head[12 * r + 10] = head[12 * r + 11] = 0xFF;
            body.Write(head, 0, head.Length);
            for (int k = 0; k < records; k++)
            {
                // Record k carries ticks for start + 30k seconds, then 60 + k, then 2600 + 10k.
                // The last record (k = 9) ends with 2690, inside the 2560–2815 range that keeps
                // its last byte at 10.
                body.Write(BitConverter.GetBytes(start.AddSeconds(30 * k).Ticks), 0, 8);
                body.Write(BitConverter.GetBytes((ushort)(60 + k)), 0, 2);
                body.Write(BitConverter.GetBytes((ushort)(2600 + 10 * k)), 0, 2);
            }
            // These 11 check bytes stay fixed: they depend only on that last byte, so any record
            // count ending in that range can use them.
            body.Write(new byte[] { 255, 255, 251, 230, 197, 156, 109, 95, 61, 54, 19 }, 0, 11);
            // The theory runs with 0 and 1 zero bytes of padding after the check bytes.
            body.Write(new byte[pad], 0, pad);
            string file = Path.Combine(Path.GetTempPath(), "hp" + DateTime.Now.Ticks % 100000 + ".hp-data");
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(file)))
            {
                // A single entry is written, since upload_hpdata reads only the first one.
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("data.bin"));
                body.WriteTo(zip);
            }
            return file;
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void HpDataRecordsBecomeAJobThroughTheAsciiPanel(int pad)
        {
            With(form =>
            {
                DateTime start = new DateTime(2024, 6, 1, 8, 0, 0);
                string file = MakeHpData(start, 10, pad);
                using (new Dialogs(form, "OK"))
                    Program.Call(form, "import_data", file);
                Assert.True(C<Panel>(form, "panelASCII").Visible);
                C<RadioButton>(form, "radioASCIIComma").Checked = true;
                // The records open as seven grid columns; column 0 is mapped to seconds, 4 to
                // temperature and 5 to pressure.
                Assert.Equal(7, C<DataGridView>(form, "dataGridViewASCII").Columns.Count);
                Role(form, 0, "Elapsed Time", "Seconds");
                Role(form, 4, "Temperature", "°C");
                Role(form, 5, "Pressure", "psi(A)");
                C<DateTimePicker>(form, "dateTimePickerASCII").Value = start;
                C<TextBox>(form, "textASCIISN").Text = "HP7";
                using (new Dialogs(form, "OK"))
                    Program.Click(form, "buttonASCIIApply_Click");
                var job = Program.Query("select raw_ind from jobtable where job_name = '" + Path.GetFileNameWithoutExtension(file) + "'");
                var raw = Program.Query("select filetime, pressure, temperature from rawtable order by suid", job.Rows[0][0].ToString());
                Assert.Equal(10, raw.Rows.Count);
                for (int k = 0; k < 10; k++)
                    Assert.Equal(new object[] { start.Ticks / 10000000 + 30 * k, 2600.0 + 10 * k, 60.0 + k }, raw.Rows[k].ItemArray);
            });
        }

        /// <summary>Answers a file dialog (Mono's file dialog form) with a path, as a user types it and presses Save/Open.</summary>
        static Action<Form> FileAnswer(string path)
        {
            return f =>
            {
                // all walks the control tree recursively; it is declared null first so the lambda
                // can call itself.
                Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                // The path goes into the only editable (DropDown) combo box, the dialog's name
                // field.
                ComboBox name = all(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                // Save or Open, whichever the dialog shows, accepts the path.
                all(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        /// <summary>Imports a stand-in gauge job and selects it in the tree.</summary>
        static void ImportJob(MainForm form, string file)
        {
            // OK answers the box the import shows.
            using (new Dialogs(form, "OK"))
                Program.Call(form, "import_data", file);
        }

        [Fact]
        public void ExportAsciiWritesTheSettingsColumnsInTheSettingsUnits()
        {
            string summary;
            // 60 samples, one per 60 s; with export filter 2, every second sample is written, so
            // 30 data lines follow 10 header lines.
            string folder = MakeJobs("--serial 402 --samples 60 --fixed-rate 60", out summary);
            string file = Path.Combine(folder, "out.txt");
            With(form =>
            {
                ImportJob(form, Path.Combine(folder, "JOB001.KC3"));
                Program.Click(form, "btnMenuSettings_Click");
                // Column choices 4, 5 and 6 give Elapsed, Pressure and Temperature, and 0 leaves
                // columns 4 and 5 empty, as the header line shows.
                C<ComboBox>(form, "comboColumn1").SelectedIndex = 4;
                C<ComboBox>(form, "comboColumn2").SelectedIndex = 5;
                C<ComboBox>(form, "comboColumn3").SelectedIndex = 6;
                C<ComboBox>(form, "comboColumn4").SelectedIndex = 0;
                C<ComboBox>(form, "comboColumn5").SelectedIndex = 0;
                // Unit index 1 gives kPa(A) for pressure and degF for temperature in the header.
                C<ComboBox>(form, "comboPressUnit").SelectedIndex = 1;
                C<ComboBox>(form, "comboTempUnit").SelectedIndex = 1;
                C<RadioButton>(form, "radioTab").Checked = true;
                C<RadioButton>(form, "radioHours").Checked = true;
                C<CheckBox>(form, "checkHeader").Checked = true;
                C<TextBox>(form, "textDecimal").Text = "2";
                C<TextBox>(form, "textExportFilter").Text = "2";
                Program.Click(form, "buttonSaveSettings_Click");
                using (new Dialogs(form, FileAnswer(file)))
                    Program.Click(form, "buttonExport_Click");
            });
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Well Name: \"Well 402-1\"", lines[1]);
            Assert.Equal("Elapsed\t\tPressure\t\tTemperature", lines[8]);
            Assert.Equal("Hours\t\tkPa(A)\t\tdegF\t", lines[9]);
            Assert.Equal(10 + 30, lines.Length);
            // Expected first row: calc_pressure in kPa (× 6.894757) and calc_temperature in °F (×
            // 1.8 + 32), each to 2 decimals, with elapsed time written to six.
            double p = Num(summary, "calc_pressure") * 6.894757, t = Num(summary, "calc_temperature") * 1.8 + 32;
            Assert.Equal("0.000000\t\t" + p.ToString("0.00") + "\t\t" + t.ToString("0.00") + "\t", lines[10]);
            // The last kept sample is minute 58: 3480 s / 3600 = 0.966667 hours.
            Assert.StartsWith((58 * 60 / 3600.0).ToString("0.000000") + "\t\t", lines[39]);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ExportKc3ReimportsToTheSameSamples()
        {
            string summary;
            string folder = MakeJobs("--serial 403 --samples 50 --fixed-rate 30 --var 10:20 --well Kc3-Out", out summary);
            string file = Path.Combine(folder, "again.KC3");
            With(form =>
            {
                ImportJob(form, Path.Combine(folder, "JOB001.KC3"));
                // The exported again.KC3 reimports as job "again" with its well name kept.
                using (new Dialogs(form, FileAnswer(file)))
                    Program.Click(form, "buttonExportKC3_Click");
                ImportJob(form, file);
                var jobs = Program.Query("select raw_ind, job_name, wellname from jobtable order by jobuid");
                Assert.Equal(new object[] { "again", "Kc3-Out" }, new[] { jobs.Rows[1][1], jobs.Rows[1][2] });
                var a = Program.Query("select filetime, pressure, temperature from rawtable order by suid", jobs.Rows[0][0].ToString());
                var b = Program.Query("select filetime, pressure, temperature from rawtable order by suid", jobs.Rows[1][0].ToString());
                Assert.Equal(50, b.Rows.Count);
                // Every raw row of the reimport must equal the first import's filetime, pressure
                // and temperature exactly.
                for (int i = 0; i < 50; i++)
                    Assert.Equal(a.Rows[i].ItemArray, b.Rows[i].ItemArray);
            });
            Directory.Delete(folder, true);
        }

        /// <summary>A gauge's 2048-byte CONFIG.DAT from the stand-in script, with pressure coefficient 1 set to 2.5.</summary>
        static string MakeDat(string folder, string args)
        {
            string summary;
            string dat = Path.Combine(MakeJobs(args, out summary), "CONFIG.DAT");
            // Both coefficient texts are 13 characters long, so the file keeps its 2048 bytes.
            string text = File.ReadAllText(dat, System.Text.Encoding.ASCII).Replace("PRESS COEFF[1]  = +1.250000E+00", "PRESS COEFF[1]  = +2.500000E+00");
            File.WriteAllText(Path.Combine(folder, "CAL.DAT"), text, System.Text.Encoding.ASCII);
            // Only CAL.DAT, in the caller's folder, outlives the script's own folder.
            Directory.Delete(Path.GetDirectoryName(dat), true);
            return Path.Combine(folder, "CAL.DAT");
        }

        [Fact]
        public void DatImportAddsACalibrationRowThatCanBeDeletedWhenUnused()
        {
            string summary;
            string folder = MakeJobs("--serial 404 --samples 10", out summary);
            string dat = MakeDat(folder, "--serial 404 --calib-id 7 --calib-date 02/03/2025 --max-pressure 15000");
            Assert.Equal(2048, new FileInfo(dat).Length);
            With(form =>
            {
                ImportJob(form, Path.Combine(folder, "JOB001.KC3"));
                using (var d = new Dialogs(form, "OK"))
                {
                    Program.Call(form, "import_data", dat);
                    Assert.Contains("Success :): Calibration imported.", d.Said);
                }
                var cal = Program.Query("select calibuid, calid, calibdate, maxpress, pcoeff0, pcoeff1, pressscal, gaugesn from caltable order by calibuid");
                // caltable already has one row before the import, so the imported calibration is
                // the second.
                Assert.Equal(2, cal.Rows.Count);
                // The new row holds calid 00007A for --calib-id 7, date and maximum pressure as
                // given, pcoeff1 2.5 from the edit, and pressscal 0.0009765625, which is 2^-10.
                Assert.Equal(new object[] { "00007A", "02/03/2025", "15000", "10000", "2.5", "0.0009765625", "404" }, cal.Rows[1].ItemArray.Skip(1).ToArray());
                Program.Click(form, "toolStripMenuItemChangeCal_Click");
                Assert.True(C<Panel>(form, "panelCalibration").Visible);
                DataGridView grid = C<DataGridView>(form, "dataGridViewCalibration");
                // The calibration grid rows show gauge serial, date and calibuid.
                Assert.Equal(new object[] { "404", "02/03/2025", cal.Rows[1][0] }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).Single(r => r[1].Equals("02/03/2025")));
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.Equals("02/03/2025")).Selected = true;
                // No job uses the new calibration, so it is deleted and one row remains.
                Program.Click(form, "buttonCalDelete_Click");
                Assert.Equal(1L, Program.Query("select count(*) from caltable").Rows[0][0]);
            });
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ChangeCalibrationNoSmoothDeleteRefusedAndResetData()
        {
            string summary;
            string folder = MakeJobs("--serial 405 --samples 80", out summary);
            string dat = MakeDat(folder, "--serial 405 --calib-id 8");
            With(form =>
            {
                ImportJob(form, Path.Combine(folder, "JOB001.KC3"));
                using (new Dialogs(form, "OK"))
                    Program.Call(form, "import_data", dat);
                // No Smooth opens the calibration panel on the job's calibration, which is in use,
                // so delete is refused.
                Program.Click(form, "toolStripMenuItemNoSmooth_Click");
                DataGridView grid = C<DataGridView>(form, "dataGridViewCalibration");
                using (var d = new Dialogs(form, "OK"))
                {
                    Program.Click(form, "buttonCalDelete_Click");
                    Assert.Contains(": Calibration cannot be deleted cause its in use.", d.Said);
                }
                grid.ClearSelection();
                // Picks the row whose calibuid cell is 2, the calibration imported above.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[2].Value.ToString() == "2").Selected = true;
                using (new Dialogs(form, "OK"))
                    Program.Click(form, "buttonCalApply_Click");
                Assert.True(C<Panel>(form, "panelDatabase").Visible);
                // Applying makes a new job, JOB001_CAL, on calibuid 2.
                var job = Program.Query("select raw_ind, calc_ind, jobuid from jobtable where job_name = 'JOB001_CAL' and calibuid = 2");
                var raw = Program.Query("select pressure, temperature from rawtable order by suid", job.Rows[0][0].ToString());
                Func<System.Data.DataTable> calc = () => Program.Query("select pressure, temperature from calctable order by suid", job.Rows[0][1].ToString());
                Assert.Equal(80, calc().Rows.Count);
                for (int i = 0; i < 80; i++)
                    Assert.Equal(1e4 + 2.5 * Math.Pow(2, -10) * (Convert.ToDouble(raw.Rows[i][0]) - Math.Pow(2, 23)), (double)calc().Rows[i][0], 6);
                // Change Calibration adds no row to caltable.
                Assert.Equal(2L, Program.Query("select count(*) from caltable").Rows[0][0]);

                Assert.Equal("JOB001_CAL", C<TreeView>(form, "treeViewDB").SelectedNode.Text);
                // Reset Data on a raw set it can't read is reported while the wait form is up (a box left open when
                // it closes hangs Mono).
                string rawFile = Path.Combine(Program.DataFolder, "data", job.Rows[0][0].ToString());
                // The raw set is kept in memory, replaced with junk for the failed reset, and
                // written back afterwards.
                byte[] rawBytes = File.ReadAllBytes(rawFile);
                File.WriteAllText(rawFile, "junk");
                using (var d = new Dialogs(form, "Yes", "OK"))
                {
                    Program.Click(form, "resetDataToolStripMenuItem_Click");
                    // Pending messages are pumped so the reported error reaches Said before the
                    // check.
                    Application.DoEvents();
                    Assert.Contains(d.Said, s => s.StartsWith("Error - resetDataToolStripMenuItem_Click :(: "));
                }
                File.WriteAllBytes(rawFile, rawBytes);
                TreeView tree = C<TreeView>(form, "treeViewDB");
                // The failed reset left the job's calc set empty, and selecting the job says so.
                using (var d = new Dialogs(form, "OK"))
                {
                    // Selecting the job loads its empty calc set and shows the DBNull cast error.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "JOB001_CAL");
                    Application.DoEvents();
                    Assert.Contains(d.Said, s => s.EndsWith(": Object cannot be cast from DBNull to other types."));
                }

                // Reset Data rebuilds the new job's calc set from its raw set, smoothed this time.
                File.Delete(Path.Combine(Program.DataFolder, "data", job.Rows[0][1].ToString()));
                // With the calc file gone, this reset builds it again from the restored raw set.
                using (new Dialogs(form, "Yes"))
                    Program.Click(form, "resetDataToolStripMenuItem_Click");
                Assert.Equal(80, calc().Rows.Count);
                Assert.Equal(1L, Program.Query("select count(*) from sqlite_master where name = 'smooth'", job.Rows[0][1].ToString()).Rows[0][0]);
            });
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BrowseSearchSortDisplayAndDetails()
        {
            string summary;
            string folder = MakeJobs("--serial 406 --jobs 3 --samples 40", out summary);
            With(form =>
            {
                foreach (string job in new[] { "JOB001", "JOB002", "JOB003" })
                    ImportJob(form, Path.Combine(folder, job + ".KC3"));
                TreeView tree = C<TreeView>(form, "treeViewDB");
                Func<string[]> nodes = () => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // The last import comes first by default; sort index 1 gives import order.
                Assert.Equal(new[] { "JOB003", "JOB002", "JOB001" }, nodes());
                C<ComboBox>(form, "comboSortBy").SelectedIndex = 1;
                Assert.Equal(new[] { "JOB001", "JOB002", "JOB003" }, nodes());
                C<ComboBox>(form, "comboDisplay").SelectedIndex = 1;
                // Display index 1 shows well names instead of job names.
                Assert.Equal(new[] { "Well 406-1", "Well 406-2", "Well 406-3" }, nodes());
                C<TextBox>(form, "textSearchDB").Text = "UWI-2";
                // The search for UWI-2 matches even though the nodes show well names.
                Assert.Equal(new[] { "Well 406-2" }, nodes());
                tree.SelectedNode = tree.Nodes[0];
                // Selecting a node loads that job's UWI into the edit fields.
                Assert.Equal("UWI-2", C<TextBox>(form, "textUWI").Text);
                string[] details = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                Assert.Contains("Sample Count -> 40", details);
                // Minimum pressure is shown to 3 decimals in psi(A).
                Assert.Contains("Min Press -> " + Num(summary, "calc_pressure").ToString("0.000") + " psi(A)", details);
                Assert.Contains("Gauge Name -> 406", details);
            });
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EditSavesTheFieldsAndDeleteKeepsADataSetStillInUse()
        {
            string summary;
            string folder = MakeJobs("--serial 407 --samples 20", out summary);
            With(form =>
            {
                ImportJob(form, Path.Combine(folder, "JOB001.KC3"));
                TreeView tree = C<TreeView>(form, "treeViewDB");
                // Edit toggles: the first click opens the fields and the second saves them. The
                // apostrophe in the name must come back unchanged.
                Program.Click(form, "buttonEdit_Click");
                C<TextBox>(form, "textWellName").Text = "O'Hara 9";
                C<RichTextBox>(form, "textNotes").Text = "shut-in";
                Program.Click(form, "buttonEdit_Click");
                Assert.Equal(new object[] { "O'Hara 9", "shut-in" }, Program.Query("select wellname, notes from jobtable").Rows[0].ItemArray);

                // A second job on the same raw data set, as Change Calibration makes it.
                Program.Click(form, "toolStripMenuItemChangeCal_Click");
                using (new Dialogs(form, "OK"))
                    Program.Click(form, "buttonCalApply_Click");
                var jobs = Program.Query("select jobuid, raw_ind, calc_ind from jobtable order by jobuid");
                Func<object, bool> exists = n => File.Exists(Path.Combine(Program.DataFolder, "data", n.ToString()));
                // Both jobs share one raw set.
                Assert.Equal(jobs.Rows[0][1], jobs.Rows[1][1]);
                foreach (int k in new[] { 0, 1 })
                {
                    // Deleting JOB001 removes its calc set but keeps the raw set that JOB001_CAL
                    // still uses; deleting JOB001_CAL then removes both.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == (k == 0 ? "JOB001" : "JOB001_CAL"));
                    using (new Dialogs(form, "Yes"))
                        Program.Click(form, "buttonDelete_Click");
                    Assert.False(exists(jobs.Rows[k][2]));
                    Assert.Equal(k == 0, exists(jobs.Rows[k][1]));
                }
                Assert.Equal(0L, Program.Query("select count(*) from jobtable").Rows[0][0]);
                // With the last job gone, configtable is empty too.
                Assert.Equal(0L, Program.Query("select count(*) from configtable").Rows[0][0]);
            });
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SettingsComeBackAfterARestartAndTheExportUsesThem()
        {
            string summary;
            string folder = MakeJobs("--serial 408 --samples 10", out summary);
            string logo = Path.Combine(folder, "logo.png"), file = Path.Combine(folder, "out.csv");
            // A 24 × 12 PNG; its width of 24 later shows that the logo came back after the
            // restart.
            using (var bmp = new System.Drawing.Bitmap(24, 12)) bmp.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            MainForm first = Program.Start();
            try
            {
                Program.Click(first, "btnMenuSettings_Click");
                C<ComboBox>(first, "comboDateFormat").SelectedIndex = 2;
                C<ComboBox>(first, "comboTimeFormat").SelectedIndex = 2;
                C<ComboBox>(first, "comboPressUnit").SelectedIndex = 5;
                C<ComboBox>(first, "comboTempUnit").SelectedIndex = 2;
                C<ComboBox>(first, "comboDepthUnit").SelectedIndex = 1;
                C<TextBox>(first, "textDecimal").Text = "1";
                C<TextBox>(first, "textExportFilter").Text = "1";
                C<ComboBox>(first, "comboColumn1").SelectedIndex = 3;
                C<ComboBox>(first, "comboColumn2").SelectedIndex = 5;
                C<ComboBox>(first, "comboColumn3").SelectedIndex = 0;
                C<ComboBox>(first, "comboColumn4").SelectedIndex = 0;
                C<ComboBox>(first, "comboColumn5").SelectedIndex = 0;
                C<RadioButton>(first, "radioComma").Checked = true;
                C<CheckBox>(first, "checkHeader").Checked = false;
                // The picked colour is held as the button's BackColor.
                C<Button>(first, "buttonSetColor").BackColor = System.Drawing.Color.FromArgb(10, 120, 200);
                C<TextBox>(first, "textServiceName").Text = "Downhole Services";
                C<TextBox>(first, "textServiceAddress").Text = "1 Rig Road";
                C<TextBox>(first, "textServicePhone").Text = "555-0199";
                using (new Dialogs(first, FileAnswer(logo)))
                    Program.Click(first, "buttonServiceLogo_Click");
                Program.Click(first, "buttonSaveSettings_Click");
            }
            finally { first.Close(); }
            // Close must have disposed the first form before the settings are read afresh.
            Assert.True(first.IsDisposed);
            // Reload reads the saved values back. Settings.Save writes every property, so the
            // colour returns instead of Color.Empty.
            Settings.Reload();
            With(form =>
            {
                // Each index must match the one chosen before the restart.
                Assert.Equal(new[] { 2, 2, 5, 2, 1, 3, 5, 0 }, new[] { "comboDateFormat", "comboTimeFormat", "comboPressUnit", "comboTempUnit", "comboDepthUnit", "comboColumn1", "comboColumn2", "comboColumn3" }.Select(c => C<ComboBox>(form, c).SelectedIndex).ToArray());
                Assert.Equal(new[] { "1", "1", "Downhole Services", "1 Rig Road", "555-0199" }, new[] { "textDecimal", "textExportFilter", "textServiceName", "textServiceAddress", "textServicePhone" }.Select(c => C<TextBox>(form, c).Text).ToArray());
                Assert.Equal(System.Drawing.Color.FromArgb(10, 120, 200).ToArgb(), C<Button>(form, "buttonSetColor").BackColor.ToArgb());
                Assert.Equal(24, C<PictureBox>(form, "pictureServiceLogo").Image.Width);
                Assert.False(C<CheckBox>(form, "checkHeader").Checked);
                ImportJob(form, Path.Combine(folder, "JOB001.KC3"));
                using (new Dialogs(form, FileAnswer(file)))
                    Program.Click(form, "buttonExport_Click");
            });
            DateTime start = DateTime.Parse(Regex.Match(summary, "\"start\": \"([^\"]+)\"").Groups[1].Value);
            // Comma separator, no header, one decimal: the first line is the start as yyyy/MM/dd
            // HH:mm, then calc_pressure × 0.0689475729 to one decimal.
            Assert.Equal(start.ToString("yyyy/MM/dd HH:mm") + "," + (Num(summary, "calc_pressure") * 0.0689475729).ToString("0.0"), File.ReadAllLines(file)[0]);
            Directory.Delete(folder, true);
        }
    }
}
