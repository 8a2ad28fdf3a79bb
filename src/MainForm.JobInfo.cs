/*
 * Builds one detail tab per gauge from a SQLite database, with each tab holding labels and value
 * boxes that describe that gauge. populate_job_info runs in two modes. With a null report uid it
 * joins the job, calibration and configuration rows for the uids in job_array. With a report uid
 * it reads saved rows from repjobtable and rewrites job_array from them. Both modes fill one
 * DataTable that is read by column position, so the two row layouts must agree column for column;
 * each new control also goes into a form-level list kept index-aligned with the tab pages, while
 * sql_uid_value picks the type each uid is bound as.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Picks the parameter type for a uid: text that long.TryParse accepts becomes a boxed
        /// 64-bit integer, and anything else stays the original string. For example "42" binds as
        /// 42L and "A7" binds as "A7". A numeral too large for long also stays a string, because
        /// TryParse fails on overflow.
        /// </summary>
        private static object sql_uid_value(string uid)
        {
            long value;
            if (long.TryParse(uid, out value)) return value;
            return uid;
        }

        /// <summary>
        /// Rebuilds the gauge tabs. Pass null to show the live jobs in job_array, or a report uid
        /// to show that report's saved rows. Columns are read by ordinal: 0 tab tag, 2 job uid, 3
        /// serial, 4 position, 5 type, 6 manufacturer source, 7 max pressure, 8 resolution, 9
        /// accuracy, 10 calibration date, 11 depth offset, 13 min pressure.
        /// </summary>
        private void populate_job_info(string repuid)
        {
            // Any exception, such as a failed query or an unreadable cell value, is swallowed by
            // the empty catch at the end. The tabs and controls built before that point stay on
            // screen.
            try
            {
                // Old pages go first so that the pages and the control lists below are rebuilt
                // together from empty.
                tabPageGauge.TabPages.Clear();

                // These lists are later indexed by gauge number, as in labelGSN[i]. That only
                // lines up because each list is emptied here and then gets exactly one control per
                // loop pass, in page order.
                labelGSN.Clear();
                textGSN.Clear();
                labelGPos.Clear();
                textGPos.Clear();
                labelGType.Clear();
                textGType.Clear();
                labelGManufacturer.Clear();
                textGManufacturer.Clear();
                labelGMaxPress.Clear();
                textGMaxPress.Clear();
                labelGResolution.Clear();
                textGResolution.Clear();
                labelGAccuracy.Clear();
                textGAccuracy.Clear();
                labelCDate.Clear();
                dateCDate.Clear();
                labelDepthOffset.Clear();
                textDepthOffset.Clear();
                comboDepthOffsetUnit.Clear();

                // With no report uid and an empty job_array there is nothing to load, so the
                // method ends after clearing and no tabs appear.
                if ((job_array.Count > 0) || (repuid != null))
                {
                    int i;
                    // Stays 0 when repjobtable is missing, which leaves the tab control empty.
                    int gc = 0;   // Gauge count

                    DataTable   JobTable = new DataTable();

                    // Live mode: JobTable gets the joined rows for the uids in job_array, and gc
                    // is replaced by the loaded row count.
                    if (repuid == null)
                    {
                        gc = job_array.Count;
                        // The path is a plain concatenation, so cur_dir must already end with a
                        // directory separator for the file to sit inside that directory.
                        SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                        m_dbConnection.Open();

                        SQLiteCommand command = new SQLiteCommand(m_dbConnection);

                        JobTable = new DataTable();

                        {
                            // The literal columns pad the live result to the same fourteen
                            // positions a repjobtable row uses. These are two zero placeholders,
                            // selectedhw twice so type and manufacturer each read their own
                            // column, fixed resolution and accuracy strings, an empty depth offset
                            // and a '0' filler, with minpress last at index 13.
                            command.CommandText = "select 0, 0, jobtable.jobuid, jobtable.toolsn, jobtable.gauge_pos, configtable.selectedhw, configtable.selectedhw, caltable.maxpress, '0.0003', '0.021', caltable.calibdate, '', '0', caltable.minpress from jobtable, caltable, configtable where";
                            // Appends one parenthesised join group per uid, joined by "or". For
                            // example, two uids give "(jobuid = @jobuid0 and …) or (jobuid =
                            // @jobuid1 and …)". Each group repeats the join conditions because
                            // they must hold inside every branch of the OR, and numbered parameter
                            // names keep each uid bound as its own value.
                            for (i = 0; i < job_array.Count; i++)
                            {
                                command.CommandText += " (jobtable.jobuid = @jobuid" + i + " and configtable.configuid = jobtable.configuid and caltable.calibuid = jobtable.calibuid)";
                                command.Parameters.AddWithValue("@jobuid" + i, sql_uid_value(job_array[i]));
                                if (i < job_array.Count - 1) command.CommandText += " or";
                            }

                            // JobTable.Load consumes the whole reader, so the reader can be closed
                            // right after. Rows below are read by ordinal position, not by column
                            // name.
                            SQLiteDataReader results_jt = command.ExecuteReader();
                            JobTable.Load(results_jt);
                            results_jt.Close();
                            results_jt.Dispose();
                            // The tab count follows the rows actually returned, not job_array. A
                            // uid with no matching job, calibration or configuration row gets no
                            // tab, and a uid listed twice does not duplicate its rows.
                            gc = JobTable.Rows.Count;
                        }

                        // The rows already sit in JobTable, so closing the connection here does
                        // not affect anything read below.
                        m_dbConnection.Close();
                        m_dbConnection.Dispose();
                        command.Dispose();
                    }
                    else
                    {
                        // Report mode uses the same database file, opened for one existence check
                        // and one select.
                        SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                        m_dbConnection.Open();

                        SQLiteCommand command = new SQLiteCommand(m_dbConnection);

                        // Checks sqlite_master first so that a database without repjobtable gives
                        // zero gauges instead of a query error.
                        command.CommandText = "select count(*) from SQLite_master where type = 'table' and name = 'repjobtable'";
                        if (Convert.ToInt32(command.ExecuteScalar()) != 0) 
                        {
                            JobTable = new DataTable();

                            // select * relies on repjobtable's column order matching the fourteen
                            // positions of the live query, because every later read is by ordinal.
                            command.CommandText = "select * from repjobtable where repuid = @repuid";
                            command.Parameters.AddWithValue("@repuid", sql_uid_value(repuid));
                            SQLiteDataReader results_jt = command.ExecuteReader();
                            JobTable.Load(results_jt);
                            results_jt.Close();
                            results_jt.Dispose();

                            gc = JobTable.Rows.Count;

                            // job_array is replaced with the report's job uids from column 2, in
                            // the order the rows came back, so it mirrors the tabs about to be
                            // built.
                            job_array.Clear();
                            for (i = 0; i < JobTable.Rows.Count; i++)
                                job_array.Add(JobTable.Rows[i].ItemArray[2].ToString());
                        }

                        m_dbConnection.Close();
                        m_dbConnection.Dispose();
                        command.Dispose();
                    }
                    
                    // Each pass builds one page with nine labels, nine value controls and a unit
                    // combo. Labels sit at x 10 and values at x 237. Rows step 22 pixels from y 11
                    // to 143, then leave wider gaps for the date picker and the depth offset.
                    for (i=0; i<gc; i++)
                    {
                        // Titles count from 1 while i counts from 0, so row 0 becomes "Gauge 1".
                        // The new page's index equals i because the pages were cleared and are
                        // added in order.
                        tabPageGauge.TabPages.Add(new TabPage("Gauge " + (i+1)));
                        tabPageGauge.TabPages[i].BackColor = System.Drawing.Color.White;

                        // Only report pages carry a tag, holding column 0 of the stored row as
                        // text; live pages keep a null Tag.
                        if (repuid != null) tabPageGauge.TabPages[i].Tag = JobTable.Rows[i].ItemArray[0].ToString();

                        // labelGaugeSN
                        //
                        Label labelGaugeSN = new Label();
                        labelGaugeSN.AutoSize  = true;
                        labelGaugeSN.Font      = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelGaugeSN.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelGaugeSN.Location  = new System.Drawing.Point(10, 11);
                        labelGaugeSN.Name      = "labelGaugeSN" + i;
                        labelGaugeSN.Size      = new System.Drawing.Size(138, 16);
                        // TabIndex values from 101 upward restart on every page, since tab order
                        // is kept per container.
                        labelGaugeSN.TabIndex  = 101;
                        labelGaugeSN.Text      = "Gauge Serial number :";

                        labelGSN.Add(labelGaugeSN);
                        tabPageGauge.TabPages[i].Controls.Add(labelGSN[i]);

                        // textGaugeSerialNumber
                        //
                        TextBox textGaugeSerialNumber = new TextBox();
                        textGaugeSerialNumber.BackColor   = Color.FromArgb(200, 200, 167);
                        textGaugeSerialNumber.BorderStyle = BorderStyle.None;
                        textGaugeSerialNumber.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textGaugeSerialNumber.ForeColor   = System.Drawing.Color.FromArgb(180, 0, 0);
                        textGaugeSerialNumber.Location    = new System.Drawing.Point(237, 11);
                        textGaugeSerialNumber.Name        = "textGaugeSerialNumber" + i;
                        textGaugeSerialNumber.Size        = new System.Drawing.Size(358, 16);
                        textGaugeSerialNumber.TabIndex    = 102;
                        if (JobTable.Rows.Count > 0)
                            textGaugeSerialNumber.Text = JobTable.Rows[i].ItemArray[3].ToString();

                        textGSN.Add(textGaugeSerialNumber);
                        tabPageGauge.TabPages[i].Controls.Add(textGSN[i]);

                        // labelGaugePos
                        //
                        Label labelGaugePos = new Label();
                        labelGaugePos.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelGaugePos.ForeColor   = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelGaugePos.Location    = new System.Drawing.Point(10, 33);
                        labelGaugePos.Name        = "labelGaugePos" + i;
                        labelGaugePos.Size        = new System.Drawing.Size(101, 16);
                        labelGaugePos.TabIndex    = 103;
                        labelGaugePos.Text        = "Gauge Position :";

                        labelGPos.Add(labelGaugePos);
                        tabPageGauge.TabPages[i].Controls.Add(labelGPos[i]);

                        // textGaugePos
                        //
                        TextBox textGaugePos = new TextBox();
                        textGaugePos.BackColor    = Color.FromArgb(200, 200, 167);
                        textGaugePos.BorderStyle  = BorderStyle.None;
                        textGaugePos.Font         = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textGaugePos.ForeColor    = System.Drawing.Color.FromArgb(180, 0, 0);
                        textGaugePos.Location     = new System.Drawing.Point(237, 33);
                        textGaugePos.Name         = "textGaguePos" + i;
                        textGaugePos.Size         = new System.Drawing.Size(358, 16);
                        textGaugePos.TabIndex     = 104;
                        if (JobTable.Rows.Count > 0)
                            textGaugePos.Text = JobTable.Rows[i].ItemArray[4].ToString();

                        textGPos.Add(textGaugePos);
                        tabPageGauge.TabPages[i].Controls.Add(textGPos[i]);

                        // labelGaugeType
                        //
                        Label labelGaugeType = new Label();
                        labelGaugeType.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelGaugeType.ForeColor   = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelGaugeType.Location    = new System.Drawing.Point(10, 55);
                        labelGaugeType.Name        = "labelGaugeType" + i;
                        labelGaugeType.Size        = new System.Drawing.Size(221, 16);
                        labelGaugeType.TabIndex    = 105;
                        labelGaugeType.Text        = "Gauge Type :";

                        labelGType.Add(labelGaugeType);
                        tabPageGauge.TabPages[i].Controls.Add(labelGType[i]);

                        // textGaugeType
                        //
                        TextBox textGaugeType = new TextBox();
                        textGaugeType.BackColor    = Color.FromArgb(200, 200, 167);
                        textGaugeType.BorderStyle  = BorderStyle.None;
                        textGaugeType.Font         = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textGaugeType.ForeColor    = System.Drawing.Color.FromArgb(180, 0, 0);
                        textGaugeType.Location     = new System.Drawing.Point(237, 55);
                        textGaugeType.Name         = "textGaugeType" + i;
                        textGaugeType.Size         = new System.Drawing.Size(358, 16);
                        textGaugeType.TabIndex     = 106;
                        if (JobTable.Rows.Count > 0)
                        {
                            if (repuid == null)
                            {
                                // Live mode derives the type from the first character of
                                // selectedhw: 'Q' gives "Quartz" and any other character gives
                                // "Piezo". Report rows store the display text directly.
                                if (JobTable.Rows[i].ItemArray[5].ToString()[0] == 'Q')
                                    textGaugeType.Text = "Quartz";
                                else
                                    textGaugeType.Text = "Piezo";
                            }
                            else
                                textGaugeType.Text = JobTable.Rows[i].ItemArray[5].ToString(); 
                        }

                        textGType.Add(textGaugeType);
                        tabPageGauge.TabPages[i].Controls.Add(textGType[i]);

                        // labelGaugeManufacturer
                        //
                        Label labelGaugeManufacturer = new Label();
                        labelGaugeManufacturer.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelGaugeManufacturer.ForeColor   = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelGaugeManufacturer.Location    = new System.Drawing.Point(10, 77);
                        labelGaugeManufacturer.Name        = "labelGaugeManufacturer" + i;
                        labelGaugeManufacturer.Size        = new System.Drawing.Size(221, 16);
                        labelGaugeManufacturer.TabIndex    = 107;
                        labelGaugeManufacturer.Text        = "Gauge Manufacturer/Model :";

                        labelGManufacturer.Add(labelGaugeManufacturer);
                        tabPageGauge.TabPages[i].Controls.Add(labelGManufacturer[i]);

                        // textGaugeManufacturer
                        //
                        TextBox textGaugeManufacturer = new TextBox();
                        textGaugeManufacturer.BackColor    = Color.FromArgb(200, 200, 167);
                        textGaugeManufacturer.BorderStyle  = BorderStyle.None;
                        textGaugeManufacturer.Font         = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textGaugeManufacturer.ForeColor    = System.Drawing.Color.FromArgb(180, 0, 0);
                        textGaugeManufacturer.Location     = new System.Drawing.Point(237, 77);
                        textGaugeManufacturer.Name         = "textGaugeManufacturer" + i;
                        textGaugeManufacturer.Size         = new System.Drawing.Size(358, 16);
                        textGaugeManufacturer.TabIndex     = 108;
                        if (JobTable.Rows.Count > 0)
                        {
                            if (repuid == null)
                            {
                                // Live mode reads column 6, the second copy of selectedhw. A
                                // leading 'T' leaves the field blank. Otherwise the fixed
                                // manufacturer name gets a model suffix chosen by the third
                                // character of column 5: 'C' appends "/PSG", and any character
                                // outside A to D appends "/KC3".
                                if (JobTable.Rows[i].ItemArray[6].ToString()[0] != 'T')
                                {
                                    textGaugeManufacturer.Text = "Sample Instruments Co.";
                                    switch (JobTable.Rows[i].ItemArray[5].ToString()[2])
                                    {
                                        case 'D':
                                            textGaugeManufacturer.Text += "/KC3C";
                                            break;
                                        case 'C':
                                            textGaugeManufacturer.Text += "/PSG";
                                            break;
                                        case 'B':
                                            textGaugeManufacturer.Text += "/KC3B";
                                            break;
                                        case 'A':
                                            textGaugeManufacturer.Text += "/KOS";
                                            break;
                                        default:
                                            textGaugeManufacturer.Text += "/KC3";
                                            break;
                                    }
                                }
                                else
                                    textGaugeManufacturer.Text = "";
                            }
                            else 
                                textGaugeManufacturer.Text = JobTable.Rows[i].ItemArray[6].ToString();
                        }

                        textGManufacturer.Add(textGaugeManufacturer);
                        tabPageGauge.TabPages[i].Controls.Add(textGManufacturer[i]);

                        // labelMaxPress
                        //
                        Label labelMaxPress = new Label();
                        labelMaxPress.AutoSize    = true;
                        labelMaxPress.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelMaxPress.ForeColor   = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelMaxPress.Location    = new System.Drawing.Point(10, 99);
                        labelMaxPress.Name        = "labelMaxPress" + i;
                        labelMaxPress.Size        = new System.Drawing.Size(220, 16);
                        labelMaxPress.TabIndex    = 109;
                        // The unit text comes from get_pressure_str(p_unit), the same p_unit
                        // passed to convert_pressure below, so the label and the value use the
                        // same unit.
                        labelMaxPress.Text        = "Maximum Recorder Range (" + get_pressure_str(p_unit) + ") :";

                        labelGMaxPress.Add(labelMaxPress);
                        tabPageGauge.TabPages[i].Controls.Add(labelGMaxPress[i]);

                        // textMaxPress
                        //
                        TextBox textMaxPress = new TextBox();
                        textMaxPress.BackColor    = Color.FromArgb(200, 200, 167);
                        textMaxPress.BorderStyle  = BorderStyle.None;
                        textMaxPress.Font         = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textMaxPress.ForeColor    = System.Drawing.Color.FromArgb(180, 0, 0);
                        textMaxPress.Location     = new System.Drawing.Point(237, 99);
                        textMaxPress.Name         = "textMaxPress" + i;
                        textMaxPress.Size         = new System.Drawing.Size(358, 16);
                        textMaxPress.TabIndex     = 110;
                        // An empty or zero maximum leaves the box blank. Otherwise maxpress and
                        // minpress (column 13) go through convert_pressure for the current unit
                        // and print with two decimals.
                        if (JobTable.Rows.Count > 0 && JobTable.Rows[i].ItemArray[7].ToString() != "")
                        {
                            if (System.Convert.ToDouble(JobTable.Rows[i].ItemArray[7]) != 0)
                            {
                                textMaxPress.Text = convert_pressure(System.Convert.ToDouble(JobTable.Rows[i].ItemArray[7]), System.Convert.ToDouble(JobTable.Rows[i].ItemArray[13]), p_unit).ToString("0.00");
                            }
                        }

                        textGMaxPress.Add(textMaxPress);
                        tabPageGauge.TabPages[i].Controls.Add(textGMaxPress[i]);

                        // labelResolution
                        //
                        Label labelResolution = new Label();
                        labelResolution.AutoSize  = true;
                        labelResolution.Font      = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelResolution.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelResolution.Location  = new System.Drawing.Point(10, 121);
                        labelResolution.Name      = "labelResolution" + i;
                        labelResolution.Size      = new System.Drawing.Size(167, 16);
                        labelResolution.TabIndex  = 111;
                        labelResolution.Text      = "Resolution % of Full-Scale :";

                        labelGResolution.Add(labelResolution);
                        tabPageGauge.TabPages[i].Controls.Add(labelGResolution[i]);

                        // textResolution
                        //
                        TextBox textResolution = new TextBox();
                        textResolution.BackColor   = Color.FromArgb(200, 200, 167);
                        textResolution.BorderStyle = BorderStyle.None;
                        textResolution.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textResolution.ForeColor   = System.Drawing.Color.FromArgb(180, 0, 0);
                        textResolution.Location    = new System.Drawing.Point(237, 121);
                        textResolution.Name        = "textResolution" + i;
                        textResolution.Size        = new System.Drawing.Size(358, 16);
                        textResolution.TabIndex    = 112;
                        if (JobTable.Rows.Count > 0)
                        {
                            // In live mode this is the fixed string from the query, so every live
                            // gauge shows the same resolution; report rows supply their own.
                            textResolution.Text = JobTable.Rows[i].ItemArray[8].ToString();
                        }

                        textGResolution.Add(textResolution);
                        tabPageGauge.TabPages[i].Controls.Add(textGResolution[i]);

                        // labelAccuracy
                        //
                        Label labelAccuracy = new Label();
                        labelAccuracy.AutoSize    = true;
                        labelAccuracy.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelAccuracy.ForeColor   = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelAccuracy.Location    = new System.Drawing.Point(10, 143);
                        labelAccuracy.Name        = "labelAccuracy" + i;
                        labelAccuracy.Size        = new System.Drawing.Size(159, 16);
                        labelAccuracy.TabIndex    = 113;
                        labelAccuracy.Text        = "Accuracy % of Full-Scale :";

                        labelGAccuracy.Add(labelAccuracy);
                        tabPageGauge.TabPages[i].Controls.Add(labelGAccuracy[i]);

                        // textAccuracy
                        //
                        TextBox textAccuracy = new TextBox();
                        textAccuracy.BackColor    = Color.FromArgb(200, 200, 167);
                        textAccuracy.BorderStyle  = BorderStyle.None;
                        textAccuracy.Font         = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textAccuracy.ForeColor    = System.Drawing.Color.FromArgb(180, 0, 0);
                        textAccuracy.Location     = new System.Drawing.Point(237, 143);
                        textAccuracy.Name         = "textAccuracy" + i;
                        textAccuracy.Size         = new System.Drawing.Size(358, 16);
                        textAccuracy.TabIndex     = 114;
                        if (JobTable.Rows.Count > 0)
                        {
                            // As with resolution, live gauges all show the query's fixed accuracy
                            // string, while report rows carry their stored value.
                            textAccuracy.Text = JobTable.Rows[i].ItemArray[9].ToString();
                        }

                        textGAccuracy.Add(textAccuracy);
                        tabPageGauge.TabPages[i].Controls.Add(textGAccuracy[i]);

                        // labelCalDate
                        //
                        Label labelCalDate = new Label();
                        labelCalDate.AutoSize    = true;
                        labelCalDate.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelCalDate.ForeColor   = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelCalDate.Location    = new System.Drawing.Point(10, 177);
                        labelCalDate.Name        = "labelCalDate" + i;
                        labelCalDate.Size        = new System.Drawing.Size(108, 16);
                        labelCalDate.TabIndex    = 115;
                        labelCalDate.Text        = "Calibration Date :";

                        labelCDate.Add(labelCalDate);
                        tabPageGauge.TabPages[i].Controls.Add(labelCDate[i]);

                        // dateTimeCalDate
                        //
                        DateTimePicker dateTimeCalDate = new DateTimePicker();
                        // MinDate and MaxDate are set before Value, so a calibration date outside
                        // the picker's range throws when assigned. In live mode that exception
                        // lands in the fallback below.
                        dateTimeCalDate.CustomFormat           = date_frmt;
                        dateTimeCalDate.Format                 = DateTimePickerFormat.Custom;
                        dateTimeCalDate.Location               = new System.Drawing.Point(237, 172);
                        dateTimeCalDate.MaxDate                = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
                        dateTimeCalDate.MinDate                = new System.DateTime(2000, 01, 01, 0, 0, 0, 0);
                        dateTimeCalDate.Name                   = "dateTimeCalDate" + i;
                        dateTimeCalDate.Size                   = new System.Drawing.Size(358, 23);
                        dateTimeCalDate.TabIndex               = 116;
                        if (JobTable.Rows.Count > 0)
                        {
                            // Report rows hold the date as a 64-bit value decoded with
                            // DateTime.FromBinary in the else branch. That branch has no local
                            // catch, so a bad value there ends the build through the outer catch.
                            if (repuid == null)
                            {
                                try
                                {
                                   // Live dates come in two shapes: text containing slashes, read
                                   // as day/month/year, or a plain number read as seconds added to
                                   // a fixed base time.
                                   if (JobTable.Rows[i].ItemArray[10].ToString().Split('/').Count() > 1)
                                   {
                                       int day = Convert.ToInt32(JobTable.Rows[i].ItemArray[10].ToString().Split('/')[0]);
                                       int month = Convert.ToInt32(JobTable.Rows[i].ItemArray[10].ToString().Split('/')[1]);
                                       int year;

                                       // The year field may carry a trailing time after a space,
                                       // which makes the plain conversion throw. The retry keeps
                                       // only the text before the first space.
                                       try
                                       {
                                           year = Convert.ToInt32(JobTable.Rows[i].ItemArray[10].ToString().Split('/')[2]);
                                       }
                                       catch
                                       {
                                           year = Convert.ToInt32(JobTable.Rows[i].ItemArray[10].ToString().Split('/')[2].Split(' ')[0]);
                                       }

                                       // A middle field above 12 cannot be a month, so the first
                                       // two fields are swapped and the text is read month-first.
                                       // For example, fields 3, 25 and a year become day 25, month
                                       // 3.
                                       if (month > 12)
                                       {
                                           day = Convert.ToInt32(JobTable.Rows[i].ItemArray[10].ToString().Split('/')[1]);
                                           month = Convert.ToInt32(JobTable.Rows[i].ItemArray[10].ToString().Split('/')[0]);
                                       }

                                       // The DateTime constructor rejects impossible combinations
                                       // such as day 31 in month 2, and that also drops to the
                                       // fallback.
                                       dateTimeCalDate.Value = new DateTime(year, month, day);
                                   }
                                   else
                                   {
                                       DateTime date = new System.DateTime(1969, 12, 31, 18, 0, 0);
                                       dateTimeCalDate.Value = date.AddSeconds(Convert.ToDouble(JobTable.Rows[i].ItemArray[10]));
                                   }
                                }
                                catch
                                {
                                    // Any parse, constructor or range failure shows noon on the
                                    // picker's minimum day rather than the picker's default value.
                                    dateTimeCalDate.Value = new DateTime(2000, 1, 1, 12, 0, 0);
                                }

                            }
                            else
                                dateTimeCalDate.Value = System.DateTime.FromBinary(Convert.ToInt64(JobTable.Rows[i].ItemArray[10]));
                        }

                        dateCDate.Add(dateTimeCalDate);
                        tabPageGauge.TabPages[i].Controls.Add(dateCDate[i]);

                        // labelGaugeDepthOffset
                        //
                        Label labelGaugeDepthOffset = new Label();
                        labelGaugeDepthOffset.AutoSize    = true;
                        labelGaugeDepthOffset.Font        = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        labelGaugeDepthOffset.ForeColor   = System.Drawing.Color.FromArgb(64, 64, 64);
                        labelGaugeDepthOffset.Location    = new System.Drawing.Point(10, 211);
                        labelGaugeDepthOffset.Name        = "labelDepthOffset" + i;
                        labelGaugeDepthOffset.Size        = new System.Drawing.Size(159, 16);
                        labelGaugeDepthOffset.TabIndex    = 117;
                        labelGaugeDepthOffset.Text        = "Depth Offset :";

                        labelDepthOffset.Add(labelGaugeDepthOffset);
                        tabPageGauge.TabPages[i].Controls.Add(labelDepthOffset[i]);

                        // textGaugeDepthOffset
                        //
                        TextBox textGaugeDepthOffset = new TextBox();
                        textGaugeDepthOffset.BackColor    = Color.FromArgb(200, 200, 167);
                        textGaugeDepthOffset.BorderStyle  = BorderStyle.None;
                        textGaugeDepthOffset.Font         = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textGaugeDepthOffset.ForeColor    = System.Drawing.Color.FromArgb(180, 0, 0);
                        textGaugeDepthOffset.Location     = new System.Drawing.Point(237, 211);
                        textGaugeDepthOffset.Name         = "textDepthOffset" + i;
                        textGaugeDepthOffset.Size         = new System.Drawing.Size(283, 16);
                        textGaugeDepthOffset.TabIndex     = 118;
                        // Live rows always have an empty column 11, so live gauges show "0". A
                        // stored offset prints with two decimals as-is when d_unit is 0. Otherwise
                        // it is multiplied by 3.28084 (feet per metre), so 10 becomes "32.81".
                        if (JobTable.Rows.Count > 0)
                            if (JobTable.Rows[i].ItemArray[11].ToString() != "")
                            {
                                if (d_unit == 0) textGaugeDepthOffset.Text = (Convert.ToDouble(JobTable.Rows[i].ItemArray[11])).ToString("0.00");
                                else             textGaugeDepthOffset.Text = (Convert.ToDouble(JobTable.Rows[i].ItemArray[11]) * 3.28084).ToString("0.00");
                            }
                            else
                                textGaugeDepthOffset.Text = "0";

                        textDepthOffset.Add(textGaugeDepthOffset);
                        tabPageGauge.TabPages[i].Controls.Add(textDepthOffset[i]);

                        // textDepthOffsetUnit
                        //
                        ComboBox textDepthOffsetUnit = new ComboBox();
                        textDepthOffsetUnit.BackColor     = Color.FromArgb(200, 200, 167);
                        // DropDownList limits the user to the two listed units.
                        textDepthOffsetUnit.DropDownStyle = ComboBoxStyle.DropDownList;
                        textDepthOffsetUnit.Font          = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        textDepthOffsetUnit.ForeColor     = System.Drawing.Color.FromArgb(180, 0, 0);
                        textDepthOffsetUnit.FormattingEnabled = true;
                        textDepthOffsetUnit.Items.AddRange(new object[] {
                            "m",
                            "ft"});
                        textDepthOffsetUnit.Location      = new System.Drawing.Point(537, 211);
                        textDepthOffsetUnit.Name          = "comboDepthOffsetUnit";
                        textDepthOffsetUnit.Size          = new System.Drawing.Size(58, 24);
                        textDepthOffsetUnit.TabIndex      = 119;
                        // The combo lists "m" at 0 and "ft" at 1, so SelectedIndex = d_unit shows
                        // the unit the offset above was printed in. Any d_unit other than -1, 0 or
                        // 1 makes SelectedIndex throw.
                        textDepthOffsetUnit.SelectedIndex = d_unit;

                        comboDepthOffsetUnit.Add(textDepthOffsetUnit);
                        tabPageGauge.TabPages[i].Controls.Add(comboDepthOffsetUnit[i]);

                    }

                    // Disposes the table after every page has copied its values into controls,
                    // which keep their own text.
                    JobTable.Dispose();
                }

            }
            catch { }
        }        
    }
}
