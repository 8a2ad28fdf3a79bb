/*
 * Drives the program's report features through their private handlers and checks the results in
 * the database, the dialogs' text and the written TRG, GRD and PDF files. Each test goes through
 * With, which starts a fresh program, imports two gauge jobs made by Job and saves one report
 * before the test body runs. Modal windows are answered by Answer: its Dialogs timer keeps polling
 * while a handler blocks, so file dialogs, input boxes and message boxes are filled in from the
 * test thread. Stops writes event and perforation rows straight into the database, so it must run
 * inside With, after the report and the data sets exist. Plot then opens the chart window on those
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Dashboard_Professional.Tests
{
    /// <summary>Reports panel ("Advanced") and the report layout of the chart window.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Reads a private field by name through Program.Get; form may be any object, such as a
        /// dialog or the chart window, not only MainForm.
        /// </summary>
        static T C<T>(object form, string name) { return Program.Get<T>(form, name); }

        /// <summary>
        /// The same settings object the Program static constructor resets; With resets it again
        /// after each test, so a pressure unit saved by one test does not reach the next.
        /// </summary>
        static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("Dashboard_Professional.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// Shared by every test in the class for the whole run, so gauge folders made by Job are
        /// made once and reused, and the tests' output files land beside them.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "rep-" + Guid.NewGuid().ToString("N"));

        /// <summary>Two stand-in gauges (serials 611, 612) that recorded the same build-up, 10 psi apart.</summary>
        static string Job(int n)
        {
            // A folder that already exists is reused as it stands, so both imports in each test
            // read the same recorded job.
            string dir = Path.Combine(Folder, n.ToString());
            // For n = 2 the arguments become --serial 612 and --p0 1020, while both gauges end at
            // 3000 with 200 samples.
            if (!Directory.Exists(dir))
                Program.Run("python3", Path.Combine(Program.Repo, "stubs", "gauge", "gauge.py") + " make " + dir + " --serial 61" + n + " --jobs 1 --samples 200 --fixed-rate 10 --p0 " + (1000 + 10 * n) + " --p1 3000 --start \"2026-11-01 08:00:00\"");
            // The path handed to import_data: the first job file inside the made folder.
            return Path.Combine(dir, "JOB001.KC3");
        }

        /// <summary>
        /// Answers the windows a job opens: a file dialog gets the path, an input box the text, a PlotDialog or chart
        /// window is handed to its own step; message boxes are answered Yes/OK.
        /// </summary>
        static Dialogs Answer(Form main, string text, Action<Form> window = null, string open = null, string yes = "Yes")
        {
            // The action is called only for windows without a msgbox_text field; message boxes
            // have one, so they fall through to the answers yes, then OK.
            return new Dialogs(main, f =>
            {
                // Declared as null first so that the lambda can call itself; it yields each
                // control followed by all of its descendants, depth first.
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                // The window's steps run from its own message loop, so the dialogs they open are answered too.
                if ((f is PlotDialog || f is PlotForm) && window != null) { f.BeginInvoke(new Action(() => window(f))); return; }
                // The first editable combo box is taken as a file dialog's name box; if no window
                // control has one, the first text box gets the text, and First throws if there is
                // none.
                ComboBox name = all(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                // A window titled "Open" gets the path to open; any other file dialog, such as a
                // save dialog, gets text.
                if (name != null) name.Text = f.Text == "Open" ? open : text;
                else all(f).OfType<TextBox>().First().Text = text;
                // The button taken is the first in control order whose label is Save, Open or OK,
                // not the first label in that list.
                all(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open" || b.Text == "OK").PerformClick();
            }, yes, "OK");
        }

        /// <summary>Opens the selected report's chart window (Reports → Plot) and runs the steps on it, then closes it.</summary>
        static List<string> Plot(MainForm form, Action<PlotForm> steps, string file = null, string yes = "Yes")
        {
            // A PlotDialog opened from the chart window (event details, PDF details) is closed through its Create PDF
            // button, which keeps the title typed in.
            using (var d = Answer(form, file, f =>
            {
                // Only a PlotDialog or a PlotForm reaches this action, so the else branch always
                // handles a PlotDialog.
                if (f is PlotForm) { steps((PlotForm)f); f.Close(); }
                else { C<TextBox>(f, "textMiniTitlePage").Text = "Title of well 7"; Program.Click(f, "buttonCreatePDF_Click"); }
            }, null, yes))
            {
                // The click returns only once the chart window and its dialogs are closed. Said is
                // read while the timer is still alive, and Dispose only stops the timer, so the
                // list stays usable.
                Program.Click(form, "buttonPlotReport_Click");
                return d.Said;
            }
        }

        /// <summary>Viewers the program started (the registered stand-in reader, if any) are closed again.</summary>
        static void CloseViewers(DateTime since)
        {
            // The fourth field of /proc/<pid>/stat is the parent's id, so only children of this
            // test process started at or after since are killed. A process that exits meanwhile,
            // or whose stat can't be read, is skipped by the empty catch.
            foreach (Process p in Process.GetProcesses())
                try { if (File.ReadAllText("/proc/" + p.Id + "/stat").Split(' ')[3] == Process.GetCurrentProcess().Id.ToString() && p.StartTime >= since) p.Kill(); }
                catch { }
        }

        /// <summary>
        /// Starts the program with both gauges imported, opens the Reports panel, and makes report "Well 7" as a user
        /// does: New, well and test information, Add Data for each job (PlotDialog 2), Save with its name.
        /// </summary>
        static void With(Action<MainForm> job)
        {
            // Start deletes the data folder and clears the known gauges, so the report made below
            // is always the first one, repuid 1, which Stops relies on.
            MainForm form = Program.Start();
            // The finally disposes the form and resets the settings even when an assertion inside
            // job throws.
            try
            {
                // Any message box shown during the import is answered OK.
                using (new Dialogs(form, "OK"))
                {
                    Program.Call(form, "import_data", Job(1));
                    Program.Call(form, "import_data", Job(2));
                }
                // The first click on this handler starts a new report; the later clicks in the
                // loop below each open the Add Data window.
                Program.Click(form, "btnMenuReports_Click");
                Program.Click(form, "buttonNewAddReport_Click");
                C<TextBox>(form, "textWellWellName").Text = "Well 7";
                C<TextBox>(form, "textWellUWI").Text = "100/01-02-003-04W5";
                // KB 1000 and GL 990 put mGL depths 10 m above their mKB values, which the
                // perforation test checks.
                C<TextBox>(form, "textWellKB").Text = "1000";
                C<TextBox>(form, "textWellGL").Text = "990";
                C<ComboBox>(form, "comboWellType").Text = "Vertical";
                C<TextBox>(form, "textTestType").Text = "Build-up";
                C<TextBox>(form, "textWellLicense").Text = "L-42";
                // Every listed combo gets its first entry, except comboWellFlow, which gets its
                // third.
                foreach (var c in new[] { "comboWellStatus", "comboWellFlow", "comboWellDrill", "comboWellPacker", "comboWellTubing", "comboH2S", "comboTestPurpose" })
                    C<ComboBox>(form, c).SelectedIndex = c == "comboWellFlow" ? 2 : 0;
                // The lambda captures the loop variable shared by both passes. It still picks node
                // i because each window is answered before the click returns and i moves on.
                for (int i = 0; i < 2; i++)
                    using (Answer(form, "", f => { Program.Get<TreeView>(f, "treeViewDB").SelectedNode = Program.Get<TreeView>(f, "treeViewDB").Nodes[i]; Program.Click(f, "buttonPlot_Click"); }))
                        Program.Click(form, "buttonNewAddReport_Click");
                // Save asks for the report's name in an input box.
                using (Answer(form, "Well 7 report"))
                    Program.Click(form, "buttonEditSaveReport_Click");
                // By this point the report is saved with both jobs, and the form is still showing
                // the Reports panel.
                job(form);
            }
            finally { form.Dispose(); Settings.Reset(); }
        }

        [Fact]
        public void NewSaveCopyCancelSearchAndDeleteAReport()
        {
            With(form =>
            {
                var rep = Program.Query("select repname, wellname, uwi, kb_elev, gl_elev, well_type, test_type from reptable");
                Assert.Equal(new object[] { "Well 7 report", "Well 7", "100/01-02-003-04W5", "1000", "990", "Vertical", "Build-up" }, rep.Rows[0].ItemArray);
                // Copy followed by Cancel leaves a second report row with a blank name but the
                // same well information.
                Program.Click(form, "buttonCopyRemoveReport_Click");
                // After Cancel the button reads New again.
                Program.Click(form, "buttonDeleteCancelReport_Click");
                Assert.Equal("New", C<Label>(form, "labelNewAddReport").Text);
                Assert.Equal(new object[] { "Well 7 report", "" }, Program.Query("select repname from reptable order by repuid").Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray());
                Assert.Equal("Well 7", Program.Query("select wellname from reptable where repuid = 2").Rows[0][0]);
                DataGridView grid = C<DataGridView>(form, "dataGridViewReport");
                // Typing in the search box filters the grid at once; the blank-named copy does not
                // match "report".
                C<TextBox>(form, "textSearchReportDB").Text = "report";
                Assert.Equal(1, grid.Rows.Count);
                // Delete removes the one report shown, with its confirmation answered Yes.
                using (Answer(form, ""))
                    Program.Click(form, "buttonDeleteCancelReport_Click");
                C<TextBox>(form, "textSearchReportDB").Text = "";
                // One report, the blank-named copy, is left, and no job rows remain: deleting a
                // report removes its rows in repjobtable, and the copy held none.
                Assert.Equal(1L, Program.Query("select count(*) from reptable").Rows[0][0]);
                Assert.Equal(0L, Program.Query("select count(*) from repjobtable").Rows[0][0]);
            });
        }

        [Fact]
        public void AddDataShowsTheGaugesAndSaveWritesTheirRunDepth()
        {
            With(form =>
            {
                // The first click puts the saved report into edit mode; the same button saves on
                // the next click.
                Program.Click(form, "buttonEditSaveReport_Click");
                // The gauge pages sit in a TabControl, one tab per gauge added to the report.
                TabControl gauges = C<TabControl>(form, "tabPageGauge");
                Assert.Equal(2, gauges.TabPages.Count);
                // textDepthOffset holds one text box per gauge tab; index 1 turns out to be gauge
                // 611, the second row saved below.
                TextBox depth = C<List<TextBox>>(form, "textDepthOffset")[1];
                // A depth that is no number fails the save and keeps the gauge rows saved before, unlocked.
                depth.Text = "x";
                using (Answer(form, "Well 7 report"))
                    Program.Click(form, "buttonEditSaveReport_Click");
                // The failed save leaves the two rows from the first save in place.
                Assert.Equal(2L, Program.Query("select count(*) from repjobtable").Rows[0][0]);
                depth.Text = "12.5";
                using (Answer(form, "Well 7 report"))
                    Program.Click(form, "buttonEditSaveReport_Click");
                var jobs = Program.Query("select gauge_sn, run_depth from repjobtable order by repjobuid");
                // Rows come back in save order, so 612 was saved first and 611 second.
                Assert.Equal(new object[] { "612", "611" }, new[] { jobs.Rows[0][0], jobs.Rows[1][0] });
                Assert.Equal("12.5", jobs.Rows[1][1]);
            });
        }
    
        [Fact]
        public void PerforationTvdFromTwoSurveyPointsEditAndDelete()
        {
            With(form =>
            {
                Program.Click(form, "buttonEditSaveReport_Click");
                C<TabControl>(form, "tabReportInfo").SelectedTab = C<TabPage>(form, "tabPageProdInt");
                Program.Click(form, "buttonAddProdInt_Click");
                // Index 2 selects the mGL unit, so the depths typed below are measured from ground
                // level.
                C<ComboBox>(form, "comboMDUnit").SelectedIndex = 2;
                C<TextBox>(form, "textTopMD").Text = "1490";
                C<TextBox>(form, "textTopMD1").Text = "1400";
                C<TextBox>(form, "textTopMD2").Text = "1600";
                C<TextBox>(form, "textTopTVD1").Text = "1380";
                C<TextBox>(form, "textTopTVD2").Text = "1560";
                // Interpolating between the two survey points: 1380 + (1500 − 1400) / (1600 −
                // 1400) × (1560 − 1380) = 1470.
                Program.Click(form, "buttonTopTVDCalc_Click");
                // The base has no survey points: 1510 mGL becomes 1520 mKB, and its TVD is taken
                // equal to its MD, 1520.
                C<TextBox>(form, "textBaseMD").Text = "1510";
                using (Answer(form, "Zone A"))
                    Program.Click(form, "buttonEditSaveProdInt_Click");
                // 1490 mGL is 1500 mKB (KB 1000, GL 990), halfway between the survey points: TVD 1470.
                Assert.Equal(new object[] { "Zone A", "1500", "1470", "1520", "1520" }, Program.Query("select name, top_md, top_tvd, bot_md, bot_tvd from prodtable").Rows[0].ItemArray);
                // The text box shows two decimals, while the stored value is "1470".
                Assert.Equal("1470.00", C<TextBox>(form, "textTopTVD").Text);
                // The first click puts the interval into edit mode; the second saves it and asks
                // for a name again, which replaces Zone A in the same row.
                Program.Click(form, "buttonEditSaveProdInt_Click");
                using (Answer(form, "Zone B"))
                    Program.Click(form, "buttonEditSaveProdInt_Click");
                Assert.Equal("Zone B", Program.Query("select name from prodtable").Rows[0][0]);
                // Delete is confirmed by answering Yes.
                using (Answer(form, ""))
                    Program.Click(form, "buttonDelCancelProdInt_Click");
                Assert.Equal(0L, Program.Query("select count(*) from prodtable").Rows[0][0]);
            });
        }

        [Fact]
        public void EventsDialogAddsEditsAndDeletesAnEventWithItsTvd()
        {
            With(form =>
            {
                Program.Click(form, "buttonEditSaveReport_Click");
                TreeView jobs = C<TreeView>(form, "treeViewJobDB");
                // With the first job node selected, Plot Report opens the events PlotDialog that
                // the action below works on.
                jobs.SelectedNode = jobs.Nodes[0];
                int rows = -1;
                using (Answer(form, "", f =>
                {
                    Program.Click(f, "buttonAddEvent_Click");
                    C<TextBox>(f, "textEventName").Text = "Stop 1";
                    C<DateTimePicker>(f, "dateTimeEvent").Value = new DateTime(2026, 11, 1, 8, 20, 0);
                    C<TextBox>(f, "textEventMD").Text = "1500";
                    C<TextBox>(f, "textEventMD1").Text = "1400";
                    C<TextBox>(f, "textEventMD2").Text = "1600";
                    C<TextBox>(f, "textEventTVD1").Text = "1380";
                    C<TextBox>(f, "textEventTVD2").Text = "1560";
                    // No unit is changed here, so 1500 is stored as typed and interpolates to 1470
                    // as in the perforation test.
                    Program.Click(f, "buttonTVDCalculator_Click");
                    // Save, then Edit on the same button, so the next save changes this event
                    // instead of adding another.
                    Program.Click(f, "buttonEditSaveEvent_Click");
                    Program.Click(f, "buttonEditSaveEvent_Click");
                    C<TextBox>(f, "textEventName").Text = "Stop A";
                    C<CheckBox>(f, "checkEventGradStop").Checked = true;
                    Program.Click(f, "buttonEditSaveEvent_Click");
                    // One row shows that the edit replaced the event rather than adding a second
                    // one.
                    rows = C<DataGridView>(f, "dataGridViewEvents").RowCount;
                    f.Close();
                }))
                    Program.Click(form, "buttonPlotReport_Click");
                Assert.Equal(1, rows);
                Assert.Equal(new object[] { "Stop A", "1500", "1470", "1" }, Program.Query("select name, depth_md, depth_tvd, grad_stop from eventstable").Rows[0].ItemArray);
                // The second opening deletes the event, with its confirmation answered Yes.
                using (Answer(form, "", f => { Program.Click(f, "buttonDelCancelEvent_Click"); f.Close(); }))
                    Program.Click(form, "buttonPlotReport_Click");
                Assert.Equal(0L, Program.Query("select count(*) from eventstable").Rows[0][0]);
            });
        }

        [Fact]
        public void BuildUpRateInGaugeUnitsIsTheChangeOverTheHours()
        {
            With(form =>
            {
                // jobuid keys the job; calc_ind names its data set file, which Program.Query opens
                // under data.
                var jobs = Program.Query("select jobuid, calc_ind from jobtable where toolsn = '611'").Rows[0];
                // The pressure at the later filetime is the event's reading; the one at the
                // earlier filetime is the start of the rate.
                double p = (double)Program.Query("select pressure from calctable where filetime = 63929118000", jobs[1].ToString()).Rows[0][0];
                double p0 = (double)Program.Query("select pressure from calctable where filetime = 63929117100", jobs[1].ToString()).Rows[0][0];
                // p_unit is a static shared by every form, so it is set back to 0 at the end.
                Program.Set(typeof(MainForm), "p_unit", 8);
                // The dialog reads the job and the minimum pressure from these statics, so they
                // must be set before it is constructed.
                PlotDialog.juid = jobs[0].ToString();
                PlotDialog.min_press = 14.7;
                // The dialog is built but never shown; its handlers run directly on its controls.
                PlotDialog dlg = new PlotDialog(3);
                C<DateTimePicker>(dlg, "dateTimeEvent").Value = new DateTime(2026, 11, 1, 8, 20, 0);
                C<TextBox>(dlg, "textEventPressure").Text = (p - 14.7).ToString();
                C<TextBox>(dlg, "textEventHours").Text = "0.25";
                Program.Click(dlg, "buttonEventBuild_Click");
                // Three decimals: if p − p0 were 50, the rate over 0.25 hours would read
                // "200.000".
                Assert.Equal(((p - p0) / 0.25).ToString("0.000"), C<TextBox>(dlg, "textEventBuild").Text);
                dlg.Dispose();
                Program.Set(typeof(MainForm), "p_unit", 0);
            });
        }

        /// <summary>
        /// Stops every 100 s whose depths give gas, gas, oil, oil, water gradients (3, 3, 8, 8, 11 kPa/m) or the given
        /// ones, and a perforation whose mid-point lies between the first two stops.
        /// </summary>
        static void Stops(MainForm form, double[] slope = null)
        {
            // The stops use gauge 612's data set.
            var job = Program.Query("select calc_ind from jobtable where toolsn = '612'").Rows[0][0].ToString();
            slope = slope ?? new double[] { 3, 3, 8, 8, 11 };
            // The top stop sits at TVD 1000.
            double tvd = 1000, p = 0;
            for (int i = 0; i < 6; i++)
            {
                // Six stops 100 filetime units apart; the five intervals between them use slope[0]
                // to slope[4].
                long ft = 63929116900 + 100 * i;
                double q = (double)Program.Query("select pressure from calctable where filetime = " + ft, job).Rows[0][0];
                // The pressure rise in psi times 6.894757 gives kPa; dividing by the gradient in
                // kPa/m gives the depth step. For example, a 30 psi rise at 3 kPa/m adds about
                // 68.95 m.
                if (i > 0) tvd += (q - p) * 6.894757 / slope[i - 1];
                p = q;
                // The table is created here if the program has not made it yet, with the columns
                // the program reads.
                Program.Query("create table if not exists eventstable(eventsuid integer primary key autoincrement, repuid integer, filetime text, name text, pressure text, temperature text, rtd text, depth_md text, depth_tvd text, depth_md1 text, depth_md2 text, depth_tvd1 text, depth_tvd2 text, grad_stop text, on_bottom text, off_bottom text, shut_in text, build_rate text, comments text, annot text, min_press text, build_rate_hrs text, md_unit text, calc_unit text)");
                // Every stop is a gradient stop on report 1; stop 0 is on bottom, stop 4 is shut
                // in and stop 5 is off bottom.
                Program.Query("insert into eventstable(repuid, filetime, name, pressure, temperature, depth_md, depth_tvd, grad_stop, on_bottom, off_bottom, shut_in, annot, min_press) values (1, " + ft + ", 'Stop " + i + "', " + q + ", 50, " + tvd + ", " + tvd + ", '1', '" + (i == 0 ? 1 : 0) + "', '" + (i == 5 ? 1 : 0) + "', '" + (i == 4 ? 1 : 0) + "', '3', 0)");
            }
            Program.Query("create table if not exists prodtable(produid integer primary key autoincrement, repuid integer, name text, top_md text, top_tvd text, bot_md text, bot_tvd text, top_md1 text, top_md2 text, top_tvd1 text, top_tvd2 text, bot_md1 text, bot_md2 text, bot_tvd1 text, bot_tvd2 text, md_unit text, calc_unit text)");
            // The perforation runs from 1470 to 1488, so its mid-point is 1479.
            Program.Query("insert into prodtable(repuid, name, top_md, top_tvd, bot_md, bot_tvd) values (1, 'Zone', '1470', '1470', '1488', '1488')");
        }

        [Fact]
        public void PlotReportAddsEventsReselectsTheEditedOneAndFitsTheGradientLines()
        {
            With(form =>
            {
                Stops(form);
                int tabs = 0, events = 0;
                string selected = null, pressure = null;
                List<string> boxes = null;
                var said = Plot(form, pf =>
                {
                    // One data grid per gauge on the report.
                    tabs = pf.dgv.Count;
                    C<TabControl>(pf, "tabControlDGV").SelectedIndex = 0;
                    // The grid's current cell is set 20 rows from the end before Add Event, which
                    // takes the selected row's pressure.
                    pf.dgv[0].CurrentCell = pf.dgv[0].Rows[pf.dgv[0].RowCount - 20].Cells[1];
                    Program.Click(pf, "buttonAddEvent_Click");
                    pressure = pf.dgv[0].SelectedRows[0].Cells[2].Value.ToString();
                    DataGridView grid = C<DataGridView>(pf, "dataGridViewEvents");
                    // Six stops from Stops, plus the one just added.
                    events = grid.RowCount;
                    grid.ClearSelection();
                    grid.Rows[2].Selected = true;
                    Program.Click(pf, "buttonEditEvent_Click");
                    // Both values come from the third row's first cell, so after Edit the
                    // selection has to stay on the row that was edited.
                    selected = grid.SelectedRows[0].Cells[0].Value + "/" + grid.Rows[2].Cells[0].Value;
                    Program.Click(pf, "buttonGradient_Click");
                    boxes = C<System.Windows.Forms.DataVisualization.Charting.Chart>(pf, "chartGradient").Annotations.OfType<System.Windows.Forms.DataVisualization.Charting.TextAnnotation>().Select(a => a.Text).ToList();
                });
                Assert.Equal(2, tabs);
                Assert.True(7 == events, string.Join("|", said));
                Assert.Equal(double.Parse(pressure), double.Parse(Program.Query("select pressure from eventstable where name = 'Edit event details'").Rows[0][0].ToString()), 3);
                Assert.Equal(selected.Split('/')[1], selected.Split('/')[0]);
                // 3 kPa/m / 6.894757 gives 0.435 psi/m; the oil line gives 8 / 6.894757 = 1.160.
                Assert.Contains("Gas Grad = " + (3 / 6.894757).ToString("0.000") + " psi/m", boxes);
                Assert.Contains("Oil Grad = " + (8 / 6.894757).ToString("0.000") + " psi/m", boxes);
                Assert.Contains(boxes, b => b.StartsWith("Water Grad"));
                var stops = Program.Query("select pressure, depth_tvd from eventstable where grad_stop = '1' order by filetime");
                double p0 = double.Parse(stops.Rows[0][0].ToString()), d0 = double.Parse(stops.Rows[0][1].ToString());
                double p1 = double.Parse(stops.Rows[1][0].ToString()), d1 = double.Parse(stops.Rows[1][1].ToString());
                // The MPP pressure is interpolated linearly at 1479 between the first two gradient
                // stops by TVD.
                Assert.Contains(boxes, b => b.StartsWith("MPP = 1479.00 mKB - TVD\nPress. MPP = " + (p0 + (1479 - d0) / (d1 - d0) * (p1 - p0)).ToString("0.000")));
            });
        }

        [Fact]
        public void GradientWithNoGasFitsOilFromTheTopStopAndTakesTheMppBetweenItsNeighbours()
        {
            With(form =>
            {
                // The first two intervals are oil and the rest water, so no gas line should be
                // drawn.
                Stops(form, new double[] { 8, 8, 11, 11, 11 });
                var stops = Program.Query("select pressure, depth_tvd from eventstable where grad_stop = '1' order by filetime").Rows.Cast<System.Data.DataRow>().Select(r => new[] { double.Parse(r[0].ToString()), double.Parse(r[1].ToString()) }).ToArray();
                // The mid-point between the third and fourth stops, rounded to two decimals, is
                // where the perforation is moved.
                double mpp = Math.Round((stops[2][1] + stops[3][1]) / 2, 2);
                Program.Query("update prodtable set top_tvd = '" + mpp + "', bot_tvd = '" + mpp + "'");
                List<string> boxes = null;
                Plot(form, pf =>
                {
                    Program.Click(pf, "buttonGradient_Click");
                    boxes = C<System.Windows.Forms.DataVisualization.Charting.Chart>(pf, "chartGradient").Annotations.OfType<System.Windows.Forms.DataVisualization.Charting.TextAnnotation>().Select(a => a.Text).ToList();
                });
                Assert.Contains("Oil Grad = " + (8 / 6.894757).ToString("0.000") + " psi/m", boxes);
                Assert.DoesNotContain(boxes, b => b.StartsWith("Gas Grad"));
                // The expected pressure is interpolated between those same two neighbouring stops.
                double p = stops[2][0] + (mpp - stops[2][1]) / (stops[3][1] - stops[2][1]) * (stops[3][0] - stops[2][0]);
                Assert.Contains(boxes, b => b.Contains("Press. MPP = " + p.ToString("0.000")));
            });
        }

        [Fact]
        public void PasTrgWritesTheReportValues()
        {
            string file = Path.Combine(Folder, "well.trg");
            With(form =>
            {
                Stops(form);
                Program.Click(form, "btnMenuSettings_Click");
                // The unit saved here is reset by With's finally.
                C<ComboBox>(form, "comboPressUnit").SelectedIndex = 1;
                Program.Click(form, "buttonSaveSettings_Click");
                // The file path is the text Answer types into the save dialog.
                Plot(form, pf => Program.Click(pf, "buttonTRGPas_Click"), file);
            });
            string[] lines = File.ReadAllLines(file);
            Assert.Contains("~WELL INFORMATION,UWI.,100/01-02-003-04W5,UNIQUE WELL ID", lines);
            Assert.Contains("~WELL INFORMATION,WLIC.,L-42,AER WELL LICENSE NUMBER", lines);
            // The top TVD of the perforation inserted by Stops.
            Assert.Contains("~TEST DATA,TTOPT.M,1470.00,TEST/PROD.INTERVAL TOP M KB (TVD)", lines);
            // 200 samples from each of the two gauges, plus two more lines with the same prefix.
            Assert.Equal(2 * 200, lines.Count(l => l.StartsWith("~DTG (")) - 2);
        }

        [Fact]
        public void PasGrdWritesTheDepthOfAGaugeWhoseDataSetHasOne()
        {
            string file = Path.Combine(Folder, "well.grd");
            With(form =>
            {
                Stops(form);
                Program.Query("update reptable set init_tubing_press = '100', final_tubing_press = '90'");
                // As Depth Save leaves gauge 612's data set: a depth table, and depths blank outside the depth log.
                string set = Program.Query("select calc_ind from jobtable where toolsn = '612'").Rows[0][0].ToString();
                // The table's presence and the depth column stand for a data set that holds
                // depths.
                Program.Query("create table depth(duid integer primary key)", set);
                Program.Query("alter table calctable add column depth text", set);
                // Rows with suid up to 100 get suid × 10; later rows get a blank depth.
                Program.Query("update calctable set depth = case when suid <= 100 then suid * 10 else '' end", set);
                Program.Click(form, "btnMenuSettings_Click");
                C<ComboBox>(form, "comboPressUnit").SelectedIndex = 1;
                Program.Click(form, "buttonSaveSettings_Click");
                Plot(form, pf => Program.Click(pf, "buttonGRDPas_Click"), file);
            });
            string[] rows = File.ReadAllLines(file).Where(l => l.StartsWith("~DTG (1),2026")).ToArray();
            Assert.Equal(200, rows.Length);
            // The fourth field is the depth: the first sample gives 1 × 10 = 10, written with five
            // decimals.
            Assert.Equal("10.00000", rows[0].Split(',')[3]);
            Assert.Equal("", rows[199].Split(',')[3]);
        }

        [Fact]
        public void PublishWritesTitleDataAndPlotPages()
        {
            string file = Path.Combine(Folder, "well.pdf");
            DateTime start = DateTime.Now;
            With(form =>
            {
                Stops(form);
                // Message boxes here are answered No first, then OK; the PDF details dialog gets
                // its title through Plot.
                Plot(form, pf => Program.Click(pf, "buttonPublishReport_Click"), file, "No");
            });
            CloseViewers(start);
            var pdf = new iTextSharp.text.pdf.PdfReader(file);
            // Page content is searched as ASCII, where shown text appears as parenthesised PDF
            // strings.
            Func<int, string> page = n => System.Text.Encoding.ASCII.GetString(pdf.GetPageContent(n));
            Assert.Contains("(Title of well 7)", page(1));
            Assert.Contains("(Bottom)", page(2));
            Assert.Contains("(1000.00 mKB)", page(2));
            // The last page draws its content scaled to 792 by 612 points through the cm operator.
            Assert.Contains("792 0 0 612 0 0 cm", page(pdf.NumberOfPages));
            pdf.Close();
        }

        [Fact]
        public void FinalReportMergesHeaderPagesWithAddedPdfsInTheChosenOrder()
        {
            string added = Path.Combine(Folder, "added.pdf"), file = Path.Combine(Folder, "final.pdf");
            // A one-page PDF is written before the program starts, for Add PDF to open.
            Directory.CreateDirectory(Folder);
            var doc = new iTextSharp.text.Document();
            iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new FileStream(added, FileMode.Create));
            doc.Open();
            doc.Add(new iTextSharp.text.Paragraph("Added page"));
            doc.Close();
            DateTime start = DateTime.Now;
            int header = 0;
            With(form =>
            {
                using (Answer(form, file, f =>
                {
                    DataGridView pages = C<DataGridView>(f, "dataGridViewPDF");
                    // The page rows listed before anything is added.
                    header = pages.RowCount;
                    // Add PDF opens a file dialog titled Open, which is answered with the added
                    // file's path.
                    Program.Click(f, "buttonAddPDF_Click");
                    pages.ClearSelection();
                    pages.Rows[header].Selected = true;
                    // Moving the appended row up once places it just above the last listed page.
                    Program.Click(f, "buttonPDFMoveUp_Click");
                    // Unticking the first row leaves it out. With 3 listed pages, H0 H1 H2 A
                    // becomes H0 H1 A H2, then H1 A H2: 3 pages, with the added one on page 2.
                    pages[0, 0].Value = false;
                    Program.Click(f, "buttonCreatePDF_Click");
                    f.Close();
                }, added))
                    Program.Click(form, "buttonFinalReport_Click");
            });
            CloseViewers(start);
            var pdf = new iTextSharp.text.pdf.PdfReader(file);
            Assert.Equal(header, pdf.NumberOfPages);
            Assert.Contains("(Added page)", System.Text.Encoding.ASCII.GetString(pdf.GetPageContent(header - 1)));
            pdf.Close();
        }
    }
}
