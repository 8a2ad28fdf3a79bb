/*
 * Handles the plot dialog's event panel: it views, edits, adds and deletes rows of the eventstable
 * table in the SQLite file database.db under MainForm.cur_dir. Selecting a grid row loads that
 * row's columns into the detail controls, converting stored depths, pressures and temperatures
 * into display units. The Edit/Save and Delete/Cancel buttons are two-state toggles whose state is
 * their label text, and enableEventDetails locks or unlocks the controls to match. Saving inserts
 * a new row or updates the selected one, depending on the shared new_event flag, then reloads the
 * grid through populate_events. Depths are converted to mKB before storage and back to display
 * units when shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using InTheHand.Net.Sockets;
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        // Save all the edit press records
        void buttonEditSaveEvent_Click(object sender, EventArgs e)
        {
            // The label text is the mode: "Edit" means the panel is read-only and this click
            // enters edit mode, and any other text means this click saves. Every exception on
            // either path ends in the catch below as a message box, so a failed save skips the
            // reset steps and leaves the panel in edit mode.
            try
            {
                if (labelEditSaveEvent.Text.Equals("Edit"))
                {
                    // Editing needs a selected row; with none, only the error message is shown and
                    // the mode is unchanged.
                    if (dataGridViewEvents.SelectedRows.Count > 0)
                    {
                        // The grid and the add button are disabled so the selection, whose
                        // eventsuid the save reads, cannot change while editing.
                        dataGridViewEvents.Enabled = false;
                        buttonAddEvent.Enabled = false;
                        enableEventDetails(true);
                        // The placeholder text set by clearEventDetails is removed so it is not
                        // saved as the event's name.
                        if (textEventName.Text == "Edit event details") textEventName.Text = "";

                        buttonEditSaveEvent.BackgroundImage = Properties.Resources.Save_RedOnWhite_512x512;
                        // Images and labels switch together, but only the label text is tested on
                        // the next click, so both labels must stay exactly "Edit"/"Save" and
                        // "Delete"/"Cancel".
                        labelEditSaveEvent.Text = "Save";
                        buttonDelCancelEvent.BackgroundImage = Properties.Resources.Cancel_RedOnWhite_512x512;
                        labelDelCancelEvent.Text = "Cancel";

                        // Marks the coming save as an update of the selected row rather than an
                        // insert.
                        new_event = false;
                    }
                    else
                    {
                        MessageBox.Show("Please select an event to edit.", "Error :(");
                    }
                }
                else
                {
                    // When new_event is true the save inserts a new row; otherwise the selected
                    // row is updated.
                    if (new_event)
                    {
                        // Ensure no existing entries have the same time to a second
                        for (int i = 0; i < dataGridViewEvents.RowCount; i++)
                        {
                            // Timestamps are compared as whole seconds. Ticks are 100-nanosecond
                            // units, so dividing by 10000000 gives seconds, and 08:00:00.2 and
                            // 08:00:00.9 on the same day give the same value and count as a clash.
                            // The grid's second column is compared as text, so it must hold this
                            // same seconds count.
                            if (dataGridViewEvents[1, i].Value.ToString() == (dateTimeEvent.Value.Ticks / 10000000).ToString())
                            {
                                MessageBox.Show("Cannot create two events on the same timestamp.", "Error :(");
                                return;
                            }
                        }

                        // Add a new event to the list
                        using (SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db"))
                        using (SQLiteCommand sqlite_comm = new SQLiteCommand(sqlite_conn))
                        {
                        // The statements below run between begin transaction and commit. If a
                        // conversion throws first, the insert is never committed and the using
                        // blocks close the connection.
                        sqlite_conn.Open();
                        sqlite_comm.CommandText = "begin transaction";
                        sqlite_comm.ExecuteNonQuery();

                        // Creating the table here lets the first insert work on a database with no
                        // eventstable yet. Its column order is the one the selection handler reads
                        // by index.
                        sqlite_comm.CommandText = "create table if not exists eventstable(eventsuid integer primary key autoincrement, repuid integer, filetime text, name text, pressure text, temperature text, rtd text, depth_md text, depth_tvd text, depth_md1 text, depth_md2 text, depth_tvd1 text, depth_tvd2 text, grad_stop text, on_bottom text, off_bottom text, shut_in text, build_rate text, comments text, annot text, min_press text, build_rate_hrs text, md_unit text, calc_unit text)";
                        sqlite_comm.ExecuteNonQuery();

                        // The statement is built piece by piece. Name, comments and hours go in as
                        // parameters, and the rest go in as quoted literals appended in the same
                        // order as the column list. Columns left out of the list, such as
                        // pressure, temperature, rtd and build_rate, are not set by this insert.
                        sqlite_comm.CommandText = "insert into eventstable(repuid, filetime, name, depth_md, depth_tvd, depth_md1, depth_md2, depth_tvd1, depth_tvd2, grad_stop, on_bottom, off_bottom, shut_in, comments, annot, min_press, build_rate_hrs, md_unit, calc_unit) values ('" + repuid + "','" + (dateTimeEvent.Value.Ticks / 10000000).ToString() + "',@name,'";
                        // Each depth is converted to mKB from the unit picked for it, and an empty
                        // box stores an empty string, not zero. MD uses the MD unit combo, TVD
                        // uses the report depth setting, and the four calculator depths use the
                        // TVD calculator combo.
                        if (textEventMD.Text != "") sqlite_comm.CommandText += MainForm.convert_mKB(Convert.ToDouble(textEventMD.Text), comboMDUnit.SelectedIndex) + "','"; else sqlite_comm.CommandText += "','";
                        if (textEventTVD.Text != "") sqlite_comm.CommandText += MainForm.convert_mKB(Convert.ToDouble(textEventTVD.Text), Properties.Settings.Default.settingReportDepthUnit) + "','"; else sqlite_comm.CommandText += "','";
                        if (textEventMD1.Text != "") sqlite_comm.CommandText += MainForm.convert_mKB(Convert.ToDouble(textEventMD1.Text), comboTVDCalcUnit.SelectedIndex) + "','"; else sqlite_comm.CommandText += "','";
                        if (textEventMD2.Text != "") sqlite_comm.CommandText += MainForm.convert_mKB(Convert.ToDouble(textEventMD2.Text), comboTVDCalcUnit.SelectedIndex) + "','"; else sqlite_comm.CommandText += "','";
                        if (textEventTVD1.Text != "") sqlite_comm.CommandText += MainForm.convert_mKB(Convert.ToDouble(textEventTVD1.Text), comboTVDCalcUnit.SelectedIndex) + "','"; else sqlite_comm.CommandText += "','";
                        if (textEventTVD2.Text != "") sqlite_comm.CommandText += MainForm.convert_mKB(Convert.ToDouble(textEventTVD2.Text), comboTVDCalcUnit.SelectedIndex) + "','"; else sqlite_comm.CommandText += "','";
                        // Flags are stored as the text 1 or 0, which the selection handler
                        // compares against "1".
                        if (checkEventGradStop.Checked) sqlite_comm.CommandText += "1','"; else sqlite_comm.CommandText += "0','";
                        if (checkEventOnBottom.Checked) sqlite_comm.CommandText += "1','"; else sqlite_comm.CommandText += "0','";
                        if (checkEventOffBottom.Checked) sqlite_comm.CommandText += "1','"; else sqlite_comm.CommandText += "0','";
                        if (checkEventShutIn.Checked) sqlite_comm.CommandText += "1',"; else sqlite_comm.CommandText += "0',";
                        sqlite_comm.CommandText += "@comments,'";
                        // Each display checkbox adds one bit. For example, date/time, name and
                        // comments checked give 1 + 2 + 256 = 259.
                        int mask = 0;
                        if (checkEventDateTime.Checked) mask++;
                        if (checkEventName.Checked) mask += 2;
                        if (checkEventPressure.Checked) mask += 4;
                        if (checkEventTemperature.Checked) mask += 8;
                        if (checkEventRTD.Checked) mask += 16;
                        if (checkEventMD.Checked) mask += 32;
                        if (checkEventTVD.Checked) mask += 64;
                        if (checkEventBuild.Checked) mask += 128;
                        if (checkEventComments.Checked) mask += 256;
                        sqlite_comm.CommandText += mask + "','";
                        // min_press comes from the dialog's field, not a control. The selection
                        // handler needs it stored to show the pressure.
                        sqlite_comm.CommandText += min_press + "',";
                        sqlite_comm.CommandText += "@hours,'";
                        // The combo indexes are stored so the selection handler can restore the
                        // units the depths were entered in.
                        sqlite_comm.CommandText += comboMDUnit.SelectedIndex + "','";
                        sqlite_comm.CommandText += comboTVDCalcUnit.SelectedIndex + "')";
                        sqlite_comm.Parameters.AddWithValue("@name", textEventName.Text);
                        sqlite_comm.Parameters.AddWithValue("@comments", textEventComments.Text);
                        sqlite_comm.Parameters.AddWithValue("@hours", textEventHours.Text);
                        sqlite_comm.ExecuteNonQuery();
                        sqlite_comm.Parameters.Clear();
                        
                        sqlite_comm.CommandText = "commit";
                        sqlite_comm.ExecuteNonQuery();
                        sqlite_conn.Close();
                        sqlite_conn.Dispose();
                        sqlite_comm.Dispose();
                        }
                        
                        // Leaving edit mode restores the same control state and button labels as
                        // the update and cancel paths.
                        dataGridViewEvents.Enabled = true;
                        buttonAddEvent.Enabled = true;
                        enableEventDetails(false);
                        buttonEditSaveEvent.BackgroundImage = Properties.Resources.Edit_RedOnWhite_512x512;
                        labelEditSaveEvent.Text = "Edit";
                        buttonDelCancelEvent.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
                        labelDelCancelEvent.Text = "Delete";

                        new_event = false;

                        populate_events();
                        // After the reload, the grid's last row is selected. Setting Selected
                        // raises the grid's selection event, which reloads the details from the
                        // database.
                        dataGridViewEvents.Rows[dataGridViewEvents.RowCount - 1].Selected = true;
                    }
                    else
                    {
                        if (dataGridViewEvents.SelectedRows.Count > 0)
                        {
                            // Column 0 of the grid holds the eventsuid that every update below is
                            // keyed on.
                            string uid = dataGridViewEvents[0, dataGridViewEvents.SelectedRows[0].Index].Value.ToString();

                            // A gradient stop needs a depth
                            if (checkEventGradStop.Checked)
                            {
                                // Only the TVD box is checked for a gradient stop; the MD boxes
                                // may stay empty.
                                if (textEventTVD.Text == "")
                                {
                                    MessageBox.Show("Please enter a valid depth for gradient stop.", "Error :(");
                                    return;
                                }
                            }

                            // Connect to the database
                            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db"); 
                            sqlite_conn.Open();
                            SQLiteCommand sqlite_comm = new SQLiteCommand(sqlite_conn);

                            // Save the details to the database
                            string t = (dateTimeEvent.Value.Ticks / 10000000).ToString();
                            // Each column is written by its own update with no enclosing
                            // transaction. An exception partway, such as from non-numeric depth
                            // text, leaves the earlier columns already changed while the panel
                            // stays in edit mode.
                            sqlite_comm.CommandText = "update eventstable set filetime ='" + t + "' where eventsuid = " + uid; 
                            sqlite_comm.ExecuteNonQuery();

                            t = textEventName.Text;
                            sqlite_comm.CommandText = "update eventstable set name = @text where eventsuid = " + uid;
                            sqlite_comm.Parameters.AddWithValue("@text", t);
                            sqlite_comm.ExecuteNonQuery();
                            sqlite_comm.Parameters.Clear();

                            t = "";
                            // An empty box writes an empty string, which clears the stored depth.
                            // The units match the insert path, so the values read back the same
                            // way.
                            if (textEventMD.Text != "") t = MainForm.convert_mKB(Convert.ToDouble(textEventMD.Text), comboMDUnit.SelectedIndex).ToString();
                            sqlite_comm.CommandText = "update eventstable set depth_md ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = "";
                            if (textEventTVD.Text != "") t = MainForm.convert_mKB(Convert.ToDouble(textEventTVD.Text), Properties.Settings.Default.settingReportDepthUnit).ToString();
                            sqlite_comm.CommandText = "update eventstable set depth_tvd ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = "";
                            if (textEventMD1.Text != "") t = MainForm.convert_mKB(Convert.ToDouble(textEventMD1.Text), comboTVDCalcUnit.SelectedIndex).ToString();
                            sqlite_comm.CommandText = "update eventstable set depth_md1 ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = "";
                            if (textEventMD2.Text != "") t = MainForm.convert_mKB(Convert.ToDouble(textEventMD2.Text), comboTVDCalcUnit.SelectedIndex).ToString();
                            sqlite_comm.CommandText = "update eventstable set depth_md2 ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = "";
                            if (textEventTVD1.Text != "") t = MainForm.convert_mKB(Convert.ToDouble(textEventTVD1.Text), comboTVDCalcUnit.SelectedIndex).ToString();
                            sqlite_comm.CommandText = "update eventstable set depth_tvd1 ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = "";
                            if (textEventTVD2.Text != "") t = MainForm.convert_mKB(Convert.ToDouble(textEventTVD2.Text), comboTVDCalcUnit.SelectedIndex).ToString();
                            sqlite_comm.CommandText = "update eventstable set depth_tvd2 ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            if (checkEventGradStop.Checked) t = "1"; else t = "0";
                            sqlite_comm.CommandText = "update eventstable set grad_stop ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            if (checkEventOnBottom.Checked) t = "1"; else t = "0";
                            sqlite_comm.CommandText = "update eventstable set on_bottom ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            if (checkEventOffBottom.Checked) t = "1"; else t = "0";
                            sqlite_comm.CommandText = "update eventstable set off_bottom ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            if (checkEventShutIn.Checked) t = "1"; else t = "0";
                            sqlite_comm.CommandText = "update eventstable set shut_in ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = "";
                            // The build rate is converted from the display pressure unit with 0 as
                            // the second argument, matching the 0 passed to convert_pressure when
                            // it is shown.
                            if (textEventBuild.Text != "") t = MainForm.convert_psi(Convert.ToDouble(textEventBuild.Text), 0, MainForm.p_unit).ToString();
                            sqlite_comm.CommandText = "update eventstable set build_rate ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = textEventComments.Text;
                            sqlite_comm.CommandText = "update eventstable set comments = @text where eventsuid = " + uid;
                            sqlite_comm.Parameters.AddWithValue("@text", t);
                            sqlite_comm.ExecuteNonQuery();
                            sqlite_comm.Parameters.Clear();

                            int mask = 0;
                            if (checkEventDateTime.Checked) mask++;
                            if (checkEventName.Checked) mask += 2;
                            if (checkEventPressure.Checked) mask += 4;
                            if (checkEventTemperature.Checked) mask += 8;
                            if (checkEventRTD.Checked) mask += 16;
                            if (checkEventMD.Checked) mask += 32;
                            if (checkEventTVD.Checked) mask += 64;
                            if (checkEventBuild.Checked) mask += 128;
                            if (checkEventComments.Checked) mask += 256;

                            // Save current 512 annotation bit
                            sqlite_comm.CommandText = "select annot from eventstable where eventsuid = " + uid;
                            DataTable sqlite_datatable = new DataTable();
                            SQLiteDataReader sqlite_datareader = sqlite_comm.ExecuteReader();
                            sqlite_datatable.Load(sqlite_datareader);
                            sqlite_datareader.Close();
                            sqlite_datareader.Dispose();
                            // Rows[0] needs the row to still exist. If it is gone, the index
                            // throws and the catch reports it after the earlier columns were
                            // already written.
                            mask |= Convert.ToInt32(sqlite_datatable.Rows[0].ItemArray[0]) & 512;
                            t = mask.ToString();
                            sqlite_comm.CommandText = "update eventstable set annot ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = textEventHours.Text;
                            sqlite_comm.CommandText = "update eventstable set build_rate_hrs = @text where eventsuid = " + uid;
                            sqlite_comm.Parameters.AddWithValue("@text", t);
                            sqlite_comm.ExecuteNonQuery();
                            sqlite_comm.Parameters.Clear();

                            t = comboMDUnit.SelectedIndex.ToString();
                            sqlite_comm.CommandText = "update eventstable set md_unit ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();

                            t = comboTVDCalcUnit.SelectedIndex.ToString();
                            sqlite_comm.CommandText = "update eventstable set calc_unit ='" + t + "' where eventsuid = " + uid;
                            sqlite_comm.ExecuteNonQuery();
                            
                            sqlite_conn.Close();
                            sqlite_conn.Dispose();
                            sqlite_comm.Dispose();

                            dataGridViewEvents.Enabled = true;
                            buttonAddEvent.Enabled = true;
                            enableEventDetails(false);

                            buttonEditSaveEvent.BackgroundImage = Properties.Resources.Edit_RedOnWhite_512x512;
                            labelEditSaveEvent.Text = "Edit";
                            buttonDelCancelEvent.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
                            labelDelCancelEvent.Text = "Delete";

                            new_event = false;

                            // populate_events reloads the grid from the database so it shows the
                            // saved values.
                            populate_events();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }
        
        /// <summary>
        /// This is the second button of the toggle pair. When its label is "Delete", it deletes the
        /// selected row after confirmation; any other text cancels the edit or add in progress.
        /// </summary>
        void buttonDelCancelEvent_Click(object sender, EventArgs e)
        {   
            try
            {
                if (labelDelCancelEvent.Text.Equals("Delete"))
                {
                    if (dataGridViewEvents.SelectedRows.Count > 0)
                    {
                        // The selected row's fourth cell is used as the confirmation dialog's
                        // title. Answering No changes nothing.
                        if (MessageBox.Show("Are you sure you want to delete event?", dataGridViewEvents.SelectedRows[0].Cells[3].Value.ToString(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                            sqlite_conn.Open();
                            SQLiteCommand sqlite_comm = new SQLiteCommand(sqlite_conn);
                            // The row is deleted by the eventsuid in cell 0, and populate_events
                            // then reloads the grid.
                            sqlite_comm.CommandText = "delete from eventstable where eventsuid = " + dataGridViewEvents.SelectedRows[0].Cells[0].Value.ToString();
                            sqlite_comm.ExecuteNonQuery();
                            sqlite_conn.Close();
                            sqlite_conn.Dispose();
                            sqlite_comm.Dispose();

                            populate_events();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select an event to delete.", "Error :(");
                    }
                }
                else 
                {
                    // Cancel writes nothing to the database. It returns the panel to read-only,
                    // resets the button labels, clears new_event and reloads the grid.
                    dataGridViewEvents.Enabled = true;
                    buttonAddEvent.Enabled = true;
                    enableEventDetails(false);
                    
                    buttonEditSaveEvent.BackgroundImage = Properties.Resources.Edit_RedOnWhite_512x512;
                    labelEditSaveEvent.Text = "Edit";
                    buttonDelCancelEvent.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
                    labelDelCancelEvent.Text = "Delete";

                    new_event = false;

                    populate_events();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Loads the selected event's row into the detail controls whenever the grid selection
        /// changes. With no selection, nothing is read and the controls keep their values.
        /// </summary>
        void dataGridViewEvents_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Update the event details on selection change
                if (dataGridViewEvents.SelectedRows.Count > 0)
                {
                    // Get informations of the event
                    SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                    sqlite_conn.Open();
                    SQLiteCommand sqlite_comm = new SQLiteCommand(sqlite_conn);
                    DataTable sqlite_datatable = new DataTable();

                    // select * returns columns in the create-table order, which every index below
                    // depends on: 2 filetime, 3 name, 4 pressure, 5 temperature, 6 rtd, 7 to 12
                    // the depths, 13 to 16 the flags, 17 build_rate, 18 comments, 19 annot, 20
                    // min_press, 21 build_rate_hrs, 22 md_unit, 23 calc_unit.
                    sqlite_comm.CommandText = "select * from eventstable where eventsuid = " + dataGridViewEvents.SelectedRows[0].Cells[0].Value;
                    SQLiteDataReader sqlite_datareader = sqlite_comm.ExecuteReader();
                    sqlite_datatable.Load(sqlite_datareader);
                    sqlite_datareader.Close();
                    sqlite_datareader.Dispose();

                    // Event name, time stamp, pressure, temperature, rtd, MD, TVD, gradient stop, event type, build rate hold, build rate, comments
                    textEventName.Text = sqlite_datatable.Rows[0].ItemArray[3].ToString();
                    // filetime holds whole seconds, so multiplying by 10000000 restores Ticks with
                    // the fraction of a second dropped. FromBinary reads this product as Ticks
                    // with an unspecified kind.
                    dateTimeEvent.Value = DateTime.FromBinary(Convert.ToInt64(sqlite_datatable.Rows[0].ItemArray[2]) * 10000000);
                    // Pressure is shown only when both pressure and min_press are stored, because
                    // the conversion takes both. The format pads "0." with zeros to settingDecimal
                    // places, so a setting of 3 gives "0.000".
                    if (sqlite_datatable.Rows[0].ItemArray[4].ToString() != "" && sqlite_datatable.Rows[0].ItemArray[20].ToString() != "" ) textEventPressure.Text = MainForm.convert_pressure(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[4]), Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[20]), MainForm.p_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')); else textEventPressure.Text = "";
                    if (sqlite_datatable.Rows[0].ItemArray[5].ToString() != "") textEventTemperature.Text = MainForm.convert_temperature(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[5]), MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0')); else textEventTemperature.Text = "";
                    // rtd_en records whether this event has an RTD value. enableEventDetails and
                    // clearEventDetails check it before touching the RTD controls.
                    if (sqlite_datatable.Rows[0].ItemArray[6].ToString() != "")
                    {
                        rtd_en = true;
                        textEventRTD.Text = MainForm.convert_temperature(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[6]), MainForm.t_unit).ToString("0.".PadRight(Properties.Settings.Default.settingDecimal + 2, '0'));
                    }
                    else
                    {
                        rtd_en = false;
                        textEventRTD.Text = "";
                    }
                    // Each flag box is checked only for the stored text "1"; anything else,
                    // including empty, clears it.
                    if (sqlite_datatable.Rows[0].ItemArray[13].ToString() == "1") checkEventGradStop.Checked = true; else checkEventGradStop.Checked = false;
                    if (sqlite_datatable.Rows[0].ItemArray[14].ToString() == "1") checkEventOnBottom.Checked = true; else checkEventOnBottom.Checked = false;
                    if (sqlite_datatable.Rows[0].ItemArray[15].ToString() == "1") checkEventOffBottom.Checked = true; else checkEventOffBottom.Checked = false;
                    if (sqlite_datatable.Rows[0].ItemArray[16].ToString() == "1") checkEventShutIn.Checked = true; else checkEventShutIn.Checked = false;

                    // Get the unit type
                    if (sqlite_datatable.Rows[0].ItemArray[22].ToString() != "") md_unit = Convert.ToInt32(sqlite_datatable.Rows[0].ItemArray[22]);
                    comboMDUnit.SelectedIndex = md_unit;

                    // The calculator unit follows the same rule and is used for all four
                    // calculator depths below.
                    if (sqlite_datatable.Rows[0].ItemArray[23].ToString() != "") calctvd_unit = Convert.ToInt32(sqlite_datatable.Rows[0].ItemArray[23]);
                    comboTVDCalcUnit.SelectedIndex = calctvd_unit;

                    // Each depth is converted from mKB back into the unit it was entered in and
                    // shown to two decimals. TVD always uses the report depth setting.
                    if (sqlite_datatable.Rows[0].ItemArray[7].ToString() != "") textEventMD.Text = MainForm.convert_depth_elevation(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[7]), md_unit).ToString("0.00"); else textEventMD.Text = "";
                    if (sqlite_datatable.Rows[0].ItemArray[8].ToString() != "") textEventTVD.Text = MainForm.convert_depth_elevation(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[8]), Properties.Settings.Default.settingReportDepthUnit).ToString("0.00"); else textEventTVD.Text = "";
                    if (sqlite_datatable.Rows[0].ItemArray[9].ToString() != "") textEventMD1.Text = MainForm.convert_depth_elevation(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[9]), calctvd_unit).ToString("0.00"); else textEventMD1.Text = "";
                    if (sqlite_datatable.Rows[0].ItemArray[10].ToString() != "") textEventMD2.Text = MainForm.convert_depth_elevation(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[10]), calctvd_unit).ToString("0.00"); else textEventMD2.Text = ""; 
                    if (sqlite_datatable.Rows[0].ItemArray[11].ToString() != "") textEventTVD1.Text = MainForm.convert_depth_elevation(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[11]), calctvd_unit).ToString("0.00"); else textEventTVD1.Text = "";
                    if (sqlite_datatable.Rows[0].ItemArray[12].ToString() != "") textEventTVD2.Text = MainForm.convert_depth_elevation(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[12]), calctvd_unit).ToString("0.00"); else textEventTVD2.Text = "";
                    // Build rate is shown to three decimals regardless of settingDecimal.
                    if (sqlite_datatable.Rows[0].ItemArray[17].ToString() != "") textEventBuild.Text = MainForm.convert_pressure(Convert.ToDouble(sqlite_datatable.Rows[0].ItemArray[17]), 0, MainForm.p_unit).ToString("0.000"); else textEventBuild.Text = "";
                    textEventHours.Text = sqlite_datatable.Rows[0].ItemArray[21].ToString();
                    textEventComments.Text = sqlite_datatable.Rows[0].ItemArray[18].ToString();

                    // The annot mask is decoded bit by bit back into the display checkboxes. The
                    // 512 bit has no checkbox here and is kept only by the update path.
                    int mask = Convert.ToInt32(sqlite_datatable.Rows[0].ItemArray[19]);
                    if ((mask & 1) == 1) checkEventDateTime.Checked = true; else checkEventDateTime.Checked = false; // Date/Time mask is 1
                    if ((mask & 2) == 2) checkEventName.Checked = true; else checkEventName.Checked = false; // Name mask is 2
                    if ((mask & 4) == 4) checkEventPressure.Checked = true; else checkEventPressure.Checked = false; // Pressure mask is 4
                    if ((mask & 8) == 8) checkEventTemperature.Checked = true; else checkEventTemperature.Checked = false; // Temperature mask is 8
                    if ((mask & 16) == 16) checkEventRTD.Checked = true; else checkEventRTD.Checked = false; // RTD mask is 16
                    if ((mask & 32) == 32) checkEventMD.Checked = true; else checkEventMD.Checked = false; // MD mask is 32
                    if ((mask & 64) == 64) checkEventTVD.Checked = true; else checkEventTVD.Checked = false;
                    if ((mask & 128) == 128) checkEventBuild.Checked = true; else checkEventBuild.Checked = false;
                    if ((mask & 256) == 256) checkEventComments.Checked = true; else checkEventComments.Checked = false;

                    sqlite_conn.Close();
                    sqlite_conn.Dispose();
                    sqlite_comm.Dispose();
                    sqlite_datatable.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        // General function to enable/disabled edit press 
        void enableEventDetails(bool enable)
        {
            // Locks or unlocks the editable detail controls together. The TVD, pressure and
            // temperature text boxes are not changed here, and the calculator button fills TVD.
            try
            {
                checkEventOnBottom.Enabled = enable;
                checkEventOffBottom.Enabled = enable;
                checkEventGradStop.Enabled = enable;
                checkEventShutIn.Enabled = enable;
                checkEventName.Enabled = enable;
                checkEventDateTime.Enabled = enable;
                checkEventPressure.Enabled = enable;
                checkEventTemperature.Enabled = enable;
                // The RTD checkbox follows only for events with an RTD value. When rtd_en is
                // false, it keeps whatever enabled state it had.
                if (rtd_en) checkEventRTD.Enabled = enable;
                checkEventMD.Enabled = enable;
                checkEventTVD.Enabled = enable;
                checkEventBuild.Enabled = enable;
                checkEventComments.Enabled = enable;
                textEventName.ReadOnly = !enable;
                dateTimeEvent.Enabled = enable;
                textEventMD.ReadOnly = !enable;
                buttonTVDCalculator.Enabled = enable;
                textEventMD1.ReadOnly = !enable;
                textEventMD2.ReadOnly = !enable;
                textEventTVD1.ReadOnly = !enable;
                textEventTVD2.ReadOnly = !enable;
                textEventHours.ReadOnly = !enable;
                buttonEventBuild.Enabled = enable;
                textEventComments.ReadOnly = !enable;
                comboMDUnit.Enabled = enable;
                comboTVDCalcUnit.Enabled = enable;

                // In edit mode, the editable text boxes get a tinted background; otherwise they
                // are white.
                if (enable)
                {
                    textEventName.BackColor = Color.FromArgb(200, 200, 167);
                    textEventMD.BackColor = Color.FromArgb(200, 200, 167);
                    textEventMD1.BackColor = Color.FromArgb(200, 200, 167);
                    textEventMD2.BackColor = Color.FromArgb(200, 200, 167);
                    textEventTVD1.BackColor = Color.FromArgb(200, 200, 167);
                    textEventTVD2.BackColor = Color.FromArgb(200, 200, 167);
                    textEventHours.BackColor = Color.FromArgb(200, 200, 167);
                    textEventComments.BackColor = Color.FromArgb(200, 200, 167);
                }
                else
                {
                    textEventName.BackColor = Color.White;
                    textEventMD.BackColor = Color.White;
                    textEventMD1.BackColor = Color.White;
                    textEventMD2.BackColor = Color.White;
                    textEventTVD1.BackColor = Color.White;
                    textEventTVD2.BackColor = Color.White;
                    textEventHours.BackColor = Color.White;
                    textEventComments.BackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        // Clears all the event details to default
        void clearEventDetails()
        {
            // Resets the detail controls to blank values and the current time. The placeholder
            // name is the text the edit path clears before editing. The unit combos return to the
            // last loaded md_unit and calctvd_unit, not to a fixed default.
            try
            {
                textEventName.Text = "Edit event details";
                dateTimeEvent.Value = DateTime.Now;
                textEventPressure.Text = "";
                textEventTemperature.Text = "";
                // The RTD box is cleared only when the last loaded event had an RTD value.
                if (rtd_en) textEventRTD.Text = "";
                textEventMD.Text = "";
                textEventMD1.Text = "";
                textEventMD2.Text = "";
                textEventTVD.Text = "";
                textEventTVD1.Text = "";
                textEventTVD2.Text = "";
                textEventBuild.Text = "";
                textEventHours.Text = "";
                textEventComments.Text = "";
                comboMDUnit.SelectedIndex = md_unit;
                comboTVDCalcUnit.SelectedIndex = calctvd_unit;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }

        /// <summary>
        /// Fills the TVD box by linear interpolation of the entered MD between the points (MD1,
        /// TVD1) and (MD2, TVD2).
        /// </summary>
        void buttonTVDCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                double midvmd = MainForm.convert_mKB(Convert.ToDouble(textEventMD.Text), comboMDUnit.SelectedIndex);
                double fmd = MainForm.convert_mKB(Convert.ToDouble(textEventMD1.Text), comboTVDCalcUnit.SelectedIndex);
                double tmd = MainForm.convert_mKB(Convert.ToDouble(textEventMD2.Text), comboTVDCalcUnit.SelectedIndex);
                double ftvd = MainForm.convert_mKB(Convert.ToDouble(textEventTVD1.Text), comboTVDCalcUnit.SelectedIndex);
                double ttvd = MainForm.convert_mKB(Convert.ToDouble(textEventTVD2.Text), comboTVDCalcUnit.SelectedIndex);
                // For example, MD 1500 between MD1 1000 (TVD1 900) and MD2 2000 (TVD2 1700) gives
                // 900 + 500 / 1000 * 800 = 1300. If MD1 equals MD2, the double division by zero
                // yields a non-finite value instead of an exception.
                double ret = ftvd + (midvmd - fmd) / (tmd - fmd) * (ttvd - ftvd);
                // The result is converted from mKB into the report depth unit, the same unit the
                // save paths use to convert TVD back.
                textEventTVD.Text = MainForm.convert_depth_elevation(ret, Properties.Settings.Default.settingReportDepthUnit).ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error :(");
            }
        }
    }
}
