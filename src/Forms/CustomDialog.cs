/*
 * Edits two kinds of device settings that live in static fields on PlotDialog: cellular APN values
 * (mode 0) and up to eight Bluetooth slave slots (mode 1). The constructor's mode picks which of
 * the two full-size panels is shown and filled from those fields. Any other mode leaves both
 * panels hidden, since the designer starts them invisible. Each panel writes its edits back to
 * PlotDialog only when its action button is pressed, then raises a PlotDialog flag (testConnection
 * or testBTSlaves) and closes. Cancel and the window's close box write nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dashboard_Professional.Forms;
using Dashboard_Professional.Properties;

namespace Dashboard_Professional.Forms
{
    public partial class CustomDialog : Form
    {
        /// <summary>
        /// Holds the constructor's mode so later event handlers can branch on it; it is set after
        /// the panel has been loaded.
        /// </summary>
        public int thisMode;

        public CustomDialog(int mode)
        {
            InitializeComponent();

            // Mode 0 is the APN panel and mode 1 is the slave panel; other values fall through
            // without loading either.
            switch(mode)
            {
                case 0:
                    loadAPNSettings();
                    break;
                case 1:
                    loadSWRMSlaves();
                    break;
            }

            thisMode = mode;
        }

        private void CustomDialog_Load(object sender, EventArgs e)
        {
            switch(thisMode)
            {
                case 0:
                    break;
            }
        }

        private void CustomDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch(thisMode)
            {
                case 0:
                    break;
            }
        }

        /// <summary>
        /// Copies the shared APN values into the text boxes and combo box. An error stops the copy
        /// at the failing step and is shown in a message box.
        /// </summary>
        private void loadAPNSettings()
        {
            try
            {
                this.Size = new Size(450, 440);
                this.ShowIcon = false;
                this.MinimizeBox = false;
                this.MaximizeBox = false;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;

                panelSetupAPN.Visible = true;

                // Overwrites PlotDialog's shared server setting every time the APN panel opens.
                PlotDialog.WebServer = "dataservice.example/Home/DataRXTX";
                textAPNName.Text    = PlotDialog.APNName;
                textAPNUserName.Text = PlotDialog.APNUserName;
                textAPNPassword.Text = PlotDialog.APNPassword;
                textAPNDNS1.Text  = PlotDialog.APNDNS1;
                textAPNDNS2.Text  = PlotDialog.APNDNS2;
                // The combo holds four items, so only indexes -1 to 3 are accepted. Any other
                // stored value throws, and the static IP below is then left unfilled.
                comboAPNAuthType.SelectedIndex = PlotDialog.APNAuthType;
                textAPNStaticIP.Text = PlotDialog.APNStaticIP;
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message, "Error - loadAPNSettings :(");
            }
        }

        /// <summary>
        /// Fills the grid from the eight shared slave slots. Empty slots are skipped, so grid rows
        /// are packed: if only slots 0 and 2 are in use, they appear as rows 0 and 1.
        /// </summary>
        private void loadSWRMSlaves()
        {
            try
            {
                this.Size = new Size(450, 440);
                this.ShowIcon = false;
                this.MinimizeBox = false;
                this.MaximizeBox = false;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;

                panelSWRMSlaves.Visible = true;

                dgvSetupSWRM.Rows.Clear();

                for (int i = 0; i < 8; i++)
                {
                    // Status 0 marks an empty slot.
                    if (PlotDialog.swrmStatus[i] != 0)
                    {
                        dgvSetupSWRM.Rows.Add(new object[] {
                                    getSWRMStatus(PlotDialog.swrmStatus[i]),
                                    PlotDialog.swrmSn[i],
                                    PlotDialog.swrmPin[i],
                                    PlotDialog.swrmMac[i]
                                    });
                    }
                }

                // Save starts greyed out and is re-enabled by any insert, remove or cell edit.
                buttonSWRMSave.Enabled = false;
                buttonSWRMSave.BackgroundImage = Resources.Save_GreyOnWhite_512x512;
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message, "Error - loadSWRMSlaves :(");
            }
        }

        /// <summary>
        /// Checks each field in turn and stores it in PlotDialog as soon as it passes. If a later
        /// field fails, the earlier fields stay stored and the dialog stays open.
        /// </summary>
        private void buttonAPNTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                if (textAPNName.Text.Length > 100)
                    throw new InvalidOperationException("APN cannot be greater that 100 characters.");
                else if (textAPNName.Text.Contains(" "))
                    throw new InvalidOperationException("APN cannot contain spaces.");
                else
                    PlotDialog.APNName = textAPNName.Text;

                if (textAPNUserName.Text.Length > 30)
                    throw new InvalidOperationException("User Name cannot be greater that 30 characters.");
                else if (textAPNUserName.Text.Contains(" "))
                    throw new InvalidOperationException("User Name cannot contain spaces.");
                else
                    PlotDialog.APNUserName = textAPNUserName.Text;

                if (textAPNPassword.Text.Length > 30)
                    throw new InvalidOperationException("Password cannot be greater that 30 characters.");
                else if (textAPNPassword.Text.Contains(" "))
                    throw new InvalidOperationException("Password cannot contain spaces.");
                else
                    PlotDialog.APNPassword = textAPNPassword.Text;

                // The limit of 15 is the length of a fully padded dotted address such as
                // 000.000.000.000.
                if (textAPNDNS1.Text.Length > 15)
                    throw new InvalidOperationException("DNS1 cannot be greater that 15 characters.(000.000.000.000)");
                else if (textAPNDNS1.Text.Contains(" "))
                    throw new InvalidOperationException("DNS1 cannot contain spaces.");
                else
                    PlotDialog.APNDNS1 = textAPNDNS1.Text;

                if (textAPNDNS2.Text.Length > 15)
                    throw new InvalidOperationException("DNS2 cannot be greater that 15 characters.(000.000.000.000)");
                else if (textAPNDNS2.Text.Contains(" "))
                    throw new InvalidOperationException("DNS2 cannot contain spaces.");
                else
                    PlotDialog.APNDNS2 = textAPNDNS2.Text;

                // The auth type is stored unchecked; -1 means nothing was selected.
                PlotDialog.APNAuthType = comboAPNAuthType.SelectedIndex;

                if (textAPNStaticIP.Text.Length > 15)
                    throw new InvalidOperationException("Static IP cannot be greater that 15 characters.(000.000.000.000)");
                else if (textAPNStaticIP.Text.Contains(" "))
                    throw new InvalidOperationException("Static IP cannot contain spaces.");
                else
                    PlotDialog.APNStaticIP = textAPNStaticIP.Text;

                PlotDialog.testConnection = true;
                Close();
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message, "Error - Cannot Test Connection :(");
            }
        }

        /// <summary>
        /// Writes grid row i back to slot i for i from 0 to 7. Because rows are packed, a row can
        /// land in a different slot than the one it was loaded from.
        /// </summary>
        private void buttonSWRMSave_Click(object sender, EventArgs e)
        {
            try
            {
                for(int i = 0; i < 8; i++)
                {
                    // Rows.Count - 1 leaves out the grid's trailing new-row placeholder. Slots
                    // past the last real row are cleared to status 0 with empty strings.
                    if(i < (dgvSetupSWRM.Rows.Count-1))
                    {
                        // The net effect is that a row is rewritten unless its slot is already
                        // status 2 and both serial and pin still match the grid.
                        if ((PlotDialog.swrmStatus[i] != 2) ||
                            ((PlotDialog.swrmStatus[i] == 2) && 
                                (!PlotDialog.swrmSn[i].Equals(dgvSetupSWRM[1, i].Value)) ||
                                (!PlotDialog.swrmPin[i].Equals(dgvSetupSWRM[2, i].Value))))
                        {
                            // The serial must be exactly 3 non-space characters. A failure throws
                            // out of the loop, so slots handled before it keep their new values.
                            if (dgvSetupSWRM[1, i].Value.ToString() == "" || 
                                dgvSetupSWRM[1, i].Value.ToString().Count() != 3 || 
                                dgvSetupSWRM[1, i].Value.ToString().Contains(" "))
                                throw new Exception("Invalid Serial # for row " + (i + 1) + ", must be 3 characters.");
                            PlotDialog.swrmSn[i] = dgvSetupSWRM[1, i].Value.ToString();

                            // The pin must be exactly 4 digits, e.g. "0123" passes and "12a4"
                            // fails. The serial of this row has already been stored by then.
                            if (dgvSetupSWRM[2, i].Value.ToString() == "" ||
                                dgvSetupSWRM[2, i].Value.ToString().Count() != 4 ||
                                dgvSetupSWRM[2, i].Value.ToString().Contains(" ") ||
                                !dgvSetupSWRM[2, i].Value.ToString().All(char.IsDigit))
                                throw new Exception("Invalid Bluetooth Pin for row " + (i + 1) + ", must be 4 digits.");
                            PlotDialog.swrmPin[i] = dgvSetupSWRM[2, i].Value.ToString();

                            // A rewritten slot goes back to status 1 with its MAC cleared, and
                            // shows as "Pending" next time.
                            PlotDialog.swrmStatus[i] = 1;
                            PlotDialog.swrmMac[i] = "";
                        }
                    }
                    else
                    {
                        PlotDialog.swrmStatus[i] = 0;
                        PlotDialog.swrmSn[i] = "";
                        PlotDialog.swrmMac[i] = "";
                        PlotDialog.swrmPin[i] = "";
                    }
                }
                
                // Set only after every row validates, just before closing.
                PlotDialog.testBTSlaves = true;
                Close();
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message, "Error - buttonSWRMSave_Click :(");
            }
        }

        private void buttonSWRMCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Inserts one blank row above the selected row, which the right-click handler selects.
        /// </summary>
        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvSetupSWRM.SelectedRows.Count > 0)
            {
                try
                {
                    dgvSetupSWRM.Rows.Insert(dgvSetupSWRM.SelectedRows[0].Index, 1);
                    buttonSWRMSave.Enabled = true;
                    buttonSWRMSave.BackgroundImage = Resources.Save_RedOnWhite_512x512;
                }

                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
            else
                MessageBox.Show("Please select a valid row.");
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvSetupSWRM.SelectedRows.Count > 0)
            {
                try
                {
                    // Removing the new-row placeholder throws InvalidOperationException; that is
                    // caught and shown, and Save stays as it was.
                    dgvSetupSWRM.Rows.RemoveAt(dgvSetupSWRM.SelectedRows[0].Index);
                    buttonSWRMSave.Enabled = true;
                    buttonSWRMSave.BackgroundImage = Resources.Save_RedOnWhite_512x512;
                }

                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
            else
                MessageBox.Show("Please select a valid row.");
        }

        /// <summary>
        /// Clears every row. Saving afterwards empties all eight slots.
        /// </summary>
        private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                dgvSetupSWRM.Rows.Clear();
                buttonSWRMSave.Enabled = true;
                buttonSWRMSave.BackgroundImage = Resources.Save_RedOnWhite_512x512;
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message, "Error - removeAllToolStripMenuItem_Click :(");
            }
        }

        /// <summary>
        /// Caps the grid at eight rows to match the eight slots. An edit in row 8 or later is
        /// committed, reported, and the row is deleted.
        /// </summary>
        private void dgvSetupSWRM_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Edits on rows at index 8 or above are committed and then that row is removed.
                if(e.RowIndex >= 8)
                {
                    dgvSetupSWRM.EndEdit();
                    MessageBox.Show("Cannot add more than 8 slaves.");
                    
                    dgvSetupSWRM.Rows.RemoveAt(e.RowIndex);
                }
                else
                {
                    // Any accepted edit marks the row as pending again.
                    dgvSetupSWRM[0, e.RowIndex].Value = getSWRMStatus(1);
                    // The serial is upper-cased with MainForm.enCI. If the serial cell is still
                    // empty, ToString throws, the error is shown, and Save is not re-enabled by
                    // this edit.
                    dgvSetupSWRM[1, e.RowIndex].Value = dgvSetupSWRM[1, e.RowIndex].Value.ToString().ToUpper(MainForm.enCI);

                    buttonSWRMSave.Enabled = true;
                    buttonSWRMSave.BackgroundImage = Resources.Save_RedOnWhite_512x512;
                }
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// On a right click, selects only the row under the pointer so the context menu acts on it.
        /// </summary>
        private void dgvSetupSWRM_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    var hit = dgvSetupSWRM.HitTest(e.X, e.Y);
                    dgvSetupSWRM.ClearSelection();
                    // Clicking a header or blank area gives RowIndex -1. Rows[-1] then throws, and
                    // the catch disables the menu.
                    dgvSetupSWRM.Rows[hit.RowIndex].Selected = true;

                    if (dgvSetupSWRM.SelectedRows.Count > 0)
                        contextSetupSWRM.Enabled = true;
                    else
                        contextSetupSWRM.Enabled = false;
                }
            }
            catch
            {
                contextSetupSWRM.Enabled = false;
            }
        }

        /// <summary>
        /// Puts the same hint tooltip on every cell as it is formatted; any failure is ignored.
        /// </summary>
        private void dgvSetupSWRM_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgvSetupSWRM[e.ColumnIndex, e.RowIndex].ToolTipText = "Right click to insert or remove slave(s).";
            }
            catch { }
        }

        /// <summary>
        /// Turns a slot status code into grid text: 2 gives "Complete", 3 gives "Failed", and 0, 1
        /// or any other code gives "Pending".
        /// </summary>
        private String getSWRMStatus(int code)
        {
            switch(code)
            {
                case 2://Complete
                    return "Complete";
                
                case 3://Failed
                    return "Failed";

                default://Idle, Pending, etc.
                    return "Pending";
            }
        }
    }
}
