/*
 * Imports one gauge job file, which is a 2048-character text header followed by fixed-size binary
 * records, into the application's SQLite store. The header yields a configuration and a
 * calibration. These are written with a new job row to database.db in one transaction, and an
 * existing calibration row is reused when every value matches. The records are then decoded into a
 * new per-job SQLite file in the data folder, named by the next free number, with sample
 * timestamps rebuilt from time records and the programmed sampling rates. A last pass on
 * database.db stores the job's start and end times and any GPS fix, or removes the job rows and
 * data file when a transaction failed; on success it hands the new indices to calculate_values and
 * refreshes the main grid.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms.DataVisualization.Charting;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        //Import Quartz_M Function
        private void upload_kc3(string filename, WaitForm wt, string[] fields)
        {
            // When this runs off the UI thread, the wait form and the main grid are touched only
            // through BeginInvoke. Any exception that the inner handlers below do not catch ends
            // the import with the generic invalid-data message. Examples are a non-numeric header
            // setting or a data file whose name is not a number.
            try
            {
                if (wt.InvokeRequired)
                {
                    wt.BeginInvoke((Action)(() => { wt.Show(); }));
                }
                // timebytes holds the current record: 8 bytes for the 'P' layout, 10 for the 'Q'
                // layout. hd receives the header characters.
                byte[] timebytes = new byte[8];
                char[] hd = new char[2048];

                // Both arrays are sized by the number of entries in the data folder. listF is then
                // replaced by the GetFiles result itself, so only listI depends on this size.
                string[] listF = new string[Directory.GetFiles(cur_dir + "data").Count()];
                int[] listI = new int[Directory.GetFiles(cur_dir + "data").Count()];

                // These become date_start and date_end. They hold the tick count of the first
                // valid time record and of the sample clock after the last record.
                long timeI = 0;
                long timeF = 0;

                // Header character 64 sets at most one of these: isQ for 'P' (8-byte records) and
                // isC for 'Q' (10-byte records).
                bool isC = false;
                bool isQ = false;

                // dt turns true at the first valid time record, and sample records before it are
                // skipped because no clock exists yet. ex is set when either database transaction
                // rolls back, and it selects the cleanup path at the end.
                bool dt = false;
                bool ex = false;

                // gpsT is the sample clock at the moment the GPS time record is read. gpsU is the
                // time decoded from that record's own bytes.
                DateTime gpsT = new DateTime();
                DateTime gpsU = new DateTime();

                bool hasGPS = false;

                // Raw byte values copied from bytes 5 and 6 of the second GPS record.
                int gpsSC = 0;
                int gpsSL = 0;

                // Floats assembled from GPS records. The four-byte inB buffer declared below
                // carries part of the longitude from one record into the next.
                double lat = 0;
                double lon = 0;
                double alt = 0;

                listF = Directory.GetFiles(cur_dir + "data");

                // A non-numeric file name throws.
                for (int j = 0; j < listF.Count(); j++) listI[j] = Convert.ToInt32(Path.GetFileName(listF[j]));

                // z names the new raw data file and z1 its calculated counterpart. z is one more
                // than the largest existing numeric file name, or 0 when the folder is empty. With
                // files named 3 and 7, z is 8 and z1 is 9.
                int z;
                if (listI.Count() != 0) z = listI.Max() + 1;
                else z = 0;

                int z1 = z + 1;

                // The file is opened with read sharing and stays open until all records are
                // decoded. Its stream length is also stored as the job size.
                BinaryReader newfile = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read));
                // Reads the header as characters. Every header field below is built by
                // concatenating characters from fixed positions in this array and converting the
                // result.
                hd = newfile.ReadChars(2048);

                config newConfig = new config();
                calib newCalib = new calib();

                // The serial number comes from characters 38–40 and the hardware name from 64–68.
                // Character 64 also selects the record layout below.
                newConfig.GaugeSN = hd[38].ToString() + hd[39].ToString() + hd[40].ToString();
                newConfig.SelectedHW = hd[64].ToString() + hd[65].ToString() + hd[66].ToString() + hd[67].ToString() + hd[68].ToString();

                // 'P' layout: records start right after the header. A stream shorter than 2073
                // bytes is reported as having no samples, and the import stops before anything is
                // written.
                if (hd[64] == 'P')
                {
                    isQ = true;
                    isC = false;

                    if (newfile.BaseStream.Length < 2073)
                    {
                        MessageBox.Show("No samples in job file.");
                        newfile.Close();
                        return;
                    }
                }

                //QUARTZ_C GAUGE
                else if (hd[64] == 'Q')
                {
                    isQ = false;
                    isC = true;

                    // 'Q' layout: 8 more bytes follow the header, so the first record starts at
                    // offset 2056. Any other letter sets neither flag, so the header and job are
                    // still stored but no records are read.
                    newfile.ReadBytes(8);

                    if (newfile.BaseStream.Length < 2087)
                    {
                        MessageBox.Show("No samples in job file.");
                        newfile.Close();
                        return;
                    }
                }

                // The firmware revision is 11 raw characters kept as text, with no conversion.
                newConfig.FirmRev = "" + hd[82] + hd[83] + hd[84] + hd[85] + hd[86] + hd[87] + hd[88] + hd[89] + hd[90] + hd[91] + hd[92];

                // The trigger time is two character runs joined by a space and stored as text.
                newConfig.TimeTrig = "" + hd[125] + hd[126] + hd[127] + hd[128] + hd[129] + hd[130] + hd[131] + hd[132] + " " + hd[167] + hd[168] + hd[169] + hd[170] + hd[171]  + hd[172] + hd[173] + hd[174] + hd[175] + hd[176];
                // These numeric fields sit outside the calibration try block. A non-numeric value
                // here aborts the whole import through the outer catch.
                newConfig.Fixed_rate = Convert.ToInt32("" + hd[199] + hd[200] + hd[201] + hd[202] + hd[203]);
                newConfig.PressTrig_start = Convert.ToInt32("" + hd[231] + hd[232] + hd[233] + hd[234] + hd[235]);
                newConfig.PressTrig_stop = Convert.ToInt32("" + hd[262] + hd[263] + hd[264] + hd[265] + hd[266]);
                // Subtracting '0' turns a digit character into its value, so '1' gives 1. A
                // non-digit gives its character code minus 48, so a space gives -16.
                newConfig.CreateJob = hd[282] - '0';

                // Ten variable-rate steps, each in a 16-character slot starting at 326, holding a
                // 5-character rate and a 7-character count. For j = 2 the rate comes from 358–362
                // and the count from 365–371. Var_rate and Var_no are form-level arrays, so counts
                // decremented during decoding stay changed after this method returns.
                for (int j = 0; j < 10; j++)
                {
                    Var_rate[j] = Convert.ToInt32("" + hd[326 + (j * 16)] + hd[327 + (j * 16)] + hd[328 + (j * 16)] + hd[329 + (j * 16)] + hd[330 + (j * 16)]);
                    Var_no[j] = Convert.ToInt32("" + hd[333 + (j * 16)] + hd[334 + (j * 16)] + hd[335 + (j * 16)] + hd[336 + (j * 16)] + hd[337 + (j * 16)] + hd[338 + (j * 16)] + hd[339 + (j * 16)]);
                }

                // Calibration and status fields. If any conversion here fails, the catch below
                // parses the status fields again and replaces the whole calibration, including
                // coefficients already written before the failure.
                try
                {
                    newCalib.CalID = hd[519].ToString() + hd[520].ToString() + hd[521].ToString() + hd[522].ToString() + hd[523].ToString() + hd[524].ToString();

                    // Fifteen pressure coefficients of 13 characters, in slots 33 apart from 545,
                    // then ten temperature coefficients in slots 31 apart from 1038. Pressure
                    // coefficient j = 1 spans characters 578–590.
                    for (int j = 0; j < 15; j++) PCoeff[j] = Convert.ToDouble("" + hd[545 + (j * 33)] + hd[546 + (j * 33)] + hd[547 + (j * 33)] + hd[548 + (j * 33)] + hd[549 + (j * 33)] + hd[550 + (j * 33)] + hd[551 + (j * 33)] + hd[552 + (j * 33)] + hd[553 + (j * 33)] + hd[554 + (j * 33)] + hd[555 + (j * 33)] + hd[556 + (j * 33)] + hd[557 + (j * 33)]);
                    for (int j = 0; j < 10; j++) TCoeff[j] = Convert.ToDouble("" + hd[1038 + (j * 31)] + hd[1039 + (j * 31)] + hd[1040 + (j * 31)] + hd[1041 + (j * 31)] + hd[1042 + (j * 31)] + hd[1043 + (j * 31)] + hd[1044 + (j * 31)] + hd[1045 + (j * 31)] + hd[1046 + (j * 31)] + hd[1047 + (j * 31)] + hd[1048 + (j * 31)] + hd[1049 + (j * 31)] + hd[1050 + (j * 31)]);

                    // The calibration date is kept as 10 raw characters.
                    newCalib.CalibDate = "" + hd[1345] + hd[1346] + hd[1347] + hd[1348] + hd[1349] + hd[1350] + hd[1351] + hd[1352] + hd[1353] + hd[1354];

                    newCalib.MaxPress = Convert.ToInt32("" + hd[1372] + hd[1373] + hd[1374] + hd[1375] + hd[1376]);
                    newCalib.MinPress = Convert.ToDouble("" + hd[1394] + hd[1395] + hd[1396] + hd[1397] + hd[1398]);
                    newCalib.MaxTemp = Convert.ToInt32("" + hd[1419] + hd[1420] + hd[1421] + hd[1422]);
                    newCalib.MinTemp = Convert.ToInt32("" + hd[1443] + hd[1444] + hd[1445] + hd[1446]);
                    newCalib.PressOffset = Convert.ToSingle("" + hd[1467] + hd[1468] + hd[1469] + hd[1470] + hd[1471] + hd[1472] + hd[1473] + hd[1474] + hd[1475] + hd[1476] + hd[1477] + hd[1478] + hd[1479]);
                    newCalib.TempOffset = Convert.ToSingle("" + hd[1503] + hd[1504] + hd[1505] + hd[1506] + hd[1507] + hd[1508] + hd[1509] + hd[1510] + hd[1511] + hd[1512] + hd[1513] + hd[1514] + hd[1515]);
                    newCalib.PCOffset = Convert.ToSingle("" + hd[1542] + hd[1543] + hd[1544] + hd[1545] + hd[1546] + hd[1547] + hd[1548] + hd[1549] + hd[1550] + hd[1551] + hd[1552] + hd[1553] + hd[1554]);
                    newCalib.TCOffset = Convert.ToSingle("" + hd[1584] + hd[1585] + hd[1586] + hd[1587] + hd[1588] + hd[1589] + hd[1590] + hd[1591] + hd[1592] + hd[1593] + hd[1594] + hd[1595] + hd[1596]);
                    newCalib.PressScal = Convert.ToSingle("" + hd[1618] + hd[1619] + hd[1620] + hd[1621] + hd[1622] + hd[1623] + hd[1624] + hd[1625] + hd[1626] + hd[1627] + hd[1628] + hd[1629] + hd[1630]);
                    newCalib.TempScal = Convert.ToSingle("" + hd[1655] + hd[1656] + hd[1657] + hd[1658] + hd[1659] + hd[1660] + hd[1661] + hd[1662] + hd[1663] + hd[1664] + hd[1665] + hd[1666] + hd[1667]);
                    newCalib.RTDOffset = Convert.ToInt32("" + hd[1691] + hd[1692] + hd[1693] + hd[1694] + hd[1695]);

                    // Four RTD coefficients of 13 characters each, in slots 30 apart starting at
                    // 1713.
                    for (int j = 0; j < 4; j++) RTDCoeff[j] = Convert.ToSingle("" + hd[1713 + (j * 30)] + hd[1714 + (j * 30)] + hd[1715 + (j * 30)] + hd[1716 + (j * 30)] + hd[1717 + (j * 30)] + hd[1718 + (j * 30)] + hd[1719 + (j * 30)] + hd[1720 + (j * 30)] + hd[1721 + (j * 30)] + hd[1722 + (j * 30)] + hd[1723 + (j * 30)] + hd[1724 + (j * 30)] + hd[1725 + (j * 30)]);

                    newConfig.BattMax = Convert.ToInt32("" + hd[1842] + hd[1843] + hd[1844] + hd[1845] + hd[1846] + hd[1847] + hd[1848] + hd[1849]);
                    newConfig.BattCur = Convert.ToInt32("" + hd[1892] + hd[1893] + hd[1894] + hd[1895] + hd[1896] + hd[1897] + hd[1898] + hd[1899]);
                    newConfig.PressCur = Convert.ToSingle("" + hd[1918] + hd[1919] + hd[1920] + hd[1921] + hd[1922] + hd[1923] + hd[1924] + hd[1925] + hd[1926] + hd[1927]);
                    newConfig.TempCur = Convert.ToSingle("" + hd[1940] + hd[1941] + hd[1942] + hd[1943] + hd[1944] + hd[1945] + hd[1946]);
                    newConfig.RTDCur = Convert.ToSingle("" + hd[1958] + hd[1959] + hd[1960] + hd[1961] + hd[1962] + hd[1963] + hd[1964]);
                    newConfig.Logging = hd[1977] - '0';

                    // The year comes from characters 2012–2015, the month from 2009–2010 and the
                    // day from 2006–2007. The hour comes from 1989–1990, the minute from 1992–1993
                    // and the second from 1995–1996. An impossible date throws and sends control
                    // to the catch.
                    newConfig.TimeCur = new DateTime(Convert.ToInt32("" + hd[2012] + hd[2013] + hd[2014] + hd[2015]), Convert.ToInt32("" + hd[2009] + hd[2010]), Convert.ToInt32("" + hd[2006] + hd[2007]), Convert.ToInt32("" + hd[1989] + hd[1990]), Convert.ToInt32("" + hd[1992] + hd[1993]), Convert.ToInt32("" + hd[1995] + hd[1996]));
                    newConfig.TotalSamps = Convert.ToInt64("" + hd[2020] + hd[2021] + hd[2022] + hd[2023] + hd[2024] + hd[2025] + hd[2026] + hd[2027] + hd[2028] + hd[2029]);
                    newConfig.Resets = Convert.ToInt64("" + hd[2032] + hd[2033] + hd[2034] + hd[2035] + hd[2036] + hd[2037] + hd[2038] + hd[2039] + hd[2040] + hd[2041]);
                }

                catch
                {
                    // Fallback status: the battery maximum is fixed at 15000000 and the current
                    // readings are zeroed. The other fields are parsed again from the same
                    // characters, so a failure here escapes to the outer catch and ends the
                    // import.
                    newConfig.BattMax = 15000000;
                    newConfig.BattCur = Convert.ToInt32("" + hd[1892] + hd[1893] + hd[1894] + hd[1895] + hd[1896] + hd[1897] + hd[1898] + hd[1899]);
                    newConfig.PressCur = 0;
                    newConfig.TempCur = 0;
                    newConfig.RTDCur = 0;
                    newConfig.Logging = hd[1977] - '0';

                    newConfig.TimeCur = new DateTime(Convert.ToInt32("" + hd[2012] + hd[2013] + hd[2014] + hd[2015]), Convert.ToInt32("" + hd[2009] + hd[2010]), Convert.ToInt32("" + hd[2006] + hd[2007]), Convert.ToInt32("" + hd[1989] + hd[1990]), Convert.ToInt32("" + hd[1992] + hd[1993]), Convert.ToInt32("" + hd[1995] + hd[1996]));
                    newConfig.TotalSamps = Convert.ToInt32("" + hd[2020] + hd[2021] + hd[2022] + hd[2023] + hd[2024] + hd[2025] + hd[2026] + hd[2027] + hd[2028] + hd[2029]);
                    newConfig.Resets = Convert.ToInt32("" + hd[2032] + hd[2033] + hd[2034] + hd[2035] + hd[2036] + hd[2037] + hd[2038] + hd[2039] + hd[2040] + hd[2041]);

                    //Fall back to a calibration stored for this gauge
                    try
                    {
                        // Looks up calibrations already stored in caltable for the same gauge
                        // serial number.
                        SQLiteConnection b_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                        b_con.Open();
                        SQLiteCommand b_cmd = new SQLiteCommand(b_con);
                        DataTable t_backup = new DataTable();

                        b_cmd.CommandText = "select * from caltable where gaugesn = @gaugesn";
                        b_cmd.Parameters.AddWithValue("@gaugesn", newConfig.GaugeSN);
                        SQLiteDataReader res_backup = b_cmd.ExecuteReader();
                        t_backup.Load(res_backup);
                        res_backup.Close();
                        res_backup.Dispose();
                        b_con.Close();

                        int row = 0;
                        // Picks the last row whose fourth column (maxpress) is non-zero, or row 0
                        // when none is. With no rows at all, Rows[0] throws and the all-zero
                        // calibration below is used.
                        for (int j = 0; j < t_backup.Rows.Count; j++) if (Convert.ToInt32(t_backup.Rows[j].ItemArray[3].ToString()) != 0) row = j;

                        // Columns follow caltable's insert order: 0 is calibuid, 1 calid, 2
                        // calibdate, 3–13 the limits and offsets, 14–28 the pressure, 29–38 the
                        // temperature and 39–42 the RTD coefficients.
                        newCalib.CalID = t_backup.Rows[row].ItemArray[1].ToString();
                        newCalib.CalibDate = t_backup.Rows[row].ItemArray[2].ToString();
                        newCalib.MaxPress = Convert.ToInt32(t_backup.Rows[row].ItemArray[3].ToString());
                        newCalib.MinPress = Convert.ToDouble(t_backup.Rows[row].ItemArray[4].ToString());
                        newCalib.MaxTemp = Convert.ToInt32(t_backup.Rows[row].ItemArray[5].ToString());
                        newCalib.MinTemp = Convert.ToInt32(t_backup.Rows[row].ItemArray[6].ToString());
                        newCalib.PressOffset = Convert.ToDouble(t_backup.Rows[row].ItemArray[7].ToString());
                        newCalib.TempOffset = Convert.ToDouble(t_backup.Rows[row].ItemArray[8].ToString());
                        newCalib.PCOffset = Convert.ToDouble(t_backup.Rows[row].ItemArray[9].ToString());
                        newCalib.TCOffset = Convert.ToDouble(t_backup.Rows[row].ItemArray[10].ToString());
                        newCalib.PressScal = Convert.ToDouble(t_backup.Rows[row].ItemArray[11].ToString());
                        newCalib.TempScal = Convert.ToDouble(t_backup.Rows[row].ItemArray[12].ToString());
                        newCalib.RTDOffset = Convert.ToInt32(t_backup.Rows[row].ItemArray[13].ToString());

                        for (int j = 0; j < 15; j++) PCoeff[j] = Convert.ToDouble(t_backup.Rows[row].ItemArray[14 + j].ToString());
                        for (int j = 0; j < 10; j++) TCoeff[j] = Convert.ToDouble(t_backup.Rows[row].ItemArray[29 + j].ToString());
                        for (int j = 0; j < 4; j++) RTDCoeff[j] = Convert.ToDouble(t_backup.Rows[row].ItemArray[39 + j].ToString());

                        MessageBox.Show("Calibration mismatch, using backup calibration.");
                    }

                    catch
                    {
                        // Last resort: an all-zero calibration lets the import continue, and the
                        // user is told to change it afterwards.
                        newCalib.CalID = "000000";
                        for (int j = 0; j < 15; j++) PCoeff[j] = 0;
                        for (int j = 0; j < 10; j++) TCoeff[j] = 0;
                        newCalib.CalibDate = "00/00/0000";
                        newCalib.MaxPress = 0;
                        newCalib.MinPress = 0;
                        newCalib.MaxTemp = 0;
                        newCalib.MinTemp = 0;
                        newCalib.PressOffset = 0;
                        newCalib.TempOffset = 0;
                        newCalib.PCOffset = 0;
                        newCalib.TCOffset = 0;
                        newCalib.PressScal = 0;
                        newCalib.TempScal = 0;
                        newCalib.RTDOffset = 0;
                        for (int j = 0; j < 4; j++) RTDCoeff[j] = 0;

                        MessageBox.Show("Calibration mismatch, please change calibration after import.");
                    }
                }

                // curTime is the sample clock. Each valid time record replaces it, and it advances
                // after each stored sample.
                DateTime curTime = DateTime.Now;

                SQLiteConnection s_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                s_con.Open();
                SQLiteCommand s_cmd = new SQLiteCommand(s_con);

                // These named parameters are bound once and reused by every command text set on
                // s_cmd below. The other values are written into the SQL text directly.
                s_cmd.Parameters.AddWithValue("@gaugesn", newConfig.GaugeSN);
                s_cmd.Parameters.AddWithValue("@selectedhw", newConfig.SelectedHW);
                s_cmd.Parameters.AddWithValue("@firmrev", newConfig.FirmRev);
                s_cmd.Parameters.AddWithValue("@timetrig", newConfig.TimeTrig);
                s_cmd.Parameters.AddWithValue("@calid", newCalib.CalID);
                s_cmd.Parameters.AddWithValue("@calibdate", newCalib.CalibDate);

                // The next config id is the current maximum plus one. On an empty table the scalar
                // is DBNull, whose ToString is empty, so the id is 1.
                s_cmd.CommandText = "select max(configuid) from configtable";
                string max_uid = s_cmd.ExecuteScalar().ToString();
                if (max_uid != "") newConfig.ConfigUID = Convert.ToInt32(max_uid) + 1;
                else newConfig.ConfigUID = 1;

                // Searches for a calibration for this gauge whose every value equals the one just
                // read. Each value is compared as its string form inside quotes.
                s_cmd.CommandText = "select calibuid from caltable where calid = @calid and calibdate = @calibdate and maxpress = '" + newCalib.MaxPress + "' and minpress = '" + newCalib.MinPress + "' and maxtemp = '" + newCalib.MaxTemp + "' and mintemp = '" + newCalib.MinTemp + "' and pressoffset = '" + newCalib.PressOffset + "' and tempoffset = '" + newCalib.TempOffset + "' and pcoffset = '" + newCalib.PCOffset + "' and tcoffset = '" + newCalib.TCOffset + "' and pressscal = '" + newCalib.PressScal + "' and tempscal = '" + newCalib.TempScal + "' and rtdoffset = '" + newCalib.RTDOffset + "' and pcoeff0 = '" + PCoeff[0] + "' and pcoeff1 = '" + PCoeff[1] + "' and pcoeff2 = '" + PCoeff[2] + "' and pcoeff3 = '" + PCoeff[3] + "' and pcoeff4 = '" + PCoeff[4] + "' and pcoeff5 = '" + PCoeff[5] + "' and pcoeff6 = '" + PCoeff[6] + "' and pcoeff7 = '" + PCoeff[7] + "' and pcoeff8 = '" + PCoeff[8] + "' and pcoeff9 = '" + PCoeff[9] + "' and pcoeff10 = '" + PCoeff[10] + "' and pcoeff11 = '" + PCoeff[11] + "' and pcoeff12 = '" + PCoeff[12] + "' and pcoeff13 = '" + PCoeff[13] + "' and pcoeff14 = '" + PCoeff[14] + "' and tcoeff0 = '" + TCoeff[0] + "' and tcoeff1 = '" + TCoeff[1] + "' and tcoeff2 = '" + TCoeff[2] + "' and tcoeff3 = '" + TCoeff[3] + "' and tcoeff4 = '" + TCoeff[4] + "' and tcoeff5 = '" + TCoeff[5] + "' and tcoeff6 = '" + TCoeff[6] + "' and tcoeff7 = '" + TCoeff[7] + "' and tcoeff8 = '" + TCoeff[8] + "' and tcoeff9 = '" + TCoeff[9] + "' and rtdcoeff0 = '" + RTDCoeff[0] + "' and rtdcoeff1 = '" + RTDCoeff[1] + "' and rtdcoeff2 = '" + RTDCoeff[2] + "' and rtdcoeff3 = '" + RTDCoeff[3] + "' and gaugesn = @gaugesn";
                SQLiteDataReader res_calib = s_cmd.ExecuteReader();
                DataTable t_calib = new DataTable();
                t_calib.Load(res_calib);
                res_calib.Close();

                // With no match, a new calibration id (maximum plus one) is chosen and the row is
                // inserted in the transaction below. With a match, that row's id is reused and
                // nothing is inserted.
                if (t_calib.Rows.Count == 0)
                {
                    s_cmd.CommandText = "select max(calibuid) from caltable";
                    max_uid = s_cmd.ExecuteScalar().ToString();
                    if (max_uid != "") newCalib.CalibUID = Convert.ToInt32(max_uid) + 1;
                    else newCalib.CalibUID = 1;
                }

                else newCalib.CalibUID = Convert.ToInt32(t_calib.Rows[0].ItemArray[0].ToString());

                // The config, calibration and job inserts commit together or roll back together.
                s_cmd.CommandText = "begin transaction";
                s_cmd.ExecuteNonQuery();

                try
                {
                    // There is no column list, so the values must follow configtable's column
                    // order exactly. The order is uid, the four text parameters, the settings and
                    // status fields, then the ten rates and ten counts.
                    s_cmd.CommandText = "insert into configtable values('" + newConfig.ConfigUID + "',@gaugesn,@selectedhw,@firmrev,@timetrig,'" + newConfig.Fixed_rate + "','" + newConfig.PressTrig_start + "','" + newConfig.PressTrig_stop + "','" + newConfig.CreateJob + "','" + newConfig.BattMax + "','" + newConfig.BattCur + "','" + newConfig.PressCur + "','" + newConfig.TempCur + "','" + newConfig.RTDCur + "','" + newConfig.Logging + "','" + newConfig.TimeCur + "','" + newConfig.TotalSamps + "','" + newConfig.Resets + "','" + Var_rate[0] + "','" + Var_rate[1] + "','" + Var_rate[2] + "','" + Var_rate[3] + "','" + Var_rate[4] + "','" + Var_rate[5] + "','" + Var_rate[6] + "','" + Var_rate[7] + "','" + Var_rate[8] + "','" + Var_rate[9] + "','" + Var_no[0] + "','"  + Var_no[1] + "','" + Var_no[2] + "','" + Var_no[3] + "','" + Var_no[4] + "','" + Var_no[5] + "','" + Var_no[6] + "','" + Var_no[7] + "','" + Var_no[8] + "','" + Var_no[9] + "')";
                    s_cmd.ExecuteNonQuery();
                    
                    if (t_calib.Rows.Count == 0)
                    {
                        s_cmd.CommandText = "insert into caltable values('" + newCalib.CalibUID + "',@calid,@calibdate,'" + newCalib.MaxPress + "','" + newCalib.MinPress + "','" + newCalib.MaxTemp + "','" + newCalib.MinTemp + "','" + newCalib.PressOffset + "','" + newCalib.TempOffset + "','" + newCalib.PCOffset + "','" + newCalib.TCOffset + "','" + newCalib.PressScal + "','" + newCalib.TempScal + "','" + newCalib.RTDOffset + "','" + PCoeff[0] + "','" + PCoeff[1] + "','" + PCoeff[2] + "','" + PCoeff[3] + "','" + PCoeff[4] + "','" + PCoeff[5] + "','" + PCoeff[6] + "','" + PCoeff[7] + "','" + PCoeff[8] + "','" + PCoeff[9] + "','" + PCoeff[10] + "','" + PCoeff[11] + "','" + PCoeff[12] + "','" + PCoeff[13] + "','" + PCoeff[14] + "','" + TCoeff[0] + "','" + TCoeff[1] + "','" + TCoeff[2] + "','" + TCoeff[3] + "','" + TCoeff[4] + "','" + TCoeff[5] + "','" + TCoeff[6] + "','" + TCoeff[7] + "','" + TCoeff[8] + "','" + TCoeff[9] + "','" + RTDCoeff[0] + "','" + RTDCoeff[1] + "','" + RTDCoeff[2] + "','" + RTDCoeff[3] + "',@gaugesn)";
                        s_cmd.ExecuteNonQuery();
                    }

                    // The job name is the file name without its directory and without its last
                    // four characters. Both backslash and slash count as separators.
                    string[] fD = filename.Split('\\', '/');
                    string fName = fD[fD.Count() - 1];
                    fName = fName.Remove(fName.Length - 4);

                    // Single quotes in the eight user fields are doubled because the values go
                    // inside quoted SQL text. The caller's array is changed in place.
                    for (int j = 0; j < 8; j++)
                        fields[j] = fields[j].Replace("'", "''");

                    s_cmd.Parameters.AddWithValue("@jobname", fName);
                    // raw_ind and calc_ind record the data file numbers z and z1. date_ret is the
                    // import time in ticks and is used later to find this job again.
                    s_cmd.CommandText = "insert into jobtable(configuid, calibuid ,raw_ind, calc_ind, job_name, job_size, date_ret, wellname, uwi, field, formation, oil_company, survey_type, gauge_pos, notes, toolsn) values('" + newConfig.ConfigUID + "','" + newCalib.CalibUID + "','" + z + "','" + z1 + "',@jobname,'" + newfile.BaseStream.Length + "','" + DateTime.Now.Ticks + "','" + fields[0] + "','" + fields[1] + "','" + fields[2] + "','" + fields[3] + "','" + fields[4] + "','" + fields[5] + "','" + fields[6] + "','" + fields[7] + "',@gaugesn)";
                    s_cmd.ExecuteNonQuery();

                    s_cmd.CommandText = "commit";
                    s_cmd.ExecuteNonQuery();
                }

                catch (Exception e)
                {
                    // On failure the transaction is undone and ex is set. Decoding still runs, and
                    // the final pass removes what was left.
                    MessageBox.Show(e.Message);
                    s_cmd.CommandText = "rollback";
                    s_cmd.ExecuteNonQuery();
                    ex = true;
                }

                s_con.Close();
                s_cmd.Dispose();
                s_con.Dispose();

                // Creates the per-job database file, named by z, in the data folder.
                SQLiteConnection.CreateFile(cur_dir + "data\\" + z);

                SQLiteConnection con = new SQLiteConnection("Data Source=" + cur_dir + "data\\" + z);
                con.Open();
                SQLiteCommand cmd = new SQLiteCommand(con);

                // All sample inserts run in one transaction that is committed once after the last
                // record.
                cmd.CommandText = "begin transaction";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "create table if not exists utc(uuid integer primary key)";
                cmd.ExecuteNonQuery();

                // The decoder below writes 0 to rtd in every row.
                cmd.CommandText = "CREATE TABLE rawtable(suid integer primary key autoincrement, filetime integer, pressure integer, temperature integer, rtd integer)";
                cmd.ExecuteNonQuery();

                List<long> rawlist = new List<long>();

                try
                {
                    byte[] inB = new byte[4];

                    if (isQ)
                    {
                        // 'P' records are 8 bytes long, and the low four bits of byte 7 give the
                        // record kind: 10 or 11 is a sample, 5 a time record and 12 a GPS
                        // fragment. i tracks the byte offset only to bound the loop.
                        for (int i = 2048; i < newfile.BaseStream.Length; i += 8)
                        {
                            timebytes = newfile.ReadBytes(8);

                            // A sample is stored only after a time record has set the clock.
                            if ((((timebytes[7] % 16) == 10) || ((timebytes[7] % 16) == 11)) && dt == true)
                            {
                                // Pressure and temperature are 24-bit big-endian counts taken from
                                // bytes 0–2 and 4–6, and byte 3 is not read. Bytes 01 02 03 give
                                // 65536 + 512 + 3 = 66051.
                                int pressB = (timebytes[0] << 16) + (timebytes[1] << 8) + timebytes[2];
                                int tempB = (timebytes[4] << 16) + (timebytes[5] << 8) + timebytes[6];

                                // filetime is whole seconds since 0001-01-01. A tick is 100
                                // nanoseconds, so dividing by 10,000,000 drops the sub-second
                                // part.
                                cmd.CommandText = "insert into rawtable(filetime, pressure, temperature, rtd) values('" + (curTime.Ticks / 10000000) + "','" + pressB + "','" + tempB + "','0')";
                                cmd.ExecuteNonQuery();

                                // Finds the lowest-numbered rate step that still has a non-zero
                                // count (Seq, 10 when there is none) and the total remaining count
                                // (Ts).
                                int Seq = 10;
                                int Ts = 0;

                                for (int j = 0; j < 10; j++)
                                {
                                    Ts += Var_no[9 - j];
                                    if (Var_no[9 - j] != 0) Seq = 9 - j;
                                }

                                // With no counts left, or exactly one, the clock advances by the
                                // fixed rate. Otherwise it advances by that step's rate and the
                                // step's count drops by one. With Var_no = {2, 0, …} and
                                // Var_rate[0] = 5, the first sample advances 5 s and leaves a
                                // count of 1, so later samples use Fixed_rate.
                                if (Seq == 10 || Ts == 1)
                                {
                                    curTime = curTime.AddSeconds(newConfig.Fixed_rate);
                                }
                                else
                                {
                                    curTime = curTime.AddSeconds(Var_rate[Seq]);
                                    Var_no[Seq]--;
                                }
                            }

                            else if ((timebytes[7] % 16) == 5)
                            {
                                try
                                {
                                    // The time record is packed BCD, where each byte's high and
                                    // low nibbles are tens and units, so 0x23 becomes 2*10 + 3 =
                                    // 23. Bytes 0, 1 and 2 give the day, month and years after
                                    // 2000; bytes 4, 5 and 6 give the hour, minute and second. An
                                    // impossible date is ignored and the clock keeps its previous
                                    // value.
                                    curTime = new DateTime(2000 + ((timebytes[2] / 16) * 10 + timebytes[2] % 16), (timebytes[1] / 16) * 10 + timebytes[1] % 16, (timebytes[0] / 16) * 10 + timebytes[0] % 16, (timebytes[4] / 16) * 10 + timebytes[4] % 16, (timebytes[5] / 16) * 10 + timebytes[5] % 16, (timebytes[6] / 16) * 10 + timebytes[6] % 16);
                                    // timeI keeps only the first valid time record.
                                    if (dt == false) timeI = curTime.Ticks;
                                    dt = true;
                                }

                                catch { /*Do Nothing*/ }
                            }

                            else if ((timebytes[7] % 16) == 12)
                            {
                                // GPS data spans three records told apart by byte 7: 28, 44 and 60
                                // are 0x1C, 0x2C and 0x3C. This first one gives latitude from
                                // bytes 0–3 and leaves bytes 4–6 in inB as the first three bytes
                                // of longitude.
                                if (timebytes[7] == 28)
                                {
                                    inB[0] = timebytes[0];
                                    inB[1] = timebytes[1];
                                    inB[2] = timebytes[2];
                                    inB[3] = timebytes[3];
                                    // ToSingle reads the four bytes in the machine's byte order.
                                    lat = BitConverter.ToSingle(inB, 0);
                                    inB[0] = timebytes[4];
                                    inB[1] = timebytes[5];
                                    inB[2] = timebytes[6];
                                }

                                else if (timebytes[7] == 44)
                                {
                                    // Longitude gets its last byte from byte 0 here, so its value
                                    // depends on the preceding 28 record. Bytes 1–4 give altitude,
                                    // and bytes 5 and 6 give the satellite count and level values.
                                    inB[3] = timebytes[0];
                                    lon = BitConverter.ToSingle(inB, 0);
                                    inB[0] = timebytes[1];
                                    inB[1] = timebytes[2];
                                    inB[2] = timebytes[3];
                                    inB[3] = timebytes[4];
                                    alt = BitConverter.ToSingle(inB, 0);
                                    gpsSC = timebytes[5];
                                    gpsSL = timebytes[6];
                                }

                                else if (timebytes[7] == 60)
                                {
                                    try
                                    {
                                        // GPS UTC in packed BCD: the day is byte 1, the month byte
                                        // 2 and the year byte 3, then hour, minute and second in
                                        // bytes 4–6.
                                        gpsU = new DateTime(2000 + ((timebytes[3] / 16) * 10 + timebytes[3] % 16), (timebytes[2] / 16) * 10 + timebytes[2] % 16, (timebytes[1] / 16) * 10 + timebytes[1] % 16, (timebytes[4] / 16) * 10 + timebytes[4] % 16, (timebytes[5] / 16) * 10 + timebytes[5] % 16, (timebytes[6] / 16) * 10 + timebytes[6] % 16);
                                    }

                                    catch { /*Do nothing*/ }

                                    // Records the sample clock when the GPS time record arrives.
                                    // hasGPS is set even when the UTC bytes did not form a valid
                                    // date, which leaves gpsU unchanged.
                                    gpsT = curTime;

                                    hasGPS = true;
                                }
                            }
                        }
                    }

                    else if (isC)
                    {
                        // 'Q' records are 10 bytes long, start at 2056 and carry their kind in
                        // byte 9. Six bytes are skipped whenever i reaches a multiple of 65536.
                        // Stepping by 10 from 2056, i lands exactly on 65536, moves to 65542, then
                        // lands exactly on 131072, so every 64 KiB boundary is hit.
                        for (int i = 2056; i < newfile.BaseStream.Length; i += 10)
                        {
                            if ((i % 65536) == 0)
                            {
                                i += 6;
                                newfile.ReadBytes(6);
                            }

                            timebytes = newfile.ReadBytes(10);

                            if ((((timebytes[9] % 16) == 10) || ((timebytes[9] % 16) == 11)) && dt == true)
                            {
                                // Pressure and temperature are 32-bit big-endian counts taken from
                                // bytes 0–3 and 5–8, and byte 4 is not read.
                                int pressB = (timebytes[0] << 24) + (timebytes[1] << 16) + (timebytes[2] << 8) + timebytes[3];
                                int tempB = (timebytes[5] << 24) + (timebytes[6] << 16) + (timebytes[7] << 8) + timebytes[8];

                                cmd.CommandText = "insert into rawtable(filetime, pressure, temperature, rtd) values('" + (curTime.Ticks / 10000000) + "','" + pressB + "','" + tempB + "','0')";
                                cmd.ExecuteNonQuery();

                                // Same rate-step selection as in the 'P' loop.
                                int Ts = 0;

                                int Seq = 10;
                                for (int j = 0; j < 10; j++)
                                {
                                    Ts += Var_no[9 - j];
                                    if (Var_no[9 - j] != 0) Seq = 9 - j;
                                }

                                if (Seq == 10 || Ts == 1)
                                {
                                    curTime = curTime.AddSeconds(newConfig.Fixed_rate);
                                }
                                else
                                {
                                    curTime = curTime.AddSeconds(Var_rate[Seq]);
                                    Var_no[Seq]--;
                                }
                            }

                            else if ((timebytes[9] % 16) == 5)
                            {
                                try
                                {
                                    // Same BCD layout as the 'P' time record, except that hour,
                                    // minute and second come from bytes 5–7.
                                    curTime = new DateTime(2000 + ((timebytes[2] / 16) * 10 + timebytes[2] % 16), (timebytes[1] / 16) * 10 + timebytes[1] % 16, (timebytes[0] / 16) * 10 + timebytes[0] % 16, (timebytes[5] / 16) * 10 + timebytes[5] % 16, (timebytes[6] / 16) * 10 + timebytes[6] % 16, (timebytes[7] / 16) * 10 + timebytes[7] % 16);
                                    if (dt == false) timeI = curTime.Ticks;
                                    dt = true;
                                }

                                catch { /*Do nothing*/ }
                            }

                            else if ((timebytes[9] % 16) == 12)
                            {
                                // The GPS records follow the 'P' layout with the kind in byte 9.
                                // Bytes 7 and 8 are not read.
                                if (timebytes[9] == 28)
                                {
                                    inB[0] = timebytes[0];
                                    inB[1] = timebytes[1];
                                    inB[2] = timebytes[2];
                                    inB[3] = timebytes[3];
                                    lat = BitConverter.ToSingle(inB, 0);
                                    inB[0] = timebytes[4];
                                    inB[1] = timebytes[5];
                                    inB[2] = timebytes[6];
                                }

                                else if (timebytes[9] == 44)
                                {
                                    inB[3] = timebytes[0];
                                    lon = BitConverter.ToSingle(inB, 0);
                                    inB[0] = timebytes[1];
                                    inB[1] = timebytes[2];
                                    inB[2] = timebytes[3];
                                    inB[3] = timebytes[4];
                                    alt = BitConverter.ToSingle(inB, 0);
                                    gpsSC = timebytes[5];
                                    gpsSL = timebytes[6];
                                }

                                else if (timebytes[9] == 60)
                                {
                                    try
                                    {
                                        gpsU = new DateTime(2000 + ((timebytes[3] / 16) * 10 + timebytes[3] % 16), (timebytes[2] / 16) * 10 + timebytes[2] % 16, (timebytes[1] / 16) * 10 + timebytes[1] % 16, (timebytes[4] / 16) * 10 + timebytes[4] % 16, (timebytes[5] / 16) * 10 + timebytes[5] % 16, (timebytes[6] / 16) * 10 + timebytes[6] % 16);
                                    }

                                    catch { /*Do nothing*/ }

                                    gpsT = curTime;

                                    hasGPS = true;
                                }
                            }
                        }
                    }

                    // Commits after the last record. An exception during decoding rolls back every
                    // sample instead.
                    cmd.CommandText = "commit";
                    cmd.ExecuteNonQuery();

                    // timeF is the clock after the final record, which is already one interval
                    // past the last stored sample if that sample was the final record.
                    timeF = curTime.Ticks;
                }

                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    cmd.CommandText = "rollback";
                    cmd.ExecuteNonQuery();
                    ex = true;
                }

                // The source file is closed only here, once decoding has finished.
                con.Close();
                cmd.Dispose();
                con.Dispose();
                newfile.Close();
                

                //Include imported Quartz_M jobs into the database
                s_con = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                // A fresh connection completes the job row when both transactions succeeded, or
                // removes the partial import otherwise.
                s_con.Open();
                s_cmd = new SQLiteCommand(s_con);

                
                //Retrive the job uid from the database for the QuartzM job
                string jobId = null;

                if (!ex)
                {
                    // The job with the newest date_ret is taken to be the one just inserted.
                    // date_ret holds tick counts compared as lowercased text, which orders the
                    // same as numbers while the counts have the same number of digits.
                    s_cmd.CommandText = "select jobuid, date_ret from (select * from jobtable order by lower(date_ret) desc)";
                    DataTable t_job = new DataTable();
                    SQLiteDataReader res_job = s_cmd.ExecuteReader();

                    t_job.Load(res_job);
                    res_job.Close();
                    res_job.Dispose();

                    // jobId is placed directly into the update statements below and passed to
                    // update_maingrid.
                    jobId = t_job.Rows[0].ItemArray[0].ToString();
                    
                    //Update job with start and end unix utc times
                    s_cmd.CommandText = "update jobtable set date_start = '" + timeI.ToString() + "' where jobuid = " + jobId;
                    s_cmd.ExecuteNonQuery();
                    s_cmd.CommandText = "update jobtable set date_end = '" + timeF.ToString() + "' where jobuid = " + jobId;
                    s_cmd.ExecuteNonQuery();

                    // GPS columns are written only after a 60 record was seen. Latitude and
                    // longitude stay 0 if their own records never appeared.
                    if (hasGPS)
                    {
                        //Update job with GPS
                        s_cmd.CommandText = "update jobtable set gps_latitude = '" + lat.ToString() + "' where jobuid = " + jobId;
                        s_cmd.ExecuteNonQuery();
                        s_cmd.CommandText = "update jobtable set gps_longitude = '" + lon.ToString() + "' where jobuid = " + jobId;
                        s_cmd.ExecuteNonQuery();
                        s_cmd.CommandText = "update jobtable set gps_altitude = '" + alt.ToString() + "' where jobuid = " + jobId;
                        s_cmd.ExecuteNonQuery();
                        // Both GPS times are stored as full tick counts, not the whole seconds
                        // used for filetime.
                        s_cmd.CommandText = "update jobtable set gps_time = '" + gpsT.Ticks.ToString() + "' where jobuid = " + jobId;
                        s_cmd.ExecuteNonQuery();
                        s_cmd.CommandText = "update jobtable set gps_satcount = '" + gpsSC.ToString() + "' where jobuid = " + jobId;
                        s_cmd.ExecuteNonQuery();
                        s_cmd.CommandText = "update jobtable set gps_satlvl = '" + gpsSL.ToString() + "' where jobuid = " + jobId;
                        s_cmd.ExecuteNonQuery();
                        s_cmd.CommandText = "update jobtable set gps_utc = '" + gpsU.Ticks.ToString() + "' where jobuid = " + jobId;
                        s_cmd.ExecuteNonQuery();
                    }

                    t_job.Dispose();
                }

                else
                {
                    // Removes the job row by its raw index and the config row by its id, then
                    // deletes the per-job data file.
                    s_cmd.CommandText = "delete from jobtable where raw_ind = " + z;
                    s_cmd.ExecuteNonQuery();
                    s_cmd.CommandText = "delete from configtable where configuid = " + newConfig.ConfigUID;
                    s_cmd.ExecuteNonQuery();

                    File.Delete(cur_dir + "data\\" + z);
                }

                s_con.Close();
                s_cmd.Dispose();
                s_con.Dispose();

                if (!ex)
                {
                    // Receives the calibration id, the raw and calculated file numbers as text,
                    // and the hardware name.
                    calculate_values(newCalib.CalibUID, z.ToString(), z1.ToString(), newConfig.SelectedHW);

                    // The grid refresh is posted to the UI thread, and it is posted only when this
                    // method runs off that thread.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke((Action)(() => { update_maingrid(jobId); }));
                    }
                }

                else
                {
                    // A transaction failed, and its own error message was already shown.
                    MessageBox.Show("Could not import file. Invalid data.", "Error :(");
                }
            }

            catch
            {
                // Handles failures outside the inner handlers, such as header numbers or data file
                // names that do not parse.
                MessageBox.Show("Could not import file. Invalid data.", "Error :(");
            }
        }
    }
}
