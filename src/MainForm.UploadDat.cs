/*
 * Imports a DAT file picked by the user and, based on its byte length and on which device path
 * fields are set, either stores a gauge calibration or copies a setup file to a connected device.
 * A 2048-byte file is parsed at fixed char offsets into calib_det and the PCoeff, TCoeff and
 * RTDCoeff arrays. That calibration is looked up in caltable of the SQLite database under cur_dir
 * and inserted if no identical row exists, then optionally written as CONFIG.DAT to the first
 * gauge path that is set. Other sizes are written as SETUP.DAT to the PSG, SAB or BT_CON path,
 * checked in that order. Each upload builds a message pair from dat_config, psg_setup, sab_setup
 * or bt_setup, which must already be filled, and passes it to send_mail.
 */
using System;
using System.Data;
using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These static paths are shared by every MainForm instance, and null means the device is
        /// absent. upload_dat appends a file name straight onto them with no separator, so a set
        /// path must already end with a directory separator, for example a drive root.
        /// </summary>
        public static string kc3_gauge;		//kc3 gauge path
        public static string bt_con;		//BT_CON path
        public static string kc3b_gauge;	//3b gauge path
        public static string kc3c_gauge;	//3c gauge path
        public static string t2g_gauge;		//T2G gauge path
        public static string sab_device;	//SAB device path
        public static string kos_gauge;		//KOS gauge path
        public static string psg_gauge;		//PSG gauge path
        /// <summary>
        /// Handles one DAT file end to end: reading, parsing, storing and uploading all happen in
        /// this call. Any exception thrown anywhere in the body is reported in a message box by the
        /// outer catch, and nothing is rethrown to the caller.
        /// </summary>
        private void upload_dat(string file_name)
        {
            try
            {
                // The file is opened read-only with read sharing, so another reader may hold it
                // open at the same time. The reader is only closed at the end of the try block,
                // because the later branches still read reader.BaseStream.Length.
                var reader = new System.IO.BinaryReader(System.IO.File.Open(file_name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                var arrayDelta = new char[reader.BaseStream.Length];
                // Every offset used below indexes this decoded char array, not raw bytes. A file
                // shorter than the highest offset read makes an index throw, and that exception
                // lands in the outer catch.
                arrayDelta = reader.ReadChars((int)reader.BaseStream.Length);
                // Only the exact length 2048 takes the calibration path. Every other length falls
                // through to the setup branches, which are chosen by device path rather than by
                // file contents.
                if (reader.BaseStream.Length == 2048)	//gauge dat
                {
                    string temp_string;	//gauge id
                    // The three chars at positions 38 to 40 become the gaugesn value. It is part
                    // of the duplicate check, so the same coefficients under a different value
                    // here count as a different calibration.
                    temp_string = string.Concat(arrayDelta[38], arrayDelta[39], arrayDelta[40]);

                    //get calibration details
                    calib calib_det = default(calib);
                    // CalID is kept as raw text, six chars long, and is not parsed, so any content
                    // is accepted here.
                    calib_det.CalID = string.Concat(arrayDelta[519], arrayDelta[520], arrayDelta[521], arrayDelta[522], arrayDelta[523], arrayDelta[524]);
                    // Each P coefficient is a 13-char text field and the fields start 33 chars
                    // apart. For x = 2 the start is 545 + 66 = 611, so chars 611 to 623 are
                    // parsed. Parsing uses the invariant culture, so a '.' decimal point is
                    // expected whatever the PC's regional settings are.
                    for (int x = 0; x < 15; x++)
                    {
                        PCoeff[x] = Convert.ToDouble(string.Concat(arrayDelta[545 + (x*33)], arrayDelta[546 + (x*33)], arrayDelta[547 + (x*33)], arrayDelta[548 + (x*33)], arrayDelta[549 + (x*33)], arrayDelta[550 + (x*33)], arrayDelta[551 + (x*33)], arrayDelta[552 + (x*33)], arrayDelta[553 + (x*33)], arrayDelta[554 + (x*33)], arrayDelta[555 + (x*33)], arrayDelta[556 + (x*33)], arrayDelta[557 + (x*33)]), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // T coefficients use the same 13-char width but a stride of 31. For x = 9 the
                    // start is 1038 + 279 = 1317, so chars 1317 to 1329 are read. Any non-numeric
                    // text makes Convert throw.
                    for (int x = 0; x < 10; x++)
                    {
                        TCoeff[x] = Convert.ToDouble(string.Concat(arrayDelta[1038 + (x * 31)], arrayDelta[1039 + (x * 31)], arrayDelta[1040 + (x * 31)], arrayDelta[1041 + (x * 31)], arrayDelta[1042 + (x * 31)], arrayDelta[1043 + (x * 31)], arrayDelta[1044 + (x * 31)], arrayDelta[1045 + (x * 31)], arrayDelta[1046 + (x * 31)], arrayDelta[1047 + (x * 31)], arrayDelta[1048 + (x * 31)], arrayDelta[1049 + (x * 31)], arrayDelta[1050 + (x * 31)]), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // CalibDate stays a 10-char string. It is compared as text in the query and
                    // shown in the upload mail header.
                    calib_det.CalibDate = string.Concat(arrayDelta[1345], arrayDelta[1346], arrayDelta[1347], arrayDelta[1348], arrayDelta[1349], arrayDelta[1350], arrayDelta[1351], arrayDelta[1352], arrayDelta[1353], arrayDelta[1354]);
                    // MaxPress, MaxTemp, MinTemp and RTDOffset go through Convert.ToInt32 with no
                    // culture argument. A field containing a decimal point, or the padding spaces
                    // that int parsing does not accept, throws instead of rounding.
                    calib_det.MaxPress = Convert.ToInt32(string.Concat(arrayDelta[1372], arrayDelta[1373], arrayDelta[1374], arrayDelta[1375], arrayDelta[1376]));
                    calib_det.MinPress = Convert.ToDouble(string.Concat(arrayDelta[1394], arrayDelta[1395], arrayDelta[1396], arrayDelta[1397], arrayDelta[1398]), System.Globalization.CultureInfo.InvariantCulture);
                    calib_det.MaxTemp = Convert.ToInt32(string.Concat(arrayDelta[1419], arrayDelta[1420], arrayDelta[1421], arrayDelta[1422]));
                    calib_det.MinTemp = Convert.ToInt32(string.Concat(arrayDelta[1443], arrayDelta[1444], arrayDelta[1445], arrayDelta[1446]));
                    // The offset and scale fields all share the 13-char layout of the coefficients
                    // but sit at individually fixed positions rather than on a stride. Each one is
                    // parsed to float with the invariant culture.
                    calib_det.PressOffset = Convert.ToSingle(string.Concat(arrayDelta[1467], arrayDelta[1468], arrayDelta[1469], arrayDelta[1470], arrayDelta[1471], arrayDelta[1472], arrayDelta[1473], arrayDelta[1474], arrayDelta[1475], arrayDelta[1476], arrayDelta[1477], arrayDelta[1478], arrayDelta[1479]), System.Globalization.CultureInfo.InvariantCulture);
                    calib_det.TempOffset = Convert.ToSingle(string.Concat(arrayDelta[1503], arrayDelta[1504], arrayDelta[1505], arrayDelta[1506], arrayDelta[1507], arrayDelta[1508], arrayDelta[1509], arrayDelta[1510], arrayDelta[1511], arrayDelta[1512], arrayDelta[1513], arrayDelta[1514], arrayDelta[1515]), System.Globalization.CultureInfo.InvariantCulture);
                    calib_det.PCOffset = Convert.ToSingle(string.Concat(arrayDelta[1542], arrayDelta[1543], arrayDelta[1544], arrayDelta[1545], arrayDelta[1546], arrayDelta[1547], arrayDelta[1548], arrayDelta[1549], arrayDelta[1550], arrayDelta[1551], arrayDelta[1552], arrayDelta[1553], arrayDelta[1554]), System.Globalization.CultureInfo.InvariantCulture);
                    calib_det.TCOffset = Convert.ToSingle(string.Concat(arrayDelta[1584], arrayDelta[1585], arrayDelta[1586], arrayDelta[1587], arrayDelta[1588], arrayDelta[1589], arrayDelta[1590], arrayDelta[1591], arrayDelta[1592], arrayDelta[1593], arrayDelta[1594], arrayDelta[1595], arrayDelta[1596]), System.Globalization.CultureInfo.InvariantCulture);
                    calib_det.PressScal = Convert.ToSingle(string.Concat(arrayDelta[1618], arrayDelta[1619], arrayDelta[1620], arrayDelta[1621], arrayDelta[1622], arrayDelta[1623], arrayDelta[1624], arrayDelta[1625], arrayDelta[1626], arrayDelta[1627], arrayDelta[1628], arrayDelta[1629], arrayDelta[1630]), System.Globalization.CultureInfo.InvariantCulture);
                    calib_det.TempScal = Convert.ToSingle(string.Concat(arrayDelta[1655], arrayDelta[1656], arrayDelta[1657], arrayDelta[1658], arrayDelta[1659], arrayDelta[1660], arrayDelta[1661], arrayDelta[1662], arrayDelta[1663], arrayDelta[1664], arrayDelta[1665], arrayDelta[1666], arrayDelta[1667]), System.Globalization.CultureInfo.InvariantCulture);
                    calib_det.RTDOffset = Convert.ToInt32(string.Concat(arrayDelta[1691], arrayDelta[1692], arrayDelta[1693], arrayDelta[1694], arrayDelta[1695]));
                    // There are four RTD coefficients, 13 chars each, with a stride of 30. For x =
                    // 3 the start is 1713 + 90 = 1803, so chars 1803 to 1815 are read.
                    for (int x = 0; x < 4; x++)
                    {
                        RTDCoeff[x] = Convert.ToSingle(string.Concat(arrayDelta[1713 + (x*30)], arrayDelta[1714 + (x*30)], arrayDelta[1715 + (x*30)], arrayDelta[1716 + (x*30)], arrayDelta[1717 + (x*30)], arrayDelta[1718 + (x*30)], arrayDelta[1719 + (x*30)], arrayDelta[1720 + (x*30)], arrayDelta[1721 + (x*30)], arrayDelta[1722 + (x*30)], arrayDelta[1723 + (x*30)], arrayDelta[1724 + (x*30)], arrayDelta[1725 + (x*30)]), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    
                    //check if calibration exists in database
                    System.Data.SQLite.SQLiteConnection m_dbConnection;
                    // cur_dir is concatenated directly with the database file name, so it must end
                    // with a separator for the path to resolve inside that folder.
                    m_dbConnection = new System.Data.SQLite.SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    m_dbConnection.Open();
                    System.Data.SQLite.SQLiteCommand comm = new System.Data.SQLite.SQLiteCommand(m_dbConnection);
                    // A row counts as the same calibration only if every parsed field, every
                    // coefficient and the gauge serial all match. A change in any single value
                    // leads to a new calibuid and a new row.
                    comm.CommandText = "select calibuid from caltable where calid = @calid and calibdate = @calibdate and maxpress = @maxpress and minpress = @minpress and maxtemp = @maxtemp and mintemp = @mintemp and pressoffset = @pressoffset and tempoffset = @tempoffset and pcoffset = @pcoffset and tcoffset = @tcoffset and pressscal = @pressscal and tempscal = @tempscal and rtdoffset = @rtdoffset and pcoeff0 = @pcoeff0 and pcoeff1 = @pcoeff1 and pcoeff2 = @pcoeff2 and pcoeff3 = @pcoeff3 and pcoeff4 = @pcoeff4 and pcoeff5 = @pcoeff5 and pcoeff6 = @pcoeff6 and pcoeff7 = @pcoeff7 and pcoeff8 = @pcoeff8 and pcoeff9 = @pcoeff9 and pcoeff10 = @pcoeff10 and pcoeff11 = @pcoeff11 and pcoeff12 = @pcoeff12 and pcoeff13 = @pcoeff13 and pcoeff14 = @pcoeff14 and tcoeff0 = @tcoeff0 and tcoeff1 = @tcoeff1 and tcoeff2 = @tcoeff2 and tcoeff3 = @tcoeff3 and tcoeff4 = @tcoeff4 and tcoeff5 = @tcoeff5 and tcoeff6 = @tcoeff6 and tcoeff7 = @tcoeff7 and tcoeff8 = @tcoeff8 and tcoeff9 = @tcoeff9 and rtdcoeff0 = @rtdcoeff0 and rtdcoeff1 = @rtdcoeff1 and rtdcoeff2 = @rtdcoeff2 and rtdcoeff3 = @rtdcoeff3 and gaugesn = @gaugesn";
                    comm.Parameters.AddWithValue("@calid", calib_det.CalID);
                    comm.Parameters.AddWithValue("@calibdate", calib_det.CalibDate);
                    // The numeric values are bound as their ToString forms, and the insert below
                    // reuses these same parameter objects. Because of that, re-importing an
                    // unchanged file compares equal strings against what was stored earlier.
                    comm.Parameters.AddWithValue("@maxpress", calib_det.MaxPress.ToString());
                    comm.Parameters.AddWithValue("@minpress", calib_det.MinPress.ToString());
                    comm.Parameters.AddWithValue("@maxtemp", calib_det.MaxTemp.ToString());
                    comm.Parameters.AddWithValue("@mintemp", calib_det.MinTemp.ToString());
                    comm.Parameters.AddWithValue("@pressoffset", calib_det.PressOffset.ToString());
                    comm.Parameters.AddWithValue("@tempoffset", calib_det.TempOffset.ToString());
                    comm.Parameters.AddWithValue("@pcoffset", calib_det.PCOffset.ToString());
                    comm.Parameters.AddWithValue("@tcoffset", calib_det.TCOffset.ToString());
                    comm.Parameters.AddWithValue("@pressscal", calib_det.PressScal.ToString());
                    comm.Parameters.AddWithValue("@tempscal", calib_det.TempScal.ToString());
                    comm.Parameters.AddWithValue("@rtdoffset", calib_det.RTDOffset.ToString());
                    // The parameter names are built from the loop index, which gives @pcoeff0 to
                    // @pcoeff14. They have to line up with the names written in the query text and
                    // in the insert statement.
                    for (int x = 0; x < 15; x++)
                    {
                        comm.Parameters.AddWithValue("@pcoeff" + x, PCoeff[x].ToString());
                    }
                    for (int x = 0; x < 10; x++)
                    {
                        comm.Parameters.AddWithValue("@tcoeff" + x, TCoeff[x].ToString());
                    }
                    for (int x = 0; x < 4; x++)
                    {
                        comm.Parameters.AddWithValue("@rtdcoeff" + x, RTDCoeff[x].ToString());
                    }
                    comm.Parameters.AddWithValue("@gaugesn", temp_string);
                    System.Data.SQLite.SQLiteDataReader comm_reader = comm.ExecuteReader();
                    DataTable comm_table = new DataTable();
                    // Load pulls all matching rows into memory. The reader is closed right
                    // afterwards so that the same command object can run the following statements.
                    comm_table.Load(comm_reader);
                    comm_reader.Close();
                    // When there is no match, a new id is allocated as the current maximum plus
                    // one.
                    if (comm_table.Rows.Count == 0)
                    {
                        comm.CommandText = "select max(calibuid) from caltable";
                        string temp_result;
                        // On an empty table max returns NULL, and that converts to an empty string
                        // here, so numbering starts at 1. Otherwise, for example, a maximum of 41
                        // gives 42.
                        temp_result = comm.ExecuteScalar().ToString();
                        if (temp_result != "")
                        {
                            calib_det.CalibUID = Convert.ToInt32(temp_result) + 1;
                        }
                        else
                        {
                            calib_det.CalibUID = 1;
                        }
                    }
                    else
                    {
                        // An existing match reuses the calibuid of the first returned row, and the
                        // insert below is skipped.
                        calib_det.CalibUID = Convert.ToInt32(comm_table.Rows[0].ItemArray[0].ToString());
                    }
                    
                    //insert calibration to database
                    comm.CommandText = "begin transaction";
                    // The insert is wrapped in an explicit transaction. If a calibration already
                    // exists, the commit simply closes an empty transaction.
                    comm.ExecuteNonQuery();
                    try
                    {
                        if (comm_table.Rows.Count == 0)
                        {
                            // @calibuid is added only here because the select never referenced it.
                            // All the other parameters are still attached from the lookup, which
                            // is why the insert's value list can use them.
                            comm.Parameters.AddWithValue("@calibuid", calib_det.CalibUID.ToString());
                            comm.CommandText = "insert into caltable values(@calibuid, @calid, @calibdate, @maxpress, @minpress, @maxtemp, @mintemp, @pressoffset, @tempoffset, @pcoffset, @tcoffset, @pressscal, @tempscal, @rtdoffset, @pcoeff0, @pcoeff1, @pcoeff2, @pcoeff3, @pcoeff4, @pcoeff5, @pcoeff6, @pcoeff7, @pcoeff8, @pcoeff9, @pcoeff10, @pcoeff11, @pcoeff12, @pcoeff13, @pcoeff14, @tcoeff0, @tcoeff1, @tcoeff2, @tcoeff3, @tcoeff4, @tcoeff5, @tcoeff6, @tcoeff7, @tcoeff8, @tcoeff9, @rtdcoeff0, @rtdcoeff1, @rtdcoeff2, @rtdcoeff3, @gaugesn)";
                            comm.ExecuteNonQuery();
                        }
                        comm.CommandText = "commit";
                        comm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // A failed insert is reported and rolled back, but execution goes on to
                        // the gauge upload prompt and its "imported" wording all the same.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        comm.CommandText = "rollback";
                        comm.ExecuteNonQuery();
                    }
                    // The connection is closed before any dialog opens, so the database is not
                    // held open while the user answers.
                    m_dbConnection.Close();
                    comm.Dispose();
                    m_dbConnection.Dispose();
                    
                    //upload calibration to gauge
                    if (psg_gauge != null)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Calibration imported to database. Would you like to upload to gauge as well?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg;
                            string temp_header;
                            // dat_config must hold at least 83 entries with long enough strings.
                            // The two 10-char numeric fields go through Int64 to drop leading
                            // zeros, so "0000012345" becomes 12345. A non-numeric field throws
                            // into the outer catch.
                            temp_msg = dat_config[1].Substring(16, 3) + " - " + (Convert.ToInt64(dat_config[81].Substring(0, 10))).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                            // The header pairs the text after position 13 of dat_config[50] with
                            // the newly parsed CalibDate, read as old value to new value.
                            temp_header = "Calibration update from " + dat_config[50].Substring(13) + " to " + calib_det.CalibDate;
                            // File.OpenWrite creates the file if it is missing. The full char
                            // array is written before send_mail is called.
                            var writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(psg_gauge + "CONFIG.DAT"));
                            writer.Write(arrayDelta);
                            writer.Close();
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb to upload new calibration to gauge.", "Success :)");
                        }
                    }
                    else if (t2g_gauge != null)
                    {
                        // This branch is reached only when psg_gauge is null. Apart from the
                        // target path it repeats the PSG branch.
                        if (System.Windows.Forms.MessageBox.Show("Calibration imported to database. Would you like to upload to gauge as well?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg;
                            string temp_header;
                            temp_msg = dat_config[1].Substring(16, 3) + " - " + (Convert.ToInt64(dat_config[81].Substring(0, 10))).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10));
                            temp_header = "Calibration update from " + dat_config[50].Substring(13) + " to " + calib_det.CalibDate;
                            var writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(t2g_gauge + "CONFIG.DAT"));
                            writer.Write(arrayDelta);
                            writer.Close();
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb to upload new calibration to gauge.", "Success :)");
                        }
                    }
                    else if (kos_gauge != null)
                    {
                        // KOS is used only when neither the PSG nor the T2G path is set.
                        if (System.Windows.Forms.MessageBox.Show("Calibration imported to database. Would you like to upload to gauge as well?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg;
                            string temp_header;
                            temp_msg = dat_config[1].Substring(16, 3) + " - " + (Convert.ToInt64(dat_config[81].Substring(0, 10))).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                            temp_header = "Calibration update from " + dat_config[50].Substring(13) + " to " + calib_det.CalibDate;
                            var writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(kos_gauge + "CONFIG.DAT"));
                            writer.Write(arrayDelta);
                            writer.Close();
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb to upload new calibration to gauge.", "Success :)");
                        }
                    }
                    else if (kc3c_gauge != null)
                    {
                        // KC3C is checked before KC3B and KC3, so when several of these paths are
                        // set the later ones are ignored.
                        if (System.Windows.Forms.MessageBox.Show("Calibration imported to database. Would you like to upload to gauge as well?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg;
                            string temp_header;
                            temp_msg = dat_config[1].Substring(16, 3) + " - " + (Convert.ToInt64(dat_config[81].Substring(0, 10))).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                            temp_header = "Calibration update from " + dat_config[50].Substring(13) + " to " + calib_det.CalibDate;
                            var writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(kc3c_gauge + "CONFIG.DAT"));
                            writer.Write(arrayDelta);
                            writer.Close();
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb to upload new calibration to gauge.", "Success :)");
                        }
                    }
                    else if (kc3b_gauge != null)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Calibration imported to database. Would you like to upload to gauge as well?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg;
                            string temp_header;
                            temp_msg = dat_config[1].Substring(16, 3) + " - " + (Convert.ToInt64(dat_config[81].Substring(0, 10))).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                            temp_header = "Calibration update from " + dat_config[50].Substring(13) + " to " + calib_det.CalibDate;
                            var writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(kc3b_gauge + "CONFIG.DAT"));
                            writer.Write(arrayDelta);
                            writer.Close();
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb to upload new calibration to gauge.", "Success :)");
                        }
                    }
                    else if (kc3_gauge != null)
                    {
                        // KC3 is the last candidate in the chain. Its message and header are built
                        // exactly as in the branches above.
                        if (System.Windows.Forms.MessageBox.Show("Calibration imported to database. Would you like to upload to gauge as well?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg;
                            string temp_header;
                            temp_msg = dat_config[1].Substring(16, 3) + " - " + (Convert.ToInt64(dat_config[81].Substring(0, 10))).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                            temp_header = "Calibration update from " + dat_config[50].Substring(13) + " to "+ calib_det.CalibDate;
                            var writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(kc3_gauge + "CONFIG.DAT"));
                            writer.Write(arrayDelta);
                            writer.Close();
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb to upload new calibration to gauge.", "Success :)");
                        }
                    }
                    else
                    {
                        // With no gauge path set, the calibration is only stored in the database
                        // and nothing is written to a device.
                        System.Windows.Forms.MessageBox.Show("Calibration imported.", "Success :)");
                    }
                }
                else if (psg_gauge != null)
                {
                    // Only these two exact lengths are accepted as a PSG setup. Any other length
                    // is rejected before the user is asked to confirm.
                    if (reader.BaseStream.Length == 877 || reader.BaseStream.Length == 838)	//if setup
                    {
                        if (System.Windows.Forms.MessageBox.Show("Are you sure you want to upload setup file?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg, temp_header;
                            temp_msg = dat_config[1].Substring(16, 3) + " - " + (Convert.ToInt64(dat_config[81].Substring(0, 10))).ToString() + " - " + Convert.ToInt64(dat_config[82].Substring(0, 10)).ToString();
                            temp_header = "PSG Setup update : \n";
                            // The header lists every non-null entry among the first 50 of
                            // psg_setup. These are the setup lines already held in memory, so they
                            // appear before "To :" and the new file text follows it.
                            for (int a = 0; a < 50; a++)
                            {
                                if (!ReferenceEquals(psg_setup[a], null))
                                {
                                    temp_header = temp_header + psg_setup[a] + "\n";
                                }
                            }
                            temp_header = temp_header + "To :\n";
                            // FileMode.Create replaces any existing SETUP.DAT completely, so the
                            // device file ends up exactly as long as the uploaded array.
                            var writer = new System.IO.BinaryWriter(System.IO.File.Open(psg_gauge + "SETUP.DAT", System.IO.FileMode.Create, System.IO.FileAccess.Write));
                            writer.Write(arrayDelta);
                            writer.Close();
                            // The new contents are appended one char at a time after the write.
                            // This gives the mail both the previous setup and the uploaded one.
                            for (int a = 0; a < reader.BaseStream.Length; a++)
                            {
                                temp_header = temp_header + arrayDelta[a];
                            }
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("DAT file size incorrect.", "Error :(");
                    }
                }
                else if (sab_device != null)
                {
                    // Any length up to 512 is accepted, zero included, because there is no lower
                    // bound.
                    if (reader.BaseStream.Length <= 512)	//if setup
                    {
                        if (System.Windows.Forms.MessageBox.Show("Are you sure you want to upload data file?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg, temp_header;
                            // sab_setup needs at least 13 entries long enough for these
                            // substrings. The 10-char field loses its leading zeros through the
                            // Int64 conversion.
                            temp_msg = sab_setup[1].Substring(11, 5) + " - " + (Convert.ToInt64(sab_setup[12].Substring(9,10))).ToString();
                            temp_header = "SAB Setup update : \n";
                            // Only the first 20 sab_setup entries go into the header, and null
                            // entries are skipped.
                            for (int a = 0; a < 20; a++)
                            {
                                if (!ReferenceEquals(sab_setup[a], null))
                                {
                                    temp_header = temp_header + sab_setup[a] + "\n";
                                }
                            }
                            temp_header = temp_header + "To :\n";
                            // The SAB device gets SETUP.DAT recreated from scratch, just like the
                            // PSG branch.
                            var writer = new System.IO.BinaryWriter(System.IO.File.Open(sab_device + "SETUP.DAT", System.IO.FileMode.Create, System.IO.FileAccess.Write));
                            writer.Write(arrayDelta);
                            writer.Close();
                            for (int a = 0; a < reader.BaseStream.Length; a++)
                            {
                                temp_header = temp_header + arrayDelta[a];
                            }
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("DAT file size incorrect.", "Error :(");
                    }
                }
                else if (bt_con != null)
                {
                    // BT_CON is used only when neither the PSG path nor the SAB path is set. It
                    // has the same limit of 512 bytes or less.
                    if (reader.BaseStream.Length <= 512)	//if setup
                    {
                        if (System.Windows.Forms.MessageBox.Show("Are you sure you want to upload data file?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string temp_msg, temp_header;
                            // bt_setup must have at least 16 entries. Entries 1 and 15 supply the
                            // summary, and entry 15's 10-char field is normalised through Int64.
                            temp_msg = bt_setup[1].Substring(12, 3) + " - " + (Convert.ToInt64(bt_setup[15].Substring(9, 10))).ToString();
                            temp_header = "BT_CON Setup update : \n";
                            for (int a = 0; a < 20; a++)
                            {
                                if (!ReferenceEquals(bt_setup[a], null))
                                {
                                    temp_header = temp_header + bt_setup[a] + "\n";
                                }
                            }
                            temp_header = temp_header + "To :\n";
                            // The uploaded array replaces SETUP.DAT on the BT_CON path, and the
                            // header then gets the new contents appended.
                            var writer = new System.IO.BinaryWriter(System.IO.File.Open(bt_con + "SETUP.DAT", System.IO.FileMode.Create, System.IO.FileAccess.Write));
                            writer.Write(arrayDelta);
                            writer.Close();
                            for (int a = 0; a < reader.BaseStream.Length; a++)
                            {
                                temp_header = temp_header + arrayDelta[a];
                            }
                            send_mail(temp_msg, temp_header);
                            System.Windows.Forms.MessageBox.Show("Done. Please unplug and replug usb.", "Success :)");
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("DAT file size incorrect.", "Error :(");
                    }
                }
                else
                {
                    // This is reached when the file is not 2048 bytes long and none of the PSG,
                    // SAB or BT_CON paths is set, whatever the actual length is.
                    System.Windows.Forms.MessageBox.Show("DAT file size incorrect.", "Error :(");
                }

                // The reader is closed only on the normal path. An exception jumps straight to the
                // catch below.
                reader.Close();
            }
            catch (Exception ex)
            {
                // The catch covers file access, parsing, index and database errors, as well as
                // failures in send_mail. It shows only the exception message.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
