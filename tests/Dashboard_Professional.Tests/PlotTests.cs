/*
 * Tests the chart window that the Database panel opens for plotted jobs. Import builds job files
 * with a Python script, imports each one and returns the stored jobuids. Plot starts MainForm,
 * runs an optional setup step, selects the first job and clicks Plot. The window opens modally, so
 * a 200 ms timer finds it, runs the test body on it, keeps any exception and closes it, which lets
 * the click return. Answer supplies the input boxes, PlotDialog actions and message boxes that one
 * handler call raises. Most tests read calctable rows back through Rows and compare them with
 * values computed from rows read before the edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Dashboard_Professional.Tests
{
    /// <summary>Chart window (PlotForm) jobs, on jobs imported from stand-in gauge files and plotted from the Database panel.</summary>
    public class PlotTests
    {
        /// <summary>
        /// Takes any owner, so controls of PlotForm and of the dialogs it raises can be reached as
        /// well as those of MainForm.
        /// </summary>
        static T C<T>(object owner, string name) { return Program.Get<T>(owner, name); }

        /// <summary>Imports job files made by stubs/gauge (JOB001.KC3 of each folder) and returns their jobuids in order.</summary>
        static string[] Import(MainForm form, params string[] gaugeArgs)
        {
            // One job per argument string, imported in the order given.
            foreach (string args in gaugeArgs)
            {
                // A fresh temporary folder per job, deleted once the file is imported.
                string folder = Path.Combine(Path.GetTempPath(), "plot-" + Guid.NewGuid().ToString("N"));
                // Every job gets 400 samples at a 10 s rate from T0, so filetimes run from T0 to
                // T0 + 3990. Extra arguments set serial, --p0 or GPS.
                Program.Run("python3", Path.Combine(Program.Repo, "stubs", "gauge", "gauge.py") + " make " + folder + " --samples 400 --fixed-rate 10 --start \"2026-01-10 08:00:00\" --clock \"2026-01-11 08:00:00\" " + args);
                // The import's closing message is answered with OK.
                using (new Dialogs(form, "OK"))
                    Program.Call(form, "import_data", Path.Combine(folder, "JOB001.KC3"));
                Directory.Delete(folder, true);
            }
            // Every jobuid in the table in ascending order; the tests treat jobs[0] as the first
            // one imported.
            return Program.Query("select jobuid from jobtable order by jobuid").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>
        /// Starts MainForm, imports the jobs, selects the first one in the job tree and clicks Plot; job runs on the
        /// PlotForm the program opens (modally), which is then closed.
        /// </summary>
        static void Plot(Action<PlotForm, string[]> job, params string[] gaugeArgs) { Plot(null, job, gaugeArgs); }

        /// <summary>
        /// buttonPlot_Click does not return while the modal PlotForm is open. The timer, still
        /// ticking inside that modal loop, finds the visible form, stops itself, runs job and
        /// closes the form, which ends the click. Failures are kept and thrown only after the form
        /// is disposed.
        /// </summary>
        static void Plot(Action<MainForm> before, Action<PlotForm, string[]> job, params string[] gaugeArgs)
        {
            MainForm form = Program.Start();
            Exception failure = null;
            try
            {
                string[] jobs = Import(form, gaugeArgs);
                if (before != null) before(form);
                TreeView tree = C<TreeView>(form, "treeViewDB");
                // main_tree_array lists jobuids in tree-node order, so the index of jobs[0] is the
                // node to select.
                tree.SelectedNode = tree.Nodes[MainForm.main_tree_array.IndexOf(jobs[0])];
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    PlotForm plot = Application.OpenForms.OfType<PlotForm>().FirstOrDefault(f => f.Visible);
                    // Until the window is visible there is nothing to do, and the timer tries
                    // again 200 ms later.
                    if (plot == null) return;
                    timer.Stop();
                    try { job(plot, jobs); }
                    catch (Exception x) { failure = x; }
                    plot.Close();
                };
                timer.Start();
                Program.Click(form, "buttonPlot_Click");
                timer.Dispose();
            }
            finally { form.Dispose(); }
            // Wrapped with the same message so the original exception and its stack stay attached
            // as the inner one.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Answers the windows a handler opens: an InputBox takes the next text, a PlotDialog gets the next of its
        /// handlers clicked (or, given an Action, is set up by it); message boxes get OK/Yes and are kept in Said.
        /// </summary>
        static Dialogs Answer(PlotForm plot, params object[] answers)
        {
            // Answers are taken in order, one per window. MainForm never takes one, and once the
            // queue is empty a window gets nothing from this callback.
            var queue = new Queue<object>(answers);
            return new Dialogs(plot, f =>
            {
                if (f is MainForm || queue.Count == 0) return;
                // Order matters: an Action is applied to any window type, and a PlotDialog gets a
                // handler click before the text-box case is tried, so its text boxes are never
                // filled with a string.
                object a = queue.Dequeue();
                TextBox box = f.Controls.OfType<TextBox>().FirstOrDefault();
                if (a is Action<Form>) ((Action<Form>)a)(f);
                else if (f is PlotDialog) Program.Click(f, (string)a);
                else if (box != null) { box.Text = (string)a; f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); }
            }, "OK", "Yes");
        }

        /// <summary>Add to Plot: picks the job in PlotDialog's job tree (mode 0) and clicks its Plot.</summary>
        static void AddJob(PlotForm plot, string jobuid)
        {
            // PlotDialog keeps its own main_tree_array, apart from MainForm's, and the node to
            // select is found through it.
            using (Answer(plot, new Action<Form>(f =>
            {
                TreeView tree = C<TreeView>(f, "treeViewDB");
                tree.SelectedNode = tree.Nodes[PlotDialog.main_tree_array.IndexOf(jobuid)];
                Program.Click(f, "buttonPlot_Click");
            })))
                Program.Click(plot, "buttonAddToPlot_Click");
        }

        static Chart Linear(PlotForm plot) { return C<Chart>(plot, "chartLinear"); }

        /// <summary>
        /// dgv holds one grid per plotted job, in tab order, so grid i belongs to tab i.
        /// </summary>
        static DataGridView Grid(PlotForm plot, int i) { return C<List<DataGridView>>(plot, "dgv")[i]; }

        /// <summary>Marks an interval the way a user does: cursor on a row time, Int. Start; cursor, Int. End.</summary>
        static void Interval(PlotForm plot, long start, long end)
        {
            // Edit Data mode comes first. The cursor works in filetime seconds, so start and end
            // are times such as T0 + 600, for sample 60.
            Program.Click(plot, "buttonEditData_Click");
            Linear(plot).ChartAreas[0].CursorX.Position = start;
            Program.Click(plot, "buttonIntervalStart_Click");
            Linear(plot).ChartAreas[0].CursorX.Position = end;
            Program.Click(plot, "buttonIntervalEnd_Click");
        }

        /// <summary>filetime, pressure, temperature of a job's data set.</summary>
        static double[][] Rows(string jobuid)
        {
            // calc_ind names the job's data set; ordering by suid makes row i the i-th sample.
            string set = Program.Query("select calc_ind from jobtable where jobuid = " + jobuid).Rows[0][0].ToString();
            return Program.Query("select filetime, pressure, temperature from calctable order by suid", set).Rows.Cast<DataRow>()
                .Select(r => new[] { Convert.ToDouble(r[0]), Convert.ToDouble(r[1]), Convert.ToDouble(r[2]) }).ToArray();
        }

        /// <summary>
        /// Sample i of each imported job lies at T0 + 10 i.
        /// </summary>
        const long T0 = 63903628800; // 2026-01-10 08:00:00 in filetime seconds

        [Fact]
        public void PlotAddRemoveHideAndRecolour()
        {
            Plot((plot, jobs) =>
            {
                // The first two series are the job's pressure and temperature, each named with its
                // jobuid.
                Assert.Equal(new[] { "Pressure_" + jobs[0], "Temperature_" + jobs[0] }, Linear(plot).Series.Cast<Series>().Select(s => s.Name).Take(2));
                Assert.Equal(400, Linear(plot).Series[0].Points.Count);
                // The grid holds a 100-row window of the 400 samples, and it starts at the first
                // sample with pressure 1200.
                Assert.Equal(100, Grid(plot, 0).Rows.Count);
                Assert.Equal(1200.0, Convert.ToDouble(Grid(plot, 0).Rows[0].Cells[2].Value), 3);
                AddJob(plot, jobs[1]);
                Assert.Equal(2, C<TabControl>(plot, "tabControlDGV").TabCount);
                Assert.NotNull(Linear(plot).Series.FindByName("Pressure_" + jobs[1]));
                Assert.Equal(100, Grid(plot, 1).Rows.Count);
                C<TabControl>(plot, "tabControlDGV").SelectedIndex = 1;
                // The check mark is cleared before the handler runs, as a user's toggle leaves it;
                // the handler must then hide the series and grid column 2 of the selected tab.
                C<ToolStripMenuItem>(plot, "pressureToolStripMenuItem").Checked = false;
                Program.Click(plot, "pressureToolStripMenuItem_Click");
                Assert.False(Linear(plot).Series["Pressure_" + jobs[1]].Enabled);
                Assert.False(Grid(plot, 1).Columns[2].Visible);
                // Remove acts on the selected tab, 1, and must drop both its tab and its series.
                Program.Click(plot, "removeDatasetToolStripMenuItem_Click");
                Assert.Equal(1, C<TabControl>(plot, "tabControlDGV").TabCount);
                Assert.Null(Linear(plot).Series.FindByName("Pressure_" + jobs[1]));
            }, "--serial 501", "--serial 502 --p0 1205");
        }

        [Fact]
        public void CursorZoomAndAxes()
        {
            Plot((plot, jobs) =>
            {
                Chart chart = Linear(plot);
                var area = chart.ChartAreas[0];
                // Pixel of T0 + 1800, sample 180; a left-button release there must put the cursor
                // on that time and select that row.
                int x = (int)area.AxisX.ValueToPixelPosition(T0 + 1800);
                Program.Call(plot, "chartLinear_MouseUp", chart, new MouseEventArgs(MouseButtons.Left, 1, x, chart.Height / 2, 0));
                Assert.Equal(T0 + 1800, area.CursorX.Position);
                DataGridView grid = Grid(plot, 0);
                Assert.Equal(T0 + 1800, Convert.ToInt64(grid.SelectedRows[0].Cells[0].Value));
                // 180 - 49 = 131, so the window's first row is T0 + 1310.
                Assert.Equal(T0 + 1310, Convert.ToInt64(grid.Rows[0].Cells[0].Value)); // offset suid - 50: 49 rows before it

                area.CursorX.SelectionStart = T0 + 600; area.CursorX.SelectionEnd = T0 + 1200; // a drag sets both
                area.CursorY.SelectionStart = 1500; area.CursorY.SelectionEnd = 2500;
                // The handler gets the dragged X range and must zoom the X view to exactly T0 +
                // 600 .. T0 + 1200.
                Program.Call(plot, "chartLinear_SelectionRangeChanged", chart, new CursorEventArgs(area, area.AxisX, T0 + 600, T0 + 1200));
                Assert.Equal(T0 + 600, area.AxisX.ScaleView.ViewMinimum, 0);
                Assert.Equal(T0 + 1200, area.AxisX.ScaleView.ViewMaximum, 0);
                Program.Click(plot, "zoomOutAllToolStripMenuItem_Click");
                // Zoom out all must show the whole span again, T0 .. T0 + 3990.
                Assert.True(area.AxisX.ScaleView.ViewMinimum <= T0 && area.AxisX.ScaleView.ViewMaximum >= T0 + 3990);

                // The action fills the pressure axis limits and plots; the Y view must then be
                // 1000 .. 3500.
                using (Answer(plot, new Action<Form>(f =>
                {
                    C<TextBox>(f, "textSetupAxesPressMin").Text = "1000";
                    C<TextBox>(f, "textSetupAxesPressMax").Text = "3500";
                    Program.Click(f, "buttonSetupAxesPlot_Click");
                })))
                    Program.Click(plot, "setupAxesManuallyToolStripMenuItem_Click");
                Assert.Equal(1000, area.AxisY.ScaleView.ViewMinimum, 3);
                Assert.Equal(3500, area.AxisY.ScaleView.ViewMaximum, 3);
            }, "--serial 511");
        }

        [Fact]
        public void ResampleInPlaceAndEmptyRateOrDifferenceRefused()
        {
            Plot((plot, jobs) =>
            {
                double[][] before = Rows(jobs[0]);
                Interval(plot, T0 + 600, T0 + 1200);
                // An empty rate is refused before any change: still 400 rows.
                using (Answer(plot, ""))
                    Program.Click(plot, "buttonDataResample_Click");
                Assert.Equal(400, Rows(jobs[0]).Length);
                // The expected text is taken from the runtime's own FormatException, so it matches
                // whatever wording and culture the run uses.
                string notANumber = Assert.Throws<FormatException>(() => Convert.ToInt32("abc")).Message;
                // abc as the rate fails inside the handler after Overwrite is picked. The shown
                // error carries the handler name and the exception message, the wait window must
                // be gone and the rows unchanged.
                using (var d = Answer(plot, "abc", "buttonCustMsgOverwrite_Click"))
                {
                    Program.Click(plot, "buttonDataResample_Click");
                    Assert.Contains("Error - buttonDataResample_Click :(: " + notANumber, d.Said);
                }
                Assert.Empty(Application.OpenForms.OfType<WaitForm>());
                Assert.Equal(before, Rows(jobs[0]));
                // Skip count 1 with an empty difference must be refused, leaving all 400 rows.
                using (var d = Answer(plot, "1", ""))
                {
                    Program.Click(plot, "buttonDataPrune_Click");
                    Assert.Contains("Error :(: Please enter a valid difference.", d.Said);
                }
                Assert.Equal(400, Rows(jobs[0]).Length);
                // A 60 s rate written over the job itself.
                using (Answer(plot, "60", "buttonCustMsgOverwrite_Click"))
                    Program.Click(plot, "buttonDataResample_Click");
                double[][] after = Rows(jobs[0]);
                // 10 s rows up to 08:10, a 60 s grid strictly inside, 10 s rows again from 08:20.
                Assert.Equal(400 - 59 + 9, after.Length);
                // Rows 0..60 are T0 .. T0 + 600, so the grid starts at index 61.
                Assert.Equal(Enumerable.Range(0, 9).Select(k => (double)(T0 + 660 + 60 * k)), after.Skip(61).Take(9).Select(r => r[0]));
                foreach (double[] r in after)
                {
                    double[] o = before.First(b => b[0] == r[0]); // grid times fall on 10 s rows here
                    // Each kept time matches an original sample, so its pressure must equal that
                    // sample's to 9 decimals.
                    Assert.Equal(o[1], r[1], 9);
                }
            }, "--serial 521");
        }

        [Fact]
        public void PruneAndCropSaveAsMakeNewJobs()
        {
            Plot((plot, jobs) =>
            {
                double[][] before = Rows(jobs[0]);
                Interval(plot, T0 + 3000, T0 + 3900);
                // In turn: skip count 1, difference 5, Save As, then the name PRUNED.
                using (Answer(plot, "1", "5", "buttonCustMsgSaveAs_Click", "PRUNED"))
                    Program.Click(plot, "buttonDataPrune_Click");
                string pruned = Program.Query("select jobuid from jobtable where job_name = 'PRUNED'").Rows[0][0].ToString();
                double[][] rows = Rows(pruned);
                var expected = new List<double[]>();
                int skipped = 0;
                // Model of prune. Inside the open interval, a row within 5 of the previous
                // original row is dropped, but after one drop the next such row is kept and the
                // count resets. Three flat rows in a row go drop, keep, drop.
                for (int i = 0; i < before.Length; i++)
                {
                    double[] r = before[i];
                    if (i > 0 && r[0] > T0 + 3000 && r[0] < T0 + 3900 && Math.Abs(r[1] - before[i - 1][1]) < 5)
                    {
                        if (skipped < 1) { skipped++; continue; }
                        skipped = 0;
                    }
                    else skipped = 0;
                    expected.Add(r);
                }
                Assert.Equal(expected.Select(r => r[0]), rows.Select(r => r[0]));
                // Save As leaves the source job whole.
                Assert.Equal(400, Rows(jobs[0]).Length);

                Interval(plot, T0 + 600, T0 + 1800);
                using (Answer(plot, "buttonCustMsgSaveAs_Click", "CROPPED"))
                    Program.Click(plot, "buttonCrop_Click");
                var job = Program.Query("select jobuid, date_start, date_end from jobtable where job_name = 'CROPPED'").Rows[0];
                double[][] crop = Rows(job[0].ToString());
                // T0 + 600 .. T0 + 1800 inclusive at 10 s gives 121 rows.
                Assert.Equal(121, crop.Length);
                Assert.Equal(T0 + 600, crop[0][0]);
                Assert.Equal(T0 + 1800, crop[120][0]);
                // date_start is stored in ticks: filetime seconds times 10,000,000.
                Assert.Equal((T0 + 600) * 10000000, Convert.ToInt64(job[1]));
            }, "--serial 531");
        }

        [Fact]
        public void PressureAndTemperatureOffsetsAndAnomalyRemoval()
        {
            Plot((plot, jobs) =>
            {
                double[][] before = Rows(jobs[0]);
                Interval(plot, T0 + 600, T0 + 1200);
                // Pressure times 2 plus 10 over the interval, written over the job.
                using (Answer(plot, "2", "10", "buttonCustMsgOverwrite_Click"))
                    Program.Click(plot, "buttonDataPOffset_Click");
                double[][] p = Rows(jobs[0]);
                for (int i = 0; i < p.Length; i++)
                    Assert.Equal(p[i][0] >= T0 + 600 && p[i][0] <= T0 + 1200 ? before[i][1] * 2 + 10 : before[i][1], p[i][1], 6);

                Interval(plot, T0 + 2400, T0 + 3000);
                // Temperature times 1.1 minus 2, saved as the new job TOFF; it is compared with p,
                // which already carries the pressure offset.
                using (Answer(plot, "1.1", "-2", "buttonCustMsgSaveAs_Click", "TOFF"))
                    Program.Click(plot, "buttonDataTOffset_Click");
                double[][] t = Rows(Program.Query("select jobuid from jobtable where job_name = 'TOFF'").Rows[0][0].ToString());
                for (int i = 0; i < t.Length; i++)
                    Assert.Equal(t[i][0] >= T0 + 2400 && t[i][0] <= T0 + 3000 ? p[i][2] * 1.1 - 2 : p[i][2], t[i][2], 6);

                // Save as left the new job plotted; its pressure step (08:10-08:20, made above) goes: the interval
                // becomes the line between its ends.
                Interval(plot, T0 + 500, T0 + 1300);
                // Each inner pressure must lie on the line between the rows at T0 + 500 and T0 +
                // 1300; halfway, at T0 + 900, that is their mean.
                using (Answer(plot, "buttonCustMsgOverwrite_Click"))
                    Program.Click(plot, "buttonDataAnomaly_Click");
                double[][] a = Rows(Program.Query("select jobuid from jobtable where job_name = 'TOFF'").Rows[0][0].ToString());
                double[] s = a.First(r => r[0] == T0 + 500), e = a.First(r => r[0] == T0 + 1300);
                foreach (double[] r in a.Where(r => r[0] > T0 + 500 && r[0] < T0 + 1300))
                    Assert.Equal(s[1] + (e[1] - s[1]) * (r[0] - s[0]) / (e[0] - s[0]), r[1], 3);
            }, "--serial 541");
        }

        /// <summary>
        /// The jobuid of a job found by name; the name is placed into the SQL text as given.
        /// </summary>
        static string JobNamed(string name) { return Program.Query("select jobuid from jobtable where job_name = '" + name + "'").Rows[0][0].ToString(); }

        /// <summary>Selects grid row k of tab i as a click on it does.</summary>
        static void Row(PlotForm plot, int i, int k)
        {
            // The tab is switched first, so grid i is the selected one when the row is picked.
            C<TabControl>(plot, "tabControlDGV").SelectedIndex = i;
            Grid(plot, i).CurrentCell = Grid(plot, i).Rows[k].Cells[1];
            Grid(plot, i).Rows[k].Selected = true;
        }

        [Fact]
        public void TimeFixStartDateShiftAndStretchAgainstTheSecondJob()
        {
            Plot((plot, jobs) =>
            {
                double[][] a = Rows(jobs[0]), b = Rows(jobs[1]);
                AddJob(plot, jobs[1]);

                // Stretch: the time of a second-job row picked with Select is moved onto the time of a row picked with
                // Stretch, scaling its time base about its start by f; its values are laid on the first job's rows from
                // the first one, up to its new end.
                Row(plot, 1, 20);
                // The filetime of row 20 in the second grid is the Select time.
                long select = Convert.ToInt64(Grid(plot, 1).Rows[20].Cells[0].Value);
                Program.Click(plot, "buttonTimeFix_Click");
                Program.Click(plot, "buttonTimeSelect_Click");
                Row(plot, 1, 10);
                // f = (row 10 time - T0) / (row 20 time - T0). With the grid starting at T0 that
                // is 100 / 200 = 0.5.
                double f = (Convert.ToInt64(Grid(plot, 1).Rows[10].Cells[0].Value) - T0) / (double)(select - T0);
                Program.Click(plot, "buttonTimeStretch_Click");
                using (Answer(plot))
                    Program.Click(plot, "buttonTimeSave_Click");
                double[][] s = Rows(jobs[1]);
                // With f = 0.5, (int)(399 × 0.5) + 1 = 200 rows on the 10 s steps, T0 .. T0 +
                // 1990.
                Assert.Equal(Enumerable.Range(0, (int)(399 * f) + 1).Select(m => (double)(T0 + 10 * m)), s.Select(r => r[0]));
                Assert.Equal(T0 * TimeSpan.TicksPerSecond, Convert.ToInt64(Program.Query("select date_start from jobtable where jobuid = " + jobs[1]).Rows[0][0]));
                for (int m = 0; m < s.Length; m++)
                {
                    // Row m comes from original position m / f. Its pressure must lie among the
                    // original rows around it, within 1e-6; with f = 0.5, row 10 is checked
                    // against rows 19..21.
                    var near = b.Skip((int)(m / f) - 1).Take(3).Select(r => r[1]);
                    Assert.InRange(s[m][1], near.Min() - 1e-6, near.Max() + 1e-6);
                }
                // The steps below compare against the stretched rows.
                b = s;

                C<TabControl>(plot, "tabControlDGV").SelectedIndex = 0;
                Program.Click(plot, "buttonTimeFix_Click");
                // A start date seven days later: every filetime must move by 7 × 86400 = 604800 s,
                // and date_start must equal the new date in ticks.
                C<DateTimePicker>(plot, "dateTimePickerStartDate").Value = new DateTime(2026, 1, 17, 8, 0, 0);
                using (Answer(plot))
                    Program.Click(plot, "buttonTimeSave_Click");
                Assert.Equal(a.Select(r => r[0] + 7 * 86400), Rows(jobs[0]).Select(r => r[0]));
                Assert.Equal(new DateTime(2026, 1, 17, 8, 0, 0).Ticks, Convert.ToInt64(Program.Query("select date_start from jobtable where jobuid = " + jobs[0]).Rows[0][0]));

                // Select row 10, then Shift onto row 16: 6 rows of 10 s, so times must move 60 s
                // later and values stay.
                Row(plot, 1, 10);
                Program.Click(plot, "buttonTimeFix_Click");
                Program.Click(plot, "buttonTimeSelect_Click");
                Row(plot, 1, 16);
                Program.Click(plot, "buttonTimeShift_Click");
                using (Answer(plot))
                    Program.Click(plot, "buttonTimeSave_Click");
                Assert.Equal(b.Select(r => r[0] + 60), Rows(jobs[1]).Select(r => r[0]));
                Assert.Equal(b.Select(r => r[1]), Rows(jobs[1]).Select(r => r[1]));
            }, "--serial 551", "--serial 552 --p0 1205");
        }

        [Fact]
        public void DifferenceOfTwoJobs()
        {
            Plot((plot, jobs) =>
            {
                double[][] a = Rows(jobs[0]), b = Rows(jobs[1]);
                AddJob(plot, jobs[1]);
                C<TabControl>(plot, "tabControlDGV").SelectedIndex = 1;
                using (Answer(plot))
                    Program.Click(plot, "buttonDifference_Click");
                DataGridView grid = C<DataGridView>(plot, "dataGridViewDifference");
                // The Difference view is page 1 of the plot tab control.
                Assert.Equal(1, C<TabControl>(plot, "tabPlotControl").SelectedIndex);
                Assert.Equal(100, grid.Rows.Count);
                // Checks grid rows 0, 33, 66 and 99. Each is matched to a first-job row by
                // filetime, and the value must be the first job's pressure minus the second's, to
                // 2 decimals.
                for (int k = 0; k < 100; k += 33)
                {
                    int i = Array.FindIndex(a, r => r[0] == Convert.ToDouble(grid.Rows[k].Cells["dgvDifferenceColumnFileTime"].Value));
                    Assert.Equal(a[i][1] - b[i][1], double.Parse(grid.Rows[k].Cells["dgvDifferenceColumnPressure"].Value.ToString()), 2);
                }
                Chart chart = C<Chart>(plot, "chartDifference");
                Assert.Equal(399, chart.Series["Pressure"].Points.Count); // from the master's second row, the first with a slave row before it
                // Some difference must lie between -5.01 and 0, as the second job is made with
                // --p0 1205.
                Assert.Contains(chart.Series["Pressure"].Points.Cast<DataPoint>(), p => p.YValues[0] < 0 && p.YValues[0] > -5.01);
                Program.Click(plot, "toolStripDiffZoomOutAll_Click");
            }, "--serial 561", "--serial 562 --p0 1205");
        }

        [Fact]
        public void EventsAndGradient()
        {
            Plot((plot, jobs) =>
            {
                double[][] a = Rows(jobs[0]);
                DataGridView events = C<DataGridView>(plot, "dataGridEvents");
                // Moves the cursor to t and replays the mouse release there, so the next add uses
                // that time; the 0 it returns only fits the Func shape.
                Func<long, int> at = t => { Linear(plot).ChartAreas[0].CursorX.Position = t; Program.Call(plot, "chartLinear_MouseUp", Linear(plot), new MouseEventArgs(MouseButtons.Left, 1, (int)Linear(plot).ChartAreas[0].AxisX.ValueToPixelPosition(t), 100, 0)); return 0; };
                at(T0 + 1200);
                using (Answer(plot, "Shut-in"))
                    Program.Click(plot, "buttonAddNewEvent_Click");
                var ev = Program.Query("select filetime, name, pressure from eventstable").Rows;
                // filetime comes back as text, and the stored pressure must be sample 120's, at T0
                // + 1200.
                Assert.Equal(new object[] { (T0 + 1200).ToString(), "Shut-in" }, new[] { ev[0][0], ev[0][1] });
                Assert.Equal(a[120][1], Convert.ToDouble(ev[0][2]), 6);
                events.Rows[0].Selected = true;
                using (Answer(plot, "Build-up"))
                    Program.Click(plot, "toolStripEditBasicEvent_Click");
                Assert.Equal("Build-up", Program.Query("select name from eventstable").Rows[0][0]);
                using (Answer(plot))
                    Program.Click(plot, "toolStripDeleteBasicEvent_Click");
                Assert.Equal(0, Program.Query("select * from eventstable").Rows.Count);

                // Two gradient stops, at samples 240 and 360, with 1000 and 2000 entered.
                at(T0 + 2400);
                using (Answer(plot, "1000"))
                    Program.Click(plot, "buttonAddNewGradient_Click");
                at(T0 + 3600);
                using (Answer(plot, "2000"))
                    Program.Click(plot, "buttonAddNewGradient_Click");
                Program.Click(plot, "buttonViewGradient_Click");
                DataGridView grad = C<DataGridView>(plot, "dataGridBasicGrad");
                Assert.Equal(2, grad.Rows.Count);
                // Row 1 holds the change between the stops over the entered difference of 1000:
                // pressure in column 3, temperature in column 5.
                Assert.Equal((a[360][1] - a[240][1]) / 1000, double.Parse(grad.Rows[1].Cells[3].Value.ToString()), 3);
                Assert.Equal((a[360][2] - a[240][2]) / 1000, double.Parse(grad.Rows[1].Cells[5].Value.ToString()), 3);
                using (Answer(plot))
                    Program.Click(plot, "toolStripDeleteAllBasicEvent_Click");
                Assert.Equal(0, Program.Query("select * from eventstable").Rows.Count);
            }, "--serial 571");
        }

        [Fact]
        public void CopyPlotGpsAndBack()
        {
            Plot((plot, jobs) =>
            {
                using (var d = Answer(plot))
                {
                    Program.Click(plot, "buttonCopyPlot_Click");
                    Assert.Contains("Success :): Linear plot copied to clipboard.", d.Said);
                    // xdg-open hands the map link to $BROWSER: here a command that does nothing.
                    Environment.SetEnvironmentVariable("BROWSER", "true");
                    // The GPS text must show --gps=-33.5,151.25,120,9 as 33.5 S, 151.25 E, 120 m
                    // and 9 satellites.
                    Program.Click(plot, "buttonGPSData_Click");
                    Assert.Contains(d.Said, s => s.StartsWith("GPS Information!: Date recorded: ") && s.Contains("\nLatitude: 33.500000° S\nLongitude: 151.250000° E\nAltitude: 120.0 m\nSatellites used: 9"));
                }
                // Back must hide the window and store the splitter distance in the
                // settingSplitLinear setting, read here through the assembly's Settings class.
                C<SplitContainer>(plot, "splitLinearPage").SplitterDistance = 333;
                Program.Click(plot, "buttonBack_Click");
                Assert.False(plot.Visible);
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(PlotForm).Assembly.GetType("Dashboard_Professional.Properties.Settings").GetProperty("Default").GetValue(null);
                Assert.Equal(333, settings["settingSplitLinear"]);
            }, "--serial 581 --gps=-33.5,151.25,120,9");
        }

        /// <summary>
        /// Imports a depth log through the Database panel's ASCII import (elapsed days; depth in m): 0 m at the
        /// jobs' start, 1000 m six hours later.
        /// </summary>
        static void ImportDepthLog(MainForm form)
        {
            // The tick count modulo 100000 varies the file name while keeping it short.
            string file = Path.Combine(Path.GetTempPath(), "depth" + DateTime.Now.Ticks % 100000 + ".txt");
            // Header plus two rows; 0.25 days is 6 h, or 21600 s, at 1000 m.
            File.WriteAllLines(file, new[] { "days;metres", "0;0", "0.25;1000" });
            C<OpenFileDialog>(form, "openImportFile").FileName = file;
            Program.Call(form, "import_data", file);
            C<RadioButton>(form, "radioASCIISemicolon").Checked = true;
            DataGridView grid = C<DataGridView>(form, "dataGridViewASCII");
            // For each column, the role goes in grid row 0 and CellEndEdit is run so the form
            // takes it. Then the unit goes in row 1 and the current cell moves to row 2.
            foreach (var role in new[] { Tuple.Create(0, "Elapsed Time", "Days"), Tuple.Create(1, "Depth", "m") })
            {
                grid.Rows[0].Cells[role.Item1].Value = role.Item2;
                Program.Call(form, "dataGridViewASCII_CellEndEdit", grid, new DataGridViewCellEventArgs(role.Item1, 0));
                grid.Rows[1].Cells[role.Item1].Value = role.Item3;
                grid.CurrentCell = grid.Rows[2].Cells[role.Item1];
            }
            // The ASCII start time equals T0, so elapsed days line up with the job's samples.
            C<DateTimePicker>(form, "dateTimePickerASCII").Value = new DateTime(2026, 1, 10, 8, 0, 0);
            using (new Dialogs(form, "OK"))
                Program.Click(form, "buttonASCIIApply_Click");
            File.Delete(file);
        }

        [Fact]
        public void DepthLogIsInterpolatedOntoTheJob()
        {
            Plot(ImportDepthLog, (plot, jobs) =>
            {
                Assert.True(C<Button>(plot, "buttonAddDepthLog").Visible);
                using (Answer(plot, new Action<Form>(f =>
                {
                    // Picks the imported depth log and plots it onto the job.
                    C<DataGridView>(f, "dataGridViewDepth").Rows[0].Selected = true;
                    Program.Click(f, "buttonPlotDepth_Click");
                })))
                    Program.Click(plot, "buttonAddDepthLog_Click");
                using (Answer(plot))
                    Program.Click(plot, "buttonDepthSave_Click");
                string set = Program.Query("select calc_ind from jobtable where jobuid = " + jobs[0]).Rows[0][0].ToString();
                var rows = Program.Query("select filetime, depth from calctable order by suid", set).Rows.Cast<DataRow>().ToArray();
                Assert.Equal(400, rows.Length);
                // Every 50th row: depth grows linearly, 1000 m over 21600 s, so row 50 at T0 + 500
                // must read 500 × 1000 / 21600 ≈ 23.148 m.
                foreach (DataRow r in rows.Where((r, i) => i % 50 == 0))
                    Assert.Equal((Convert.ToInt64(r[0]) - T0) * 1000.0 / 21600, Convert.ToDouble(r[1]), 3);
                // An anomaly removed in place keeps the depths.
                Interval(plot, T0 + 500, T0 + 1300);
                using (Answer(plot, "buttonCustMsgOverwrite_Click"))
                    Program.Click(plot, "buttonDataAnomaly_Click");
                // The depths, compared as text row by row, must match those read before the
                // anomaly edit.
                Assert.Equal(rows.Select(r => r[1].ToString()), Program.Query("select depth from calctable order by suid", set).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            }, "--serial 591");
        }

        [Fact]
        public void PrintSendsTheBasicReportToThePrinter()
        {
            // Needs the stand-in PDF reader registered (stubs/acroread/register.sh) and the CUPS "PDF" printer.
            Plot((plot, jobs) =>
            {
                // 61 gradient stops: the gradient table fills a second page and runs onto a third.
                for (int k = 1; k <= 61; k++)
                {
                    // Stops every 50 s, from T0 + 50 to T0 + 3050, with 100 k entered for stop k.
                    Linear(plot).ChartAreas[0].CursorX.Position = T0 + 50 * k;
                    Program.Call(plot, "chartLinear_MouseUp", Linear(plot), new MouseEventArgs(MouseButtons.Left, 1, (int)Linear(plot).ChartAreas[0].AxisX.ValueToPixelPosition(T0 + 50 * k), 100, 0));
                    using (Answer(plot, (100 * k).ToString()))
                        Program.Click(plot, "buttonAddNewGradient_Click");
                }
                Program.Click(plot, "buttonViewGradient_Click");
                // Row 40's pressure as shown, wrapped in parentheses, the way PDF content holds a
                // literal string; every page is searched for it.
                string pressure40 = "(" + C<DataGridView>(plot, "dataGridBasicGrad").Rows[40].Cells[2].FormattedValue + ")";
                string folder = "/root/PDF";
                int before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
                // No: the event boxes are printed where they are.
                using (new Dialogs(plot, f =>
                {
                    // Only the PlotDialog print window is set up, with PDF chosen as the printer.
                    if (!(f is PlotDialog)) return;
                    ComboBox printers = C<ComboBox>(f, "comboSelectPrinter");
                    printers.SelectedItem = "PDF";
                    Program.Click(f, "buttonPrint_Click");
                }, "OK", "No"))
                    Program.Click(plot, "buttonPublish_Click");
                // The report must also be written as dummy.pdf in cur_dir and begin with the %PDF
                // header.
                string pdf = MainForm.cur_dir + "dummy.pdf";
                Assert.True(File.Exists(pdf));
                Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
                var reader = new iTextSharp.text.pdf.PdfReader(pdf);
                Assert.Contains(Enumerable.Range(1, reader.NumberOfPages), n => System.Text.Encoding.ASCII.GetString(reader.GetPageContent(n)).Contains(pressure40));
                reader.Close();
                // Waits up to 150 × 200 ms, about 30 s, for a new file from the printer.
                for (int i = 0; i < 150 && (Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0) == before; i++)
                    System.Threading.Thread.Sleep(200);
                Assert.True(Directory.GetFiles(folder).Length > before, "no job reached the PDF printer");
            }, "--serial 601");
        }
    }
}
