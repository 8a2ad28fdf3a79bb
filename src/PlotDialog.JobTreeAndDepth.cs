/*
 * Lets the user browse a SQLite job database and pick a job or depth dataset to plot, and shows
 * recorded events. update_maingrid rebuilds the job tree from a query made of sort_str and
 * search_str, which the sort combo and search box set before they call it; display_str chooses the
 * column that labels each node. The first time a job node is selected, its children are built from
 * its calibration, configuration, raw sample and calculated tables, some kept in separate database
 * files under the data folder. The plot buttons store a job id in juid or a depth file name in
 * depthuid and then close the form. main_tree_array must stay index-aligned with the tree's
 * top-level nodes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        /// <summary>
        /// Reloads every row of the current query into the tree, one top-level node per job, and
        /// reselects the job whose id equals jobId when one is given. The query is "select * from "
        /// followed by sort_str and search_str. For example, "(select * from jobtable order by
        /// lower(date_ret) desc)" plus "where (job_name like '%a%' ...)" filters an already sorted
        /// subquery.
        /// </summary>
        private void update_maingrid(string jobId)
        {
            try
            {
                // Stays null when jobId is null or no row's id matches it, and in that case
                // nothing is selected after the rebuild.
                TreeNode chosen_node = null;
                SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                myConnection.Open();
                SQLiteCommand myCommand = new SQLiteCommand(myConnection);
                DataTable myTable = new DataTable();
                myCommand.CommandText = "select * from " + sort_str + search_str;
                SQLiteDataReader myReader = myCommand.ExecuteReader();
                myTable.Load(myReader);
                myReader.Close();
                myReader.Dispose();
                this.treeViewDB.Nodes.Clear();
                // Cleared together with the nodes so that entry i holds the id of Nodes[i];
                // treeViewDB_AfterSelect and buttonPlot_Click look up a job id by its root node
                // index.
                main_tree_array.Clear();

                for (int i = 0; i < myTable.Rows.Count; i++)
                {
                    // Column 0 is the job id kept for lookups, while the node text comes from
                    // column display_str.
                    main_tree_array.Add(myTable.Rows[i].ItemArray[0].ToString());
                    treeViewDB.Nodes.Add(myTable.Rows[i].ItemArray[display_str].ToString());
                    // The empty placeholder child makes the node expandable;
                    // treeViewDB_AfterSelect replaces it with the details the first time the job
                    // is selected.
                    treeViewDB.Nodes[i].Nodes.Add("");

                    if (null != jobId)
                    {
                        // Ids are compared as strings, so jobId must equal the ToString form of
                        // column 0.
                        if (myTable.Rows[i].ItemArray[0].ToString().Equals(jobId))
                        {
                            chosen_node = treeViewDB.Nodes[i];
                        }
                    }
                }

                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
                myTable.Dispose();

                // After a rebuild no job is selected, so the detail boxes are emptied; they are
                // refilled only when a node is selected again.
                this.textGagueSN.Text = "";
                this.textFileName.Text = "";
                this.textWellName.Text = "";
                this.textUWI.Text = "";
                this.textField.Text = "";
                this.textFormation.Text = "";
                this.textCompany.Text = "";
                this.textSurveyType.Text = "";
                this.textGaugePosition.Text = "";
                this.textNotes.Text = "";

                if (null != jobId && null != chosen_node)
                {
                    // Assigning SelectedNode raises AfterSelect, which loads the chosen job's
                    // details and fills the text boxes again.
                    this.treeViewDB.SelectedNode = chosen_node;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing database file or a bad query, is reported here;
                // the tree may be left cleared or partly built.
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Turns the display combo index into the job-table column index used for node labels,
        /// rebuilds the tree and saves the choice to the user settings. Index 0, any index above 6
        /// and -1 (no selection) all fall to the default of 5. comboSortBy_SelectedIndexChanged
        /// pairs each of these indices with a column name; for example, index 2 gives 17, which it
        /// pairs with toolsn.
        /// </summary>
        private void comboDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.comboDisplay.SelectedIndex)
                {
                    case 1:
                        this.display_str = 8;
                        break;
                    case 2:
                        this.display_str = 17;
                        break;
                    case 3:
                        this.display_str = 9;
                        break;
                    case 4:
                        this.display_str = 10;
                        break;
                    case 5:
                        this.display_str = 11;
                        break;
                    case 6:
                        this.display_str = 12;
                        break;
                    default:
                        this.display_str = 5;
                        break;
                }
                // Rebuilding with null means no job is reselected after the label column changes.
                this.update_maingrid(null);
                Properties.Settings.Default.settingDisplayDB = this.comboDisplay.SelectedIndex;
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Sets sort_str to a parenthesized subquery over jobtable and rebuilds the tree. Index 1
        /// sorts ascending by the column that matches the current display_str, while indices 2 and
        /// 3 sort by start or end date descending; every other index, including 0, sorts by
        /// date_ret descending. Each ordering compares lower() of the value. sort_str uses
        /// display_str as it stands when this handler runs, and comboDisplay_SelectedIndexChanged
        /// does not rebuild it.
        /// </summary>
        private void comboSortBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.comboSortBy.SelectedIndex)
                {
                    case 1:
                        // The column name and the closing text are appended below; for example,
                        // display_str 9 produces "(select * from jobtable order by lower(uwi)
                        // asc)".
                        sort_str = "(select * from jobtable order by lower(";
                        switch (this.display_str)
                        {
                            case 5:
                                sort_str = sort_str + "job_name";
                                break;
                            case 17:
                                sort_str = sort_str + "toolsn";
                                break;
                            case 9:
                                sort_str = sort_str + "uwi";
                                break;
                            case 10:
                                sort_str = sort_str + "field";
                                break;
                            case 11:
                                sort_str = sort_str + "formation";
                                break;
                            case 12:
                                sort_str = sort_str + "oil_company";
                                break;
                            // Covers display_str 8 and any value not listed above, sorting by
                            // wellname.
                            default:
                                sort_str = sort_str + "wellname";
                                break;
                        }  
                        sort_str = sort_str + ") asc)";
                        break;
                    case 2:
                        sort_str = "(select * from jobtable order by lower(date_start) desc)";
                        break;
                    case 3:
                        sort_str = "(select * from jobtable order by lower(date_end) desc)";
                        break;
                    default:
                        sort_str = "(select * from jobtable order by lower(date_ret) desc)";
                        break;
                }
                this.update_maingrid(null);
                Properties.Settings.Default.settingSortDB = this.comboSortBy.SelectedIndex;
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Shows the selected job: it climbs to the root node, loads that job's row by id and, on
        /// the first selection only, builds the detail children from several tables. The detail
        /// text boxes are refilled from the job row on every selection. Any exception, such as a
        /// missing data file or a short configuration code, is swallowed with no message.
        /// </summary>
        private void treeViewDB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode currentNode = e.Node;
                // Level 0 is a job node, so selecting a detail line or one of its sub-lines still
                // resolves to the job that owns it.
                while (currentNode.Level != 0)
                {
                    currentNode = currentNode.Parent;
                }

                SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                myConnection.Open();
                SQLiteCommand myCommand = new SQLiteCommand(myConnection);
                DataTable myTable = new DataTable();
                myCommand.CommandText = "select * from jobtable where jobuid = @jobuid";
                myCommand.Parameters.AddWithValue("@jobuid", main_tree_array[currentNode.Index]);
                SQLiteDataReader myReader = myCommand.ExecuteReader();
                myTable.Load(myReader);
                myReader.Close();
                myReader.Dispose();
                // Until the details are built, the first child is the empty placeholder. Once they
                // are built it is "Configuration", so later selections skip the extra queries and
                // the separate database files.
                if (currentNode.Nodes[0].Text != "Configuration")
                {
                    string sample_count;
                    string innos_str = "";
                    bool variable_sample = false;
                    double total_hrs;
                    double maxcal;

                    DataTable caltable = new DataTable();
                    myCommand.Parameters.Clear();
                    myCommand.CommandText = "select calibdate, maxpress, minpress, maxtemp, mintemp from caltable where calibuid = @calibuid";
                    // In the job row, column 2 holds the calibration id, column 1 the
                    // configuration id, and columns 3 and 4 the raw and calculated database file
                    // names under data\.
                    myCommand.Parameters.AddWithValue("@calibuid", myTable.Rows[0].ItemArray[2].ToString());
                    myReader = myCommand.ExecuteReader();
                    caltable.Load(myReader);
                    myReader.Close();
                    myReader.Dispose();

                    DataTable configtable = new DataTable();
                    myCommand.Parameters.Clear();
                    myCommand.CommandText = "select * from configtable where configuid = @configuid";
                    myCommand.Parameters.AddWithValue("@configuid", myTable.Rows[0].ItemArray[1].ToString());
                    myReader = myCommand.ExecuteReader();
                    configtable.Load(myReader);
                    myReader.Close();
                    myReader.Dispose();

                    // Only the row count of rawtable in the job's raw data file is needed, for the
                    // "Sample Count" line.
                    SQLiteConnection dataConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\"
                    + myTable.Rows[0].ItemArray[3].ToString());
                    dataConnection.Open();
                    SQLiteCommand dataCommand = new SQLiteCommand(dataConnection);
                    dataCommand.CommandText = "select count(*) from rawtable";
                    sample_count = dataCommand.ExecuteScalar().ToString();
                    dataConnection.Close();
                    dataConnection.Dispose();
                    dataCommand.Dispose();

                    DataTable calctable = new DataTable();
                    SQLiteConnection calcConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\"
                    + myTable.Rows[0].ItemArray[4].ToString());
                    calcConnection.Open();
                    SQLiteCommand calcCommand = new SQLiteCommand(calcConnection);
                    // Returns one row of six aggregates. Indices 0 to 2 are the maxima of
                    // pressure, temperature and rtd, and 3 to 5 are the minima, in that order.
                    calcCommand.CommandText = "select max(pressure), max(temperature), max(rtd), min(pressure), min(temperature), min(rtd) from calctable";
                    myReader = calcCommand.ExecuteReader();
                    calctable.Load(myReader);
                    myReader.Close();
                    myReader.Dispose();
                    calcConnection.Close();
                    calcConnection.Dispose();
                    calcCommand.Dispose();

                    // The placeholder is removed before "Configuration" is added, so the
                    // configuration node becomes Nodes[0]; the lines below add its children
                    // through Nodes[0].
                    currentNode.Nodes.RemoveAt(0);
                    currentNode.Nodes.Add("Configuration");
                    // Configuration column 2 is a code read one character at a time: the first
                    // character picks the transducer text, a second character 'R' appends the RTD
                    // text, and a third character 'L' appends the LCD text. For example, "QRx"
                    // gives the Quartzdyne text followed by "with RTD". A code shorter than three
                    // characters throws here, and the outer catch swallows it.
                    if (configtable.Rows[0].ItemArray[2].ToString()[0] == 'P')
                        innos_str = "Piezo-resistive transducer ";
                    if (configtable.Rows[0].ItemArray[2].ToString()[0] == 'Q')
                        innos_str = "Quartzdyne transduccer ";
                    if (configtable.Rows[0].ItemArray[2].ToString()[0] == 'T')
                        innos_str = "Unknown";
                    if (configtable.Rows[0].ItemArray[2].ToString()[1] == 'R')
                        innos_str = innos_str + "with RTD";
                    if (configtable.Rows[0].ItemArray[2].ToString()[2] == 'L')
                        innos_str = innos_str + "with LCD";

                    currentNode.Nodes[0].Nodes.Add("Gauge Type -> " + innos_str);
                    variable_sample = false;
                    // Checks ten variable-rate slots. Slot i is used when column 28+i is nonzero,
                    // and its hours are column 28+i times the column 18+i interval in seconds,
                    // divided by 3600. For example, 720 and 10 give 7200 / 3600 = "2.0000 Hrs".
                    // The two Int32 values multiply as int before the division by 3600d makes the
                    // result a double.
                    for (int i = 0; i < 10; i++)
                    {
                        if (Convert.ToInt32(configtable.Rows[0].ItemArray[28 + i].ToString()) != 0)
                        {
                            total_hrs = Convert.ToInt32(configtable.Rows[0].ItemArray[28 + i].ToString())
                            * Convert.ToInt32(configtable.Rows[0].ItemArray[18 + i].ToString()) / 3600d;
                            currentNode.Nodes[0].Nodes.Add((i + 1).ToString() + ".Variable Sample Rate = "
                            + Convert.ToInt32(configtable.Rows[0].ItemArray[18 + i].ToString()) + " s for "
                            + total_hrs.ToString("0.0000") + " Hrs");
                            variable_sample = true;
                        }
                    }
                    // Column 5 is labeled a fixed rate when no slot was used and an overrun rate
                    // when at least one slot was.
                    if (!variable_sample)
                        currentNode.Nodes[0].Nodes.Add("Fixed Sample Rate -> "
                        + Convert.ToInt32(configtable.Rows[0].ItemArray[5].ToString()).ToString() + " s");
                    else
                        currentNode.Nodes[0].Nodes.Add("Overrun Sample Rate -> "
                        + Convert.ToInt32(configtable.Rows[0].ItemArray[5].ToString()).ToString() + " s");
                    // Columns 18, 19 and 7 hold DateTime.ToBinary values stored as text.
                    // FromBinary restores them, and they are formatted with MainForm's date and
                    // time formats joined by a space.
                    currentNode.Nodes.Add("Start date -> "
                    + DateTime.FromBinary(Convert.ToInt64(
                    myTable.Rows[0].ItemArray[18].ToString())).ToString(MainForm.date_frmt + " "
                    + MainForm.time_frmt));
                    currentNode.Nodes.Add("End date -> "
                    + DateTime.FromBinary(Convert.ToInt64(
                    myTable.Rows[0].ItemArray[19].ToString())).ToString(MainForm.date_frmt + " "
                    + MainForm.time_frmt));
                    currentNode.Nodes.Add("Imported -> "
                    + DateTime.FromBinary(Convert.ToInt64(
                    myTable.Rows[0].ItemArray[7].ToString())).ToString(MainForm.date_frmt + " "
                    + MainForm.time_frmt));
                    currentNode.Nodes.Add("Gauge SN -> "
                    + myTable.Rows[0].ItemArray[17].ToString());
                    currentNode.Nodes.Add("Sample Count -> " + sample_count);
                    currentNode.Nodes.Add("Calib Date -> "
                    + caltable.Rows[0].ItemArray[0].ToString());
                    // maxcal takes index 2 of the calibration query, which selects the minpress
                    // column, and it is passed as the second argument of every convert_pressure
                    // call below.
                    maxcal = Convert.ToDouble(caltable.Rows[0].ItemArray[2].ToString());
                    currentNode.Nodes.Add("Max Calib Press -> "
                    + MainForm.convert_pressure(Convert.ToDouble(caltable.Rows[0].ItemArray[1].ToString()),
                    maxcal, MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_pressure_str(MainForm.p_unit));
                    currentNode.Nodes.Add("Min Calib Press -> "
                    + MainForm.convert_pressure(Convert.ToDouble(caltable.Rows[0].ItemArray[2].ToString()),
                    maxcal, MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'))
                    + " " + MainForm.get_pressure_str(MainForm.p_unit));
                    currentNode.Nodes.Add("Max Calib Temp -> "
                    + MainForm.convert_temperature(Convert.ToDouble(caltable.Rows[0].ItemArray[3].ToString()),
                    MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_temperature_str(MainForm.t_unit));
                    currentNode.Nodes.Add("Min Calib Temp -> "
                    + MainForm.convert_temperature(Convert.ToDouble(caltable.Rows[0].ItemArray[4].ToString()),
                    MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_temperature_str(MainForm.t_unit));
                    // Measured extremes come from the calculated database: pressure is at indices
                    // 0 and 3 and temperature at 1 and 4.
                    currentNode.Nodes.Add("Max Press -> "
                    + MainForm.convert_pressure(Convert.ToDouble(calctable.Rows[0].ItemArray[0].ToString()),
                    maxcal, MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_pressure_str(MainForm.p_unit));
                    currentNode.Nodes.Add("Min Press -> "
                    + MainForm.convert_pressure(Convert.ToDouble(calctable.Rows[0].ItemArray[3].ToString()),
                    maxcal, MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'))
                    + " " + MainForm.get_pressure_str(MainForm.p_unit));
                    currentNode.Nodes.Add("Max Temp -> "
                    + MainForm.convert_temperature(Convert.ToDouble(calctable.Rows[0].ItemArray[1].ToString()),
                    MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_temperature_str(MainForm.t_unit));
                    currentNode.Nodes.Add("Min Temp -> "
                    + MainForm.convert_temperature(Convert.ToDouble(calctable.Rows[0].ItemArray[4].ToString()),
                    MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_temperature_str(MainForm.t_unit));
                    // RTD extremes (indices 2 and 5) are listed only when the second character of
                    // the configuration code is 'R', matching the gauge type text above.
                    if (configtable.Rows[0].ItemArray[2].ToString()[1] == 'R')
                    {
                        currentNode.Nodes.Add("Max RTD -> "
                    + MainForm.convert_temperature(Convert.ToDouble(calctable.Rows[0].ItemArray[2].ToString()),
                    MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_temperature_str(MainForm.t_unit));
                        currentNode.Nodes.Add("Min RTD -> "
                    + MainForm.convert_temperature(Convert.ToDouble(calctable.Rows[0].ItemArray[5].ToString()),
                    MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')) 
                    + " " + MainForm.get_temperature_str(MainForm.t_unit));
                    }
                    // A DBNull in column 39 converts to an empty string, so a null value is shown
                    // as N/A, as an empty one is.
                    if(myTable.Rows[0].ItemArray[39].ToString() != "")
                        currentNode.Nodes.Add("GPS Data -> Available");
                    else
                        currentNode.Nodes.Add("GPS Data -> N/A");
                    caltable.Dispose();
                    configtable.Dispose();
                }
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();

                // Reached on every selection, whether or not the details were just built, so the
                // boxes always follow the selected job.
                this.textGagueSN.Text = myTable.Rows[0].ItemArray[17].ToString();
                this.textFileName.Text = myTable.Rows[0].ItemArray[5].ToString();
                this.textWellName.Text = myTable.Rows[0].ItemArray[8].ToString();
                this.textUWI.Text = myTable.Rows[0].ItemArray[9].ToString();
                this.textField.Text = myTable.Rows[0].ItemArray[10].ToString();
                this.textFormation.Text = myTable.Rows[0].ItemArray[11].ToString();
                this.textCompany.Text = myTable.Rows[0].ItemArray[12].ToString();
                this.textSurveyType.Text = myTable.Rows[0].ItemArray[13].ToString();
                this.textGaugePosition.Text = myTable.Rows[0].ItemArray[14].ToString();
                this.textNotes.Text = myTable.Rows[0].ItemArray[16].ToString();

                myTable.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Selects the node under the pointer on any mouse button, so a right click also selects
        /// and raises AfterSelect. Clicking empty space makes GetNodeAt return null, which clears
        /// the selection.
        /// </summary>
        private void treeViewDB_MouseDown(object sender, MouseEventArgs e)
        {
            this.treeViewDB.SelectedNode = this.treeViewDB.GetNodeAt(e.Location);
        }

        /// <summary>
        /// Builds search_str as a WHERE clause that matches the typed text anywhere in any of nine
        /// job columns, then rebuilds the tree. Doubling single quotes keeps the typed text inside
        /// the SQL string literals. Empty text gives '%%', which matches every non-null value.
        /// MainForm.searchDB receives the raw text without the quote doubling.
        /// </summary>
        private void textSearchDB_TextChanged(object sender, EventArgs e)
        {
            string search_text = this.textSearchDB.Text.Replace("'", "''");
            search_str = "where (job_name like '%" + search_text
                + "%' or wellname like '%" + search_text + "%' or uwi like '%"
                + search_text + "%' or field like '%" + search_text
                + "%' or formation like '%" + search_text + "%' or oil_company like '%"
                + search_text + "%' or survey_type like '%" + search_text
                + "%' or gauge_pos like '%" + search_text + "%' or toolsn like '%"
                + search_text + "%')";
            MainForm.searchDB = this.textSearchDB.Text;
            this.update_maingrid(null);
        }
        
        /// <summary>
        /// Resolves the selection to its root job node, stores that job's id in juid and closes the
        /// dialog. It warns instead when nothing is selected.
        /// </summary>
        private void buttonPlot_Click(object sender, EventArgs e)
        {
            if (null == this.treeViewDB.SelectedNode)
                MessageBox.Show("Please select a job first!", "Warning!");
            else
            {
                TreeNode currentNode = this.treeViewDB.SelectedNode;
                while (currentNode.Level != 0)
                {
                    currentNode = currentNode.Parent;
                }
                // main_tree_array is reached through the class name, and the root node index maps
                // to the id stored by update_maingrid.
                juid = PlotDialog.main_tree_array[currentNode.Index];
                this.Close();
            }
        }

        /// <summary>
        /// Binds the depth dataset list, newest id first, to the grid and clears the preview. When
        /// the depthmaster table does not exist yet, the grid keeps whatever it held before.
        /// </summary>
        private void update_depthgrid()
        {
            try
            {
                SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                myConnection.Open();
                SQLiteCommand myCommand = new SQLiteCommand(myConnection);
                myCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='depthmaster'";
                if (Convert.ToInt32(myCommand.ExecuteScalar()) != 0)
                {
                    DataTable myTable = new DataTable();
                    myCommand.CommandText = "select depthuid as 'ID', depthname as 'Name' from depthmaster order by depthuid desc";
                    SQLiteDataReader myReader = myCommand.ExecuteReader();
                    myTable.Load(myReader);
                    myReader.Close();
                    myReader.Dispose();

                    // The 'ID' and 'Name' aliases become the grid's column names. The hidden ID
                    // column stays at cell 0, where the depth handlers read the selected dataset's
                    // id.
                    dataGridViewDepth.DataSource = myTable;
                    dataGridViewDepth.Columns["ID"].Visible = false;
                    myTable.Dispose();
                }

                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
                this.richTextBoxDepthPreview.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Previews the selected depth dataset. It looks up the depthmaster row by the hidden id,
        /// opens the file named in column 2 under data\depth\, and lists up to 100 depthtable rows
        /// as time and depth pairs.
        /// </summary>
        private void dataGridViewDepth_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewDepth.SelectedRows.Count > 0)
                try
                {
                    SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    myConnection.Open();
                    SQLiteCommand myCommand = new SQLiteCommand(myConnection);
                    DataTable myTable = new DataTable();
                    myCommand.CommandText = "select * from depthmaster where depthuid = @depthuid";
                    myCommand.Parameters.AddWithValue("@depthuid", dataGridViewDepth.SelectedRows[0].Cells[0].Value.ToString());
                    SQLiteDataReader myReader = myCommand.ExecuteReader();
                    myTable.Load(myReader);
                    myReader.Close();
                    myReader.Dispose();
                    myTable.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                    myCommand.Dispose();

                    SQLiteConnection myConnection2 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\depth\\"
                        + myTable.Rows[0].ItemArray[2].ToString());
                    myConnection2.Open();
                    SQLiteCommand myCommand2 = new SQLiteCommand(myConnection2);
                    myCommand2.CommandText = "select * from depthtable";
                    SQLiteDataReader myReader2 = myCommand2.ExecuteReader();
                    DataTable myTable2 = new DataTable();
                    myTable2.Load(myReader2);
                    myReader2.Close();
                    myReader2.Dispose();
                    myConnection2.Close();
                    myCommand2.Dispose();
                    myConnection2.Dispose();

                    int max;
                    // Caps the preview at 100 points. For example, 250 rows give "Preview (100
                    // points) :" and 40 rows give "Preview (40 points) :".
                    if (myTable2.Rows.Count > 100)
                    {
                        this.labelDepthPreview.Text = "Preview (100 points) :";
                        max = 100;
                    }
                    else
                    {
                        this.labelDepthPreview.Text = "Preview (" + myTable2.Rows.Count + " points) :";
                        max = myTable2.Rows.Count;
                    }

                    this.richTextBoxDepthPreview.Text = "";
                    for (int i = 0; i < max; i++)
                    {
                        // Column 1 is multiplied by 10,000,000 to turn seconds into 100-nanosecond
                        // ticks for FromBinary. Column 2 is converted to the current depth unit,
                        // and each line is appended to the text built so far.
                        this.richTextBoxDepthPreview.Text = this.richTextBoxDepthPreview.Text
                            + DateTime.FromBinary(Convert.ToInt64(myTable2.Rows[i].ItemArray[1]) * 10000000L)
                            .ToString(MainForm.date_frmt + " " + MainForm.time_frmt) + " -> "
                            + MainForm.convert_depth(Convert.ToDouble(myTable2.Rows[i].ItemArray[2]), MainForm.d_unit) + " "
                            + MainForm.get_depth_str(MainForm.d_unit) + "\n";
                    }
                    myTable2.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error :(");
                }
        }

        /// <summary>
        /// Stores the selected dataset's file name (depthmaster column 2), not its id, in depthuid
        /// and closes the dialog. It warns when no row is selected.
        /// </summary>
        private void buttonPlotDepth_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewDepth.SelectedRows.Count > 0)
            {
                try
                {
                    SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    myConnection.Open();
                    SQLiteCommand myCommand = new SQLiteCommand(myConnection);
                    DataTable myTable = new DataTable();
                    myCommand.CommandText = "select * from depthmaster where depthuid = @depthuid";
                    myCommand.Parameters.AddWithValue("@depthuid", dataGridViewDepth.SelectedRows[0].Cells[0].Value.ToString());
                    SQLiteDataReader myReader = myCommand.ExecuteReader();
                    myTable.Load(myReader);
                    myReader.Close();
                    myReader.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                    myCommand.Dispose();
                    depthuid = myTable.Rows[0].ItemArray[2].ToString();
                    myTable.Dispose();
                    this.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error :(");
                }
            }
            else
                MessageBox.Show("Please select a depth data first!", "Warning!");
        }

        /// <summary>
        /// After a Yes to the confirmation, whose caption is the dataset name, it reads the
        /// dataset's row, deletes it from depthmaster, removes its file under data\depth\ and
        /// refreshes the grid.
        /// </summary>
        private void buttonDepthDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewDepth.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("Are you sure you want to delete dataset?",
                    this.dataGridViewDepth.SelectedRows[0].Cells[1].Value.ToString(),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                        myConnection.Open();
                        SQLiteCommand myCommand = new SQLiteCommand(myConnection);
                        myCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='depthmaster'";
                        if (Convert.ToInt32(myCommand.ExecuteScalar()) != 0)
                        {
                            DataTable myTable = new DataTable();
                            // The row is read before the delete so that its file name in column 2
                            // is still known when the file is removed.
                            myCommand.CommandText = "select * from depthmaster where depthuid = @depthuid";
                            myCommand.Parameters.AddWithValue("@depthuid", dataGridViewDepth.SelectedRows[0].Cells[0].Value.ToString());
                            SQLiteDataReader myReader = myCommand.ExecuteReader();
                            myTable.Load(myReader);
                            myReader.Close();
                            myReader.Dispose();

                            DataTable myTable2 = new DataTable();
                            // Reuses the @depthuid parameter added above, since the parameter
                            // collection is not cleared between the two statements.
                            myCommand.CommandText = "delete from depthmaster where depthuid = @depthuid";
                            SQLiteDataReader myReader2 = myCommand.ExecuteReader();
                            myTable2.Load(myReader2);
                            myReader2.Close();
                            myReader2.Dispose();
                            try
                            {
                                // A failure to delete the file is ignored, so the database row
                                // stays deleted even when the file is missing or locked.
                                File.Delete(MainForm.cur_dir + "data\\depth\\" + myTable.Rows[0].ItemArray[2].ToString());
                            }
                            catch { }
                            myTable.Dispose();
                            myTable2.Dispose();
                        }
                        myConnection.Close();
                        myConnection.Dispose();
                        myCommand.Dispose();
                        this.update_depthgrid();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error :(");
                    }
                }
            }
            else
                MessageBox.Show("Please select a depth data first!", "Warning!");
        }

        /// <summary>
        /// Rebuilds the events grid with the events for repuid, ordered by filetime ascending, and
        /// then reselects the event that was selected before the rebuild. When eventstable does not
        /// exist, the grid is left empty.
        /// </summary>
        private void populate_events()
        {
            try
            {
                // Column 0 of the grid holds the event id, which is read before Rows.Clear so the
                // selection can be restored afterwards.
                string selected_uid = "";
                if (dataGridViewEvents.SelectedRows.Count > 0)
                    selected_uid = dataGridViewEvents[0, dataGridViewEvents.SelectedRows[0].Index].Value.ToString();

                clearEventDetails();
                this.dataGridViewEvents.Rows.Clear();
                SQLiteConnection myConnection = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                myConnection.Open();
                SQLiteCommand myCommand = new SQLiteCommand(myConnection);
                myCommand.CommandText = "select count(*) from sqlite_master where type='table' and name='eventstable'";
                if (Convert.ToInt32(myCommand.ExecuteScalar()) != 0)
                {
                    DataTable eventsTable = new DataTable();
                    myCommand.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                    myCommand.Parameters.AddWithValue("@repuid", repuid);
                    SQLiteDataReader myReader = myCommand.ExecuteReader();
                    eventsTable.Load(myReader);
                    myReader.Close();
                    myReader.Dispose();

                    for (int i = 0; i < eventsTable.Rows.Count; i++)
                    {
                        string eventuid = eventsTable.Rows[i].ItemArray[0].ToString();
                        string filetime = eventsTable.Rows[i].ItemArray[2].ToString();
                        // filetime is stored in seconds and multiplied by 10,000,000 to get ticks
                        // for FromBinary, as in the depth preview.
                        string datetime = DateTime.FromBinary(Convert.ToInt64(filetime) * 10000000).ToString(
                            MainForm.date_frmt + " " + MainForm.time_frmt);
                        string eventdesc = eventsTable.Rows[i].ItemArray[3].ToString();

                        // The row gets its values before it is added: Mono selects the first
                        // row added and raises SelectionChanged inside Rows.Add.
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(dataGridViewEvents, eventuid, filetime, datetime, eventdesc);
                        dataGridViewEvents.Rows.Add(row);
                    }
                    eventsTable.Dispose();
                }
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();

                // Selects every row whose id matches the saved one. When the saved id is empty or
                // no longer present, this loop selects nothing.
                for (int i = 0; i < dataGridViewEvents.RowCount; ++i)
                {
                    if (dataGridViewEvents[0, i].Value.ToString() == selected_uid)
                    {
                        this.dataGridViewEvents.Rows[i].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Puts the event panel into entry mode. It disables Add, enables the detail fields, turns
        /// the edit and delete buttons into Save and Cancel, sets new_event and clears the fields.
        /// </summary>
        private void buttonAddEvent_Click(object sender, EventArgs e)
        {
            try
            {
                this.buttonAddEvent.Enabled = false;
                this.enableEventDetails(true);
                this.buttonEditSaveEvent.BackgroundImage = Properties.Resources.Save_RedOnWhite_512x512;
                this.labelEditSaveEvent.Text = "Save";
                this.buttonDelCancelEvent.BackgroundImage = Properties.Resources.Cancel_RedOnWhite_512x512;
                this.labelDelCancelEvent.Text = "Cancel";
                new_event = true;
                clearEventDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }
    }
}
