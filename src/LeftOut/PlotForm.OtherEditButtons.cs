/*
 * Four button handlers on the plot form edit the current job's readings. Those readings sit in a
 * calctable inside an SQLite file in MainForm.cur_dir's data folder, and the file is named by
 * column 4 of the job row held in this.dt. Each handler reads its settings from a dialog, shows a
 * wait form and queues the real work on the UI thread's dispatcher. The queued work loads the
 * readings into a DataTable and then rewrites calctable, either in place by dropping and
 * recreating it, or in a fresh numbered file that gets a matching new jobtable row written through
 * the shared this.mycommand. The crop and shift-pressure dialogs set the form's newName, and the
 * crop and both offset handlers read it to choose between those two outcomes. ExecuteWithValues
 * binds every insert and update to positional @p parameters, and errors raised inside the queued
 * work are posted as message boxes while the wait form closes either way.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Data.SQLite;
using System.Data;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {

        #region BUTTON ACTIONS
        /// <summary>
        /// Keeps only readings whose filetime lies in the dialog's inclusive range. When newName is
        /// empty, the current job's readings are replaced. Otherwise they go to a new data file
        /// under a new job row.
        /// </summary>
        private void buttonCrop_Click(object sender, EventArgs e)
        {
            // This outer try covers only the dialog, the wait form and the queuing. Once
            // BeginInvoke returns, its catch can no longer see anything the queued work does.
            try
            {
                // These three locals are filled by the crop dialog through out parameters, and the
                // lambda below captures them.
                bool doIt;
                Int64 intStart;
                Int64 intEnd;

                // The current newName goes into the dialog, and the dialog's own newName field is
                // read back on the next line.
                this.cropForm.ShowForm(out doIt, out intStart, out intEnd, this.newName);

                // newName is read back even when the dialog returns doIt false, so a name typed
                // there still carries into later offset handlers.
                this.newName = this.cropForm.newName;
                // When doIt is false nothing is queued and no database is touched. Only the
                // newName copy above takes effect.
                if (doIt)
                {

                    // Activates this form, then shows the wait form, which stays up until the two
                    // queued calls at the end of the lambda close it.
                    this.Activate();
                    // wt is captured by the lambda. It is closed and disposed from inside the
                    // queued work, not here.
                    WaitForm wt = new WaitForm();
                    wt.ShowForm();

                    // The queued work runs later on this same UI thread through its dispatcher,
                    // not on a worker thread. The click handler returns first, so the outer catch
                    // never sees exceptions thrown inside the lambda. The inner catch handles
                    // those instead.
                    Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                            new ThreadStart(() =>
                            {
                                #region Rearrange time
                                // Every failure inside the queued work lands in this try's catch,
                                // from the file open through the final commit.
                                try
                                {

                                    // The readings file is named by column 4 of the job row. That
                                    // is the slot the save-as-new insert fills with calc_ind, so a
                                    // job's calc_ind and its data file name stay equal.
                                    SQLiteConnection cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + this.dt.Rows[0].ItemArray[4].ToString());
                                    // The select below needs the calctable in this file. If it is
                                    // missing, the error goes to the inner catch before anything
                                    // is written.
                                    cnn1.Open();
                                    // This command is bound to the source connection. It serves
                                    // the read, and in the in-place branch it also serves every
                                    // write.
                                    SQLiteCommand mycommand1 = new SQLiteCommand(cnn1);

                                    // The bounds come straight from the dialog as filetime seconds
                                    // and are inclusive at both ends.
                                    mycommand1.CommandText = "select * from calctable where filetime >= " + intStart.ToString() + " and filetime <= " + intEnd.ToString();

                                    // Only readings inside the crop range come back, so rows
                                    // outside it are never loaded and disappear when the table is
                                    // rewritten.
                                    SQLiteDataReader reader = mycommand1.ExecuteReader();
                                    // This local dt holds the readings and shadows this.dt, which
                                    // holds the job row. Inside the lambda, plain dt means
                                    // readings and this.dt means job metadata.
                                    DataTable dt = new DataTable();
                                    // Columns load in calctable order: suid 0, filetime 1,
                                    // pressure 2, temperature 3, rtd 4, datetime 5. The index
                                    // numbers used further down depend on that order.
                                    dt.Load(reader);
                                    // The reader is closed before the connection is used for
                                    // writes or closed. The in-place branch drops calctable on
                                    // this same connection.
                                    reader.Close();
                                    reader.Dispose();

                                    // A non-empty newName means save as a new job. An empty one
                                    // means overwrite this job's readings in place.
                                    if (this.newName != "")
                                    {
                                        // The number is fetched once and reused as calc_ind in the
                                        // job row and as the new file's name, so both take the
                                        // same value.
                                        int maxData = MainForm.curDirMaxDataCount();

                                        // this.mycommand is a form-wide command used for jobtable,
                                        // which is a different database from the readings file
                                        // opened through cnn1.
                                        this.mycommand.CommandText = "begin transaction";
                                        this.mycommand.ExecuteNonQuery();

                                        // The new job row copies the source job's metadata except
                                        // calc_ind, job_name, date_ret and the date range.
                                        // date_ret is the current local time in ticks. date_start
                                        // and date_end are filetime seconds times 10,000,000 ticks
                                        // per second; for example, filetime 90 gives 900,000,000
                                        // ticks. They come from the first and last rows in the
                                        // order the query returned them. An empty crop range makes
                                        // dt.Rows[0] throw, and the inner catch reports it.
                                        PlotForm.ExecuteWithValues(this.mycommand, "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, run, notes, toolsn, date_start, date_end) values(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)",
                                                                        this.dt.Rows[0].ItemArray[1].ToString(),
                                                                        this.dt.Rows[0].ItemArray[2].ToString(),
                                                                        this.dt.Rows[0].ItemArray[3].ToString(),
                                                                        maxData.ToString(),
                                                                        this.newName,
                                                                        this.dt.Rows[0].ItemArray[6].ToString(),
                                                                        DateTime.Now.Ticks.ToString(),
                                                                        this.dt.Rows[0].ItemArray[8].ToString(),
                                                                        this.dt.Rows[0].ItemArray[9].ToString(),
                                                                        this.dt.Rows[0].ItemArray[10].ToString(),
                                                                        this.dt.Rows[0].ItemArray[11].ToString(),
                                                                        this.dt.Rows[0].ItemArray[12].ToString(),
                                                                        this.dt.Rows[0].ItemArray[13].ToString(),
                                                                        this.dt.Rows[0].ItemArray[14].ToString(),
                                                                        this.dt.Rows[0].ItemArray[15].ToString(),
                                                                        this.dt.Rows[0].ItemArray[16].ToString(),
                                                                        this.dt.Rows[0].ItemArray[17].ToString(),
                                                                        (Convert.ToInt64(dt.Rows[0].ItemArray[1]) * 10000000L).ToString(),
                                                                        (Convert.ToInt64(dt.Rows[dt.Rows.Count - 1].ItemArray[1]) * 10000000L).ToString());

                                        // The job row is committed on this.mycommand before any
                                        // reading is written to the new file. The two transactions
                                        // are separate.
                                        this.mycommand.CommandText = "commit";
                                        // After this commit the new job row exists even if writing
                                        // the new readings file later fails in the inner catch.
                                        this.mycommand.ExecuteNonQuery();

                                        // The kept rows are already in dt, so the source
                                        // connection can close before cnn1 is pointed at the new
                                        // file.
                                        cnn1.Close();

                                        // CreateFile leaves an empty file at this path, and would
                                        // empty a file already there. So maxData must not name a
                                        // file another job still uses. The new job row's calc_ind
                                        // is also maxData, which keeps the row and the file
                                        // paired.
                                        SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + maxData.ToString());

                                        // cnn1 now points to the freshly created, empty file named
                                        // by maxData.
                                        cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + maxData.ToString());
                                        // Opening the new file succeeds because CreateFile has
                                        // just made it.
                                        cnn1.Open();

                                        // A new command is needed because the old mycommand1 is
                                        // still bound to the source connection object that was
                                        // closed above.
                                        mycommand1 = new SQLiteCommand(cnn1);
                                        // One transaction around all the inserts makes SQLite
                                        // commit once instead of once per statement.
                                        mycommand1.CommandText = "begin transaction";
                                        // This transaction spans the table creation and every
                                        // insert, up to the single commit after the loop.
                                        mycommand1.ExecuteNonQuery();

                                        // Only newly created files get the smooth table. The
                                        // in-place branch leaves the existing file's other tables
                                        // as they are.
                                        mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                                        // In the new file this adds an empty smooth table that
                                        // holds only an suid key column.
                                        mycommand1.ExecuteNonQuery();
                                        mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                                    "filetime integer, " +
                                                                    "pressure real, " +
                                                                    "temperature real, " +
                                                                    "rtd real, " +
                                                                    "datetime text)";
                                        // A plain CREATE TABLE is enough here because CreateFile
                                        // has just left the file with no tables.
                                        mycommand1.ExecuteNonQuery();


                                    }
                                    else
                                    {
                                        // In the in-place branch the transaction opens on the same
                                        // source connection the readings were read from.
                                        mycommand1.CommandText = "begin transaction";
                                        mycommand1.ExecuteNonQuery();

                                        // Dropping is possible because every kept reading is
                                        // already held in dt. Dropping and recreating also clears
                                        // the autoincrement counter, so suid restarts at 1. The
                                        // drop, the create and the inserts sit in one transaction
                                        // and commit together.
                                        mycommand1.CommandText = "drop table calctable";
                                        // The drop runs inside the open transaction, so a failure
                                        // before the commit leaves the original readings table in
                                        // the file.
                                        mycommand1.ExecuteNonQuery();
                                        mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                                    "filetime integer, " +
                                                                    "pressure real, " +
                                                                    "temperature real, " +
                                                                    "rtd real, " +
                                                                    "datetime text)";
                                        // The recreated table has the same columns in the same
                                        // order as before, so the copied column indexes still line
                                        // up.
                                        mycommand1.ExecuteNonQuery();

                                    }
                                    // The loop counter is the form field i, not a local, and the
                                    // other handlers use the same field as their counter.
                                    for (this.i = 0; this.i < dt.Rows.Count; this.i++)
                                    {
                                        // Copies columns 1 to 5, filetime through datetime, as
                                        // text, and leaves suid to the autoincrement. SQLite's
                                        // integer and real column affinity turns numeric text back
                                        // into numbers; text that doesn't parse stays text.
                                        PlotForm.ExecuteWithValues(mycommand1, "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@p0, @p1, @p2, @p3, @p4)",
                                                    dt.Rows[this.i].ItemArray[1].ToString(),
                                                    dt.Rows[this.i].ItemArray[2].ToString(),
                                                    dt.Rows[this.i].ItemArray[3].ToString(),
                                                    dt.Rows[this.i].ItemArray[4].ToString(),
                                                    dt.Rows[this.i].ItemArray[5].ToString());
                                    }

                                    // This single commit makes the table creation or recreation
                                    // and every insert permanent together.
                                    mycommand1.CommandText = "commit";
                                    mycommand1.ExecuteNonQuery();

                                    // The connection is closed before it is disposed, and the
                                    // command is disposed last.
                                    cnn1.Close();
                                    cnn1.Dispose();
                                    mycommand1.Dispose();



                                    // The readings table is released only after every row has been
                                    // copied into the database.
                                    dt.Dispose();

                                }
                                catch (Exception ex)
                                {
                                    // The message is posted to the form's queue rather than shown
                                    // inline. The wait form is still closed by the lines after the
                                    // catch.
                                    this.BeginInvoke((Action)(() => MessageBox.Show(ex.Message, "Error - buttonCrop_Click :(")));
                                    // After a failure doAction is set to false. Nothing in these
                                    // handlers reads it.
                                    this.doAction = false;
                                }

                                #endregion

                                // Close is queued before Dispose on the wait form, so they run in
                                // that order. Both run whether the work succeeded or ended in the
                                // catch.
                                wt.BeginInvoke((Action)(() => wt.Close()));
                                // These two calls are queued on the wait form itself, so they run
                                // after the current dispatcher work has finished.
                                wt.BeginInvoke((Action)(() => wt.Dispose()));
                            }));

                }
            }
            catch (Exception ex)
            {
                // The title suffix names the handler, which tells apart the same message shown
                // from the other buttons.
                MessageBox.Show(ex.Message, "Error - buttonCrop_Click :(");
            }
        }

        /// <summary>
        /// Rescales pressures between the chart's start and end rows and passes other rows through.
        /// The result replaces the current readings, or goes to a new job when newName is set.
        /// </summary>
        private void buttonDataPOffset_Click(object sender, EventArgs e)
        {
            // As in the crop handler, this catch sees only failures from the dialog, from the
            // chart row reads below and from queuing.
            try
            {
                bool doIt;


                // manScale multiplies each pressure in range before avgPress is added. No newName
                // comes back from this dialog.
                this.dataPOffsetForm.ShowForm(out doIt, out double manScale);

                // A false doIt skips everything, including the three chart reads below.
                if (doIt)
                {
                    // Activates this form and shows the wait form, which the queued work closes
                    // when it finishes.
                    this.Activate();
                    WaitForm wt = new WaitForm();
                    wt.ShowForm();

                    // avgPress is the pressure of the single row just after the start row, not a
                    // mean over the span. There must be a row after start. If start is the last
                    // row, this index throws before any work is queued, and the outer catch
                    // reports it.
                    double avgPress = Convert.ToDouble(this.curve.DynamicTable.Rows[this.curve.start.Position.Y + 1].ItemArray[2].ToString());
                    // Column 1 of a chart row is its filetime, read as text and parsed to Int64.
                    // Text that doesn't parse throws into the outer catch.
                    Int64 intStart = Convert.ToInt64(this.curve.DynamicTable.Rows[this.curve.start.Position.Y].ItemArray[1].ToString());
                    // The rows at the chart's start and end positions give inclusive filetime
                    // bounds. If the end row's filetime is below the start row's, no reading falls
                    // in range and no pressure changes.
                    Int64 intEnd = Convert.ToInt64(this.curve.DynamicTable.Rows[this.curve.end.Position.Y].ItemArray[1].ToString());

                    // The chart values are read before queuing and captured by value. Later chart
                    // edits don't change them.
                    Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                            new ThreadStart(() =>
                            {
                                #region Rearrange time
                                // All database work below reports through this catch and never
                                // through the outer one.
                                try
                                {

                                    // The readings file comes from the same job row column as in
                                    // the crop handler.
                                    SQLiteConnection cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + this.dt.Rows[0].ItemArray[4].ToString());
                                    cnn1.Open();
                                    SQLiteCommand mycommand1 = new SQLiteCommand(cnn1);

                                    // Every reading is loaded here, and the range test happens
                                    // later in the insert loop. This is why rows outside the range
                                    // survive.
                                    mycommand1.CommandText = "select * from calctable";
                                    // The reader is opened on cnn1 and has to be closed before
                                    // cnn1 is closed or written to.
                                    SQLiteDataReader reader = mycommand1.ExecuteReader();
                                    DataTable dt = new DataTable();
                                    dt.Load(reader);
                                    reader.Close();
                                    // Disposing the reader releases the statement, which the drop
                                    // in the in-place branch needs.
                                    reader.Dispose();

                                    // This dialog never sets newName. It holds whatever the crop
                                    // or shift-pressure dialog last left, so a name given there
                                    // makes this handler save a new job as well.
                                    if (this.newName != "")
                                    {
                                        // The number is reused for the new row's calc_ind and as
                                        // the new file's name.
                                        int maxData = MainForm.curDirMaxDataCount();

                                        // The job row insert runs on the form's jobtable command
                                        // in its own transaction.
                                        this.mycommand.CommandText = "begin transaction";
                                        this.mycommand.ExecuteNonQuery();

                                        // date_start and date_end are copied unchanged because
                                        // every reading is kept, only rescaled.
                                        PlotForm.ExecuteWithValues(this.mycommand, "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, run, notes, toolsn, date_start, date_end) values(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)",
                                                                        this.dt.Rows[0].ItemArray[1].ToString(),
                                                                        this.dt.Rows[0].ItemArray[2].ToString(),
                                                                        this.dt.Rows[0].ItemArray[3].ToString(),
                                                                        maxData.ToString(),
                                                                        this.newName,
                                                                        this.dt.Rows[0].ItemArray[6].ToString(),
                                                                        DateTime.Now.Ticks.ToString(),
                                                                        this.dt.Rows[0].ItemArray[8].ToString(),
                                                                        this.dt.Rows[0].ItemArray[9].ToString(),
                                                                        this.dt.Rows[0].ItemArray[10].ToString(),
                                                                        this.dt.Rows[0].ItemArray[11].ToString(),
                                                                        this.dt.Rows[0].ItemArray[12].ToString(),
                                                                        this.dt.Rows[0].ItemArray[13].ToString(),
                                                                        this.dt.Rows[0].ItemArray[14].ToString(),
                                                                        this.dt.Rows[0].ItemArray[15].ToString(),
                                                                        this.dt.Rows[0].ItemArray[16].ToString(),
                                                                        this.dt.Rows[0].ItemArray[17].ToString(),
                                                                        this.dt.Rows[0].ItemArray[18].ToString(),
                                                                        this.dt.Rows[0].ItemArray[19].ToString());

                                        // From this commit on, the new job row exists whether or
                                        // not the readings file below gets written.
                                        this.mycommand.CommandText = "commit";
                                        this.mycommand.ExecuteNonQuery();

                                        // The source file can be closed now because all of its
                                        // readings are already in dt.
                                        cnn1.Close();

                                        // CreateFile leaves an empty file at this path and
                                        // replaces any file already there.
                                        SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + maxData.ToString());

                                        // From here on cnn1 refers to the new file, and the
                                        // rewritten readings go there.
                                        cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + maxData.ToString());
                                        cnn1.Open();

                                        // The new command is bound to the new connection, because
                                        // the previous one still refers to the closed source
                                        // connection.
                                        mycommand1 = new SQLiteCommand(cnn1);
                                        mycommand1.CommandText = "begin transaction";
                                        // This transaction stays open through every insert and
                                        // ends at the commit after the loop.
                                        mycommand1.ExecuteNonQuery();

                                        // The new file gets the smooth table. An in-place rewrite
                                        // doesn't create one.
                                        mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                                        mycommand1.ExecuteNonQuery();
                                        mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                                    "filetime integer, " +
                                                                    "pressure real, " +
                                                                    "temperature real, " +
                                                                    "rtd real, " +
                                                                    "datetime text)";
                                        // The table is created without IF NOT EXISTS, which is
                                        // enough because the file is brand new.
                                        mycommand1.ExecuteNonQuery();


                                    }
                                    else
                                    {
                                        // The in-place transaction runs on the source connection,
                                        // now free after the reader was closed.
                                        mycommand1.CommandText = "begin transaction";
                                        mycommand1.ExecuteNonQuery();

                                        // Dropping is possible because every reading is already
                                        // held in dt. The drop only takes effect at the commit.
                                        mycommand1.CommandText = "drop table calctable";
                                        mycommand1.ExecuteNonQuery();
                                        mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                                    "filetime integer, " +
                                                                    "pressure real, " +
                                                                    "temperature real, " +
                                                                    "rtd real, " +
                                                                    "datetime text)";
                                        // The recreated calctable restarts suid at 1 because its
                                        // autoincrement counter went with the dropped table.
                                        mycommand1.ExecuteNonQuery();

                                    }
                                    // Every loaded reading is written back. The branch below
                                    // changes only the pressure of rows in range.
                                    for (this.i = 0; this.i < dt.Rows.Count; this.i++)
                                    {
                                        // The bounds are inclusive. For example, pressure 10 with
                                        // manScale 2 and avgPress 1000 becomes 10*2+1000 = 1020.
                                        // Both branches rebuild the datetime text from filetime
                                        // times 10,000,000 through DateTime.FromBinary, using
                                        // MainForm.date_frmt and time_frmt, so every row's stored
                                        // datetime text is regenerated, for example filetime 90 as
                                        // 900,000,000 ticks.
                                        if (Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) >= intStart && Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) <= intEnd)
                                            PlotForm.ExecuteWithValues(mycommand1, "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@p0, @p1, @p2, @p3, @p4)",
                                                Convert.ToInt64(dt.Rows[this.i].ItemArray[1]).ToString(),
                                                ((Convert.ToDouble(dt.Rows[this.i].ItemArray[2]) * manScale) + avgPress).ToString(),
                                                dt.Rows[this.i].ItemArray[3].ToString(),
                                                dt.Rows[this.i].ItemArray[4].ToString(),
                                                DateTime.FromBinary(Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                                        else
                                            PlotForm.ExecuteWithValues(mycommand1, "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@p0, @p1, @p2, @p3, @p4)",
                                                Convert.ToInt64(dt.Rows[this.i].ItemArray[1]).ToString(),
                                                dt.Rows[this.i].ItemArray[2].ToString(),
                                                dt.Rows[this.i].ItemArray[3].ToString(),
                                                dt.Rows[this.i].ItemArray[4].ToString(),
                                                DateTime.FromBinary(Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                                    }


                                    // dt can be released before the commit because its values have
                                    // already been bound into the executed inserts.
                                    dt.Dispose();


                                    // This commit makes the recreated table and all the inserts
                                    // permanent in one step.
                                    mycommand1.CommandText = "commit";
                                    mycommand1.ExecuteNonQuery();



                                }
                                catch (Exception ex)
                                {

                                    // The message is posted to this form's queue. The wait form
                                    // lines after the catch still run.
                                    this.BeginInvoke((Action)(() => MessageBox.Show(ex.Message, "Error - buttonDataPOffset_Click :(")));
                                    // doAction is set to false on failure, in the same way as the
                                    // other handlers.
                                    this.doAction = false;
                                }
                                #endregion

                                // Close is queued before Dispose, so the wait form closes and then
                                // releases.
                                wt.BeginInvoke((Action)(() => wt.Close()));
                                wt.BeginInvoke((Action)(() => wt.Dispose()));
                            }));
                }

            }
            catch (Exception ex)
            {
                // This reports only errors raised before the work was queued, such as a chart row
                // index out of range.
                MessageBox.Show(ex.Message, "Error - buttonDataPOffset_Click :(");
            }

        }

        /// <summary>
        /// Rescales temperatures between the chart's start and end rows and passes other rows
        /// through. The result replaces the current readings, or goes to a new job when newName is
        /// set.
        /// </summary>
        private void buttonDataTOffset_Click(object sender, EventArgs e)
        {
            // This catch covers the dialog, the three chart reads and the queuing, and nothing
            // inside the lambda.
            try
            {
                bool doIt;


                // manScale scales the temperatures in range. This dialog doesn't return a newName
                // either.
                this.dataTOffsetForm.ShowForm(out doIt, out double manScale);

                if (doIt)
                {
                    this.Activate();
                    WaitForm wt = new WaitForm();
                    wt.ShowForm();

                    // The same single-row rule applies here, reading temperature from column 3 of
                    // the row after start.
                    double avgTemp = Convert.ToDouble(this.curve.DynamicTable.Rows[this.curve.start.Position.Y + 1].ItemArray[3].ToString());
                    // The start and end filetimes come from the chart's current start and end
                    // rows, the same as in the pressure handler.
                    Int64 intStart = Convert.ToInt64(this.curve.DynamicTable.Rows[this.curve.start.Position.Y].ItemArray[1].ToString());
                    // If the end filetime is below the start filetime, no reading is in range and
                    // every temperature passes through unchanged.
                    Int64 intEnd = Convert.ToInt64(this.curve.DynamicTable.Rows[this.curve.end.Position.Y].ItemArray[1].ToString());

                    // The work runs later on this same UI thread, after the click handler has
                    // returned.
                    Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                                                new ThreadStart(() =>
                                                                {
                                                                    #region Rearrange time
                                                                    // This catch handles all failures from the queued
                                                                    // database work.
                                                                    try
                                                                    {

                                                                        // The readings file is named by column 4 of the job
                                                                        // row in this.dt.
                                                                        SQLiteConnection cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + this.dt.Rows[0].ItemArray[4].ToString());
                                                                        cnn1.Open();
                                                                        SQLiteCommand mycommand1 = new SQLiteCommand(cnn1);

                                                                        // Every reading is loaded, and the range test is
                                                                        // applied per row in the loop.
                                                                        mycommand1.CommandText = "select * from calctable";
                                                                        SQLiteDataReader reader = mycommand1.ExecuteReader();
                                                                        DataTable dt = new DataTable();
                                                                        dt.Load(reader);
                                                                        reader.Close();
                                                                        reader.Dispose();

                                                                        // A newName left behind by the crop or
                                                                        // shift-pressure dialog sends these results to a new
                                                                        // job.
                                                                        if (this.newName != "")
                                                                        {
                                                                            // maxData names the new file and also fills the new
                                                                            // job row's calc_ind.
                                                                            int maxData = MainForm.curDirMaxDataCount();

                                                                            this.mycommand.CommandText = "begin transaction";
                                                                            this.mycommand.ExecuteNonQuery();

                                                                            // The date range is copied from source columns 18
                                                                            // and 19 unchanged, because the temperature rescale
                                                                            // keeps every reading.
                                                                            PlotForm.ExecuteWithValues(this.mycommand, "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, run, notes, toolsn, date_start, date_end) values(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)",
                                                                                                            this.dt.Rows[0].ItemArray[1].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[2].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[3].ToString(),
                                                                                                            maxData.ToString(),
                                                                                                            this.newName,
                                                                                                            this.dt.Rows[0].ItemArray[6].ToString(),
                                                                                                            DateTime.Now.Ticks.ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[8].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[9].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[10].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[11].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[12].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[13].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[14].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[15].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[16].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[17].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[18].ToString(),
                                                                                                            this.dt.Rows[0].ItemArray[19].ToString());

                                                                            // The job row is committed on its own, before the
                                                                            // new readings file exists.
                                                                            this.mycommand.CommandText = "commit";
                                                                            this.mycommand.ExecuteNonQuery();

                                                                            // The source data is fully in dt, so the source file
                                                                            // is no longer needed.
                                                                            cnn1.Close();

                                                                            // Creates or empties the file named by maxData.
                                                                            SQLiteConnection.CreateFile(MainForm.cur_dir + "data\\" + maxData.ToString());

                                                                            // cnn1 is reassigned to the new file, and mycommand1
                                                                            // is replaced to match.
                                                                            cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + maxData.ToString());
                                                                            cnn1.Open();

                                                                            mycommand1 = new SQLiteCommand(cnn1);
                                                                            // The new file's writes share a single transaction
                                                                            // that ends at the commit after the loop.
                                                                            mycommand1.CommandText = "begin transaction";
                                                                            mycommand1.ExecuteNonQuery();

                                                                            // Only this new-file branch adds the smooth table.
                                                                            mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                                                                            mycommand1.ExecuteNonQuery();
                                                                            // calctable is built with the column order the
                                                                            // loop's inserts expect.
                                                                            mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                                                                        "filetime integer, " +
                                                                                                        "pressure real, " +
                                                                                                        "temperature real, " +
                                                                                                        "rtd real, " +
                                                                                                        "datetime text)";
                                                                            mycommand1.ExecuteNonQuery();


                                                                        }
                                                                        else
                                                                        {
                                                                            // The in-place rewrite uses the original connection,
                                                                            // whose reader has already been closed.
                                                                            mycommand1.CommandText = "begin transaction";
                                                                            mycommand1.ExecuteNonQuery();

                                                                            // The old table disappears only when the transaction
                                                                            // commits, so a failed insert leaves it in the file.
                                                                            mycommand1.CommandText = "drop table calctable";
                                                                            mycommand1.ExecuteNonQuery();
                                                                            mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                                                                        "filetime integer, " +
                                                                                                        "pressure real, " +
                                                                                                        "temperature real, " +
                                                                                                        "rtd real, " +
                                                                                                        "datetime text)";
                                                                            // The recreated table restarts its suid numbering.
                                                                            mycommand1.ExecuteNonQuery();

                                                                        }
                                                                        // The form field i counts through every loaded
                                                                        // reading.
                                                                        for (this.i = 0; this.i < dt.Rows.Count; this.i++)
                                                                        {
                                                                            // In range, the temperature becomes
                                                                            // t*manScale+avgTemp, so 50 with manScale 0.5 and
                                                                            // avgTemp 20 gives 45. Pressure and rtd are copied
                                                                            // as text, and the datetime text is rebuilt from
                                                                            // filetime in both branches.
                                                                            if (Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) >= intStart && Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) <= intEnd)
                                                                                PlotForm.ExecuteWithValues(mycommand1, "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@p0, @p1, @p2, @p3, @p4)",
                                                                                    Convert.ToInt64(dt.Rows[this.i].ItemArray[1]).ToString(),
                                                                                    dt.Rows[this.i].ItemArray[2].ToString(),
                                                                                    ((Convert.ToDouble(dt.Rows[this.i].ItemArray[3]) * manScale) + avgTemp).ToString(),
                                                                                    dt.Rows[this.i].ItemArray[4].ToString(),
                                                                                    DateTime.FromBinary(Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                                                                            else
                                                                                PlotForm.ExecuteWithValues(mycommand1, "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@p0, @p1, @p2, @p3, @p4)",
                                                                                    Convert.ToInt64(dt.Rows[this.i].ItemArray[1]).ToString(),
                                                                                    dt.Rows[this.i].ItemArray[2].ToString(),
                                                                                    dt.Rows[this.i].ItemArray[3].ToString(),
                                                                                    dt.Rows[this.i].ItemArray[4].ToString(),
                                                                                    DateTime.FromBinary(Convert.ToInt64(dt.Rows[this.i].ItemArray[1]) * 10000000L).ToString(MainForm.date_frmt + " " + MainForm.time_frmt));
                                                                        }


                                                                        // The readings table is released before the commit,
                                                                        // after all inserts have executed.
                                                                        dt.Dispose();


                                                                        // Commits the rebuilt table and every row together.
                                                                        mycommand1.CommandText = "commit";
                                                                        mycommand1.ExecuteNonQuery();



                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // Posts the error to this form's message queue
                                                                        // instead of showing it inside the queued work.
                                                                        this.BeginInvoke((Action)(() => MessageBox.Show(ex.Message, "Error - buttonDataTOffset_Click :(")));
                                                                        // Marks doAction false when the queued work fails.
                                                                        this.doAction = false;
                                                                    }
                                                                    #endregion

                                    // These calls run in both cases, after success and after the
                                    // catch.
                                    wt.BeginInvoke((Action)(() => wt.Close()));
                                    wt.BeginInvoke((Action)(() => wt.Dispose()));
                                }));
                }

            }
            catch (Exception ex)
            {
                // Shown directly, because this catch runs inside the click handler itself.
                MessageBox.Show(ex.Message, "Error - buttonDataTOffset_Click :(");
            }

        }

        /// <summary>
        /// Adds the entered value to pressures inside the dialog's range. Then it updates the
        /// current job row and rewrites its readings; it never creates a new job.
        /// </summary>
        private void buttonShiftP_Click(object sender, EventArgs e)
        {
            // This catch reports only dialog and queuing failures. The shift itself is handled by
            // the inner catch.
            try
            {
                bool doIt;
                Int64 intStart;
                Int64 intEnd;

                // The dialog fills doIt and the inclusive filetime range, and receives the current
                // newName.
                this.shiftpressureForm.ShowForm(out doIt, out intStart, out intEnd, this.newName);

                // newName is kept on the form for the later offset handlers. This handler always
                // rewrites the current job whatever the name holds.
                this.newName = this.shiftpressureForm.newName;
                // A false doIt leaves both the job row and the readings as they were.
                if (doIt)
                {
                    // Activates this form, then shows the wait form that the queued work closes at
                    // its end.
                    this.Activate();
                    WaitForm wt = new WaitForm();
                    wt.ShowForm();

                    // The shift runs later on the UI thread's dispatcher, after the dialog and the
                    // click handler have finished.
                    Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                        new ThreadStart(() =>
                        {
                            #region Rearrange time
                            // Failures anywhere below, including parsing the shift value, end in
                            // this catch.
                            try
                            {
                                // This connection is used for both reading and rewriting the
                                // current job's readings file.
                                SQLiteConnection cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + this.dt.Rows[0].ItemArray[4].ToString());

                                cnn1.Open();
                                SQLiteCommand mycommand1 = new SQLiteCommand(cnn1);
                                // Every reading is loaded, and the range test is applied while
                                // copying into dt_temp.
                                mycommand1.CommandText = "select * from calctable";
                                SQLiteDataReader reader = mycommand1.ExecuteReader();

                                // dt holds calctable's columns with suid at 0, so the copy below
                                // starts at column 1.
                                DataTable dt = new DataTable();
                                dt.Load(reader);
                                reader.Close();
                                // The reader is closed, so cnn1 is free for the drop and the
                                // inserts later on.
                                reader.Dispose();

                                // Columns added without a type are string columns, so dt_temp
                                // holds text. The values become numbers again only through SQLite
                                // column affinity on insert.
                                DataTable dt_temp = new DataTable();
                                // filetime becomes column 0 of dt_temp, one position lower than in
                                // dt.
                                dt_temp.Columns.Add("filetime");
                                dt_temp.Columns.Add("pressure");
                                dt_temp.Columns.Add("temperature");
                                // This column receives column 4 of the readings, the rtd value.
                                dt_temp.Columns.Add("depo_dt");
                                dt_temp.Columns.Add("datetime");

                                // The value is read from the dialog's text box only when the work
                                // runs. Text that isn't a number throws here, before any write, so
                                // both databases stay as they were.
                                double shiftval = Convert.ToDouble(this.shiftpressureForm.textBox1.Text);

                                // A local counter is used here, while the rewrite loop below uses
                                // the form field i.
                                for (int iii = 0; iii < dt.Rows.Count; iii++)
                                {
                                    // The range is inclusive at both ends, and only pressure
                                    // changes. For example, 2000.25 with shiftval -3.5 gives
                                    // 1996.75.
                                    if(Convert.ToInt64(dt.Rows[iii].ItemArray[1]) >= intStart && Convert.ToInt64(dt.Rows[iii].ItemArray[1]) <= intEnd)
                                    dt_temp.Rows.Add(dt.Rows[iii].ItemArray[1],
                                        (Convert.ToDouble(dt.Rows[iii].ItemArray[2]) + shiftval).ToString(),
                                        dt.Rows[iii].ItemArray[3],
                                        dt.Rows[iii].ItemArray[4],
                                        dt.Rows[iii].ItemArray[5]);
                                    else
                                        dt_temp.Rows.Add(dt.Rows[iii].ItemArray[1],
                                        dt.Rows[iii].ItemArray[2],
                                        dt.Rows[iii].ItemArray[3],
                                        dt.Rows[iii].ItemArray[4],
                                        dt.Rows[iii].ItemArray[5]);
                                }
                                // dt is released once every reading has been copied into dt_temp.
                                dt.Dispose();


                                // The job row update runs in its own transaction on the form's
                                // jobtable command, separate from the readings file.
                                this.mycommand.CommandText = "begin transaction";
                                this.mycommand.ExecuteNonQuery();

                                // job_size becomes the reading count, and date_end becomes the
                                // last row's filetime in ticks. An empty dt_temp makes the index
                                // -1, which throws here.
                                PlotForm.ExecuteWithValues(this.mycommand, "update jobtable set job_size = @p0, date_end = @p1, mod_ind = True where jobuid = @p2",
                                                            dt_temp.Rows.Count,
                                                            Convert.ToInt64(dt_temp.Rows[dt_temp.Rows.Count - 1].ItemArray[0]) * 10000000L,
                                                            this.dt.Rows[0].ItemArray[0]);

                                // This commit happens before the readings are rewritten, so the
                                // row already carries the new size if the rewrite later fails.
                                this.mycommand.CommandText = "commit";
                                this.mycommand.ExecuteNonQuery();

                                this.dt.Rows[0].ItemArray[19] = true;
                                // The title becomes column 7 of the job row followed by a modified
                                // marker.
                                this.Text = this.dt.Rows[0].ItemArray[7].ToString() + " +++modified";


                                // The new command reuses cnn1, which is still open on the job's
                                // own readings file.
                                mycommand1 = new SQLiteCommand(cnn1);

                                // The drop, the create and all inserts commit together at the end.
                                mycommand1.CommandText = "begin transaction";
                                mycommand1.ExecuteNonQuery();

                                // Dropping is possible because the shifted rows are held in
                                // dt_temp.
                                mycommand1.CommandText = "drop table calctable";
                                mycommand1.ExecuteNonQuery();

                                // The in-place rewrite here also creates the smooth table if the
                                // file lacks it.
                                mycommand1.CommandText = "create table if not exists smooth(suid integer primary key)";
                                mycommand1.ExecuteNonQuery();
                                mycommand1.CommandText = "CREATE TABLE calctable(suid integer primary key autoincrement, " +
                                                            "filetime integer, " +
                                                            "pressure real, " +
                                                            "temperature real, " +
                                                            "rtd real, " +
                                                            "datetime text)";
                                // The recreated table's column order matches the insert below.
                                mycommand1.ExecuteNonQuery();

                                // dt_temp column 0 is filetime, and columns 1 to 4 follow the
                                // order they were added above.
                                for (this.i = 0; this.i < dt_temp.Rows.Count; this.i++)
                                {
                                    // filetime goes through Int64 and back to text, so a
                                    // non-integer filetime throws. The other fields pass as the
                                    // stored text.
                                    PlotForm.ExecuteWithValues(mycommand1, "insert into calctable(filetime, pressure, temperature, rtd, datetime) values(@p0, @p1, @p2, @p3, @p4)",
                                                Convert.ToInt64(dt_temp.Rows[this.i].ItemArray[0]).ToString(),
                                                dt_temp.Rows[i].ItemArray[1].ToString(),
                                                dt_temp.Rows[i].ItemArray[2].ToString(),
                                                dt_temp.Rows[i].ItemArray[3].ToString(),
                                                dt_temp.Rows[i].ItemArray[4].ToString());
                                }

                                // Commits the recreated table and every shifted row together.
                                mycommand1.CommandText = "commit";
                                mycommand1.ExecuteNonQuery();

                                // The command is released and the connection closed only after the
                                // commit.
                                mycommand1.Dispose();
                                cnn1.Close(); 

                                // dt_temp is released last, after its rows are in the database.
                                dt_temp.Dispose(); 
                        }
                        catch (Exception ex)
                        {
                            // Errors are posted to this form's queue, and the wait form still
                            // closes below.
                            this.BeginInvoke((Action)(() => MessageBox.Show(ex.Message, "Error - buttonShiftP_Click :(")));
                            // doAction becomes false after a failed shift.
                            this.doAction = false;
                        }
                        #endregion

                        // Close, then Dispose, are queued on the wait form in that order.
                        wt.BeginInvoke((Action)(() => wt.Close()));
                        wt.BeginInvoke((Action)(() => wt.Dispose()));

                    }));

                }
            }
            catch(Exception ex)
            {
                // The title tells which button raised the error.
                MessageBox.Show(ex.Message, "Error - buttonShiftP_Click :(");
            }
        }
        #endregion

        private static int ExecuteWithValues(SQLiteCommand command, string commandText, params object[] values)
        {
            // The text is overwritten on every call because callers share one command across
            // several statements.
            command.CommandText = commandText;
            // Clears parameters left on a shared command by an earlier call, so they can't leak
            // into this statement.
            command.Parameters.Clear();
            // The value count has to match the placeholders in the text, because the parameter
            // names are made from the index.
            for (int k = 0; k < values.Length; k++)
                command.Parameters.AddWithValue("@p" + k.ToString(), values[k]);
            // Runs the statement inside whatever transaction the caller opened on this command's
            // connection.
            int result = command.ExecuteNonQuery();
            // Clears again so the next plain statement on the same command, such as commit, runs
            // with no leftover parameters.
            command.Parameters.Clear();
            // Callers here ignore this count. It stays available for statements like the update,
            // where it tells how many job rows matched.
            return result;
        }


    }
}
