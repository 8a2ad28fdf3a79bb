/*
 * Three PlotForm toolbar handlers that change one job's readings inside the interval marked by two
 * cursor annotations on chartLinear. Pruning thins samples through PruneTask. Cropping passes the
 * interval to MainFormActions.cropdata. Offsetting shifts target pressures by a value the user
 * enters, or by their mean difference from the reference dataset in grid tab 0. Each handler reads
 * the interval from the annotation tags, takes the job UID from a grid column name, loads its
 * jobtable row from database.db and picks the next free numeric suffix for a save-as name. A
 * PlotDialog then chooses between overwriting and saving as, the work runs on a background thread
 * behind a modal WaitForm, and a successful run ends with edit mode cancelled and the plot
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        #region "Methods"

        #region "Data Pruning"
        /// <summary>
        /// Collects the interval, a skip count and a minimum pressure difference, then hands them
        /// to PruneTask on a worker thread. Any exception, including a non-numeric entry in an
        /// input box, ends in the single message box shown by the catch below.
        /// </summary>
        private void buttonDataPrune_Click(object sender, EventArgs e)
        {
            try
            {
                // Zero stands for "cursor not placed", so a cursor whose tagged time is 0 is
                // treated as missing.
                long intStart = 0;
                long intEnd = 0;
                int i;
                for (i = 0; i < chartLinear.Annotations.Count; i++) //get interval start and end line cursor annotations
                {
                    // Only line annotations are checked for cursor tags. Their Tag text has the
                    // form name=value, and the part after the first '=' is parsed as a long, e.g.
                    // "IntervalStart=1234" gives 1234. A line annotation with no Tag throws here
                    // and lands in the outer catch.
                    if (chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        // The test uses Contains rather than equality, so any tag holding the word
                        // matches. If several cursors match, the last one in the collection wins.
                        if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                        {
                            intStart = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                        else if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                        {
                            intEnd = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                    }
                }
                // Both cursors must be present; whether start comes before end is not checked
                // here.
                if ((intStart != 0) && (intEnd != 0))
                {
                    bool doAction = false;
                    string newName = "";
                    string str_SkipSamples;
                    int skipSamples = 0;
                    string str_PressDiff;
                    double pressDiff = 0;
                    // Cancelling returns an empty string. That leaves skipSamples at 0, and the
                    // prune is then skipped without any message.
                    str_SkipSamples = Microsoft.VisualBasic.Interaction.InputBox("Number of samples to skip: ", "Prune data in interval.", "1");
                    if (str_SkipSamples != "")
                    {
                        skipSamples = Convert.ToInt32(str_SkipSamples);

                        // The prompt's unit label is the current pressure unit string with its
                        // last three characters removed, so the difference is typed in the display
                        // unit.
                        str_PressDiff = Microsoft.VisualBasic.Interaction.InputBox("Minimum difference for pruning (" + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length - 3, 3) + "): ", "Prune data in interval.", "");
                        if (str_PressDiff != "")
                        {
                            pressDiff = Convert.ToDouble(str_PressDiff);
                        }
                        // An empty entry and a typed 0 both reach this message. The method then
                        // continues, but the check below stops it.
                        if (pressDiff == 0)
                        {
                            MessageBox.Show("Please enter a valid difference.", "Error :(");
                        }
                    }
                    // Proceeds only when both the skip count and the difference are non-zero; a
                    // skip count of 0 drops out here silently.
                    if ((skipSamples != 0) && (pressDiff != 0))
                    {
                        // Job database in the folder held by MainForm.cur_dir. It stays open while
                        // the worker runs, because its command object is handed to PruneTask.
                        SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        sqlite_conn.Open();

                        string orgJobUID;
                        string[] str_splitName;
                        // The UID is the second '_'-separated part of the third column name in the
                        // selected tab's grid. A name without '_' throws IndexOutOfRangeException.
                        str_splitName = dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_');
                        orgJobUID = str_splitName[1]; //from column name

                        SQLiteCommand mycommand = new SQLiteCommand(sqlite_conn);
                        SQLiteDataReader mydr;
                        DataTable dt;

                        // dt holds the jobtable row for that UID. Column 5 is used below as the
                        // base job name, and the whole row goes to the worker. An unknown UID
                        // leaves dt empty, and Rows[0] then throws.
                        mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                        mycommand.Parameters.AddWithValue("@jobuid", orgJobUID);
                        mydr = mycommand.ExecuteReader();
                        dt = new DataTable();
                        dt.Load(mydr);
                        mydr.Close();
                        mydr.Dispose();
                        mycommand.Parameters.Clear();

                        //find existing PRUNE suffixes and increment PRUNE number by 1
                        int incrNum = 0;
                        // Matches names that start with the base name followed by _PRUNE. In SQL
                        // LIKE the underscore is itself a one-character wildcard.
                        mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                        mycommand.Parameters.AddWithValue("@jobname", dt.Rows[0].ItemArray[5].ToString() + "_PRUNE%");
                        SQLiteDataReader mydr1;
                        mydr1 = mycommand.ExecuteReader();
                        DataTable dt_1 = new DataTable();
                        dt_1.Load(mydr1);
                        mydr1.Close();
                        mydr1.Dispose();
                        mycommand.Parameters.Clear();
                        if (dt_1.Rows.Count > 0)
                        {
                            // The last returned name is split on "_PRUNE" and its final piece is
                            // parsed, e.g. "Run_PRUNE3" gives 3 and incrNum becomes 4; with no
                            // match incrNum becomes 1. A final piece that is not an integer
                            // throws.
                            incrNum = Convert.ToInt32(dt_1.Rows[dt_1.Rows.Count - 1].ItemArray[0].ToString().Split(new[] { "_PRUNE" }, StringSplitOptions.None)[dt_1.Rows[dt_1.Rows.Count - 1].ItemArray[0].ToString().Split(new[] { "_PRUNE" }, StringSplitOptions.None).Count() - 1]);
                        }
                        incrNum++;
                        dt_1.Dispose();

                        // custMsgBoxValue is a static shared with PlotDialog, so it is reset
                        // first. Dialog 8 sets it to 1 for saving over the job or 2 for save as;
                        // any other value, such as from closing the dialog, leaves doAction false.
                        PlotDialog.custMsgBoxValue = 0;
                        PlotDialog.custMsgBoxTitle = "Prune";
                        PlotDialog f = new PlotDialog(8); //get option save to db or save as
                        f.ShowDialog();
                        f.Dispose();
                        switch (PlotDialog.custMsgBoxValue)
                        {
                            case 1:
                                doAction = true;
                                break;
                            case 2: //Save as button selected
                                // The suggested name is the base name plus the next PRUNE number,
                                // e.g. "Run_PRUNE4". An empty answer cancels.
                                newName = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :", "Prune", dt.Rows[0].ItemArray[5].ToString() + "_PRUNE" + incrNum);
                                if (newName != "")
                                    doAction = true;
                                break;
                        }

                        if (doAction)
                        {
                            //start long job
                            WaitForm wf = new WaitForm("Pruning interval...", 0);
                            // PruneTask.Run thins the readings in place or, with a new name, into a new
                            // job; it leaves doAction false on failure and closes the wait form.
                            PruneSettings settings = new PruneSettings { skipSamples = skipSamples, pressDiff = pressDiff, doAction = doAction, newName = newName };
                            // The worker receives the open command, the job row, the interval and
                            // the settings object. Its result flag is read back from
                            // settings.doAction once the wait form closes.
                            Thread tt = new Thread(new PruneTask { state = new PruneState { mycommand = mycommand, dt = dt }, settings = settings, range = new PruneRange { intStart = intStart, intEnd = intEnd }, wt = wf, form = this }.Run);
                            // The worker thread uses MainForm.enCI for formatting and parsing,
                            // rather than the user's culture.
                            tt.CurrentCulture = MainForm.enCI;
                            tt.CurrentUICulture = MainForm.enCI;
                            tt.IsBackground = true;
                            tt.Start();
                            // ShowDialog blocks the UI thread until the wait form closes. If it
                            // closes while the worker is still running, the thread is aborted.
                            wf.ShowDialog();
                            if (tt.IsAlive)
                                tt.Abort();
                            doAction = settings.doAction;
                        }
                        string newUID = "";
                        // Only a successful save as creates a new job, whose UID is taken as the
                        // largest jobuid in jobtable. A failed query is swallowed and leaves
                        // newUID empty, which falls back to repopulating.
                        if ((newName != "") && (doAction == true)) //save as called
                        {
                            //now that job saved to file get new jobuid
                            try
                            {
                                mycommand.CommandText = "select max(jobuid) from jobtable";
                                newUID = mycommand.ExecuteScalar().ToString();
                            }
                            catch
                            { }
                        }

                        // The database is closed only after the worker has stopped, since the
                        // worker used mycommand on this connection.
                        sqlite_conn.Close();
                        sqlite_conn.Dispose();
                        mycommand.Dispose();
                        dt.Dispose();

                        if (doAction)
                        {
                            // Edit mode is left first. For a save as,
                            // removeDatasetToolStripMenuItem_Click runs before addtoplot loads the
                            // new UID; an in-place change calls repopulateAll instead.
                            buttonEditDataCancel_Click(sender, e);
                            if (newUID != "")
                            {
                                removeDatasetToolStripMenuItem_Click(sender, e);
                                addtoplot(newUID);
                            }
                            else
                                repopulateAll();
                        }
                    }                
                }
                else
                {
                    // Reached when either cursor is missing or has a tag value of 0.
                    MessageBox.Show("Please select interval start and end.", "Error - Invalid interval selection :(");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonDataPrune_Click :(");
            }
        }
        #endregion "Data Pruning"

        #region "Cropping"
        /// <summary>
        /// Uses the same interval, UID and suffix steps as pruning, but asks for no extra input.
        /// MainFormActions.cropdata does the work on a worker thread and may clear doAction through
        /// its ref parameter, which the code below treats as failure.
        /// </summary>
        private void buttonCrop_Click(object sender, EventArgs e)
        {
            try
            {
                long intStart = 0;
                long intEnd = 0;
                int i;
                for (i = 0; i < chartLinear.Annotations.Count; i++) //get interval start and end line cursor annotations
                {
                    if (chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                        {
                            intStart = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                        else if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                        {
                            intEnd = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                    }
                }
                if ((intStart != 0) && (intEnd != 0))
                {
                    //get increment value for suffix
                    int intSuffix = 0;                    
                    string orgJobUID;
                    string[] str_splitName;
                    // Same column-name rule as pruning: the UID is the second '_' part of the
                    // third column name.
                    str_splitName = dgv[tabControlDGV.SelectedIndex].Columns[2].Name.Split('_');
                    orgJobUID = str_splitName[1]; //from column name

                    bool doAction = false;
                    string newName = "";

                    SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    sqlite_conn.Open();
                    
                    SQLiteCommand mycommand;
                    mycommand = new SQLiteCommand(sqlite_conn);
                    SQLiteDataReader mydr;
                    DataTable dt;

                    mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                    mycommand.Parameters.AddWithValue("@jobuid", orgJobUID);
                    mydr = mycommand.ExecuteReader();
                    dt = new DataTable();
                    dt.Load(mydr);
                    mydr.Close();
                    mydr.Dispose();
                    mycommand.Parameters.Clear();

                    //find existing CROP suffixes and increment CROP number by 1
                    mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                    // Same suffix search with "_CROP", e.g. a last name of "Run_CROP2" makes
                    // intSuffix 3, and no match makes it 1.
                    mycommand.Parameters.AddWithValue("@jobname", dt.Rows[0].ItemArray[5].ToString() + "_CROP%");
                    SQLiteDataReader mydr_1;
                    mydr_1 = mycommand.ExecuteReader();
                    DataTable dt_1 = new DataTable();
                    dt_1.Load(mydr_1);
                    mydr_1.Close();
                    mydr_1.Dispose();
                    mycommand.Parameters.Clear();
                    if (dt_1.Rows.Count > 0)
                    {
                        intSuffix = Convert.ToInt32(dt_1.Rows[dt_1.Rows.Count - 1].ItemArray[0].ToString().Split(new[] { "_CROP" }, StringSplitOptions.None)[dt_1.Rows[dt_1.Rows.Count - 1].ItemArray[0].ToString().Split(new[] { "_CROP" }, StringSplitOptions.None).Count() - 1]);                        
                    }
                    intSuffix++;
                    dt_1.Dispose();

                    // The shared static is reset before dialog 8 is shown. A value of 1 overwrites
                    // the job; 2 asks for a new name, with the next CROP number suggested.
                    PlotDialog.custMsgBoxValue = 0;
                    PlotDialog.custMsgBoxTitle = "Crop";
                    PlotDialog f = new PlotDialog(8); //get option save to db or save as
                    f.ShowDialog();
                    f.Dispose();
                    switch (PlotDialog.custMsgBoxValue)
                    {
                        case 1:
                            doAction = true;
                            break;
                        case 2: //Save as button selected
                            newName = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :", "Crop", dt.Rows[0].ItemArray[5].ToString() + "_CROP" + intSuffix);
                            if (newName != "")
                                doAction = true;
                            break;
                    }

                    if (doAction)
                    {
                        WaitForm wf = new WaitForm("Cropping interval...", 0);
                        // The lambda captures the local doAction, so the value cropdata writes
                        // through ref is visible here after the thread ends.
                        Thread tt = new Thread(delegate()
                        {
                            // After cropdata returns, the worker spins until the wait form's
                            // handle exists. InvokeRequired is false before then and BeginInvoke
                            // would fail, so only then is the close posted to the UI thread.
                            MainFormActions.cropdata(intStart, intEnd, orgJobUID, dt, newName, ref doAction);
                            while (!wf.InvokeRequired) Thread.Sleep(10);
                            wf.BeginInvoke(new Action(() => wf.Close()));
                        });
                        tt.CurrentCulture = MainForm.enCI;
                        tt.CurrentUICulture = MainForm.enCI;
                        tt.IsBackground = true;
                        tt.Start();
                        wf.ShowDialog();
                        // The abort covers a wait form that was closed before the worker finished.
                        if (tt.IsAlive)
                            tt.Abort();
                    }
                    string newUID = "";
                    // The new UID is looked up as in pruning: the largest jobuid, with errors
                    // ignored.
                    if ((newName != "") && (doAction == true)) //save as called
                    {
                        //now that job saved to file get new jobuid
                        try
                        {
                            mycommand.CommandText = "select max(jobuid) from jobtable";
                            newUID = mycommand.ExecuteScalar().ToString();
                        }
                        catch
                        { }
                    }

                    sqlite_conn.Close();
                    sqlite_conn.Dispose();
                    mycommand.Dispose();
                    dt.Dispose();

                    // Refresh as in pruning: a saved copy replaces the dataset in the plot;
                    // otherwise everything is repopulated.
                    if (doAction)
                    {
                        buttonEditDataCancel_Click(sender, e);
                        if (newUID != "")
                        {
                            removeDatasetToolStripMenuItem_Click(sender, e);
                            addtoplot(newUID);
                        }
                        else
                            repopulateAll();
                    }
                }
                else
                {
                    MessageBox.Show("Please select interval start and end.", "Error - Invalid interval selection :(");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonCrop_Click :(");
            }
        }
        #endregion "Cropping"

        #region "Data Offset"
        /// <summary>
        /// Shifts target pressures in the interval. With one grid tab the user enters a gain and an
        /// offset. With several tabs, tab 0 is the reference, and the offset is the mean of
        /// reference-minus-target pressure over the interval, with the target linearly interpolated
        /// at each reference time.
        /// </summary>
        private void buttonDataPOffset_Click(object sender, EventArgs e)
        {
            try
            {
                long intStart = 0;
                long intEnd = 0;
                int i;
                for (i = 0; i < chartLinear.Annotations.Count; i++) //get interval start and end line cursor annotations
                {
                    if (chartLinear.Annotations[i].GetType().Name == "LineAnnotation")
                    {
                        if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalStart"))
                        {
                            intStart = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                        else if (chartLinear.Annotations[i].Tag.ToString().Contains("IntervalEnd"))
                        {
                            intEnd = Convert.ToInt64(chartLinear.Annotations[i].Tag.ToString().Split('=')[1]);
                        }
                    }
                }
                if ((intStart != 0) && (intEnd != 0))
                {
                    bool doAction = false;
                    bool doCalc = false;
                    string newName = "";
                    string orgJobUIDSource = ""; //reference UID here
                    string orgJobUIDTarget = ""; //target UID here
                    int intSuffix = 0; //increment value for suffix

                    // With several tabs the target is the selected tab, or tab 1 when tab 0 is
                    // selected, so the reference tab itself is not used as the target.
                    if (tabControlDGV.TabCount > 1)
                    {
                        i = tabControlDGV.SelectedIndex;
                        if (i == 0) i = 1;

                        string[] str_splitName;
                        str_splitName = dgv[i].Columns[2].Name.Split('_');
                        orgJobUIDTarget = str_splitName[1]; //from column name

                        str_splitName = dgv[0].Columns[2].Name.Split('_');
                        orgJobUIDSource = str_splitName[1]; //from column name
                    }
                    else
                    {
                        // A single tab is the target, and no source job is read.
                        string[] str_splitName;
                        str_splitName = dgv[0].Columns[2].Name.Split('_');
                        orgJobUIDTarget = str_splitName[1]; //from column name
                    }

                    SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    sqlite_conn.Open();
                    
                    SQLiteCommand mycommand;
                    mycommand = new SQLiteCommand(sqlite_conn);
                    DataTable dt_source = new DataTable();
                    // The reference row is looked up only in multi-tab mode; otherwise dt_source
                    // stays empty.
                    if (tabControlDGV.TabCount > 1)
                    {
                        mycommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                        mycommand.Parameters.AddWithValue("@jobuid", orgJobUIDSource);
                        mycommand.ExecuteNonQuery();

                        SQLiteDataReader mydr;
                        mydr = mycommand.ExecuteReader();
                        dt_source.Load(mydr);
                        mydr.Close();
                        mydr.Dispose();
                        mycommand.Parameters.Clear();
                    }

                    // The target row supplies the readings file name in column 4 and the base name
                    // in column 5.
                    mycommand.CommandText = "select * from jobtable where jobuid = @jobuid"; //from Column Name
                    mycommand.Parameters.AddWithValue("@jobuid", orgJobUIDTarget);
                    mycommand.ExecuteNonQuery();

                    SQLiteDataReader mydr_1;
                    mydr_1 = mycommand.ExecuteReader();
                    DataTable dt_target = new DataTable();
                    dt_target.Load(mydr_1);
                    mydr_1.Close();
                    mydr_1.Dispose();
                    mycommand.Parameters.Clear();


                    //if plotlinear only has master/reference then just offset all data in interval by avg pressure
                    //if plotlinear has more than one file then plot difference between two files
                    //and then interpolate to get master pressure
                    //create new data table "difference_data" that is interpolated time and interpolated press/temp

                    SQLiteConnection cnn_source = null;
                    SQLiteCommand mycommand_source = null;

                    if (tabControlDGV.TabCount > 1)
                    {
                        // Each job's readings are stored in a separate SQLite file under the data
                        // folder, named by column 4 of its jobtable row.
                        cnn_source = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt_source.Rows[0].ItemArray[4].ToString());
                        cnn_source.Open();
                        mycommand_source = new SQLiteCommand(cnn_source);
                    }
                    SQLiteConnection cnn_target = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + dt_target.Rows[0].ItemArray[4].ToString());
                    cnn_target.Open();
                    SQLiteCommand mycommand_target = new SQLiteCommand(cnn_target);
                    DataTable dt_1 = new DataTable();
                    if (tabControlDGV.TabCount > 1)
                    {
                        // The interval bounds are inlined as integers. Each row holds filetime,
                        // pressure and temperature, in that column order, which the indexing below
                        // depends on.
                        mycommand_source.CommandText = "select filetime, pressure, temperature from calctable where filetime >= " + intStart + " and filetime <= " + intEnd;
                        SQLiteDataReader mydr_2;
                        mydr_2 = mycommand_source.ExecuteReader();

                        dt_1.Load(mydr_2);
                        mydr_2.Close();
                        mydr_2.Dispose();
                        cnn_source.Close();
                        mycommand_source.Dispose();
                    }

                    mycommand_target.CommandText = "select filetime, pressure, temperature from calctable where filetime >= " + intStart + " and filetime <= " + intEnd;
                    SQLiteDataReader mydr1;
                    mydr1 = mycommand_target.ExecuteReader();

                    DataTable dt_2 = new DataTable();
                    dt_2.Load(mydr1);
                    mydr1.Close();
                    mydr1.Dispose();


                    // One entry per reference time: the reference minus the target, for both
                    // pressure and temperature.
                    List <diff_table> difference_data = new List<diff_table>(); //only for multiple file data
                   
                    if (tabControlDGV.TabCount > 1)
                    {
                        double p_m;       //result pressure value
                        double t_m;       //result temperature value
                        double[] q;     //coefficients (p and t)

                        double p_1;       //source pressure value
                        double t_1;       //source temperature value
                        double date_1;    //source date value

                        double p_2;       //target pressure value
                        double t_2;       //target temperature value
                        double date_2;    //target date value
                        int j = 0; //used for indexing data and deleted values

                        // Walks the reference rows, with the target rows treated as sorted by
                        // filetime. j keeps the lower bracket index from the previous pass, so
                        // each search starts near the last match.
                        for (i = 1; i < dt_1.Rows.Count; i++) //reference/source
                        {
                            diff_table difference_table = new diff_table();
                            if (j < dt_2.Rows.Count)
                            {
                                // downindex and upindex start at j and move until they straddle
                                // the reference time t. Each ends one step too far, which the
                                // single steps further down undo.
                                int downindex = j;
                                int upindex = j;
                                if (Convert.ToDouble(dt_2.Rows[downindex].ItemArray[0]) >= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]))
                                    while (Convert.ToDouble(dt_2.Rows[downindex].ItemArray[0]) >= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]) && downindex != 0)
                                        if (downindex - 1 >= 0)
                                            downindex--;
                                // Moves forward past every target time that is not after t,
                                // stopping at the last row.
                                if (Convert.ToDouble(dt_2.Rows[downindex].ItemArray[0]) <= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]))
                                    while (Convert.ToDouble(dt_2.Rows[downindex].ItemArray[0]) <= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]) && downindex != (dt_2.Rows.Count - 1))
                                        if (downindex + 1 < dt_2.Rows.Count)
                                            downindex++;
                                if (Convert.ToDouble(dt_2.Rows[upindex].ItemArray[0]) <= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]))
                                    while (Convert.ToDouble(dt_2.Rows[upindex].ItemArray[0]) <= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]) && upindex != (dt_2.Rows.Count - 1))
                                        if (upindex + 1 < dt_2.Rows.Count)
                                            upindex++;
                                if (Convert.ToDouble(dt_2.Rows[upindex].ItemArray[0]) >= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]))
                                    while (Convert.ToDouble(dt_2.Rows[upindex].ItemArray[0]) >= Convert.ToDouble(dt_1.Rows[i].ItemArray[0]) && upindex != 0)
                                        if (upindex - 1 >= 0)
                                            upindex--;
                                // E.g. target times 10, 20, 30, 40 with t = 25 and j = 0:
                                // downindex runs forward to 2, and upindex runs forward to 2 then
                                // back to 1. These steps make downindex 1 (time 20) and upindex 2
                                // (time 30). With t = 20 both end at 1, which is the exact-match
                                // case.
                                if (downindex - 1 >= 0)
                                    downindex--;
                                if (upindex + 1 < dt_2.Rows.Count)
                                    upindex++;
                                j = downindex; //skip values that have been passed in next pass to improve performance
                                // An exact time match uses the target reading directly.
                                if (Convert.ToDouble(dt_2.Rows[downindex].ItemArray[0]) == Convert.ToDouble(dt_1.Rows[i].ItemArray[0]))
                                {
                                    difference_table.time = Convert.ToInt64(dt_1.Rows[i].ItemArray[0]);
                                    difference_table.press = Convert.ToDouble(dt_1.Rows[i].ItemArray[1]) - Convert.ToDouble(dt_2.Rows[downindex].ItemArray[1]);
                                    difference_table.temp = Convert.ToDouble(dt_1.Rows[i].ItemArray[2]) - Convert.ToDouble(dt_2.Rows[downindex].ItemArray[2]);
                                    difference_data.Add(difference_table);
                                }
                                else
                                {
                                    // Otherwise the target value lies on the straight line through
                                    // its readings at downindex and upindex. E.g. 100 at time 20
                                    // and 110 at 30 give slope 1, intercept 80 and 105 at t = 25,
                                    // so the stored difference is the reference pressure minus
                                    // 105. At either end of the target data, the line is extended
                                    // beyond its two points.
                                    date_1 = Convert.ToDouble(dt_2.Rows[downindex].ItemArray[0]); 
                                    date_2 = Convert.ToDouble(dt_2.Rows[upindex].ItemArray[0]);

                                    p_1 = Convert.ToDouble(dt_2.Rows[downindex].ItemArray[1]);
                                    p_2 = Convert.ToDouble(dt_2.Rows[upindex].ItemArray[1]);

                                    q = new double[2];
                                    q[0] = (p_2 - p_1) / (date_2 - date_1);
                                    q[1] = p_1 - q[0] * date_1;
                                    p_m = q[0] * Convert.ToDouble(dt_1.Rows[i].ItemArray[0]) + q[1];
                                    
                                    t_1 = Convert.ToDouble(dt_2.Rows[downindex].ItemArray[2]);
                                    t_2 = Convert.ToDouble(dt_2.Rows[upindex].ItemArray[2]);
                                    q[0] = (t_2 - t_1) / (date_2 - date_1);
                                    q[1] = t_1 - q[0] * date_1;
                                    t_m = q[0] * Convert.ToDouble(dt_1.Rows[i].ItemArray[0]) + q[1];

                                    difference_table.time = Convert.ToInt64(dt_1.Rows[i].ItemArray[0]);
                                    difference_table.press = Convert.ToDouble(dt_1.Rows[i].ItemArray[1]) - p_m;
                                    difference_table.temp = Convert.ToDouble(dt_1.Rows[i].ItemArray[2]) - t_m;
                                    difference_data.Add(difference_table);
                                }
                            }
                        }
                    }
                    // manScale stays 1 and dblOffset stays 0 unless the single-tab prompts change
                    // them.
                    double dblOffset = 0;
                    double manScale = 1;
                    // With a reference, the offset is always calculated, and no further input is
                    // asked for.
                    if (tabControlDGV.TabCount > 1)
                    {
                        doCalc = true;
                    }
                    else //plotting ref data only offset by user input
                    {
                        string str_Gain;
                        // Cancelling or entering 1 keeps the gain at 1. Only a gain other than 1,
                        // or an offset other than 0, leads on to the save dialog.
                        str_Gain = Microsoft.VisualBasic.Interaction.InputBox("Enter gain value:", "Pressure Gain", "1.00");
                        if (str_Gain != "")
                        {
                            manScale = Convert.ToDouble(str_Gain);
                            if (manScale != 1)
                                doCalc = true;
                        }
                        string str_Offset;
                        // The offset is typed in the display pressure unit, labelled the same way
                        // as the prune prompt.
                        str_Offset = Microsoft.VisualBasic.Interaction.InputBox("Enter value to offset pressure in (" + MainForm.get_pressure_str(MainForm.p_unit).Remove(MainForm.get_pressure_str(MainForm.p_unit).Length - 3, 3) + "):", "Pressure offset", "0");
                        if (str_Offset != "")
                        {
                            dblOffset = Convert.ToDouble(str_Offset);
                            if (dblOffset != 0)
                                doCalc = true;
                        }
                    }
                    if (doCalc)
                    {
                        double avgPress = 0;
                        if (tabControlDGV.TabCount > 1)
                        {                            
                            // The mean of the pressure differences, e.g. differences 2, 4 and 6
                            // give 4. With no differences, 0 is divided by 0 and the result is
                            // NaN.
                            for (i = 0; i < difference_data.Count; i++)
                            {
                                avgPress = avgPress + difference_data[i].press;
                            }
                            avgPress = avgPress / difference_data.Count;
                        }
                        else
                        {
                            // The entered offset is passed through MainForm.convert_psi with the
                            // current unit before being used as the shift.
                            avgPress = MainForm.convert_psi(dblOffset, 0, MainForm.p_unit);
                        }
                        //find existing OFFSET suffixes and increment OFFSET number by 1
                        mycommand.CommandText = "select job_name from jobtable where job_name like @jobname";
                        // The suffix search runs as before, against the target's base name with
                        // "_OFFSET"; a last match of "Run_OFFSET1" gives 2.
                        mycommand.Parameters.AddWithValue("@jobname", dt_target.Rows[0].ItemArray[5].ToString() + "_OFFSET%");
                        SQLiteDataReader mydr3;
                        mydr3 = mycommand.ExecuteReader();
                        DataTable dt_Temp = new DataTable();
                        dt_Temp.Load(mydr3);
                        mydr3.Close();
                        mydr3.Dispose();
                        mycommand.Parameters.Clear();
                        if (dt_Temp.Rows.Count > 0)
                        {
                            intSuffix = Convert.ToInt32(dt_Temp.Rows[dt_Temp.Rows.Count - 1].ItemArray[0].ToString().Split(new[] { "_OFFSET" }, StringSplitOptions.None)[dt_Temp.Rows[dt_Temp.Rows.Count - 1].ItemArray[0].ToString().Split(new[] { "_OFFSET" }, StringSplitOptions.None).Count() - 1]);                        
                        }
                        intSuffix++;
                        dt_Temp.Dispose();

                        // Dialog choice as in pruning: 1 saves over the target job, 2 asks for a
                        // new name.
                        PlotDialog.custMsgBoxValue = 0;
                        PlotDialog.custMsgBoxTitle = "Offset";
                        PlotDialog f = new PlotDialog(8); //get option save to db or save as
                        f.ShowDialog();
                        f.Dispose();
                        switch (PlotDialog.custMsgBoxValue)
                        {
                            case 1:
                                doAction = true;
                                break;
                            case 2: //Save as button selected
                                newName = Microsoft.VisualBasic.Interaction.InputBox("Enter name to save as :", "Offset", dt_target.Rows[0].ItemArray[5].ToString() + "_OFFSET" + intSuffix);
                                if (newName != "")
                                    doAction = true;
                                break;
                        }

                        if (doAction)
                        {
                            WaitForm wf = new WaitForm("Offsetting interval...", 0);
                            // manScale and avgPress go to offset_data together with the target
                            // row. doAction is captured and may be cleared through ref, and the
                            // worker closes the wait form once the form's handle exists.
                            Thread tt = new Thread(delegate()
                            {
                                MainFormActions.offset_data(intStart, intEnd, orgJobUIDTarget, dt_target, newName, manScale, avgPress, ref doAction);
                                while (!wf.InvokeRequired) Thread.Sleep(10);
                                wf.BeginInvoke(new Action(() => wf.Close()));
                            });
                            tt.CurrentCulture = MainForm.enCI;
                            tt.CurrentUICulture = MainForm.enCI;
                            tt.IsBackground = true;
                            tt.Start();
                            wf.ShowDialog();
                            if (tt.IsAlive)
                                tt.Abort();
                        }
                    }
                    // When nothing was calculated, doAction is still false here, so neither the
                    // lookup nor the refresh happens.
                    string newUID = "";
                    if ((newName != "") && (doAction == true)) //save as called
                    {
                        //now that job saved to file get new jobuid
                        try
                        {
                            mycommand.CommandText = "select max(jobuid) from jobtable";
                            newUID = mycommand.ExecuteScalar().ToString();
                        }
                        catch
                        { }
                    }

                    sqlite_conn.Close();
                    sqlite_conn.Dispose();
                    mycommand.Dispose();

                    // The reference tables are disposed only in multi-tab mode, where they were
                    // filled.
                    if (tabControlDGV.TabCount > 1)
                    {
                        dt_source.Dispose();
                        dt_1.Dispose();
                    }

                    dt_target.Dispose();                    
                    dt_2.Dispose();
                    // Refresh as in the other handlers, using the target's new UID after a save
                    // as.
                    if (doAction)
                    {
                        buttonEditDataCancel_Click(sender, e);
                        if (newUID != "")
                        {
                            removeDatasetToolStripMenuItem_Click(sender, e);
                            addtoplot(newUID);
                        }
                        else
                            repopulateAll();
                    }                                        
                }
                else
                {
                    MessageBox.Show("Please select interval start and end.", "Error - Invalid interval selection :(");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonDataPOffset_Click :(");
            }
        }
        #endregion
        #endregion "Methods"
    }
}
