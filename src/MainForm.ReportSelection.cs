/*
 * When a row in the report grid is selected, the form is first emptied through clear_info. The
 * SQLite database in cur_dir is then opened and, if reptable exists, the reptable row whose repuid
 * equals the grid row's ID cell is read. Its columns are copied by position into the well, test
 * and pressure controls. Depths, temperatures and pressures are converted into the units held in
 * d_unit, t_unit and p_unit, and each matching unit combo is set to that same index. After that,
 * job info, gauge state, the tree view and production intervals are refreshed for the same ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        #region Report Events

        /// <summary>
        /// Runs on every selection change, including when the selection becomes empty. The outer
        /// catch swallows any failure, so a bad row leaves whatever fields were filled before the
        /// error and the rest cleared.
        /// </summary>
        private void dataGridViewReport_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing happens before the row count is checked. Deselecting, or a row that
                // fails to load, therefore never leaves the previous report's values on screen.
                clear_info();

                if (dataGridViewReport.SelectedRows.Count > 0)
                {
                    // The path is built by plain concatenation, so cur_dir must already end with a
                    // directory separator. If it does not, "database.db" is appended straight onto
                    // the folder name.
                    SQLiteConnection m_dbConn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    m_dbConn.Open();

                    SQLiteCommand cmd = new SQLiteCommand(m_dbConn);

                    // This sqlite_master lookup lets a database without reptable skip loading
                    // quietly instead of failing on the select. The connection is still closed
                    // further down.
                    cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='reptable'";

                    if (Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                    {
                        DataTable table = new DataTable();
                        // The same command object is reused. The @repuid parameter is added only
                        // after the existence check, so that first query runs without parameters.
                        cmd.CommandText = "select * from reptable where repuid = @repuid";
                        cmd.Parameters.AddWithValue("@repuid", dataGridViewReport.SelectedRows[0].Cells["ID"].Value);
                        SQLiteDataReader sqlReader = cmd.ExecuteReader();
                        table.Load(sqlReader);
                        sqlReader.Close();
                        sqlReader.Dispose();

                        // Columns are read by ordinal position, not by name. Positions 0 and 1 are
                        // not used here, and changing the column order of reptable shifts every
                        // field. If no row matches, Rows[0] throws and the outer catch ends the
                        // handler.
                        textWellCompanyName.Text = table.Rows[0].ItemArray[2].ToString();
                        textWellCompanyAddress.Text = table.Rows[0].ItemArray[3].ToString();

                        textWellWellName.Text = table.Rows[0].ItemArray[4].ToString();
                        textWellUWI.Text = table.Rows[0].ItemArray[5].ToString();
                        textWellField.Text = table.Rows[0].ItemArray[6].ToString();
                        textWellFormation.Text = table.Rows[0].ItemArray[7].ToString();
                        textWellLicense.Text = table.Rows[0].ItemArray[8].ToString();

                        try
                        {
                            valKB = Convert.ToDouble(table.Rows[0].ItemArray[9]);
                            textWellKB.Text = convert_depth(valKB, d_unit).ToString("0.00");
                        }
                        catch { valKB = 0.00; }
                        // The unit combo is set whether or not the value parsed, so it always
                        // matches the unit the text box would be shown in.
                        comboKBUnit.SelectedIndex = d_unit;

                        try
                        {
                            valCF = Convert.ToDouble(table.Rows[0].ItemArray[10]);
                            textWellCF.Text = convert_depth(valCF, d_unit).ToString("0.00");
                        }
                        catch { valCF = 0.00; }
                        comboCFUnit.SelectedIndex = d_unit;

                        try
                        {
                            valGL = Convert.ToDouble(table.Rows[0].ItemArray[11]);
                            textWellGL.Text = convert_depth(valGL, d_unit).ToString("0.00");
                        }
                        catch { valGL = 0.00; }
                        comboGLUnit.SelectedIndex = d_unit;

                        comboWellStatus.Text = table.Rows[0].ItemArray[12].ToString();
                        comboWellType.Text = table.Rows[0].ItemArray[13].ToString();
                        comboWellFlow.Text = table.Rows[0].ItemArray[14].ToString();
                        comboWellDrill.Text = table.Rows[0].ItemArray[15].ToString();
                        comboWellTubing.Text = table.Rows[0].ItemArray[16].ToString();
                        comboWellPacker.Text = table.Rows[0].ItemArray[17].ToString();

                        comboWellInnerTubingUnit.SelectedIndex = d_unit;
                        comboWellInnerCasingUnit.SelectedIndex = d_unit;
                        comboWellOuterTubingUnit.SelectedIndex = d_unit;
                        // When d_unit is 1, the three diameters are scaled by 0.0393701. For
                        // example, a stored 73.0 becomes 2.874017, which is shown as "2.87". Each
                        // value has its own empty catch, so one bad cell blanks only its own box.
                        if (d_unit == 1)
                        {
                            try
                            {
                                textWellInnerTubing.Text = (Convert.ToDouble(table.Rows[0].ItemArray[18]) * 0.0393701).ToString("0.00");
                            }
                            catch { }
                            try
                            {
                                textWellInnerCasing.Text = (Convert.ToDouble(table.Rows[0].ItemArray[19]) * 0.0393701).ToString("0.00");
                            }
                            catch { }
                            try
                            {
                                textWellOuterTubing.Text = (Convert.ToDouble(table.Rows[0].ItemArray[20]) * 0.0393701).ToString("0.00");
                            }
                            catch { }
                        }
                        else
                        {
                            // For any other d_unit, the stored diameter is shown unchanged,
                            // formatted to two decimals.
                            try
                            {
                                textWellInnerTubing.Text = Convert.ToDouble(table.Rows[0].ItemArray[18]).ToString("0.00");
                            }
                            catch { }
                            try
                            {
                                textWellInnerCasing.Text = Convert.ToDouble(table.Rows[0].ItemArray[19]).ToString("0.00");
                            }
                            catch { }
                            try
                            {
                                textWellOuterTubing.Text = Convert.ToDouble(table.Rows[0].ItemArray[20]).ToString("0.00");
                            }
                            catch { }
                        }

                        textTestType.Text = table.Rows[0].ItemArray[21].ToString();
                        comboTestPurpose.Text = table.Rows[0].ItemArray[22].ToString();
                        comboH2S.Text = table.Rows[0].ItemArray[23].ToString();

                        try
                        {
                            // This unit text is overwritten later, when
                            // comboPBTDepthUnit.SelectedIndex is copied from comboFinalDepthUnit.
                            // The settings fallback applies only if this assignment throws.
                            comboPBTDepthUnit.Text = table.Rows[0].ItemArray[26].ToString();
                        }
                        catch { comboPBTDepthUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit; }

                        textSerco.Text = table.Rows[0].ItemArray[24].ToString();

                        try
                        {
                            // If the cell is empty or not numeric, the temperature box stays
                            // blank, but the unit combo below is still set to t_unit.
                            textSurfaceTemp.Text = convert_temperature(Convert.ToDouble(table.Rows[0].ItemArray[27]), t_unit).ToString("0.00");
                        }
                        catch { }
                        comboSurfaceTempUnit.SelectedIndex = t_unit;

                        textSerco.Text = table.Rows[0].ItemArray[24].ToString();

                        try
                        {
                            // The four pressures in columns 28 to 31 go through convert_pressure.
                            // Each call passes 14.00 as its second argument and p_unit as the
                            // target unit.
                            textInitTubingPress.Text = convert_pressure(Convert.ToDouble(table.Rows[0].ItemArray[28]), 14.00, p_unit).ToString("0.00");
                        }
                        catch { }
                        comboInitTubingPressUnit.SelectedIndex = p_unit;
                        try
                        {
                            textInitCasingPress.Text = convert_pressure(Convert.ToDouble(table.Rows[0].ItemArray[29]), 14.00, p_unit).ToString("0.00");
                        }
                        catch { }
                        comboInitCasingPressUnit.SelectedIndex = p_unit;
                        try
                        {
                            textFinalTubingPress.Text = convert_pressure(Convert.ToDouble(table.Rows[0].ItemArray[30]), 14.00, p_unit).ToString("0.00");
                        }
                        catch { }
                        comboFinalTubingPressUnit.SelectedIndex = p_unit;
                        try
                        {
                            textFinalCasingPress.Text = convert_pressure(Convert.ToDouble(table.Rows[0].ItemArray[31]), 14.00, p_unit).ToString("0.00");
                        }
                        catch { }
                        comboFinalCasingPressUnit.SelectedIndex = p_unit;

                        try
                        {
                            // Tubing depth and PBTD follow comboFinalDepthUnit's current
                            // selection, not d_unit. They are converted through
                            // convert_depth_elevation, so whatever depth unit the user last chose
                            // governs these fields.
                            textTubingDepth.Text = convert_depth_elevation(Convert.ToDouble(table.Rows[0].ItemArray[32]), comboFinalDepthUnit.SelectedIndex).ToString("0.00");
                        }
                        catch { }
                        try
                        {
                            // If comboFinalDepthUnit's index is not valid for this combo, the
                            // setter throws and the fallback selects index 0. The same pattern
                            // repeats for the PBTD, MD and TVD unit combos.
                            comboTubingDepthUnit.SelectedIndex = comboFinalDepthUnit.SelectedIndex;
                        }
                        catch { comboTubingDepthUnit.SelectedIndex = 0; }

                        try
                        {
                            textPBTDepth.Text = convert_depth_elevation(Convert.ToDouble(table.Rows[0].ItemArray[25]), comboFinalDepthUnit.SelectedIndex).ToString("0.00");
                        }
                        catch { }
                        try
                        {
                            comboPBTDepthUnit.SelectedIndex = comboFinalDepthUnit.SelectedIndex;
                        }
                        catch { comboPBTDepthUnit.SelectedIndex = 0; }

                        try
                        {
                            comboMDUnit.SelectedIndex = comboFinalDepthUnit.SelectedIndex;
                        }
                        catch { comboMDUnit.SelectedIndex = 0; }

                        try
                        {
                            comboTVDCalcUnit.SelectedIndex = comboFinalDepthUnit.SelectedIndex;
                        }
                        catch { comboTVDCalcUnit.SelectedIndex = 0; }

                        // Column 33 is not read anywhere in this handler; the comments text comes
                        // from column 34.
                        textComments.Text = table.Rows[0].ItemArray[34].ToString();

                        // These calls run only after the report fields are filled and only when
                        // reptable exists. populate_job_info receives the ID cell as a string.
                        populate_job_info(dataGridViewReport.SelectedRows[0].Cells["ID"].Value.ToString());

                        enableGaugeInfo(false);

                        populateTreeView();

                        populateProdInt();

                        // Closing and disposal happen only on the normal path. An exception above
                        // skips straight to the outer catch.
                        table.Dispose();
                    }

                    m_dbConn.Close();

                    m_dbConn.Dispose();
                    cmd.Dispose();
                }
            }
            catch { }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Blanks every report text field and resets each unit combo to its current default, ready
        /// for a fresh load. Well, temperature and pressure unit combos follow d_unit, t_unit and
        /// p_unit. The four depth unit combos follow the saved settingReportDepthUnit instead.
        /// </summary>
        private void clear_info()
        {
            try
            {
                textWellCompanyName.Text = "";
                textWellCompanyAddress.Text = "";

                textWellWellName.Text = "";
                textWellUWI.Text = "";
                textWellField.Text = "";
                textWellFormation.Text = "";
                textWellLicense.Text = "";
                textWellKB.Text = "";
                textWellCF.Text = "";
                textWellGL.Text = "";
                comboWellStatus.Text = "";
                comboWellType.Text = "";
                comboWellFlow.Text = "";
                comboWellDrill.Text = "";
                comboWellTubing.Text = "";
                comboWellPacker.Text = "";

                textWellInnerTubing.Text = "";
                textWellInnerCasing.Text = "";
                textWellOuterTubing.Text = "";
                textTestType.Text = "";
                comboTestPurpose.Text = "";
                comboH2S.Text = "";
                textSurfaceTemp.Text = "";
                textSerco.Text = "";
                textTubingDepth.Text = "";
                textPBTDepth.Text = "";

                textInitTubingPress.Text = "";
                textInitCasingPress.Text = "";
                textFinalTubingPress.Text = "";
                textFinalCasingPress.Text = "";

                comboKBUnit.SelectedIndex = d_unit;
                comboCFUnit.SelectedIndex = d_unit;
                comboGLUnit.SelectedIndex = d_unit;
                comboWellInnerTubingUnit.SelectedIndex = d_unit;
                comboWellInnerCasingUnit.SelectedIndex = d_unit;
                comboWellOuterTubingUnit.SelectedIndex = d_unit;
                comboSurfaceTempUnit.SelectedIndex = t_unit;
                comboInitTubingPressUnit.SelectedIndex = p_unit;
                comboInitCasingPressUnit.SelectedIndex = p_unit;
                comboFinalTubingPressUnit.SelectedIndex = p_unit;
                comboFinalCasingPressUnit.SelectedIndex = p_unit;
                // Depth combos are reset from the saved setting, while the load in the selection
                // handler later sets them from comboFinalDepthUnit. The two can therefore differ
                // between the clear and the load.
                comboTubingDepthUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;
                comboPBTDepthUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;
                comboMDUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;
                comboTVDCalcUnit.SelectedIndex = Properties.Settings.Default.settingReportDepthUnit;

                // Production intervals, gauge tabs and gauge detail controls are emptied here too,
                // so nothing from the previous report survives until the populate calls refill it.
                clearProdInt();

                tabPageGauge.TabPages.Clear();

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

                textComments.Text = "";
            }
            catch { }
        }

        #endregion
    }
}
