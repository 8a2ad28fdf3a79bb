/*
 * Resamples or thins the pressure, temperature and rtd readings in one SQLite data file's
 * calctable between two filetime bounds. The result is written back in place, or to a new numbered
 * data file that gets a copied jobtable row. ResampleTask.Run and PruneTask.Run each load the
 * whole table into a DataTable first, then either register and create the new file or drop and
 * recreate calctable, and then insert rows one by one inside a single transaction. Every insert is
 * built by SetInsertCommand from the JobInsert or CalcInsert column lists. On an error each Run
 * shows the message through form.Invoke and clears its doAction flag; in every case it ends by
 * closing and disposing the wait form wt through BeginInvoke.
 */
using System;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Lists 19 columns, and both callers pass exactly 19 values in this order: the fourth
        /// value (the new file number) fills calc_ind, the fifth fills job_name, and the seventh
        /// (the current DateTime ticks) fills date_ret.
        /// </summary>
        internal const string JobInsert = "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, run, notes, toolsn, date_start, date_end)";
        /// <summary>
        /// The five values are filetime, pressure, temperature, rtd and the formatted datetime
        /// text; suid is left to autoincrement.
        /// </summary>
        internal const string CalcInsert = "insert into calctable(filetime, pressure, temperature, rtd, datetime)";

        internal static void SetInsertCommand(System.Data.SQLite.SQLiteCommand command, string insertInto, params string[] values) {
            string[] names = new string[values.Length];
            // Clearing is needed because the same command object is reused for every row, and the
            // parameters left from the previous insert would otherwise remain attached.
            command.Parameters.Clear();
            for (int n = 0; n < values.Length; n++) {
                names[n] = "@p" + n;
                command.Parameters.AddWithValue(names[n], values[n]);
            }
            command.CommandText = insertInto + " values(" + string.Join(", ", names) + ")";
        }

        private sealed partial class ResampleTask {
            /// <summary>
            /// Resamples calctable between range.intStart and range.intEnd onto a grid of state.reSample
            /// seconds, and keeps readings outside that span at their own times. When state.newName
            /// is not empty, the result goes to a new data file with its own job row. Otherwise it
            /// replaces calctable in place.
            /// </summary>
            public void Run() {
                int resample;
                System.Collections.Generic.List<long> times;
                double slope, intercept, pressure, temperature, rtd, nextTime, nextValue, prevTime, prevValue;
                System.Data.SQLite.SQLiteDataReader reader;
                int newIndex, step, index, lower, upper;
                System.Action showError;
                ResampleErrorNotice notice;
                System.Action closeWait = null;
                System.Action disposeWait = null;
                try {
                    // A step that is not a whole number throws here, before any table is touched,
                    // and ends up in the catch below.
                    resample = System.Convert.ToInt32(state.reSample);
                    times = new System.Collections.Generic.List<long>();
                    slope = 0.0;
                    intercept = 0.0;
                    pressure = 0.0;
                    temperature = 0.0;
                    rtd = 0.0;
                    nextTime = 0.0;
                    nextValue = 0.0;
                    prevTime = 0.0;
                    prevValue = 0.0;
                    // The whole table is loaded into memory first because the in-place branch
                    // drops calctable, and the new-file branch closes this connection, before any
                    // row is written back.
                    state.mycommand1.CommandText = "select * from calctable";
                    reader = state.mycommand1.ExecuteReader();
                    state.dt1 = new System.Data.DataTable();
                    state.dt1.Load(reader);
                    reader.Close();
                    reader.Dispose();
                    // Only an empty newName means in place; any other name, including one made
                    // only of spaces, creates a new file.
                    if (state.newName != "") {
                        newIndex = Dashboard_Professional.MainForm.curDirMaxDataCount();
                        state.mycommand.CommandText = "begin transaction";
                        state.mycommand.ExecuteNonQuery();
                        // Copies the job row in state.dt and changes only the data file number,
                        // the name and the retrieval time; the job insert is committed on
                        // database.db before the new file exists.
                        SetInsertCommand(state.mycommand, JobInsert,
                            state.dt.Rows[0].ItemArray[1].ToString(),
                            state.dt.Rows[0].ItemArray[2].ToString(),
                            state.dt.Rows[0].ItemArray[3].ToString(),
                            newIndex.ToString(),
                            state.newName,
                            state.dt.Rows[0].ItemArray[6].ToString(),
                            System.DateTime.Now.Ticks.ToString(),
                            state.dt.Rows[0].ItemArray[8].ToString(),
                            state.dt.Rows[0].ItemArray[9].ToString(),
                            state.dt.Rows[0].ItemArray[10].ToString(),
                            state.dt.Rows[0].ItemArray[11].ToString(),
                            state.dt.Rows[0].ItemArray[12].ToString(),
                            state.dt.Rows[0].ItemArray[13].ToString(),
                            state.dt.Rows[0].ItemArray[14].ToString(),
                            state.dt.Rows[0].ItemArray[15].ToString(),
                            state.dt.Rows[0].ItemArray[16].ToString(),
                            state.dt.Rows[0].ItemArray[17].ToString(),
                            state.dt.Rows[0].ItemArray[18].ToString(),
                            state.dt.Rows[0].ItemArray[19].ToString());
                        state.mycommand.ExecuteNonQuery();
                        state.mycommand.CommandText = "commit";
                        state.mycommand.ExecuteNonQuery();
                        // From here state.cnn1 and state.mycommand1 are replaced, so after Run
                        // they refer to the new file, not the one that was read.
                        state.cnn1.Close();
                        System.Data.SQLite.SQLiteConnection.CreateFile(Dashboard_Professional.MainForm.cur_dir + "data\\" + newIndex);
                        state.cnn1 = new System.Data.SQLite.SQLiteConnection(("Data Source=" + Dashboard_Professional.MainForm.cur_dir + "data\\") + newIndex);
                        state.cnn1.Open();
                        state.mycommand1 = new System.Data.SQLite.SQLiteCommand((state.cnn1));
                        state.mycommand1.CommandText = "begin transaction";
                        state.mycommand1.ExecuteNonQuery();
                        state.mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                        state.mycommand1.ExecuteNonQuery();
                        // The new file gets an empty smooth table and a calctable with the same
                        // layout as the source, so column positions 1 to 4 stay filetime,
                        // pressure, temperature and rtd.
                        state.mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, " + "temperature real, rtd real, datetime text)";
                        state.mycommand1.ExecuteNonQuery();
                    }
                    else {
                        // Drop, recreate and every later insert share one transaction, so the old
                        // rows disappear only when the final commit succeeds.
                        state.mycommand1.CommandText = "begin transaction";
                        state.mycommand1.ExecuteNonQuery();
                        state.mycommand1.CommandText = "drop table calctable";
                        state.mycommand1.ExecuteNonQuery();
                        state.mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, " + "temperature real, rtd real, datetime text)";
                        state.mycommand1.ExecuteNonQuery();
                    }
                    times.Clear();
                    state.i = 0;
                    for (; state.i < state.dt1.Rows.Count; state.i++) {
                        // First part of the target times: every reading at or before intStart
                        // keeps its own filetime, taken in table order.
                        if ((System.Convert.ToInt64(state.dt1.Rows[state.i].ItemArray[1]) > range.intStart) == false) times.Add(System.Convert.ToInt64(state.dt1.Rows[state.i].ItemArray[1]));
                    }
                    // The grid starts one step after the last kept reading, not at intStart. For
                    // example, with a last kept time of 100, a step of 10 and intEnd 135, it adds
                    // 110, 120 and 130. If no reading lies at or before intStart, times[-1] throws
                    // and the catch reports it.
                    step = 1;
                    state.i = (times.Count - 1);
                    // Because this is a do-while, one grid point is always added, even when it
                    // already lies at or past intEnd.
                    do {
                        times.Add(times[state.i] + step * resample);
                        step++;
                    }
                    while ((times[state.i] + step * resample) < range.intEnd);
                    state.i = 0;
                    for (; state.i < state.dt1.Rows.Count; state.i++) {
                        // Last part: every reading at or after intEnd keeps its own time, so the
                        // target list is ordered only if the rows ascend by filetime.
                        if ((System.Convert.ToInt64(state.dt1.Rows[state.i].ItemArray[1]) < range.intEnd) == false) times.Add(System.Convert.ToInt64(state.dt1.Rows[state.i].ItemArray[1]));
                    }
                    lower = 0;
                    upper = 0;
                    state.i = 0;
                    index = 0;
                    // For each target time, the walk below brackets it among the source rows. The
                    // search starts at the lower row found for the previous target (kept in
                    // state.i), so it does not rescan from row 0.
                    for (; index < times.Count; index++) {
                        lower = state.i;
                        upper = state.i;
                        // These four walks leave lower at the first row later than the target and
                        // upper at the last row earlier than it, each clamped to the table ends.
                        // The two steps after them then turn that into lower = last row at or
                        // before the target and upper = first row at or after it.
                        if ((System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]) < times[index]) == false) while (((System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]) >= times[index]) && (lower != 0))) if ((lower - 1 < 0) == false) lower--;
                        if ((System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]) > times[index]) == false) while (((System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]) <= times[index]) && ((lower != (state.dt1.Rows.Count - 1))))) if ((lower + 1) < state.dt1.Rows.Count) lower++;
                        if ((System.Convert.ToInt64(state.dt1.Rows[upper].ItemArray[1]) > times[index]) == false) while (((System.Convert.ToInt64(state.dt1.Rows[upper].ItemArray[1]) <= times[index]) && ((upper != (state.dt1.Rows.Count - 1))))) if ((upper + 1) < state.dt1.Rows.Count) upper++;
                        if ((System.Convert.ToInt64(state.dt1.Rows[upper].ItemArray[1]) < times[index]) == false) while (((System.Convert.ToInt64(state.dt1.Rows[upper].ItemArray[1]) >= times[index]) && (upper != 0))) if ((upper - 1 < 0) == false) upper--;
                        // Example with row times 0, 10, 20, 30: for target 15, lower ends at 2 and
                        // upper at 1, so these steps give lower 1 (time 10) and upper 2 (time 20).
                        // For target 20, both end at row 2.
                        if ((lower - 1 < 0) == false) lower--;
                        if ((upper + 1) < state.dt1.Rows.Count) upper++;
                        state.i = lower;
                        // An exact hit copies the stored values, while the datetime text is
                        // rebuilt from filetime.
                        if ((System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]) == times[index])) {
                            SetInsertCommand(state.mycommand1, CalcInsert,
                                System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]).ToString(),
                                state.dt1.Rows[lower].ItemArray[2].ToString(),
                                state.dt1.Rows[lower].ItemArray[3].ToString(),
                                state.dt1.Rows[lower].ItemArray[4].ToString(),
                                System.DateTime.FromBinary(System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]) * 10000000).ToString((Dashboard_Professional.MainForm.date_frmt + " " + Dashboard_Professional.MainForm.time_frmt)));
                            state.mycommand1.ExecuteNonQuery();
                        }
                        else if (((times[index] > System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1])) && (times[index] < System.Convert.ToInt64(state.dt1.Rows[upper].ItemArray[1])))) {
                            prevTime = System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]);
                            nextTime = System.Convert.ToInt64(state.dt1.Rows[upper].ItemArray[1]);
                            prevValue = System.Convert.ToDouble(state.dt1.Rows[lower].ItemArray[2]);
                            nextValue = System.Convert.ToDouble(state.dt1.Rows[upper].ItemArray[2]);
                            slope = (nextValue - prevValue) / (nextTime - prevTime);
                            intercept = prevValue - slope * prevTime;
                            pressure = slope * times[index] + intercept;
                            prevValue = System.Convert.ToDouble(state.dt1.Rows[lower].ItemArray[3]);
                            nextValue = System.Convert.ToDouble(state.dt1.Rows[upper].ItemArray[3]);
                            slope = (nextValue - prevValue) / (nextTime - prevTime);
                            intercept = prevValue - slope * prevTime;
                            temperature = slope * times[index] + intercept;
                            prevValue = System.Convert.ToDouble(state.dt1.Rows[lower].ItemArray[4]);
                            nextValue = System.Convert.ToDouble(state.dt1.Rows[upper].ItemArray[4]);
                            slope = (nextValue - prevValue) / (nextTime - prevTime);
                            intercept = prevValue - slope * prevTime;
                            rtd = slope * times[index] + intercept;
                            SetInsertCommand(state.mycommand1, CalcInsert,
                                times[index].ToString(),
                                pressure.ToString(),
                                temperature.ToString(),
                                rtd.ToString(),
                                System.DateTime.FromBinary(times[index] * 10000000).ToString((Dashboard_Professional.MainForm.date_frmt + " " + Dashboard_Professional.MainForm.time_frmt)));
                            state.mycommand1.ExecuteNonQuery();
                        }
                        else {
                            // Reached when the target lies outside the bracket, as for a grid
                            // point past the last reading. With times 0 to 30 and target 35, lower
                            // is 2, so this copies row 3 unchanged, with its own time rather than
                            // the target time.
                            lower++;
                            SetInsertCommand(state.mycommand1, CalcInsert,
                                System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]).ToString(),
                                state.dt1.Rows[lower].ItemArray[2].ToString(),
                                state.dt1.Rows[lower].ItemArray[3].ToString(),
                                state.dt1.Rows[lower].ItemArray[4].ToString(),
                                System.DateTime.FromBinary(System.Convert.ToInt64(state.dt1.Rows[lower].ItemArray[1]) * 10000000).ToString((Dashboard_Professional.MainForm.date_frmt + " " + Dashboard_Professional.MainForm.time_frmt)));
                            state.mycommand1.ExecuteNonQuery();
                        }
                    }
                    // The one commit covers every row written above.
                    state.mycommand1.CommandText = "commit";
                    state.mycommand1.ExecuteNonQuery();
                }
                catch (System.Exception exception) {
                    // The message is shown with Invoke, before the wait form closes, and only when
                    // this runs off the form's thread.
                    showError = null;
                    notice = new ResampleErrorNotice();
                    notice.owner = this;
                    notice.state = state;
                    notice.range = range;
                    notice.ex = exception;
                    // InvokeRequired is true only when Run is not on the form's thread; the
                    // message box then runs on that thread, and Invoke blocks until it is
                    // dismissed.
                    if (form.InvokeRequired) {
                        if (showError == null) showError = new System.Action(notice.Show);
                        form.Invoke(showError);
                    }
                    // doAction is only ever cleared here; a successful run leaves it as it was.
                    state.doAction = false;
                }
                while (!wt.InvokeRequired) System.Threading.Thread.Sleep(10);
                if (wt.InvokeRequired) {
                    if (closeWait == null) closeWait = new System.Action(() => wt.Close());
                    // Close and Dispose are queued in that order on the wait form's thread, and
                    // Run returns without waiting for them.
                    wt.BeginInvoke(closeWait);
                    if (disposeWait == null) disposeWait = new System.Action(() => wt.Dispose());
                    wt.BeginInvoke(disposeWait);
                }
            }

            /// <summary>
            /// Carries the exception and the run's objects so the message box can be shown later
            /// through a parameterless Action.
            /// </summary>
            internal sealed class ResampleErrorNotice
            {
                public Dashboard_Professional.PlotForm.ResampleTask owner;
                public Dashboard_Professional.PlotForm.ResampleState state;
                public Dashboard_Professional.PlotForm.ResampleRange range;
                public System.Exception ex;
                public void Show() => System.Windows.Forms.MessageBox.Show(ex.Message, "Error - buttonDataResample_Click :(");
            }
        }

        private sealed partial class ResampleTask {
            /// <summary>
            /// Shared with the code that starts the run; Run replaces its connection and command
            /// when writing to a new file.
            /// </summary>
            public Dashboard_Professional.PlotForm.ResampleState state;
            public Dashboard_Professional.PlotForm.ResampleRange range;
            public Dashboard_Professional.PlotForm form;
            public WaitForm wt;
        }

        /// <summary>
        /// State of one resample run: the grid step as typed, the save-as name, and the commands
        /// and tables on database.db (mycommand, dt) and on the data file (cnn1, mycommand1, dt1).
        /// </summary>
        private sealed class ResampleState {
            public string reSample;
            public string newName;
            public bool doAction;
            /// <summary>
            /// Loop index kept on the object. In Run it also holds the lower bracket row between
            /// targets, so its value after a run is not a row count.
            /// </summary>
            public int i;
            public System.Data.SQLite.SQLiteCommand mycommand;
            public System.Data.DataTable dt;
            public System.Data.SQLite.SQLiteConnection cnn1;
            public System.Data.SQLite.SQLiteCommand mycommand1;
            public System.Data.DataTable dt1;
        }

        /// <summary>
        /// Bounds in filetime seconds. Readings at or before intStart and at or after intEnd keep
        /// their times; everything between is replaced by the grid.
        /// </summary>
        private sealed class ResampleRange {
            public long intStart;
            public long intEnd;
        }

        /// <summary>
        /// Only rows with filetime strictly between intStart and intEnd can be dropped.
        /// </summary>
        private sealed class PruneRange {
            public long intStart;
            public long intEnd;
        }

        private sealed class PruneSettings {
            /// <summary>
            /// How many consecutive small-change rows are dropped before one is kept; 0 keeps every
            /// row.
            /// </summary>
            public int skipSamples;
            /// <summary>
            /// A pressure change threshold that MainForm.convert_psi converts with MainForm.p_unit
            /// before it is compared with the stored pressure.
            /// </summary>
            public double pressDiff;
            /// <summary>
            /// Cleared when the prune fails.
            /// </summary>
            public bool doAction;
            /// <summary>
            /// An empty string means prune in place; any other value names the new data file.
            /// </summary>
            public string newName;
        }

        private sealed class PruneState {
            public int i;
            public System.Data.SQLite.SQLiteCommand mycommand;
            public System.Data.DataTable dt;
        }

        private sealed class PruneTask {
            public Dashboard_Professional.PlotForm.PruneState state;
            public Dashboard_Professional.PlotForm.PruneSettings settings;
            public Dashboard_Professional.PlotForm.PruneRange range;
            public WaitForm wt;
            public Dashboard_Professional.PlotForm form;

            /// <summary>
            /// Thins calctable in the data file named by the job row's fifth field. Inside the
            /// range, a row whose pressure differs from the row before it by less than the
            /// threshold may be dropped, and every other row is copied unchanged.
            /// </summary>
            public void Run() {
                System.Data.SQLite.SQLiteConnection connection;
                System.Data.SQLite.SQLiteCommand command;
                System.Data.SQLite.SQLiteDataReader reader;
                System.Data.DataTable table;
                int newIndex, skipped;
                System.Action showError;
                PruneErrorNotice notice;
                System.Action closeWait = null;
                System.Action disposeWait = null;
                try {
                    // Unlike ResampleTask, this opens its own connection to the data file, so none
                    // is shared with the caller.
                    connection = new System.Data.SQLite.SQLiteConnection(("Data Source=" + Dashboard_Professional.MainForm.cur_dir + "data\\") + state.dt.Rows[0].ItemArray[4]);
                    connection.Open();
                    command = new System.Data.SQLite.SQLiteCommand((connection));
                    command.CommandText = "select * from calctable";
                    reader = command.ExecuteReader();
                    table = new System.Data.DataTable();
                    table.Load(reader);
                    reader.Close();
                    reader.Dispose();
                    if (settings.newName != "") {
                        newIndex = Dashboard_Professional.MainForm.curDirMaxDataCount();
                        state.mycommand.CommandText = "begin transaction";
                        state.mycommand.ExecuteNonQuery();
                        SetInsertCommand(state.mycommand, JobInsert,
                            state.dt.Rows[0].ItemArray[1].ToString(),
                            state.dt.Rows[0].ItemArray[2].ToString(),
                            state.dt.Rows[0].ItemArray[3].ToString(),
                            newIndex.ToString(),
                            settings.newName,
                            state.dt.Rows[0].ItemArray[6].ToString(),
                            System.DateTime.Now.Ticks.ToString(),
                            state.dt.Rows[0].ItemArray[8].ToString(),
                            state.dt.Rows[0].ItemArray[9].ToString(),
                            state.dt.Rows[0].ItemArray[10].ToString(),
                            state.dt.Rows[0].ItemArray[11].ToString(),
                            state.dt.Rows[0].ItemArray[12].ToString(),
                            state.dt.Rows[0].ItemArray[13].ToString(),
                            state.dt.Rows[0].ItemArray[14].ToString(),
                            state.dt.Rows[0].ItemArray[15].ToString(),
                            state.dt.Rows[0].ItemArray[16].ToString(),
                            state.dt.Rows[0].ItemArray[17].ToString(),
                            state.dt.Rows[0].ItemArray[18].ToString(),
                            state.dt.Rows[0].ItemArray[19].ToString());
                        state.mycommand.ExecuteNonQuery();
                        state.mycommand.CommandText = "commit";
                        state.mycommand.ExecuteNonQuery();
                        // The source connection is closed only after its rows are in table; from
                        // here command writes to the new file.
                        connection.Close();
                        System.Data.SQLite.SQLiteConnection.CreateFile(Dashboard_Professional.MainForm.cur_dir + "data\\" + newIndex);
                        connection = new System.Data.SQLite.SQLiteConnection(("Data Source=" + Dashboard_Professional.MainForm.cur_dir + "data\\") + newIndex);
                        connection.Open();
                        command = new System.Data.SQLite.SQLiteCommand((connection));
                        command.CommandText = "begin transaction";
                        command.ExecuteNonQuery();
                        command.CommandText = "create table if not exists smooth(suid integer primary key)";
                        command.ExecuteNonQuery();
                        command.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, " + "temperature real, rtd real, datetime text)";
                        command.ExecuteNonQuery();
                    }
                    else {
                        // In place, drop and recreate run in the same transaction as the inserts,
                        // so the old rows are lost only when the final commit succeeds.
                        command.CommandText = "begin transaction";
                        command.ExecuteNonQuery();
                        command.CommandText = "drop table calctable";
                        command.ExecuteNonQuery();
                        command.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, filetime integer, pressure real, " + "temperature real, rtd real, datetime text)";
                        command.ExecuteNonQuery();
                    }
                    skipped = 0;
                    for (state.i = 0; state.i < table.Rows.Count; state.i++) {
                        // Row 0 is never compared, because it has no previous row; it falls
                        // through to the unconditional copy below.
                        if ((System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]) > range.intStart && System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]) < range.intEnd && state.i > 0)) {
                            // The change is measured against the previous source row, even if that
                            // row was dropped, so a slow drift never forces a row to be kept.
                            if ((System.Math.Abs(System.Convert.ToDouble(table.Rows[state.i].ItemArray[2]) - System.Convert.ToDouble(table.Rows[state.i - 1].ItemArray[2])) < Dashboard_Professional.MainForm.convert_psi(settings.pressDiff, 0, Dashboard_Professional.MainForm.p_unit))) {
                                // Example with skipSamples 2 and only small changes: the counter
                                // goes 0 to 1 and 1 to 2 with both rows dropped, then the third
                                // row is written and the counter resets, so one row in three is
                                // kept.
                                if ((skipped < settings.skipSamples) == false) {
                                    SetInsertCommand(command, CalcInsert,
                                        System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]).ToString(),
                                        table.Rows[state.i].ItemArray[2].ToString(),
                                        table.Rows[state.i].ItemArray[3].ToString(),
                                        table.Rows[state.i].ItemArray[4].ToString(),
                                        System.DateTime.FromBinary(System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]) * 10000000).ToString((Dashboard_Professional.MainForm.date_frmt + " " + Dashboard_Professional.MainForm.time_frmt)));
                                    command.ExecuteNonQuery();
                                    skipped = 0;
                                }
                                else {
                                    skipped++;
                                }
                            }
                            else {
                                // A large pressure change always keeps the row and restarts the
                                // skip count, so a jump is never dropped.
                                SetInsertCommand(command, CalcInsert,
                                    System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]).ToString(),
                                    table.Rows[state.i].ItemArray[2].ToString(),
                                    table.Rows[state.i].ItemArray[3].ToString(),
                                    table.Rows[state.i].ItemArray[4].ToString(),
                                    System.DateTime.FromBinary(System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]) * 10000000).ToString((Dashboard_Professional.MainForm.date_frmt + " " + Dashboard_Professional.MainForm.time_frmt)));
                                command.ExecuteNonQuery();
                                skipped = 0;
                            }
                        }
                        else {
                            // Rows outside the range and row 0 are copied, but the skip count is
                            // not reset, so a run of drops can continue across them.
                            SetInsertCommand(command, CalcInsert,
                                System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]).ToString(),
                                table.Rows[state.i].ItemArray[2].ToString(),
                                table.Rows[state.i].ItemArray[3].ToString(),
                                table.Rows[state.i].ItemArray[4].ToString(),
                                System.DateTime.FromBinary(System.Convert.ToInt64(table.Rows[state.i].ItemArray[1]) * 10000000).ToString((Dashboard_Professional.MainForm.date_frmt + " " + Dashboard_Professional.MainForm.time_frmt)));
                            command.ExecuteNonQuery();
                        }
                    }
                    // One commit covers every row written; the connection, command and table are
                    // then disposed.
                    command.CommandText = "commit";
                    command.ExecuteNonQuery();
                    connection.Close();
                    connection.Dispose();
                    command.Dispose();
                    table.Dispose();
                }
                catch (System.Exception exception) {
                    showError = null;
                    notice = new PruneErrorNotice();
                    notice.owner = this;
                    notice.state = state;
                    notice.settings = settings;
                    notice.range = range;
                    notice.ex = exception;
                    // As in ResampleTask, the message shows only when Run is off the form's
                    // thread, and the call blocks until it is dismissed.
                    if (form.InvokeRequired) {
                        if (showError == null) showError = new System.Action(notice.Show);
                        form.Invoke(showError);
                    }
                    // settings.doAction is only cleared here; a successful prune leaves it
                    // unchanged.
                    settings.doAction = false;
                }
                while (!wt.InvokeRequired) System.Threading.Thread.Sleep(10);
                if (wt.InvokeRequired) {
                    if (closeWait == null) closeWait = new System.Action(() => wt.Close());
                    wt.BeginInvoke(closeWait);
                    if (disposeWait == null) disposeWait = new System.Action(() => wt.Dispose());
                    wt.BeginInvoke(disposeWait);
                }
            }

            /// <summary>
            /// Holds the exception and the prune's objects so the message can be shown through a
            /// parameterless Action on the form's thread.
            /// </summary>
            internal sealed class PruneErrorNotice
            {
                public Dashboard_Professional.PlotForm.PruneTask owner;
                public Dashboard_Professional.PlotForm.PruneState state;
                public Dashboard_Professional.PlotForm.PruneSettings settings;
                public Dashboard_Professional.PlotForm.PruneRange range;
                public System.Exception ex;
                public void Show() => System.Windows.Forms.MessageBox.Show(ex.Message, "Error - buttonDataPrune_Click :(");
            }
        }
    }
}
