namespace Dashboard_Professional.Forms
{
    partial class CustomDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomDialog));
            this.panelCustomDialog = new System.Windows.Forms.Panel();
            this.panelSWRMSlaves = new System.Windows.Forms.Panel();
            this.labelSWRMNote = new System.Windows.Forms.Label();
            this.labelSWRMCancel = new System.Windows.Forms.Label();
            this.buttonSWRMCancel = new System.Windows.Forms.Button();
            this.labelSWRMSave = new System.Windows.Forms.Label();
            this.buttonSWRMSave = new System.Windows.Forms.Button();
            this.dgvSetupSWRM = new System.Windows.Forms.DataGridView();
            this.SWRMStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SWRMSerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SWRMPinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SWRMMacId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextSetupSWRM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSetupSWRM = new System.Windows.Forms.Label();
            this.panelSetupAPN = new System.Windows.Forms.Panel();
            this.buttonAPNTestConnection = new System.Windows.Forms.Button();
            this.textAPNStaticIP = new System.Windows.Forms.TextBox();
            this.labelAPNStaticIP = new System.Windows.Forms.Label();
            this.labelAPNAuthType = new System.Windows.Forms.Label();
            this.comboAPNAuthType = new System.Windows.Forms.ComboBox();
            this.textAPNDNS2 = new System.Windows.Forms.TextBox();
            this.labelAPNDNS2 = new System.Windows.Forms.Label();
            this.textAPNDNS1 = new System.Windows.Forms.TextBox();
            this.labelAPNDNS1 = new System.Windows.Forms.Label();
            this.textAPNPassword = new System.Windows.Forms.TextBox();
            this.labelAPNPassword = new System.Windows.Forms.Label();
            this.textAPNUserName = new System.Windows.Forms.TextBox();
            this.labelAPNUserName = new System.Windows.Forms.Label();
            this.textAPNName = new System.Windows.Forms.TextBox();
            this.labelAPNNote = new System.Windows.Forms.Label();
            this.labelCellAPNSettings = new System.Windows.Forms.Label();
            this.labelAPNName = new System.Windows.Forms.Label();
            this.panelCustomDialog.SuspendLayout();
            this.panelSWRMSlaves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetupSWRM)).BeginInit();
            this.contextSetupSWRM.SuspendLayout();
            this.panelSetupAPN.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCustomDialog
            // 
            this.panelCustomDialog.Controls.Add(this.panelSWRMSlaves);
            this.panelCustomDialog.Controls.Add(this.panelSetupAPN);
            this.panelCustomDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCustomDialog.Location = new System.Drawing.Point(0, 0);
            this.panelCustomDialog.Name = "panelCustomDialog";
            this.panelCustomDialog.Size = new System.Drawing.Size(445, 411);
            this.panelCustomDialog.TabIndex = 0;
            // 
            // panelSWRMSlaves
            // 
            this.panelSWRMSlaves.Controls.Add(this.labelSWRMNote);
            this.panelSWRMSlaves.Controls.Add(this.labelSWRMCancel);
            this.panelSWRMSlaves.Controls.Add(this.buttonSWRMCancel);
            this.panelSWRMSlaves.Controls.Add(this.labelSWRMSave);
            this.panelSWRMSlaves.Controls.Add(this.buttonSWRMSave);
            this.panelSWRMSlaves.Controls.Add(this.dgvSetupSWRM);
            this.panelSWRMSlaves.Controls.Add(this.labelSetupSWRM);
            this.panelSWRMSlaves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSWRMSlaves.Location = new System.Drawing.Point(0, 0);
            this.panelSWRMSlaves.Name = "panelSWRMSlaves";
            this.panelSWRMSlaves.Size = new System.Drawing.Size(445, 411);
            this.panelSWRMSlaves.TabIndex = 81;
            this.panelSWRMSlaves.Visible = false;
            // 
            // labelSWRMNote
            // 
            this.labelSWRMNote.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSWRMNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelSWRMNote.Location = new System.Drawing.Point(37, 358);
            this.labelSWRMNote.Name = "labelSWRMNote";
            this.labelSWRMNote.Size = new System.Drawing.Size(376, 44);
            this.labelSWRMNote.TabIndex = 139;
            this.labelSWRMNote.Text = "Note: Please retry if any slave fails and make sure the bluetooth of the slave device is always on.";
            // 
            // labelSWRMCancel
            // 
            this.labelSWRMCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSWRMCancel.Location = new System.Drawing.Point(106, 112);
            this.labelSWRMCancel.Name = "labelSWRMCancel";
            this.labelSWRMCancel.Size = new System.Drawing.Size(60, 14);
            this.labelSWRMCancel.TabIndex = 81;
            this.labelSWRMCancel.Text = "Cancel";
            this.labelSWRMCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonSWRMCancel
            // 
            this.buttonSWRMCancel.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
            this.buttonSWRMCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSWRMCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSWRMCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonSWRMCancel.Location = new System.Drawing.Point(106, 49);
            this.buttonSWRMCancel.Name = "buttonSWRMCancel";
            this.buttonSWRMCancel.Size = new System.Drawing.Size(60, 60);
            this.buttonSWRMCancel.TabIndex = 82;
            this.buttonSWRMCancel.UseVisualStyleBackColor = true;
            this.buttonSWRMCancel.Click += new System.EventHandler(this.buttonSWRMCancel_Click);
            // 
            // labelSWRMSave
            // 
            this.labelSWRMSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSWRMSave.Location = new System.Drawing.Point(40, 112);
            this.labelSWRMSave.Name = "labelSWRMSave";
            this.labelSWRMSave.Size = new System.Drawing.Size(60, 14);
            this.labelSWRMSave.TabIndex = 79;
            this.labelSWRMSave.Text = "Save";
            this.labelSWRMSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonSWRMSave
            // 
            this.buttonSWRMSave.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            this.buttonSWRMSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSWRMSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSWRMSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonSWRMSave.Location = new System.Drawing.Point(40, 49);
            this.buttonSWRMSave.Name = "buttonSWRMSave";
            this.buttonSWRMSave.Size = new System.Drawing.Size(60, 60);
            this.buttonSWRMSave.TabIndex = 80;
            this.buttonSWRMSave.UseVisualStyleBackColor = true;
            this.buttonSWRMSave.Click += new System.EventHandler(this.buttonSWRMSave_Click);
            // 
            // dgvSetupSWRM
            // 
            this.dgvSetupSWRM.AllowUserToResizeRows = false;
            this.dgvSetupSWRM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSetupSWRM.BackgroundColor = System.Drawing.Color.White;
            this.dgvSetupSWRM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSetupSWRM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSetupSWRM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSetupSWRM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SWRMStatus,
            this.SWRMSerialNo,
            this.SWRMPinCode,
            this.SWRMMacId});
            this.dgvSetupSWRM.ContextMenuStrip = this.contextSetupSWRM;
            this.dgvSetupSWRM.Location = new System.Drawing.Point(40, 148);
            this.dgvSetupSWRM.Name = "dgvSetupSWRM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSetupSWRM.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSetupSWRM.RowHeadersVisible = false;
            this.dgvSetupSWRM.RowHeadersWidth = 30;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.NullValue = null;
            this.dgvSetupSWRM.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSetupSWRM.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSetupSWRM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSetupSWRM.Size = new System.Drawing.Size(373, 207);
            this.dgvSetupSWRM.TabIndex = 75;
            this.dgvSetupSWRM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSetupSWRM_CellEndEdit);
            this.dgvSetupSWRM.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSetupSWRM_CellFormatting);
            this.dgvSetupSWRM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSetupSWRM_MouseDown);
            // 
            // SWRMStatus
            // 
            this.SWRMStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.SWRMStatus.DefaultCellStyle = dataGridViewCellStyle4;
            this.SWRMStatus.HeaderText = "Setup Status";
            this.SWRMStatus.Name = "SWRMStatus";
            this.SWRMStatus.ReadOnly = true;
            this.SWRMStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SWRMSerialNo
            // 
            this.SWRMSerialNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Format = "N3";
            dataGridViewCellStyle5.NullValue = null;
            this.SWRMSerialNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.SWRMSerialNo.HeaderText = "Serial #";
            this.SWRMSerialNo.Name = "SWRMSerialNo";
            this.SWRMSerialNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SWRMPinCode
            // 
            this.SWRMPinCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SWRMPinCode.HeaderText = "Bluetooth Pin";
            this.SWRMPinCode.Name = "SWRMPinCode";
            // 
            // SWRMMacId
            // 
            this.SWRMMacId.HeaderText = "Mac ID";
            this.SWRMMacId.Name = "SWRMMacId";
            this.SWRMMacId.Visible = false;
            // 
            // contextSetupSWRM
            // 
            this.contextSetupSWRM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeAllToolStripMenuItem});
            this.contextSetupSWRM.Name = "var_grid_menu";
            this.contextSetupSWRM.Size = new System.Drawing.Size(133, 70);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.insertToolStripMenuItem.Text = "Insert";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.removeAllToolStripMenuItem.Text = "Remove all";
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // labelSetupSWRM
            // 
            this.labelSetupSWRM.AutoSize = true;
            this.labelSetupSWRM.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupSWRM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelSetupSWRM.Location = new System.Drawing.Point(36, 18);
            this.labelSetupSWRM.Name = "labelSetupSWRM";
            this.labelSetupSWRM.Size = new System.Drawing.Size(194, 21);
            this.labelSetupSWRM.TabIndex = 74;
            this.labelSetupSWRM.Text = "Setup Bluetooth Slave(s)";
            this.labelSetupSWRM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSetupAPN
            // 
            this.panelSetupAPN.Controls.Add(this.buttonAPNTestConnection);
            this.panelSetupAPN.Controls.Add(this.textAPNStaticIP);
            this.panelSetupAPN.Controls.Add(this.labelAPNStaticIP);
            this.panelSetupAPN.Controls.Add(this.labelAPNAuthType);
            this.panelSetupAPN.Controls.Add(this.comboAPNAuthType);
            this.panelSetupAPN.Controls.Add(this.textAPNDNS2);
            this.panelSetupAPN.Controls.Add(this.labelAPNDNS2);
            this.panelSetupAPN.Controls.Add(this.textAPNDNS1);
            this.panelSetupAPN.Controls.Add(this.labelAPNDNS1);
            this.panelSetupAPN.Controls.Add(this.textAPNPassword);
            this.panelSetupAPN.Controls.Add(this.labelAPNPassword);
            this.panelSetupAPN.Controls.Add(this.textAPNUserName);
            this.panelSetupAPN.Controls.Add(this.labelAPNUserName);
            this.panelSetupAPN.Controls.Add(this.textAPNName);
            this.panelSetupAPN.Controls.Add(this.labelAPNNote);
            this.panelSetupAPN.Controls.Add(this.labelCellAPNSettings);
            this.panelSetupAPN.Controls.Add(this.labelAPNName);
            this.panelSetupAPN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetupAPN.Location = new System.Drawing.Point(0, 0);
            this.panelSetupAPN.Name = "panelSetupAPN";
            this.panelSetupAPN.Size = new System.Drawing.Size(445, 411);
            this.panelSetupAPN.TabIndex = 80;
            this.panelSetupAPN.Visible = false;
            // 
            // buttonAPNTestConnection
            // 
            this.buttonAPNTestConnection.ForeColor = System.Drawing.Color.Black;
            this.buttonAPNTestConnection.Location = new System.Drawing.Point(151, 279);
            this.buttonAPNTestConnection.Name = "buttonAPNTestConnection";
            this.buttonAPNTestConnection.Size = new System.Drawing.Size(140, 27);
            this.buttonAPNTestConnection.TabIndex = 151;
            this.buttonAPNTestConnection.Text = "Test Connection";
            this.buttonAPNTestConnection.UseVisualStyleBackColor = true;
            this.buttonAPNTestConnection.Click += new System.EventHandler(this.buttonAPNTestConnection_Click);
            // 
            // textAPNStaticIP
            // 
            this.textAPNStaticIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textAPNStaticIP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAPNStaticIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textAPNStaticIP.Location = new System.Drawing.Point(190, 241);
            this.textAPNStaticIP.Name = "textAPNStaticIP";
            this.textAPNStaticIP.Size = new System.Drawing.Size(180, 23);
            this.textAPNStaticIP.TabIndex = 149;
            // 
            // labelAPNStaticIP
            // 
            this.labelAPNStaticIP.AutoSize = true;
            this.labelAPNStaticIP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNStaticIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAPNStaticIP.Location = new System.Drawing.Point(58, 246);
            this.labelAPNStaticIP.Name = "labelAPNStaticIP";
            this.labelAPNStaticIP.Size = new System.Drawing.Size(60, 16);
            this.labelAPNStaticIP.TabIndex = 150;
            this.labelAPNStaticIP.Text = "Static IP:";
            // 
            // labelAPNAuthType
            // 
            this.labelAPNAuthType.AutoSize = true;
            this.labelAPNAuthType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNAuthType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAPNAuthType.Location = new System.Drawing.Point(58, 216);
            this.labelAPNAuthType.Name = "labelAPNAuthType";
            this.labelAPNAuthType.Size = new System.Drawing.Size(126, 16);
            this.labelAPNAuthType.TabIndex = 148;
            this.labelAPNAuthType.Text = "Authentication Type:";
            // 
            // comboAPNAuthType
            // 
            this.comboAPNAuthType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboAPNAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAPNAuthType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAPNAuthType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboAPNAuthType.Items.AddRange(new object[] {
            "None",
            "PAP",
            "CHAP",
            "Automatic"});
            this.comboAPNAuthType.Location = new System.Drawing.Point(190, 211);
            this.comboAPNAuthType.Name = "comboAPNAuthType";
            this.comboAPNAuthType.Size = new System.Drawing.Size(180, 24);
            this.comboAPNAuthType.TabIndex = 147;
            // 
            // textAPNDNS2
            // 
            this.textAPNDNS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textAPNDNS2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAPNDNS2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textAPNDNS2.Location = new System.Drawing.Point(190, 182);
            this.textAPNDNS2.Name = "textAPNDNS2";
            this.textAPNDNS2.Size = new System.Drawing.Size(180, 23);
            this.textAPNDNS2.TabIndex = 145;
            // 
            // labelAPNDNS2
            // 
            this.labelAPNDNS2.AutoSize = true;
            this.labelAPNDNS2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNDNS2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAPNDNS2.Location = new System.Drawing.Point(58, 187);
            this.labelAPNDNS2.Name = "labelAPNDNS2";
            this.labelAPNDNS2.Size = new System.Drawing.Size(44, 16);
            this.labelAPNDNS2.TabIndex = 146;
            this.labelAPNDNS2.Text = "DNS2:";
            // 
            // textAPNDNS1
            // 
            this.textAPNDNS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textAPNDNS1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAPNDNS1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textAPNDNS1.Location = new System.Drawing.Point(190, 153);
            this.textAPNDNS1.Name = "textAPNDNS1";
            this.textAPNDNS1.Size = new System.Drawing.Size(180, 23);
            this.textAPNDNS1.TabIndex = 143;
            // 
            // labelAPNDNS1
            // 
            this.labelAPNDNS1.AutoSize = true;
            this.labelAPNDNS1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNDNS1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAPNDNS1.Location = new System.Drawing.Point(58, 158);
            this.labelAPNDNS1.Name = "labelAPNDNS1";
            this.labelAPNDNS1.Size = new System.Drawing.Size(44, 16);
            this.labelAPNDNS1.TabIndex = 144;
            this.labelAPNDNS1.Text = "DNS1:";
            // 
            // textAPNPassword
            // 
            this.textAPNPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textAPNPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAPNPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textAPNPassword.Location = new System.Drawing.Point(190, 124);
            this.textAPNPassword.Name = "textAPNPassword";
            this.textAPNPassword.Size = new System.Drawing.Size(180, 23);
            this.textAPNPassword.TabIndex = 141;
            // 
            // labelAPNPassword
            // 
            this.labelAPNPassword.AutoSize = true;
            this.labelAPNPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAPNPassword.Location = new System.Drawing.Point(58, 129);
            this.labelAPNPassword.Name = "labelAPNPassword";
            this.labelAPNPassword.Size = new System.Drawing.Size(68, 16);
            this.labelAPNPassword.TabIndex = 142;
            this.labelAPNPassword.Text = "Password:";
            // 
            // textAPNUserName
            // 
            this.textAPNUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textAPNUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAPNUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textAPNUserName.Location = new System.Drawing.Point(190, 95);
            this.textAPNUserName.Name = "textAPNUserName";
            this.textAPNUserName.Size = new System.Drawing.Size(180, 23);
            this.textAPNUserName.TabIndex = 139;
            // 
            // labelAPNUserName
            // 
            this.labelAPNUserName.AutoSize = true;
            this.labelAPNUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAPNUserName.Location = new System.Drawing.Point(58, 100);
            this.labelAPNUserName.Name = "labelAPNUserName";
            this.labelAPNUserName.Size = new System.Drawing.Size(76, 16);
            this.labelAPNUserName.TabIndex = 140;
            this.labelAPNUserName.Text = "User Name:";
            // 
            // textAPNName
            // 
            this.textAPNName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textAPNName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAPNName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textAPNName.Location = new System.Drawing.Point(190, 66);
            this.textAPNName.Name = "textAPNName";
            this.textAPNName.Size = new System.Drawing.Size(180, 23);
            this.textAPNName.TabIndex = 6;
            // 
            // labelAPNNote
            // 
            this.labelAPNNote.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAPNNote.Location = new System.Drawing.Point(37, 318);
            this.labelAPNNote.Name = "labelAPNNote";
            this.labelAPNNote.Size = new System.Drawing.Size(366, 74);
            this.labelAPNNote.TabIndex = 138;
            this.labelAPNNote.Text = "Note: APN settings for a network can be found online. Google search example: \"(Network Name) APN settings\". If you are unsure of any setting please leave it blank or the default value.";
            // 
            // labelCellAPNSettings
            // 
            this.labelCellAPNSettings.AutoSize = true;
            this.labelCellAPNSettings.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellAPNSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelCellAPNSettings.Location = new System.Drawing.Point(56, 18);
            this.labelCellAPNSettings.Name = "labelCellAPNSettings";
            this.labelCellAPNSettings.Size = new System.Drawing.Size(171, 21);
            this.labelCellAPNSettings.TabIndex = 73;
            this.labelCellAPNSettings.Text = "Cellular Data Settings";
            this.labelCellAPNSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAPNName
            // 
            this.labelAPNName.AutoSize = true;
            this.labelAPNName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPNName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAPNName.Location = new System.Drawing.Point(58, 71);
            this.labelAPNName.Name = "labelAPNName";
            this.labelAPNName.Size = new System.Drawing.Size(36, 16);
            this.labelAPNName.TabIndex = 133;
            this.labelAPNName.Text = "APN:";
            // 
            // CustomDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(445, 411);
            this.Controls.Add(this.panelCustomDialog);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dashboard Professional - CustomDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomDialog_FormClosing);
            this.Load += new System.EventHandler(this.CustomDialog_Load);
            this.panelCustomDialog.ResumeLayout(false);
            this.panelSWRMSlaves.ResumeLayout(false);
            this.panelSWRMSlaves.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetupSWRM)).EndInit();
            this.contextSetupSWRM.ResumeLayout(false);
            this.panelSetupAPN.ResumeLayout(false);
            this.panelSetupAPN.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelCustomDialog;
        private System.Windows.Forms.Panel panelSetupAPN;
        private System.Windows.Forms.Button buttonAPNTestConnection;
        private System.Windows.Forms.TextBox textAPNStaticIP;
        private System.Windows.Forms.Label labelAPNStaticIP;
        private System.Windows.Forms.Label labelAPNAuthType;
        private System.Windows.Forms.ComboBox comboAPNAuthType;
        private System.Windows.Forms.TextBox textAPNDNS2;
        private System.Windows.Forms.Label labelAPNDNS2;
        private System.Windows.Forms.TextBox textAPNDNS1;
        private System.Windows.Forms.Label labelAPNDNS1;
        private System.Windows.Forms.TextBox textAPNPassword;
        private System.Windows.Forms.Label labelAPNPassword;
        private System.Windows.Forms.TextBox textAPNUserName;
        private System.Windows.Forms.Label labelAPNUserName;
        private System.Windows.Forms.TextBox textAPNName;
        private System.Windows.Forms.Label labelAPNNote;
        private System.Windows.Forms.Label labelCellAPNSettings;
        private System.Windows.Forms.Label labelAPNName;
        private System.Windows.Forms.Panel panelSWRMSlaves;
        private System.Windows.Forms.Label labelSetupSWRM;
        private System.Windows.Forms.DataGridView dgvSetupSWRM;
        private System.Windows.Forms.Label labelSWRMCancel;
        private System.Windows.Forms.Button buttonSWRMCancel;
        private System.Windows.Forms.Label labelSWRMSave;
        private System.Windows.Forms.Button buttonSWRMSave;
        private System.Windows.Forms.Label labelSWRMNote;
        private System.Windows.Forms.ContextMenuStrip contextSetupSWRM;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn SWRMStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn SWRMSerialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SWRMPinCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn SWRMMacId;
    }
}
