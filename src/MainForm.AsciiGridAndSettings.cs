/*
 * Handles the ASCII import preview grid, the display and unit preference controls, and the job
 * export buttons of the main form. asc_update_dgv reads the head of the chosen import file and
 * splits it on the selected delimiter. It then fills a grid whose first two rows hold data-type
 * and unit selectors, followed by the trailing lines that have the full column count. It records
 * in asc_header how many lines come before that data block. dataGridViewASCII_CellEndEdit keeps
 * the unit selector in row 1 matched to the type picked in row 0. The combo and text handlers
 * store format strings, unit indexes and sort/display choices in form fields or Settings, and the
 * sort and display handlers refresh the job list via update_maingrid. The export buttons resolve
 * the selected tree node to a job uid, read its jobtable row and hand off to export_ascii or
 * export_kc3.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Data.SQLite;
using System.Media;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using System.Reflection;
using System.Security.Cryptography;
using InTheHand.Net.Sockets;
using System.Data.SqlClient;
using InTheHand.Net;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;
using AxAcroPDFLib;
using Dashboard_Professional.Properties;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// Builds the preview grid from the file in openImportFile, using delim as an index into
        /// the delimiter choices. Any exception, such as a non-numeric line limit or an empty file,
        /// is swallowed and leaves the grid as the previous run left it.
        /// </summary>
        private void asc_update_dgv(int delim)
        {
            try
            {
                List<string> temp_pts = new List<string>();
                char split2 = ',';
                int count_cnt = 0;
                int num_cols = 0, index_cnt;
                // The file is opened read-only with FileShare.Read, so another reader can hold it
                // open at the same time. Only the first textLinesToParse lines are kept in
                // temp_pts.
                StreamReader asc_rdr = new StreamReader(File.Open(openImportFile.FileName, FileMode.Open, FileAccess.Read, FileShare.Read));

                // The line limit is converted on every pass, so non-numeric text throws here
                // before anything is read.
                while (!asc_rdr.EndOfStream && (count_cnt < Convert.ToInt32(textLinesToParse.Text)))
                {
                    temp_pts.Add(asc_rdr.ReadLine());
                    count_cnt++;
                }
                asc_rdr.Close();

                // Index 0 gives a comma, 1 a space, 2 a tab and 3 a semicolon; any other value
                // also falls back to a space.
                switch (delim)
                {
                    case 0:
                        {
                            split2 = ',';
                            break;
                        }
                    case 1:
                        {
                            split2 = ' ';
                            break;
                        }
                    case 2:
                        {
                            split2 = '\t';
                            break;
                        }
                    case 3:
                        {
                            split2 = ';';
                            break;
                        }
                    default:
                        {
                            split2 = ' ';
                            break;
                        }
                }

                // The column count is the number of non-empty fields in the last line read. Empty
                // fields are skipped, so repeated delimiters collapse. For example, "1.5,,200,30"
                // splits into four parts, one of them empty, giving three columns. With an empty
                // file, temp_pts.Count - 1 is -1 and the indexing throws.
                num_cols = 0;
                for (index_cnt = 0; index_cnt < temp_pts[temp_pts.Count - 1].Split(split2).Count(); index_cnt++)
                {
                    if (temp_pts[temp_pts.Count - 1].Split(split2)[index_cnt] != "") num_cols++;
                }

                // Stays 0 if every line read has the full column count, meaning no header lines
                // were found.
                asc_header = 0;

                dataGridViewASCII.Rows.Clear();
                dataGridViewASCII.Columns.Clear();

                // Columns are made non-sortable so a header click cannot reorder rows and move the
                // two selector rows away from indexes 0 and 1, which the edit handler and the data
                // loop below depend on.
                for (count_cnt = 0; count_cnt < num_cols; count_cnt++)
                {
                    dataGridViewASCII.Columns.Add("Column " + (count_cnt + 1), "Column " + (count_cnt + 1));
                    dataGridViewASCII.Columns[count_cnt].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Row 0 receives the data-type selector and row 1 the unit selector; data rows
                // therefore start at index 2.
                dataGridViewASCII.Rows.Add();
                dataGridViewASCII.Rows.Add();

                for (count_cnt = 0; count_cnt < num_cols; count_cnt++)
                {
                    // Fresh cell instances are created for each column, because a grid cell can
                    // belong to only one position.
                    DataGridViewComboBoxCell cell_comboCol = new DataGridViewComboBoxCell();
                    DataGridViewComboBoxCell cell_unitCol = new DataGridViewComboBoxCell();
                    cell_comboCol.Items.Add("Select DataType");
                    cell_comboCol.Items.Add("Elapsed Time");
                    cell_comboCol.Items.Add("Pressure");
                    cell_comboCol.Items.Add("Temperature");
                    cell_comboCol.Items.Add("Depth");
                    cell_comboCol.Value = "Select DataType";
                    cell_unitCol.Items.Add("Select Unit");
                    // Until a data type is chosen, the unit selector offers only this placeholder;
                    // CellEndEdit replaces the cell with a real unit list.
                    cell_unitCol.Value = "Select Unit";
                    dataGridViewASCII.Rows[0].Cells[count_cnt] = cell_comboCol;
                    dataGridViewASCII.Rows[1].Cells[count_cnt] = cell_unitCol;
                }

                List<List<string>> asc_temp = new List<List<string>>();

                for (count_cnt = temp_pts.Count - 1; count_cnt > -1; count_cnt--)
                {
                    int counter2 = 0;
                    //counter2 to keep track of how many true data in a row
                    for (index_cnt = 0; index_cnt < temp_pts[count_cnt].Split(split2).Count(); index_cnt++)
                    {
                        if (temp_pts[count_cnt].Split(split2)[index_cnt] != "") counter2++;
                    }
                    //number of true data == number of columns -> Data Int
                    //number of true data != number of columns -> Text
                    if (counter2 == num_cols)
                    {
                        // Only the non-empty fields are kept, so each stored row has exactly
                        // num_cols entries and matches the grid columns.
                        List<string> dstr_temp = new List<string>();
                        for (index_cnt = 0; index_cnt < temp_pts[count_cnt].Split(split2).Count(); index_cnt++)
                        {
                            if (temp_pts[count_cnt].Split(split2)[index_cnt] != "")
                            {
                                dstr_temp.Add(temp_pts[count_cnt].Split(split2)[index_cnt]);
                            }
                        }
                        asc_temp.Add(dstr_temp);
                    }
                    else
                    {
                        //if data string contains text, break out of this loop, set the header counter accordingly
                        asc_header = count_cnt + 1;
                        // Setting the index to -1 makes the decrement drop it to -2 and ends the
                        // outer loop. Lines above the first mismatch are never examined, even if
                        // some of them would match.
                        count_cnt = -1;
                    }
                }

                // asc_temp was filled bottom-up, so it is read back in reverse to put rows in file
                // order. In the example above, grid row 2 gets "12,100,25" and row 3 gets
                // "13,101,26".
                for (count_cnt = 0; count_cnt < asc_temp.Count; count_cnt++)
                {
                    dataGridViewASCII.Rows.Add();
                    for (index_cnt = 0; index_cnt < asc_temp[count_cnt].Count; index_cnt++)
                        dataGridViewASCII.Rows[count_cnt + 2].Cells[index_cnt].Value = asc_temp[asc_temp.Count - count_cnt - 1][index_cnt];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reacts only to edits in row 0. It replaces the unit cell below with a combo listing the
        /// units for the chosen data type, and preselects a default unit.
        /// </summary>
        private void dataGridViewASCII_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == 0)
                {
                    DataGridViewComboBoxCell cell_temp = new DataGridViewComboBoxCell();
                    // If the type cell has no value, ToString throws and the catch shows the
                    // exception message.
                    switch (dataGridViewASCII.Rows[0].Cells[e.ColumnIndex].Value.ToString())
                    {
                        case "Elapsed Time":
                            {
                                cell_temp.Items.Add("Days");
                                cell_temp.Items.Add("Hours");
                                cell_temp.Items.Add("Seconds");
                                // The default unit differs by type: Hours for time, psi(A) for
                                // pressure, °C for temperature and m for depth.
                                cell_temp.Value = "Hours";
                                dataGridViewASCII.Rows[1].Cells[e.ColumnIndex] = cell_temp;
                                break;
                            }
                        case "Pressure":
                            {
                                // Pressure units come in two sets of eight: absolute ones marked
                                // (A) and gauge ones marked (G).
                                cell_temp.Items.Add("psi(A)");
                                cell_temp.Items.Add("kPa(A)");
                                cell_temp.Items.Add("atm(A)");
                                cell_temp.Items.Add("at(A)");
                                cell_temp.Items.Add("mbar(A)");
                                cell_temp.Items.Add("bar(A)");
                                cell_temp.Items.Add("torr(A)");
                                cell_temp.Items.Add("kg/cm²(A)");
                                cell_temp.Items.Add("psi(G)");
                                cell_temp.Items.Add("kPa(G)");
                                cell_temp.Items.Add("atm(G)");
                                cell_temp.Items.Add("at(G)");
                                cell_temp.Items.Add("mbar(G)");
                                cell_temp.Items.Add("bar(G)");
                                cell_temp.Items.Add("torr(G)");
                                cell_temp.Items.Add("kg/cm²(G)");
                                cell_temp.Value = "psi(A)";
                                dataGridViewASCII.Rows[1].Cells[e.ColumnIndex] = cell_temp;
                                break;
                            }
                        case "Temperature":
                            {
                                cell_temp.Items.Add("°C");
                                cell_temp.Items.Add("°F");
                                cell_temp.Items.Add("K");
                                cell_temp.Value = "°C";
                                dataGridViewASCII.Rows[1].Cells[e.ColumnIndex] = cell_temp;
                                break;
                            }
                        case "Depth":
                            {
                                cell_temp.Items.Add("m");
                                cell_temp.Items.Add("ft");
                                cell_temp.Value = "m";
                                dataGridViewASCII.Rows[1].Cells[e.ColumnIndex] = cell_temp;
                                break;
                            }
                        // Choosing "Select DataType" again, or any unlisted value, puts the unit
                        // cell back to its placeholder.
                        default:
                            {
                                cell_temp.Items.Add("Select Unit");
                                cell_temp.Value = "Select Unit";
                                dataGridViewASCII.Rows[1].Cells[e.ColumnIndex] = cell_temp;
                                break;
                            }
                    }
                }
            }
            catch (Exception error_msg)
            {
                MessageBox.Show(error_msg.Message);
            }
        }

        /// <summary>
        /// Maps the combo index to a .NET custom date format string in date_frmt. Index 0, -1 and
        /// any index above 7 all give "MM/dd/yyyy". Note that index 5 puts the day before the month
        /// after the year.
        /// </summary>
        private void comboDateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (comboDateFormat.SelectedIndex)
                {
                    case 1:
                        date_frmt = "dd/MM/yyyy";
                        break;
                    case 2:
                        date_frmt = "yyyy/MM/dd";
                        break;
                    case 3:
                        date_frmt = "dd-MMM-yyyy";
                        break;
                    case 4:
                        date_frmt = "MMMM dd, yyyy";
                        break;
                    case 5:
                        date_frmt = "yyyy/dd/MM";
                        break;
                    case 6:
                        date_frmt = "ddd MMMM dd, yyyy";
                        break;
                    case 7:
                        date_frmt = "dddd MMMM dd, yyyy";
                        break;
                    default:
                        date_frmt = "MM/dd/yyyy";
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Index 0 and any other unlisted index give the 24-hour "HH:mm:ss". Indexes 1 and 3 use
        /// 12-hour clocks with an AM/PM designator, and indexes 2 and 3 drop the seconds.
        /// </summary>
        private void comboTimeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (comboTimeFormat.SelectedIndex)
                {
                    case 1:
                        time_frmt = "h:mm:ss tt";
                        break;
                    case 2:
                        time_frmt = "HH:mm";
                        break;
                    case 3:
                        time_frmt = "h:mm tt";
                        break;
                    default:
                        time_frmt = "HH:mm:ss";
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the raw combo index, which is -1 when nothing is selected; the same holds for
        /// t_unit and d_unit below.
        /// </summary>
        private void comboPressUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                p_unit = comboPressUnit.SelectedIndex;
            }
            catch
            {
            }
        }

        private void comboTempUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                t_unit = comboTempUnit.SelectedIndex;
            }
            catch
            {
            }
        }

        private void comboDepthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                d_unit = comboDepthUnit.SelectedIndex;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves on every keystroke. Text that is empty or non-numeric makes Convert throw, so
        /// nothing is saved and the previous setting stays.
        /// </summary>
        private void textDecimal_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.settingDecimal = Convert.ToInt32(textDecimal.Text);
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the same rule as the decimal box: only whole-number text reaches Settings.
        /// </summary>
        private void textExportFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.settingExportFilter = Convert.ToInt32(textExportFilter.Text);
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds sort_str as a parenthesised ordered select over jobtable, then refreshes the grid
        /// and saves the choice. Index 1 sorts ascending by the column currently shown. Index 2
        /// sorts descending by date_start, index 3 by date_end, and any other index by date_ret.
        /// </summary>
        private void comboSortBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (comboSortBy.SelectedIndex)
                {
                    case 1:
                        sort_str = "(select * from jobtable order by lower(";
                        // Picks the text column from display_str as it stands when this handler
                        // runs. sort_str is rebuilt only here, so changing the display later does
                        // not change this column. For example, display_str 5 gives job_name.
                        // display_str 8 (display index 1) has no case of its own and falls to
                        // wellname.
                        switch (display_str)
                        {
                            case 5:
                                sort_str += "job_name";
                                break;
                            case 17:
                                sort_str += "toolsn";
                                break;
                            case 9:
                                sort_str += "uwi";
                                break;
                            case 10:
                                sort_str += "field";
                                break;
                            case 11:
                                sort_str += "formation";
                                break;
                            case 12:
                                sort_str += "oil_company";
                                break;
                            default:
                                sort_str += "wellname";
                                break;
                        }
                        sort_str += ") asc)";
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
                // The grid is refreshed before the setting is saved, so an exception in
                // update_maingrid skips the save.
                update_maingrid(null);
                Settings.Default.settingSortDB = comboSortBy.SelectedIndex;
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the display combo index to the column number kept in display_str. For example,
        /// index 2 gives 17, which the sort handler turns into toolsn. Index 0 and any unlisted
        /// index give 5.
        /// </summary>
        private void comboDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (comboDisplay.SelectedIndex)
                {
                    case 1:
                        display_str = 8;
                        break;
                    case 2:
                        display_str = 17;
                        break;
                    case 3:
                        display_str = 9;
                        break;
                    case 4:
                        display_str = 10;
                        break;
                    case 5:
                        display_str = 11;
                        break;
                    case 6:
                        display_str = 12;
                        break;
                    default:
                        display_str = 5;
                        break;
                }
                update_maingrid(null);
                Settings.Default.settingDisplayDB = comboDisplay.SelectedIndex;
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the selected job through export_ascii (the Settings columns, delimiter, units
        /// and decimals) on a worker thread, while a wait dialog blocks the form.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewDB.SelectedNode != null)
                {
                    // Climbs to the top-level node, because main_tree_array is indexed by
                    // root-node position and holds one job uid per job.
                    TreeNode hittest = treeViewDB.SelectedNode;
                    while (hittest.Level != 0)
                    {
                        hittest = hittest.Parent;
                    }

                    // The database is the file database.db, found by appending that name directly
                    // to cur_dir.
                    SQLiteConnection sqliteConn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    sqliteConn.Open();
                    SQLiteCommand command = new SQLiteCommand(sqliteConn);
                    command.CommandText = "select * from jobtable where jobuid = @jobuid";
                    command.Parameters.AddWithValue("@jobuid", main_tree_array[hittest.Index]);
                    SQLiteDataReader reader = command.ExecuteReader();
                    DataTable table0 = new DataTable();
                    // The reader is loaded into a DataTable so the connection can be closed before
                    // the save dialog is shown.
                    table0.Load(reader);
                    reader.Dispose();
                    sqliteConn.Close();
                    sqliteConn.Dispose();
                    command.Dispose();

                    if (radioComma.Checked)
                        saveExportFile.Filter = "Comma Seperated Values file(*.CSV)|*.CSV";
                    else
                        saveExportFile.Filter = "Text file(*.TXT)|*.TXT";

                    // The suggested name is column 5 of the job row plus today's date, for example
                    // "<column5>_05-Mar-2024".
                    saveExportFile.FileName = table0.Rows[0].ItemArray[5].ToString() + "_" + DateTime.Now.ToString("dd-MMM-yyyy");

                    if (saveExportFile.ShowDialog() == DialogResult.OK)
                    {
                        // Settings are saved before the worker starts, since the summary above
                        // says export_ascii reads its options from Settings.
                        saveSettings();

                        labelCurrentStatus.Text = "Exporting dataset please wait...";

                        WaitForm wt = new WaitForm("Exporting dataset...", 0);

                        // The export runs off the UI thread while wt.ShowDialog blocks this
                        // handler. The worker closes the wait form when it finishes.
                        Thread thr = new Thread(() =>
                        {
                            export_ascii(main_tree_array[hittest.Index], saveExportFile.FileName);

                            labelCurrentStatus.Text = "Done exporting dataset!";

                            while (!wt.InvokeRequired) Thread.Sleep(10);
                            // InvokeRequired stays false until the wait form's handle exists. The
                            // spin above therefore waits for ShowDialog to create it, so the
                            // Invoke that closes the form cannot run too early.
                            wt.Invoke(new MethodInvoker(wt.Close));
                        });

                        // The worker thread gets the enCI culture, so numbers and dates formatted
                        // during the export follow that culture rather than the user's locale.
                        thr.CurrentCulture = enCI;
                        thr.CurrentUICulture = enCI;
                        thr.IsBackground = true;
                        thr.Start();
                        wt.ShowDialog();
                        // If the wait dialog closed while the worker was still running, the export
                        // thread is aborted here.
                        if (thr.IsAlive) thr.Abort();
                    }
                    table0.Dispose();
                }
                else
                {
                    MessageBox.Show("Please select a job first!", "Warning!");
                }
            }
            catch (Exception err_msg)
            {
                MessageBox.Show(err_msg.Message, "Error :(");
            }
        }

        private void buttonExportKC3_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewDB.SelectedNode != null)
                {
                    TreeNode hittest = treeViewDB.SelectedNode;
                    while (hittest.Level != 0)
                    {
                        hittest = hittest.Parent;
                    }

                    SQLiteConnection sqliteConn = new SQLiteConnection("Data Source=" + cur_dir + "database.db");
                    sqliteConn.Open();
                    SQLiteCommand command = new SQLiteCommand(sqliteConn);
                    command.CommandText = "select * from jobtable where jobuid = @jobuid";
                    command.Parameters.AddWithValue("@jobuid", main_tree_array[hittest.Index]);
                    SQLiteDataReader reader1 = command.ExecuteReader();
                    DataTable table1 = new DataTable();
                    table1.Load(reader1);
                    reader1.Dispose();
                    // The same command is reused for a second query, so the old parameter is
                    // cleared before @configuid is added.
                    command.Parameters.Clear();
                    command.CommandText = "select * from configtable where configuid = @configuid";
                    // Column 1 of the job row holds the config uid that links the job to its
                    // configtable row.
                    command.Parameters.AddWithValue("@configuid", table1.Rows[0].ItemArray[1]);
                    SQLiteDataReader reader2 = command.ExecuteReader();
                    DataTable table2 = new DataTable();
                    table2.Load(reader2);
                    reader2.Dispose();
                    sqliteConn.Close();
                    sqliteConn.Dispose();
                    command.Dispose();

                    // A zero in column 5 of the config row means the dataset did not come from a
                    // KC3 import, so the export is refused. A missing config row makes Rows[0]
                    // throw, and the catch reports it.
                    if (Convert.ToInt32(table2.Rows[0].ItemArray[5]) != 0)
                    {
                        saveExportFile.Filter = "KC3 file(*.KC3)|*.KC3";
                        saveExportFile.FileName = table1.Rows[0].ItemArray[5].ToString() + "_" + DateTime.Now.ToString("dd-MMM-yyyy");

                        if (saveExportFile.ShowDialog() == DialogResult.OK)
                        {
                            // export_kc3 receives only the job uid. The file name picked in
                            // saveExportFile is not passed to it as an argument.
                            export_kc3(main_tree_array[hittest.Index]);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Cannot export as KC3. The selected dataset was not originally " +
                                   "imported as a KC3 file.", "Error :(");
                    }
                    table1.Dispose();
                    table2.Dispose();
                }
                else
                {
                    MessageBox.Show("Please select a job first!", "Warning!");
                }
            }
            catch (Exception err_msg)
            {
                MessageBox.Show(err_msg.Message, "Error :(");
            }
        }
    }
}
