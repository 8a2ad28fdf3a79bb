/*
 * Imports a delimited text file in one of two ways, picked from the column roles set in row 0 of
 * dataGridViewASCII and the units in row 1. The pressure import converts pressure, temperature and
 * elapsed time, then writes configuration, calibration and job rows to the catalogue database.db
 * in cur_dir. It stores the samples in a new numbered SQLite file under data, runs
 * calculate_values and returns to the main grid. The depth import converts depth and elapsed time,
 * re-samples depth onto whole-second times by linear interpolation, and stores the result in a
 * numbered file under data\depth that depthmaster names. All of this runs on a background task,
 * reaches the UI through Invoke or BeginInvoke, and closes the wait form at the end; view_depth is
 * the return step after a depth import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using Microsoft.VisualBasic;
using System.Timers;
using System.Data.SQLite;


namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// Runs the whole import on a thread-pool task and returns to its caller at the first
        /// await. wt is the wait form shown during the import; the task closes it at the end,
        /// whichever branch ran. sender and e are only passed on to buttonASCIICancel_Click after a
        /// successful pressure import.
        /// </summary>
        async void openTextDataButton_Click(object sender, EventArgs e, WaitForm wt)
        {
            // Every exception inside the lambda is caught inside it, so the awaited task completes
            // normally and nothing escapes this async void method.
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    // Holds every line of the file as read, header lines included. Both branches
                    // fill it, and only lines from index asc_header on are parsed.
                    List<string> unformated_total = new List<string>();

                    // This value is replaced by the delimiter chosen with the radio buttons below.
                    char delimiter = ',';
                    // j only carries the chosen radio button into the switch: 0 comma, 1 space, 2
                    // tab, 3 semicolon.
                    int j = 0;
                    // Set by the scan below from row 0 of the grid. They decide which import runs:
                    // the pressure import needs Pressure, Temperature and Elapsed Time, and the
                    // depth import needs Depth and Elapsed Time.
                    bool haselapsed = false;
                    bool haspress = false;
                    bool hastemp = false;
                    bool hasdepth = false;

                    // Grid column i describes field i of each parsed line. A cell in row 0 with a
                    // null Value throws here, and the outer catch reports it.
                    for (int i = 0; i < dataGridViewASCII.Columns.Count; i++)
                    {
                        if (dataGridViewASCII.Rows[0].Cells[i].Value.ToString() == "Elapsed Time")
                            haselapsed = true;
                        if (dataGridViewASCII.Rows[0].Cells[i].Value.ToString() == "Pressure")
                            haspress = true;
                        if (dataGridViewASCII.Rows[0].Cells[i].Value.ToString() == "Temperature")
                            hastemp = true;
                        if (dataGridViewASCII.Rows[0].Cells[i].Value.ToString() == "Depth")
                            hasdepth = true;
                    }

                    // The pressure import takes precedence, so a file with Pressure, Temperature,
                    // Elapsed Time and Depth columns is imported as pressure data. The start date
                    // must differ from 2000-01-01 00:00:00; otherwise the final else asks for a
                    // start date.
                    if ((haspress && hastemp && haselapsed) && dateTimePickerASCII.Value != new DateTime(2000, 1, 1, 0, 0, 0))
                    {
                        // Filled only after a successful write, from the newest jobtable row, and
                        // passed to update_maingrid.
                        string JobID = null;
                        // Set by the catch of either transaction. It decides whether the job is
                        // finished or what was written is deleted again.
                        bool sqlerror = false;
                        // Times of the first and last samples in ticks, later written to jobtable
                        // as date_start and date_end.
                        long mindate = 0, maxdate = 0;
                        // Describe the gauge and calibration for the catalogue rows. A text import
                        // has no real gauge, so both are filled with placeholders below.
                        config gaugeconfig = new config();
                        calib caliblist = new calib();

                        // The file is opened read-only with FileShare.Read, so other programs may
                        // read it at the same time but not write to it.
                        StreamReader readfile = new StreamReader((FileStream)File.Open(openImportFile.FileName, FileMode.Open, FileAccess.Read, FileShare.Read));

                        while (!readfile.EndOfStream)
                            unformated_total.Add(readfile.ReadLine());

                        readfile.Close();

                        // If no radio button is checked, a comma is used.
                        if (radioASCIIComma.Checked) j = 0;
                        else if (radioASCIISpace.Checked) j = 1;
                        else if (radioASCIITab.Checked) j = 2;
                        else if (radioASCIISemicolon.Checked) j = 3;
                        else j = 0;


                        switch (j)
                        {
                            case 0:
                                delimiter = ',';
                                break;
                            case 1:
                                delimiter = ' ';
                                break;
                            case 2:
                                delimiter = '\t';
                                break;
                            case 3:
                                delimiter = ';';
                                break;
                            default:
                                delimiter = ' ';
                                break;

                        }

                        // Each inner list is one kept file line: its non-empty fields after
                        // conversion, indexed like the grid columns.
                        List<List<string>> total = new List<List<string>>();

                        DateTime starttime = dateTimePickerASCII.Value;

                        // Parsing starts at line asc_header, which skips the header lines. Each
                        // line becomes one list in total, or is dropped if a checked column fails.
                        for (int i = asc_header; i < unformated_total.Count; i++)
                        {
                            int k = 0;
                            List<string> formatted = new List<string>();
                            bool geterror = false;
                            // Empty fields are dropped, so a run of delimiters counts as one: with
                            // a space delimiter, "1.5   20.1" gives two fields. An empty field
                            // between two commas therefore moves every later field one column to
                            // the left.
                            while (k < unformated_total[i].Split(delimiter).Count())
                            {
                                if (unformated_total[i].Split(delimiter)[k] != "")
                                    formatted.Add(unformated_total[i].Split(delimiter)[k]);
                                k++;
                            }

                            k = 0;
                            // Checks each grid column in turn and stops at the first failure. If a
                            // line has fewer fields than the grid has columns, reading
                            // formatted[k] for a Pressure or Temperature column throws outside any
                            // inner try, and the outer catch ends the whole import.
                            while (k < dataGridViewASCII.Columns.Count & geterror == false)
                            {
                                // A Pressure field that does not parse as a double marks the row
                                // as bad, and the row is then skipped.
                                if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Pressure")
                                {
                                    double chck;
                                    if (!double.TryParse(formatted[k], out chck))
                                        geterror = true;
                                    else
                                    {
                                        // Absolute units are divided by a factor for each unit, so
                                        // 689.4757 kPa(A) / 6.894757 gives 100. Gauge units are
                                        // divided the same way and then get the atmospheric
                                        // pressure added, as convert_psi returns it for
                                        // textASCIIAtmPress. Any unit not listed is left as typed.
                                        if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "kPa(A)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 6.894757).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "atm(A)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.0680459639).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "at(A)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.070307).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "mbar(A)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 68.9475729).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "bar(A)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.0689475729).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "torr(A)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 51.7149326).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "kg/cm²(A)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.07030695796553915).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "psi(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "kPa(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 6.894757 + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "atm(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.0680459639 + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "at(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.070307 + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "mbar(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 68.9475729 + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "bar(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.0689475729 + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "torr(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 51.7149326 + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "kg/cm²(G)")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 0.07030695796553915 + convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit)).ToString();
                                    }

                                }
                                else if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Temperature")
                                {
                                    double chck;
                                    // A Temperature field that does not parse marks the row as
                                    // bad.
                                    if (!double.TryParse(formatted[k], out chck))
                                        geterror = true;
                                    else
                                    {
                                        // °F becomes (F - 32) * 5 / 9, so 212 gives 100. K has
                                        // 273.15 subtracted, so 300 gives 26.85. Any other unit is
                                        // left as typed.
                                        if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "°F")
                                            formatted[k] = ((Convert.ToDouble(formatted[k]) - 32) * 5 / 9).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "K")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) - 273.15).ToString();
                                    }
                                }
                                else if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Elapsed Time")
                                    try
                                    {
                                        // Elapsed time becomes an absolute time: the start date
                                        // plus the elapsed value, stored as whole seconds since
                                        // DateTime.MinValue (Ticks / 10,000,000 with the fraction
                                        // dropped). Days and Hours are scaled to seconds and
                                        // rounded to an int, so 0.5 Days adds 43200 s. Seconds are
                                        // added without rounding. A unit not listed leaves the raw
                                        // number in place. A bad number or a date out of range
                                        // throws and only marks this row as bad.
                                        DateTime temp_time = dateTimePickerASCII.Value;
                                        if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "Days")
                                            formatted[k] = (temp_time.AddSeconds(Convert.ToInt32(Convert.ToDouble(formatted[k]) * 24 * 60 * 60)).Ticks / 10000000).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "Hours")
                                            formatted[k] = (temp_time.AddSeconds(Convert.ToInt32(Convert.ToDouble(formatted[k]) * 60 * 60)).Ticks / 10000000).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "Seconds")
                                            formatted[k] = (temp_time.AddSeconds(Convert.ToDouble(formatted[k])).Ticks / 10000000).ToString();
                                    }
                                    catch
                                    {
                                        geterror = true;
                                    }
                                k++;
                            }
                            // Only rows in which every checked column converted are kept, so total
                            // can hold fewer rows than the file has data lines.
                            if (geterror == false)
                                total.Add(formatted);
                        }

                        byte[] init_header = new byte[8 * 2];
                        // Each file in the data folder is named by a raw job number. A file whose
                        // name is not an integer makes Convert.ToInt32 throw, and the outer catch
                        // aborts the import.
                        string[] paths = new string[Directory.GetFiles(cur_dir + "data").Count()];
                        int[] job = new int[Directory.GetFiles(cur_dir + "data").Count()];

                        paths = Directory.GetFiles(cur_dir + "data");
                        for (int i = 0; i < paths.Count(); i++)
                        {
                            job[i] = Convert.ToInt32(Path.GetFileName(paths[i]));
                        }

                        // The new raw job gets the highest existing number plus one, or 0 if the
                        // folder is empty. With files 0, 1 and 5 present, rawjobnum is 6 and
                        // calcjobnum is 7.
                        int rawjobnum;
                        if (job.Count() != 0)
                            rawjobnum = job.Max() + 1;
                        else
                            rawjobnum = 0;

                        // calcjobnum is always rawjobnum + 1. It is stored as calc_ind and passed
                        // to calculate_values.
                        int calcjobnum = rawjobnum + 1;

                        // The configuration row gets the typed serial number, the fixed hardware
                        // code T0000, and fixed strings or zeros everywhere else. TimeCur records
                        // the moment of the import.
                        gaugeconfig.GaugeSN = textASCIISN.Text;
                        gaugeconfig.SelectedHW = "T0000";
                        gaugeconfig.FirmRev = "TEXT FILE  ";
                        gaugeconfig.TimeTrig = "00:00:00 00/00/0000";
                        gaugeconfig.Fixed_rate = 0;
                        gaugeconfig.PressTrig_start = 0;
                        gaugeconfig.PressTrig_stop = 0;
                        gaugeconfig.CreateJob = 0;
                        gaugeconfig.BattMax = 0;
                        gaugeconfig.BattCur = 0;
                        gaugeconfig.PressCur = 0;
                        gaugeconfig.TempCur = 0;
                        gaugeconfig.RTDCur = 0;
                        gaugeconfig.Logging = 0;
                        gaugeconfig.TimeCur = DateTime.Now;
                        gaugeconfig.TotalSamps = 0;
                        gaugeconfig.Resets = 0;

                        // Var_rate, Var_no and the coefficient arrays below belong to the form,
                        // not to this method, so the zeros written here stay in them after the
                        // import. The loops rely on the same counts the SQL statements list: 10
                        // each for Var_rate, Var_no and TCoeff, 15 for PCoeff and 4 for RTDCoeff.
                        for (int i = 0; i < 10; i++)
                        {
                            Var_rate[i] = 0;
                            Var_no[i] = 0;
                        }

                        caliblist.CalID = "000000";
                        for (int i = 0; i < 15; i++)
                        {
                            PCoeff[i] = 0;
                        }
                        for (int i = 0; i < 10; i++)
                        {
                            TCoeff[i] = 0;
                        }
                        caliblist.CalibDate = "00/00/0000";
                        caliblist.MaxPress = 0;
                        // MinPress is the only calibration value that is not zero: the typed
                        // atmospheric pressure, converted by convert_psi. It is part of the lookup
                        // below, so imports for the same serial number with different atmospheric
                        // pressures get different calibration rows.
                        caliblist.MinPress = convert_psi(Convert.ToDouble(this.textASCIIAtmPress.Text), 0, p_unit);
                        caliblist.MaxTemp = 0;
                        caliblist.MinTemp = 0;
                        caliblist.PressOffset = 0;
                        caliblist.TempOffset = 0;
                        caliblist.PCOffset = 0;
                        caliblist.TCOffset = 0;
                        caliblist.PressScal = 0;
                        caliblist.TempScal = 0;
                        caliblist.RTDOffset = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            RTDCoeff[i] = 0;
                        }

                        // cur_dir is joined directly to file names, so it is expected to end with
                        // a path separator.
                        SQLiteConnection configsqlconn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                        configsqlconn.Open();
                        SQLiteCommand configsqlcmd = new SQLiteCommand(configsqlconn);
                        // @gaugesn is added once and stays on the command, so every later
                        // statement that names @gaugesn uses the typed serial number.
                        configsqlcmd.Parameters.AddWithValue("@gaugesn", gaugeconfig.GaugeSN);

                        // max() over an empty table gives NULL, which ExecuteScalar returns as
                        // DBNull, and its ToString() is the empty string; that case starts at 1.
                        // If configuid values go up to 41, the new row gets 42.
                        configsqlcmd.CommandText = "select max(configuid) from configtable";
                        string maxid = configsqlcmd.ExecuteScalar().ToString();
                        if (maxid != "")
                            gaugeconfig.ConfigUID = Convert.ToInt32(maxid) + 1;
                        else
                            gaugeconfig.ConfigUID = 1;

                        // Looks for a calibration row with exactly these values for this serial
                        // number. The values are compared as the quoted text that concatenation
                        // produces, so a match depends on how each number is formatted as a
                        // string.
                        configsqlcmd.CommandText = "select calibuid from caltable"
                                + " where calid = '" + caliblist.CalID
                                + "' and calibdate = '" + caliblist.CalibDate
                                + "' and maxpress = '" + caliblist.MaxPress
                                + "' and minpress = '" + caliblist.MinPress
                                + "' and maxtemp = '" + caliblist.MaxTemp
                                + "' and mintemp = '" + caliblist.MinTemp
                                + "' and pressoffset = '" + caliblist.PressOffset
                                + "' and tempoffset = '" + caliblist.TempOffset
                                + "' and pcoffset = '" + caliblist.PCOffset
                                + "' and tcoffset = '" + caliblist.TCOffset
                                + "' and pressscal = '" + caliblist.PressScal
                                + "' and tempscal = '" + caliblist.TempScal
                                + "' and rtdoffset = '" + caliblist.RTDOffset
                                + "' and pcoeff0 = '" + PCoeff[0]
                                + "' and pcoeff1 = '" + PCoeff[1]
                                + "' and pcoeff2 = '" + PCoeff[2]
                                + "' and pcoeff3 = '" + PCoeff[3]
                                + "' and pcoeff4 = '" + PCoeff[4]
                                + "' and pcoeff5 = '" + PCoeff[5]
                                + "' and pcoeff6 = '" + PCoeff[6]
                                + "' and pcoeff7 = '" + PCoeff[7]
                                + "' and pcoeff8 = '" + PCoeff[8]
                                + "' and pcoeff9 = '" + PCoeff[9]
                                + "' and pcoeff10 = '" + PCoeff[10]
                                + "' and pcoeff11 = '" + PCoeff[11]
                                + "' and pcoeff12 = '" + PCoeff[12]
                                + "' and pcoeff13 = '" + PCoeff[13]
                                + "' and pcoeff14 = '" + PCoeff[14]
                                + "' and tcoeff0 = '" + TCoeff[0]
                                + "' and tcoeff1 = '" + TCoeff[1]
                                + "' and tcoeff2 = '" + TCoeff[2]
                                + "' and tcoeff3 = '" + TCoeff[3]
                                + "' and tcoeff4 = '" + TCoeff[4]
                                + "' and tcoeff5 = '" + TCoeff[5]
                                + "' and tcoeff6 = '" + TCoeff[6]
                                + "' and tcoeff7 = '" + TCoeff[7]
                                + "' and tcoeff8 = '" + TCoeff[8]
                                + "' and tcoeff9 = '" + TCoeff[9]
                                + "' and rtdcoeff0 = '" + RTDCoeff[0]
                                + "' and rtdcoeff1 = '" + RTDCoeff[1]
                                + "' and rtdcoeff2 = '" + RTDCoeff[2]
                                + "' and rtdcoeff3 = '" + RTDCoeff[3]
                                + "' and gaugesn = @gaugesn";

                        // The reader is loaded into a DataTable so that its rows can be counted
                        // and the first one read.
                        SQLiteDataReader configsqlreader = configsqlcmd.ExecuteReader();
                        DataTable datatable_calibid = new DataTable();
                        datatable_calibid.Load(configsqlreader);
                        configsqlreader.Close();

                        // With no match, the next calibuid is max + 1 (or 1 on an empty table),
                        // and the row is inserted in the transaction below. With a match, its
                        // calibuid is reused and no caltable row is written.
                        if (datatable_calibid.Rows.Count == 0)
                        {
                            configsqlcmd.CommandText = "select max(calibuid) from caltable";
                            maxid = configsqlcmd.ExecuteScalar().ToString();
                            if (maxid != "")
                                caliblist.CalibUID = Convert.ToInt32(maxid) + 1;
                            else
                                caliblist.CalibUID = 1;
                        }
                        else
                            caliblist.CalibUID = Convert.ToInt32(datatable_calibid.Rows[0].ItemArray[0].ToString());

                        // The configtable, caltable and jobtable inserts run in one transaction,
                        // so a failure in any of them rolls all three back.
                        configsqlcmd.CommandText = "begin transaction";
                        configsqlcmd.ExecuteNonQuery();
                        try
                        {
                            // The values have no column names, so their order must match the order
                            // of configtable's columns: 18 configuration values with @gaugesn
                            // second, then the 10 Var_rate and the 10 Var_no entries. TimeCur goes
                            // in as DateTime.ToString() in the current culture.
                            configsqlcmd.CommandText = "insert into configtable values('"
                                + gaugeconfig.ConfigUID + "',@gaugesn,'"
                                + gaugeconfig.SelectedHW + "','"
                                + gaugeconfig.FirmRev + "','"
                                + gaugeconfig.TimeTrig + "','"
                                + gaugeconfig.Fixed_rate + "','"
                                + gaugeconfig.PressTrig_start + "','"
                                + gaugeconfig.PressTrig_stop + "','"
                                + gaugeconfig.CreateJob + "','"
                                + gaugeconfig.BattMax + "','"
                                + gaugeconfig.BattCur + "','"
                                + gaugeconfig.PressCur + "','"
                                + gaugeconfig.TempCur + "','"
                                + gaugeconfig.RTDCur + "','"
                                + gaugeconfig.Logging + "','"
                                + gaugeconfig.TimeCur + "','"
                                + gaugeconfig.TotalSamps + "','"
                                + gaugeconfig.Resets + "','"
                                + Var_rate[0] + "','"
                                + Var_rate[1] + "','"
                                + Var_rate[2] + "','"
                                + Var_rate[3] + "','"
                                + Var_rate[4] + "','"
                                + Var_rate[5] + "','"
                                + Var_rate[6] + "','"
                                + Var_rate[7] + "','"
                                + Var_rate[8] + "','"
                                + Var_rate[9] + "','"
                                + Var_no[0] + "','"
                                + Var_no[1] + "','"
                                + Var_no[2] + "','"
                                + Var_no[3] + "','"
                                + Var_no[4] + "','"
                                + Var_no[5] + "','"
                                + Var_no[6] + "','"
                                + Var_no[7] + "','"
                                + Var_no[8] + "','"
                                + Var_no[9] + "')";
                            configsqlcmd.ExecuteNonQuery();

                            if (datatable_calibid.Rows.Count == 0)
                            {
                                // Also positional: 14 calibration values, then 15 PCoeff, 10
                                // TCoeff and 4 RTDCoeff, and the serial number last. That last
                                // value fills the gaugesn column the lookup above filters on.
                                configsqlcmd.CommandText = "insert into caltable values('"
                                + caliblist.CalibUID + "','"
                                + caliblist.CalID + "','"
                                + caliblist.CalibDate + "','"
                                + caliblist.MaxPress + "','"
                                + caliblist.MinPress + "','"
                                + caliblist.MaxTemp + "','"
                                + caliblist.MinTemp + "','"
                                + caliblist.PressOffset + "','"
                                + caliblist.TempOffset + "','"
                                + caliblist.PCOffset + "','"
                                + caliblist.TCOffset + "','"
                                + caliblist.PressScal + "','"
                                + caliblist.TempScal + "','"
                                + caliblist.RTDOffset + "','"
                                + PCoeff[0] + "','"
                                + PCoeff[1] + "','"
                                + PCoeff[2] + "','"
                                + PCoeff[3] + "','"
                                + PCoeff[4] + "','"
                                + PCoeff[5] + "','"
                                + PCoeff[6] + "','"
                                + PCoeff[7] + "','"
                                + PCoeff[8] + "','"
                                + PCoeff[9] + "','"
                                + PCoeff[10] + "','"
                                + PCoeff[11] + "','"
                                + PCoeff[12] + "','"
                                + PCoeff[13] + "','"
                                + PCoeff[14] + "','"
                                + TCoeff[0] + "','"
                                + TCoeff[1] + "','"
                                + TCoeff[2] + "','"
                                + TCoeff[3] + "','"
                                + TCoeff[4] + "','"
                                + TCoeff[5] + "','"
                                + TCoeff[6] + "','"
                                + TCoeff[7] + "','"
                                + TCoeff[8] + "','"
                                + TCoeff[9] + "','"
                                + RTDCoeff[0] + "','"
                                + RTDCoeff[1] + "','"
                                + RTDCoeff[2] + "','"
                                + RTDCoeff[3] + "',@gaugesn)";
                                configsqlcmd.ExecuteNonQuery();
                            }

                            // The job name is the file name without its last four characters,
                            // which drops a dot and a three-letter extension: C:\logs\run1.csv
                            // gives run1. A name shorter than four characters makes Remove throw,
                            // and the transaction is rolled back.
                            string[] temp_import = openImportFile.FileName.Split('\\', '/');
                            string filename = temp_import[temp_import.Count() - 1];
                            filename = filename.Remove(filename.Length - 4);
                            configsqlcmd.Parameters.AddWithValue("@filename", filename);

                            // jobtable gets the config and calibration ids, both job indexes, the
                            // name, a job_size of 0 and the current time in ticks as date_ret.
                            // date_start and date_end are set only after the samples are written.
                            configsqlcmd.CommandText = "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, toolsn) values('"
                                 + gaugeconfig.ConfigUID + "','"
                                 + caliblist.CalibUID + "','"
                                 + rawjobnum + "','"
                                 + calcjobnum + "',@filename,'0','"
                                 + DateTime.Now.Ticks + "',@gaugesn)";
                            configsqlcmd.ExecuteNonQuery();
                            configsqlcmd.CommandText = "commit";
                            configsqlcmd.ExecuteNonQuery();

                            
                        }
                        catch (Exception excp)
                        {
                            // The transaction is rolled back and sqlerror is set, but the import
                            // still goes on to create the sample file. The error branch further
                            // down deletes that file again.
                            MessageBox.Show(excp.Message, "Error :(");
                            configsqlcmd.CommandText = "rollback";
                            configsqlcmd.ExecuteNonQuery();

                            sqlerror = true;
                        }

                        configsqlconn.Close();
                        configsqlcmd.Dispose();
                        configsqlconn.Dispose();

                        // Create DB
                        SQLiteConnection.CreateFile(cur_dir + "data\\" + rawjobnum);

                        // Each job has its own SQLite file in the data folder, named by rawjobnum.
                        SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + rawjobnum);
                        sqlconn.Open();
                        SQLiteCommand sqlcmd = new SQLiteCommand(sqlconn);
                        sqlcmd.CommandText = "begin transaction";
                        sqlcmd.ExecuteNonQuery();

                        // utc holds only a key column and gets no rows here. rawtable gets one row
                        // per kept line.
                        sqlcmd.CommandText = "create table if not exists utc(uuid integer primary key)";
                        sqlcmd.ExecuteNonQuery();
                        sqlcmd.CommandText = "CREATE TABLE rawtable(suid integer primary key autoincrement, filetime integer, pressure real, temperature real, rtd real)";
                        sqlcmd.ExecuteNonQuery();

                        // Hold the last value found for each role and start at "0". In this branch
                        // all three columns exist, so every row sets all three.
                        string insert_filetime = "0";
                        string insert_press = "0";
                        string insert_temp = "0";
                        try
                        {
                            // For each kept row the grid is scanned again to find which field is
                            // which. If several columns share a role, the rightmost wins, because
                            // later columns overwrite earlier ones.
                            for (int i = 0; i < total.Count; i++)
                            {
                                int k = 0;
                                while (k < dataGridViewASCII.Columns.Count)
                                {
                                    if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Pressure")
                                        insert_press = total[i][k];
                                    else if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Temperature")
                                        insert_temp = total[i][k];
                                    else if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Elapsed Time" && haselapsed == true)
                                        insert_filetime = total[i][k];
                                    k++;
                                }
                                // Values go in as strings through parameters, and rtd is always
                                // the literal '0'.
                                sqlcmd.CommandText = "insert into rawtable(filetime, pressure, temperature, rtd) values(@filetime, @pressure, @temperature, '0')";
                                sqlcmd.Parameters.Clear();
                                sqlcmd.Parameters.AddWithValue("@filetime", insert_filetime);
                                sqlcmd.Parameters.AddWithValue("@pressure", insert_press);
                                sqlcmd.Parameters.AddWithValue("@temperature", insert_temp);
                                sqlcmd.ExecuteNonQuery();

                                // mindate comes from the first row and maxdate from the last;
                                // multiplying the whole seconds by 10,000,000 turns them back into
                                // ticks. With only one row, i == 0 takes the first branch and
                                // maxdate stays 0.
                                if (i == 0)
                                    mindate = Convert.ToInt64(insert_filetime) * 10000000;
                                else if (i == total.Count - 1)
                                    maxdate = Convert.ToInt64(insert_filetime) * 10000000;
                            }

                            // Parameters are cleared so that commit runs with none attached.
                            sqlcmd.Parameters.Clear();
                            sqlcmd.CommandText = "commit";
                            sqlcmd.ExecuteNonQuery();
                        }
                        catch (Exception excp)
                        {
                            // Rolling back also undoes the table creation, which ran in the same
                            // transaction. The file itself is deleted further down.
                            MessageBox.Show(excp.Message, "Error :(");
                            sqlcmd.Parameters.Clear();
                            sqlcmd.CommandText = "rollback";
                            sqlcmd.ExecuteNonQuery();
                            sqlerror = true;
                        }

                        sqlconn.Close();
                        sqlcmd.Dispose();
                        sqlconn.Dispose();

                        // A new connection to the catalogue finishes the job: on success it writes
                        // the start and end times, and on failure it removes the rows and the
                        // sample file written above.
                        SQLiteConnection configsqlconn2 = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                        configsqlconn2.Open();
                        SQLiteCommand configsqlcmd2 = new SQLiteCommand(configsqlconn2);

                        if (sqlerror == false)
                        {
                            // The new job is taken to be the row with the largest date_ret, the
                            // first row after the descending sort. lower() makes the sort compare
                            // date_ret as text, which matches numeric order for tick values with
                            // the same number of digits.
                            configsqlcmd2.CommandText = "select jobuid, date_ret from (select * from jobtable order by lower(date_ret) desc)";
                            DataTable temptable = new DataTable();
                            SQLiteDataReader blabla = configsqlcmd2.ExecuteReader();
                            temptable.Load(blabla);
                            blabla.Close();
                            blabla.Dispose();
                            JobID = temptable.Rows[0].ItemArray[0].ToString();

                            // date_start and date_end are tick counts, the same unit as date_ret.
                            configsqlcmd2.CommandText = "update jobtable set date_start = '"
                                             + mindate + "' where jobuid = " + JobID;
                            configsqlcmd2.ExecuteNonQuery();

                            configsqlcmd2.CommandText = "update jobtable set date_end = '"
                                             + maxdate + "' where jobuid = " + JobID;
                            configsqlcmd2.ExecuteNonQuery();

                            temptable.Dispose();
                        }
                        else
                        {
                            // Deletes the jobtable and configtable rows the first transaction may
                            // have committed. The sample file is deleted after its connection was
                            // closed above.
                            configsqlcmd2.CommandText = "delete from jobtable where raw_ind = " + rawjobnum;
                            configsqlcmd2.ExecuteNonQuery();

                            configsqlcmd2.CommandText = "delete from configtable where configuid = " + gaugeconfig.ConfigUID;
                            configsqlcmd2.ExecuteNonQuery();

                            File.Delete(cur_dir + "data\\" + rawjobnum);
                        }

                        configsqlconn2.Close();
                        configsqlcmd2.Dispose();
                        configsqlconn2.Dispose();

                        if (sqlerror == false)
                        {

                            // Runs on the worker thread with the calibration id, both job indexes
                            // as strings and the hardware code T0000, before the panel is switched
                            // back.
                            calculate_values(caliblist.CalibUID, Convert.ToString(rawjobnum), Convert.ToString(calcjobnum), gaugeconfig.SelectedHW);

                            // Inside the task this is normally true. The Database panel comes
                            // back on the UI thread with the new job selected.
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((Action)delegate() { buttonASCIICancel_Click(sender, e); update_maingrid(JobID); });
                            }
                        }
                        else
                        {
                            // Invoke waits until the box is dismissed, so the wait form stays open
                            // until the user closes the message.
                            this.Invoke((Action)(() => MessageBox.Show("Could not import file. Invalid data.", "Error :(")));
                        }
                    }
                    else if ((hasdepth && haselapsed) && dateTimePickerASCII.Value != new DateTime(2000, 1, 1, 0, 0, 0))
                    {
                        // The name typed here is stored in depthmaster. The input box opens on the
                        // UI thread through Invoke, which blocks this task until it closes. The
                        // default is the file name up to its first dot, so well.log.csv offers
                        // well. Cancel returns an empty string, which is then stored as the name.
                        string prompt = "Enter a name for depth data :";
                        string title = "Name";
                        string filename = Path.GetFileName(openImportFile.FileName).Split('.')[0];  // Set Default
                        string value = (string)this.Invoke((Func<string>)(() => Interaction.InputBox(prompt, title, filename)));

                        StreamReader readfile = new StreamReader((FileStream)File.Open(openImportFile.FileName, FileMode.Open, FileAccess.Read, FileShare.Read));

                        while (!readfile.EndOfStream)
                            unformated_total.Add(readfile.ReadLine());

                        readfile.Close();

                        if (radioASCIIComma.Checked) j = 0;
                        else if (radioASCIISpace.Checked) j = 1;
                        else if (radioASCIITab.Checked) j = 2;
                        else if (radioASCIISemicolon.Checked) j = 3;
                        else j = 0;


                        switch (j)
                        {
                            case 0:
                                delimiter = ',';
                                break;
                            case 1:
                                delimiter = ' ';
                                break;
                            case 2:
                                delimiter = '\t';
                                break;
                            case 3:
                                delimiter = ';';
                                break;
                            default:
                                delimiter = ' ';
                                break;

                        }

                        List<List<string>> total = new List<List<string>>();

                        DateTime starttime = dateTimePickerASCII.Value;

                        List<int> original_time = new List<int>();

                        // Line parsing works as in the pressure import. Here only Depth and
                        // Elapsed Time columns are converted, and a row with a bad value is
                        // dropped.
                        for (int i = asc_header; i < unformated_total.Count; i++)
                        {
                            int k = 0;
                            List<string> formatted = new List<string>();
                            bool geterror = false;
                            while (k < unformated_total[i].Split(delimiter).Count())
                            {

                                if (unformated_total[i].Split(delimiter)[k] != "")
                                    formatted.Add(unformated_total[i].Split(delimiter)[k]);
                                k++;
                            }

                            k = 0;
                            while (k < dataGridViewASCII.Columns.Count & geterror == false)
                            {


                                // A Depth field that does not parse marks the row as bad.
                                if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Depth")
                                {
                                    double chck;
                                    if (!double.TryParse(formatted[k], out chck))
                                        geterror = true;
                                    else
                                    {
                                        // ft is divided by 3.28084, so 328.084 ft becomes 100. Any
                                        // other unit is left as typed.
                                        if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "ft")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) / 3.28084).ToString();
                                    }

                                }
                                else if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Elapsed Time")
                                    try
                                    {
                                        // Unlike the pressure import, elapsed time stays relative
                                        // here and becomes seconds as a double: 0.25 Days gives
                                        // 21600 and 1.5 Hours gives 5400. The start date is added
                                        // later.
                                        if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "Days")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) * 24 * 60 * 60).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "Hours")
                                            formatted[k] = (Convert.ToDouble(formatted[k]) * 60 * 60).ToString();
                                        else if (dataGridViewASCII.Rows[1].Cells[k].Value.ToString() == "Seconds")
                                            formatted[k] = Convert.ToDouble(formatted[k]).ToString();
                                    }
                                    catch
                                    {
                                        geterror = true;
                                    }
                                else if (dataGridViewASCII.Rows[0].Cells[k].Value.ToString() == "Date Time" && haselapsed == false)
                                {
                                    try
                                    {
                                        if (formatted[k].Split(':').Count() > 1)
                                        {
                                            int seconds = 0;
                                            seconds = Convert.ToInt32(formatted[k].Split(':')[0].Substring((formatted[k].Split(':')[0]).Length - 2)) * 60 * 60
                                                + Convert.ToInt32(formatted[k].Split(':')[1]) * 60 + Convert.ToInt32(formatted[k].Split(':')[2].Substring(0, 2));
                                            if (original_time.Count == 0)
                                            {
                                                formatted[k] = (starttime.Ticks / 10000000).ToString();
                                                original_time.Add(seconds);
                                            }
                                            else
                                            {
                                                if (seconds - original_time[original_time.Count - 1] < 0)
                                                    starttime = starttime.AddSeconds(3600 - original_time[original_time.Count - 1] % 3600 + seconds % 3600);
                                                else
                                                    starttime = starttime.AddSeconds(seconds - original_time[original_time.Count - 1]);

                                                formatted[k] = (starttime.Ticks / 10000000).ToString();

                                                original_time.Add(seconds);
                                            }
                                        }
                                        else
                                            geterror = true;
                                    }
                                    catch
                                    {
                                        geterror = true;
                                    }

                                }
                                k++;
                            }

                            if (geterror == false)
                                total.Add(formatted);

                        }

                        // filetime holds each sample's exact time. filetime_sec holds the same
                        // time with the elapsed seconds rounded to a whole number first. Both
                        // count seconds since DateTime.MinValue, and original_depth lines up with
                        // them index by index.
                        List<double> filetime = new List<double>();
                        List<double> filetime_sec = new List<double>();
                        List<double> original_depth = new List<double>();
                        List<double> interpolated_depth = new List<double>();

                        DateTime temp_time = dateTimePickerASCII.Value;

                        // dx ends up as the slope and dy as the intercept of the line between the
                        // two neighbouring points. laft is the value of that line at the sample's
                        // exact time.
                        double dx = 0;
                        double dy = 0;
                        double y = 0;
                        double y2 = 0;
                        double x = 0;
                        double x2 = 0;
                        double laft = 0;

                        filetime.Clear();
                        filetime_sec.Clear();

                        interpolated_depth.Clear();


                        // The time and depth lists stay aligned only if every kept row has exactly
                        // one Depth and one Elapsed Time column, because a second Depth column
                        // adds a second depth for the same row.
                        for (int i = 0; i < total.Count; i++)
                        {
                            int j2 = 0;
                            while (j2 < dataGridViewASCII.Columns.Count)
                            {
                                if (dataGridViewASCII.Rows[0].Cells[j2].Value.ToString() == "Depth")
                                    original_depth.Add(Convert.ToDouble(total[i][j2]));

                                if (dataGridViewASCII.Rows[0].Cells[j2].Value.ToString() == "Elapsed Time" && haselapsed == true)
                                {

                                    filetime.Add(temp_time.AddSeconds(Convert.ToDouble(total[i][j2])).Ticks / 10000000.0);
                                    // Convert.ToInt32 rounds to the nearest integer with halves
                                    // going to even, so 1.6 s becomes 2 and 2.5 s also becomes 2.
                                    filetime_sec.Add(temp_time.AddSeconds(Convert.ToInt32(Convert.ToDouble(total[i][j2]))).Ticks / 10000000.0);
                                }
                                j2++;
                            }
                        }

                        // z carries the lower neighbour found for one sample into the search for
                        // the next one. When times increase row by row, each search then needs
                        // only a few steps.
                        int z = 0;

                        // Re-samples depth onto the rounded times. For each exact time
                        // filetime[i], z2 and z3 move to its neighbours in filetime_sec, and the
                        // depth there is interpolated; the result is stored against
                        // filetime_sec[i]. Example, with times measured from the start date:
                        // elapsed 0.4, 1.6 and 3.2 s and depths 10, 20, 30 give rounded times 0,
                        // 2, 3. For 1.6 s the neighbours are 0 s and 2 s, and the line through (0,
                        // 10) and (2, 20) gives 18, stored at 2 s.
                        for (int i = 0; i < filetime.Count; i++)
                        {
                            if (z < filetime_sec.Count)
                            {
                                int z2 = z;
                                int z3 = z;
                                // After these two walks, z2 sits on the first index whose rounded
                                // time is above filetime[i], or on the last index. The decrement
                                // further down makes it the last index at or below that time.
                                if (filetime_sec[z2] >= filetime[i])
                                {
                                    while (filetime_sec[z2] >= filetime[i] & z2 != 0)
                                        if (z2 - 1 >= 0)
                                            z2 = z2 - 1;
                                }

                                if (filetime_sec[z2] <= filetime[i])
                                {
                                    while (filetime_sec[z2] <= filetime[i] & z2 != filetime_sec.Count - 1)
                                        if (z2 + 1 < filetime_sec.Count)
                                            z2 = z2 + 1;
                                }

                                // These two walks do the same for z3 in mirror image: it ends on
                                // the last index below filetime[i], or on index 0. The increment
                                // below makes it the first index at or above.
                                if (filetime_sec[z3] <= filetime[i])
                                {
                                    while (filetime_sec[z3] <= filetime[i] & z3 != filetime_sec.Count - 1)
                                        if (z3 + 1 < filetime_sec.Count)
                                            z3 = z3 + 1;
                                }

                                if (filetime_sec[z3] >= filetime[i])
                                {
                                    while (filetime_sec[z3] >= filetime[i] & z3 != 0)
                                        if (z3 - 1 >= 0)
                                            z3 = z3 - 1;
                                }




                                // The bounds checks keep both indexes inside the list at its ends.
                                if (z2 - 1 >= 0)
                                    z2 = z2 - 1;
                                if (z3 + 1 < filetime_sec.Count)
                                    z3 = z3 + 1;


                                // The search for the next sample starts from this lower neighbour.
                                z = z2;

                                // If the rounded time equals the exact time, the recorded depth at
                                // that index is used with no interpolation.
                                if (filetime_sec[z2] == filetime[i])
                                    interpolated_depth.Add(original_depth[z2]);
                                else
                                {
                                    x2 = filetime_sec[z2];
                                    x = filetime_sec[z3];
                                    y2 = original_depth[z2];
                                    y = original_depth[z3];

                                    // For the first sample in the example above (0.4 s, neighbours
                                    // (0, 10) and (2, 20)): dx = 5, dy = 10, laft = 5 * 0.4 + 10 =
                                    // 12, stored at 0 s.
                                    dx = (y - y2) / (x - x2);
                                    dy = y2 - dx * x2;

                                    laft = dx * filetime[i] + dy;

                                    interpolated_depth.Add(laft);
                                }
                            }
                        }

                        // This sqlerror belongs to the depth branch and tracks only the depth
                        // file's transaction.
                        bool sqlerror = false;

                        // Depth files use the same numbering as job files, in the data\depth
                        // folder: with files 0 and 3 present, the new file is 4, and an empty
                        // folder gives 0. A name that is not an integer makes the import throw.
                        string[] paths = new string[Directory.GetFiles(cur_dir + "data\\depth").Count()];
                        int[] job = new int[Directory.GetFiles(cur_dir + "data\\depth").Count()];
                        paths = Directory.GetFiles(cur_dir + "data\\depth");
                        for (int i = 0; i < paths.Count(); i++)
                        {
                            job[i] = Convert.ToInt32(Path.GetFileName(paths[i]));
                        }

                        int depthname;
                        if (job.Count() != 0)
                            depthname = job.Max() + 1;
                        else
                            depthname = 0;

                        // Create DB
                        SQLiteConnection.CreateFile(cur_dir + "data\\depth\\" + depthname);

                        SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + cur_dir + "data\\depth\\" + depthname);
                        sqlconn.Open();
                        SQLiteCommand sqlcmd = new SQLiteCommand(sqlconn);
                        sqlcmd.CommandText = "begin transaction";
                        sqlcmd.ExecuteNonQuery();
                        sqlcmd.CommandText = "CREATE TABLE depthtable(suid integer primary key autoincrement, filetime integer, depth real)";
                        sqlcmd.ExecuteNonQuery();

                        try
                        {
                            // One row per sample: the rounded time as an integer and the
                            // interpolated depth as a quoted string in the current culture.
                            // interpolated_depth has one entry per filetime_sec entry, because the
                            // loop above adds one for each sample.
                            for (int i = 0; i < filetime_sec.Count; i++)
                            {

                                sqlcmd.CommandText = "insert into depthtable(filetime, depth) values('"
                                    + Convert.ToInt64(filetime_sec[i]) + "','"
                                    + interpolated_depth[i]
                                    + "')";
                                sqlcmd.ExecuteNonQuery();
                            }

                            sqlcmd.CommandText = "commit";
                            sqlcmd.ExecuteNonQuery();
                        }
                        catch (Exception excp)
                        {
                            MessageBox.Show(excp.Message, "Error :(");
                            sqlcmd.CommandText = "rollback";
                            sqlcmd.ExecuteNonQuery();

                            sqlerror = true;
                        }
                        sqlconn.Close();
                        sqlcmd.Dispose();
                        sqlconn.Dispose();

                        // The depth set is registered in the catalogue only when every row was
                        // written.
                        if (sqlerror == false)
                        {

                            SQLiteConnection configsqlconn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                            configsqlconn.Open();
                            SQLiteCommand configsqlcmd = new SQLiteCommand(configsqlconn);

                            // depthmaster is created on first use. raw_ind holds the depth file's
                            // number, which links a stored set to its file under data\depth.
                            configsqlcmd.CommandText = "CREATE TABLE IF NOT EXISTS depthmaster(depthuid integer primary key autoincrement, depthname text, raw_ind integer)";
                            configsqlcmd.ExecuteNonQuery();

                            try
                            {
                                configsqlcmd.CommandText = "begin transaction";
                                configsqlcmd.ExecuteNonQuery();

                                // The typed name goes in as @depthname, and the file number is
                                // concatenated.
                                configsqlcmd.Parameters.AddWithValue("@depthname", value);
                                configsqlcmd.CommandText = "insert into depthmaster(depthname, raw_ind) values(@depthname,'"
                                    + depthname
                                    + "')";
                                configsqlcmd.ExecuteNonQuery();
                                configsqlcmd.CommandText = "commit";
                                configsqlcmd.ExecuteNonQuery();


                                // Returns to the Database panel on the UI thread.
                                this.BeginInvoke((Action)delegate() { view_depth(); });

                            }
                            catch (Exception excp)
                            {
                                // A failed insert is rolled back, and the depth file written above
                                // stays in data\depth.
                                configsqlcmd.CommandText = "rollback";
                                configsqlcmd.ExecuteNonQuery();

                                MessageBox.Show(excp.Message, "Error :(");
                            }

                            configsqlconn.Close();
                            configsqlcmd.Dispose();
                            configsqlconn.Dispose();
                        }
                        else
                        {
                            // The depth file is deleted, and no depthmaster row exists for it. The
                            // message is shown on the UI thread and blocks until it is dismissed.
                            File.Delete(cur_dir + "data\\depth\\" + depthname);
                            this.Invoke((Action)(() => MessageBox.Show("Could not import file. Invalid data.", "Error :(")));
                        }
                    }
                    else
                    {
                        // Reports the first missing requirement in this order. The pressure
                        // columns are checked first even when a depth import was intended. The
                        // box is shown on the UI thread (Mono draws unsafely on two threads).
                        this.Invoke((Action)delegate()
                        {
                            // If all three pressure roles are present, only an unchanged start
                            // date leads here, and the last message reports that.
                            if (haspress == false)
                                MessageBox.Show("Please select a Pressure Column.", "Error :(");
                            else if (hastemp == false)
                                MessageBox.Show("Please select a Temperature Column.", "Error :(");
                            else if (haselapsed == false)
                                MessageBox.Show("Please select a Elapsed Time Column.", "Error :(");
                            else
                                MessageBox.Show("Please select a Start Date.", "Error :(");
                        });
                    }
                }
                catch (Exception excp)
                {
                    // Any exception in the import ends up here, and its message is shown on the
                    // UI thread before the wait form closes (on Mono a box still open then hangs).
                    if (this.InvokeRequired)
                        this.Invoke((Action)delegate()
                        {
                            MessageBox.Show(excp.Message, "Error :(");
                        });
                }


                // These closing steps run whichever branch ran, including after an error.
                // BeginInvoke queues them without waiting, and Close is queued before Dispose, so
                // the UI thread runs them in that order.
                if (this.InvokeRequired)
                    this.BeginInvoke((Action)delegate() { this.labelCurrentStatus.Text = ""; });

                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke((Action)delegate() { wt.Close(); });
                    wt.BeginInvoke((Action)delegate() { wt.Dispose(); });
                }
            });
        }

        /// <summary>
        /// Returns to the Database panel once a depth set is stored. Depth sets are listed where a
        /// plot adds a depth log (PlotDialog), not in the job tree.
        /// </summary>
        private void view_depth()
        {
            // Calls the cancel handler with the form as sender and empty event data, the same
            // handler the pressure import calls before it refreshes the main grid.
            buttonASCIICancel_Click(this, EventArgs.Empty);
        }
    }
}
