/*
 * Drives MainForm's Bluetooth panel end to end. Each test sets the USB and Bluetooth device lists
 * through environment variables, starts the program, presses its handlers through Program.Click
 * and reads controls back by name. BtGauge runs a Python gauge server on a local port over a
 * generated gauge folder, so tests can check the files the program writes there and compare
 * against the script's summary. Connect chains start, listing, checking and connecting, and hands
 * the live view that opens to a callback. LoadDevicesStandIn runs once when the test assembly
 * loads, before any test starts the program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using InTheHand.Net.Sockets;
using Xunit;

namespace Dashboard_Professional.Tests
{
    /// <summary>Bluetooth panel jobs against the stand-in dongle, radio and Bluetooth gauges.</summary>
    public class BluetoothTests
    {
        /// <summary>
        /// Device list given as DASHBOARD_USB_DEVICES. With it the panel reports the recommended
        /// dongle and enables Scan; with null it reports "Using Unknown!", as the first test
        /// checks.
        /// </summary>
        const string BT820 = @"USB\VID_0A12&PID_0001\5&1;BTH\MS_BTHBRB\7&1";

        /// <summary>
        /// glibc's dlopen, used here only to preload libdevices.so by its full path.
        /// </summary>
        [DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        /// <summary>
        /// The test runner shadow-copies the program without the stand-in device library beside it,
        /// and Mono keeps a failed lookup: loaded from the build folder when the tests load, before
        /// any test starts the program, it answers the program's dllmap by its name.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void LoadDevicesStandIn()
        {
            // CodeBase points at the build folder rather than the shadow copy, so this finds the
            // libdevices.so that was built beside the program.
            dlopen(Path.Combine(Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath), "libdevices.so"), 2);
        }

        /// <summary>
        /// Reads a named member of a form, usually a control, through Program.Get; the type
        /// argument picks the cast.
        /// </summary>
        static T C<T>(object form, string name) { return Program.Get<T>(form, name); }

        static string[] Rows(MainForm form)
        {
            // Column 1 holds the gauge name and column 0 the check box that Connect ticks; the
            // names come back in grid order.
            return C<DataGridView>(form, "dgvBTDevices").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
        }

        static MainForm Start(string usbDevices, string btDevices)
        {
            // Both variables are set before Program.Start so the new form reads these lists.
            // Passing null deletes the variable, as SetEnvironmentVariable does.
            Environment.SetEnvironmentVariable("DASHBOARD_USB_DEVICES", usbDevices);
            Environment.SetEnvironmentVariable("DASHBOARD_BT_DEVICES", btDevices);
            return Program.Start();
        }

        /// <summary>
        /// Lists the discovered gauges as the scan does, checks them all and connects, answering each
        /// PIN prompt in turn; live handles the live view that connecting opens (and must close it).
        /// </summary>
        static MainForm Connect(string btDevices, Action<PlotDialog> live, params string[] pins)
        {
            MainForm form = Start(BT820, btDevices);
            // The discovered devices go straight to updateDgvBTServiceScan, so the rows exist
            // without running a timed scan.
            Program.Call(form, "updateDgvBTServiceScan", new BluetoothClient().DiscoverDevices(100, true, true, true)
                .Select(d => new BluetoothService.BtDevice { device = d, deviceName = d.DeviceName }).ToList());
            // With every row ticked, the connect takes in every listed gauge.
            foreach (DataGridViewRow row in C<DataGridView>(form, "dgvBTDevices").Rows)
                row.Cells[0].Value = true;
            // pin counts the PIN prompts answered so far. A prompt beyond pins.Length throws
            // IndexOutOfRangeException inside the callback.
            int pin = 0;
            using (new Dialogs(form, f =>
            {
                // Only the live view goes to the caller; every other form is treated as a PIN
                // prompt.
                if (f is PlotDialog) live((PlotDialog)f);
                else
                {
                    // Types the next PIN into the prompt's first TextBox and presses OK. For
                    // "PSG721=5721:1234", answering "0000" leaves the panel on Connect, while
                    // "1234" then "0000" connects both gauges.
                    f.Controls.OfType<TextBox>().First().Text = pins[pin++];
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
            }, "OK"))
                Program.Click(form, "buttonBTConnect_Click");
            return form;
        }

        /// <summary>Runs steps on the live view once its chart holds n pressure points of device 1.</summary>
        static Action<PlotDialog> OncePlotted(int n, Action<PlotDialog> steps)
        {
            return plot =>
            {
                // A WinForms timer ticks on the UI thread, so it can read the chart while the
                // connect click is still running.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Series[1] is device 1's pressure curve. Until it holds n points the tick
                    // returns and the timer keeps going.
                    if (C<Chart>(plot, "chartBTLive").Series[1].Points.Count < n) return;
                    // The timer is disposed before steps run, so steps run only once even if they
                    // pump messages.
                    timer.Dispose();
                    steps(plot);
                };
                timer.Start();
            };
        }

        static void Disconnect(MainForm form)
        {
            // One button both connects and disconnects, so it is clicked only while its label
            // reads Disconnect.
            if (C<Label>(form, "labelBTConnect").Text == "Disconnect")
                Program.Click(form, "buttonBTConnect_Click");
            form.Dispose();
        }

        [Fact]
        public void StartFindsTheDongleAndScanListsTheGauges()
        {
            // Without a USB device list the dongle is unknown; the BT820 list below gives the
            // recommended text.
            MainForm radio = Start(null, "PSG1=5711;GCON2=5712");
            Assert.Equal("Using Unknown!", C<Label>(radio, "textBTDongle").Text);
            radio.Dispose();

            MainForm form = Start(BT820, "PSG1=5711;GCON2=5712");
            Assert.Equal("Using Recommended! (BT820)", C<Label>(form, "textBTDongle").Text);
            Assert.True(C<Button>(form, "buttonBTScan").Enabled);
            // The first click starts a scan. Rows are polled up to 100 times, 50 ms apart (about 5
            // s), with DoEvents so the grid can fill; the second click stops the scan, and the
            // label back at Scan shows that.
            Program.Click(form, "buttonBTScan_Click");
            for (int i = 0; i < 100 && Rows(form).Length < 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Program.Click(form, "buttonBTScan_Click");
            Assert.Equal("Scan", C<Label>(form, "labelBTScan").Text);
            // Rows keep the order of DASHBOARD_BT_DEVICES. MoveDown then MoveUp swap the two rows
            // and swap them back.
            Assert.Equal(new[] { "PSG1", "GCON2" }, Rows(form));
            Program.Click(form, "buttonBTMoveDown_Click");
            Assert.Equal(new[] { "GCON2", "PSG1" }, Rows(form));
            Program.Click(form, "buttonBTMoveUp_Click");
            Assert.Equal(new[] { "PSG1", "GCON2" }, Rows(form));
            form.Dispose();
        }

        [Fact]
        public void ConnectAsksThePinAndDisconnectDropsTheLinks()
        {
            // Gauges listen on ports 5721 and 5722. Disposal kills each server and deletes its
            // folder, even when an assertion fails.
            using (new BtGauge(5721, "--type PSG --serial 721"))
            using (new BtGauge(5722, "--type KC3C --serial 722"))
            {
                // A wrong PIN for PSG721 makes no link: the button stays on Connect and no device
                // is available.
                MainForm form = Connect("PSG721=5721:1234;GCON722=5722", plot => plot.Close(), "0000");
                Assert.Equal("Connect", C<Label>(form, "labelBTConnect").Text);
                Assert.DoesNotContain(BluetoothService.btDevices, d => d.available);
                form.Dispose();

                form = Connect("PSG721=5721:1234;GCON722=5722", plot => plot.Close(), "1234", "0000");
                Assert.Equal("Connected: PSG721; GCON722", C<Label>(form, "textBTStatus").Text);
                Assert.Equal("Disconnect", C<Label>(form, "labelBTConnect").Text);
                Assert.Equal(new[] { 4, 0 }, BluetoothService.btDevices.Select(d => d.service.deviceStatus));
                // A second click disconnects, after which every device reports unavailable.
                Program.Click(form, "buttonBTConnect_Click");
                Assert.Equal("Connect", C<Label>(form, "labelBTConnect").Text);
                Assert.DoesNotContain(BluetoothService.btDevices, d => d.available);
                form.Dispose();
            }
        }

        [Fact]
        public void ConnectToAGaugeThatDoesNotAnswerGivesUpAfterItsRetries()
        {
            bool live = false;
            // No gauge listens on 5761, so every retry fails. live stays false because the live
            // view never opens, and the service ends in STATE_NONE.
            MainForm form = Connect("GCON761=5761", plot => { live = true; plot.Close(); }, "0000");
            Assert.False(live);
            Assert.Equal("Connect", C<Label>(form, "labelBTConnect").Text);
            Assert.Equal(BluetoothService.STATE_NONE, BluetoothService.btDevices[0].service.getState());
            form.Dispose();
        }

        [Fact]
        public void PausedGaugeListsDownloadsDeletesAndProgramsOverBluetooth()
        {
            // Clock ticks make the job name unique, so the download never meets an existing file
            // or jobtable row.
            string name = "BT" + DateTime.Now.Ticks;
            using (var g = new BtGauge(5731, "--type KC3C --serial 731 --jobs 40 --samples 30"))
            {
                // Pressing device 1's button on the live view pauses that gauge; the main form
                // then shows its header and its 40 jobs.
                MainForm form = Connect("GCON731=5731", plot => C<Button>(plot, "buttonBTDevice1").PerformClick(), "0000");
                ListBox jobs = C<ListBox>(form, "listGaugeData");
                Assert.Equal("Gauge Name: 731", C<Label>(form, "labelHeader").Text);
                Assert.Equal(40, jobs.Items.Count);

                jobs.SelectedIndex = 0;
                // Job 0 is downloaded under the new name, and Edit saves it; calc_ind from
                // jobtable then names the calc set queried next.
                Program.Click(form, "buttonDownloadJob_Click");
                C<TextBox>(form, "textFileName").Text = name;
                using (new Dialogs(form))
                    Program.Click(form, "buttonEdit_Click");
                var job = Program.Query("select calc_ind, toolsn from jobtable where job_name = '" + name + "'");
                var data = Program.Query("select count(*), min(pressure) from calctable", job.Rows[0][0].ToString());
                Assert.Equal(30L, data.Rows[0][0]);
                // The summary's first calc_pressure must equal the smallest downloaded pressure to
                // 3 decimals.
                double first = double.Parse(Regex.Match(g.Summary, "\"calc_pressure\": ([0-9.]+)").Groups[1].Value);
                Assert.Equal(first, (double)data.Rows[0][1], 3);

                // Index 39 is the last of the 40 jobs, JOB040. Deleting it with Yes removes its
                // file from the gauge folder and its entry from the list.
                jobs.SelectedIndex = 39;
                using (new Dialogs(form, "Yes"))
                    Program.Click(form, "buttonDeleteJob_Click");
                Assert.False(File.Exists(g.File("JOB040.KC3")));
                Assert.Equal(39, jobs.Items.Count);

                // A fixed rate of 60 is programmed with "No" then "OK" as answers; the seventh
                // line of CONFIG.DAT then shows it zero-padded to five digits.
                C<TextBox>(form, "textFixedRate").Text = "60";
                using (new Dialogs(form, "No", "OK"))
                    Program.Click(form, "buttonProgram_Click");
                Assert.Equal("FIXED SAMPLE RATE = 00060", File.ReadAllLines(g.File("CONFIG.DAT"))[6]);
                Disconnect(form);
            }
            // The download also wrote name.KC3 under "KC3 Data" at the root of the current drive;
            // it is removed once the gauge is gone.
            File.Delete(Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "KC3 Data", name + ".KC3"));
        }

        [Fact]
        public void PausedPsgSavesItsSetupOverBluetooth()
        {
            using (var g = new BtGauge(5741, "--type PSG --serial 741"))
            {
                MainForm form = Connect("PSG741=5741:1234", plot => C<Button>(plot, "buttonBTDevice1").PerformClick(), "1234");
                using (new Dialogs(form, f =>
                {
                    C<TextBox>(f, "textGaugeName").Text = "WELL7";
                    C<Button>(f, "buttonSetupSave").PerformClick();
                }))
                    Program.Click(form, "buttonSetup_Click");
                // The gauge name is saved padded to 15 characters inside quotes on the seventh
                // line of SETUP.DAT, and the file keeps its 838-byte length.
                Assert.Equal("\"WELL7          \"", File.ReadAllLines(g.File("SETUP.DAT"))[6]);
                Assert.Equal(838, new FileInfo(g.File("SETUP.DAT")).Length);
                Disconnect(form);
            }
        }

        [Fact]
        public void LiveViewPlotsSamplesHidesACurveAndPausesAGauge()
        {
            // The gauge logs at pressure 2500. The three plotted points must lie within 5 of that
            // value and all differ.
            using (var g = new BtGauge(5751, "--type PSG --serial 751 --logging 1 --pressure 2500"))
            {
                double[] pressures = null;
                bool hidden = false;
                int window = 0;
                MainForm form = Connect("PSG751=5751:1234", OncePlotted(3, plot =>
                {
                    pressures = C<Chart>(plot, "chartBTLive").Series[1].Points.Select(p => p.YValues[0]).ToArray();
                    C<CheckBox>(plot, "checkPressBTDevice1").Checked = false;
                    hidden = !C<Chart>(plot, "chartBTLive").Series[1].Enabled;
                    // A duration of 2 typed and applied is read back as livePlotDuration 120.
                    C<TextBox>(plot, "textPlotDuration").Text = "2";
                    Program.Click(plot, "buttonLivePlotDuration_Click");
                    window = plot.livePlotDuration;
                    C<Button>(plot, "buttonBTDevice1").PerformClick();
                }), "1234");
                Assert.All(pressures, p => Assert.InRange(p, 2495, 2505));
                Assert.Equal(3, pressures.Distinct().Count());
                Assert.True(hidden);
                Assert.Equal(120, window);
                // Pausing from the live view stores the gauge's index 0 in btPausedHandle, the
                // index btDongle_setter later uses.
                Assert.Equal(0, MainForm.btPausedHandle);
                Assert.Equal(BluetoothService.STATUS_PSG_PAUSED, BluetoothService.btDevices[0].service.deviceStatus);
                Assert.Equal("Gauge Name: 751", C<Label>(form, "labelHeader").Text);
                Disconnect(form);
            }
        }

        [Fact]
        public void LiveSampleWithAnRtdKeepsTheGaugeTemperature()
        {
            // One 515-byte frame goes to both parsers. The floats 80 and 85 written at offsets 16
            // and 20 must come out as gauge and RTD temperature in each.
            byte[] frame = new byte[515];
            frame[0] = 0x9C; frame[2] = 40; frame[42] = 1;
            new byte[] { 0x15, 0x06, 0x24, 0x08, 0x30, 0x00 }.CopyTo(frame, 6);
            BitConverter.GetBytes(80f).CopyTo(frame, 16);
            BitConverter.GetBytes(85f).CopyTo(frame, 20);
            var service = new BluetoothService(null, 1);
            Program.Call(service, "btStackProcessData", frame);
            Assert.Equal(new[] { 80.0, 85.0 }, new[] { service.liveData.temperature, service.liveData.rtdTemperature });
            // btDevices[0] is shared static state. A fresh device is swapped in for the parse and
            // the old one is put back.
            var before = BluetoothClassic.btDevices[0];
            BluetoothClassic.btDevices[0] = new BluetoothClassic.BtDevice { liveData = new BluetoothClassic.LiveSample() };
            // BluetoothClassic parses from its shared rxBuff, so the frame is copied there first;
            // the result is read from btDevices[0].
            frame.CopyTo(BluetoothClassic.rxBuff, 0);
            BluetoothClassic.btStackProcessData(1);
            var live = BluetoothClassic.btDevices[0].liveData;
            BluetoothClassic.btDevices[0] = before;
            Assert.Equal(new[] { 80.0, 85.0 }, new[] { live.temperature, live.rtdTemperature });
        }

        [Fact]
        public void SimulateLiveShowsGeneratedSamples()
        {
            // Simulated live data needs no gauges, so the Bluetooth list is empty.
            MainForm form = Start(BT820, "");
            string shown = null;
            double[] pressures = null;
            // OncePlotted is applied to the form that opens, so the checks wait until device 1 has
            // two points.
            using (new Dialogs(form, f => OncePlotted(2, plot =>
            {
                shown = C<CheckBox>(plot, "checkPressBTDevice8").Text;
                pressures = C<Chart>(plot, "chartBTLive").Series[15].Points.Select(p => p.YValues[0]).ToArray();
                plot.Close();
            })((PlotDialog)f)))
                Program.Click(form, "buttonTestLive_Click");
            // Device 8's check box text starts with 500.0, and series 15 holds the generated 500.0
            // values.
            Assert.StartsWith("500.0", shown);
            Assert.Equal(new[] { 500.0, 500.0 }, pressures.Take(2));
            form.Dispose();
        }
    }

    /// <summary>
    /// A stand-in Bluetooth gauge (stubs/btgauge) on 127.0.0.1:port, serving a gauge folder that
    /// stubs/gauge/gauge.py makes from args.
    /// </summary>
    sealed class BtGauge : IDisposable
    {
        /// <summary>
        /// A GUID-named temp folder per instance keeps gauges in one test apart.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "btgauge-" + Guid.NewGuid().ToString("N"));
        readonly Process process;
        public readonly string Summary;

        public BtGauge(int port, string args)
        {
            // The folder is made first; the script's printed summary is kept for tests that parse
            // their expected values from it.
            Summary = Program.Run("python3", Path.Combine(Program.Repo, "stubs", "gauge", "gauge.py") + " make " + folder + " " + args);
            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Program.Repo, "stubs", "btgauge", "btgauge.py") + " " + folder + " --port " + port)
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, before any test tries to connect.
            process.StandardOutput.ReadLine();
        }

        public string File(string name) { return Path.Combine(folder, name); }

        public void Dispose()
        {
            // WaitForExit makes sure the server has ended before its folder is deleted.
            process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method the compiler runs when the assembly loads (not in net48's library).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
