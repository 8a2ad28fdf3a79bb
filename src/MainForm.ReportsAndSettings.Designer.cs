namespace Dashboard_Professional
{
    partial class MainForm
    {
        private void InitializeComponentPart4() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelTopMD1.TabIndex = 196;
            this.labelTopMD1.Text = "MD Top :";
            this.comboTVDCalcUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboTVDCalcUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTVDCalcUnit.Enabled = false;
            this.comboTVDCalcUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboTVDCalcUnit.FormattingEnabled = true;
            this.comboTVDCalcUnit.Items.AddRange(new object[] {
            "mKB",
            "mCF",
            "mGL",
            "ftKB",
            "ftCF",
            "ftGL"});
            this.comboTVDCalcUnit.Location = new System.Drawing.Point(288, 38);
            this.comboTVDCalcUnit.Name = "comboTVDCalcUnit";
            this.comboTVDCalcUnit.Size = new System.Drawing.Size(58, 24);
            this.comboTVDCalcUnit.TabIndex = 2;
            this.textTopMD1.BackColor = System.Drawing.Color.White;
            this.textTopMD1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textTopMD1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTopMD1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textTopMD1.Location = new System.Drawing.Point(88, 68);
            this.textTopMD1.Name = "textTopMD1";
            this.textTopMD1.ReadOnly = true;
            this.textTopMD1.Size = new System.Drawing.Size(89, 16);
            this.textTopMD1.TabIndex = 3;
            this.comboMDUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboMDUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMDUnit.Enabled = false;
            this.comboMDUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboMDUnit.FormattingEnabled = true;
            this.comboMDUnit.Items.AddRange(new object[] {
            "mKB",
            "mCF",
            "mGL",
            "ftKB",
            "ftCF",
            "ftGL"});
            this.comboMDUnit.Location = new System.Drawing.Point(288, 11);
            this.comboMDUnit.Name = "comboMDUnit";
            this.comboMDUnit.Size = new System.Drawing.Size(58, 24);
            this.comboMDUnit.TabIndex = 0;
            this.labelTopMD2.AutoSize = true;
            this.labelTopMD2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopMD2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelTopMD2.Location = new System.Drawing.Point(21, 90);
            this.labelTopMD2.Name = "labelTopMD2";
            this.labelTopMD2.Size = new System.Drawing.Size(57, 16);
            this.labelTopMD2.TabIndex = 197;
            this.labelTopMD2.Text = "MD Bot :";
            this.textTopTVD.BackColor = System.Drawing.Color.White;
            this.textTopTVD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textTopTVD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTopTVD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textTopTVD.Location = new System.Drawing.Point(110, 112);
            this.textTopTVD.Name = "textTopTVD";
            this.textTopTVD.ReadOnly = true;
            this.textTopTVD.Size = new System.Drawing.Size(152, 16);
            this.textTopTVD.TabIndex = 8;
            this.textTopMD2.BackColor = System.Drawing.Color.White;
            this.textTopMD2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textTopMD2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTopMD2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textTopMD2.Location = new System.Drawing.Point(88, 90);
            this.textTopMD2.Name = "textTopMD2";
            this.textTopMD2.ReadOnly = true;
            this.textTopMD2.Size = new System.Drawing.Size(89, 16);
            this.textTopMD2.TabIndex = 5;
            this.textTopMD.BackColor = System.Drawing.Color.White;
            this.textTopMD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textTopMD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTopMD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textTopMD.Location = new System.Drawing.Point(111, 14);
            this.textTopMD.Name = "textTopMD";
            this.textTopMD.ReadOnly = true;
            this.textTopMD.Size = new System.Drawing.Size(152, 16);
            this.textTopMD.TabIndex = 1;
            this.textTopMD.TextChanged += new System.EventHandler(this.textTopMD_TextChanged);
            this.labelTopTVD1.AutoSize = true;
            this.labelTopTVD1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopTVD1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelTopTVD1.Location = new System.Drawing.Point(183, 68);
            this.labelTopTVD1.Name = "labelTopTVD1";
            this.labelTopTVD1.Size = new System.Drawing.Size(67, 16);
            this.labelTopTVD1.TabIndex = 198;
            this.labelTopTVD1.Text = "TVD Top :";
            this.textTopTVD2.BackColor = System.Drawing.Color.White;
            this.textTopTVD2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textTopTVD2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTopTVD2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textTopTVD2.Location = new System.Drawing.Point(256, 90);
            this.textTopTVD2.Name = "textTopTVD2";
            this.textTopTVD2.ReadOnly = true;
            this.textTopTVD2.Size = new System.Drawing.Size(90, 16);
            this.textTopTVD2.TabIndex = 6;
            this.textTopTVD1.BackColor = System.Drawing.Color.White;
            this.textTopTVD1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textTopTVD1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTopTVD1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textTopTVD1.Location = new System.Drawing.Point(256, 68);
            this.textTopTVD1.Name = "textTopTVD1";
            this.textTopTVD1.ReadOnly = true;
            this.textTopTVD1.Size = new System.Drawing.Size(90, 16);
            this.textTopTVD1.TabIndex = 4;
            this.labelTopTVD2.AutoSize = true;
            this.labelTopTVD2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopTVD2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelTopTVD2.Location = new System.Drawing.Point(183, 90);
            this.labelTopTVD2.Name = "labelTopTVD2";
            this.labelTopTVD2.Size = new System.Drawing.Size(63, 16);
            this.labelTopTVD2.TabIndex = 199;
            this.labelTopTVD2.Text = "TVD Bot :";
            this.labelAddEvent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddEvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAddEvent.Location = new System.Drawing.Point(10, 70);
            this.labelAddEvent.Name = "labelAddEvent";
            this.labelAddEvent.Size = new System.Drawing.Size(60, 15);
            this.labelAddEvent.TabIndex = 183;
            this.labelAddEvent.Text = "Add";
            this.labelAddEvent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelDelCancelProdInt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDelCancelProdInt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDelCancelProdInt.Location = new System.Drawing.Point(142, 70);
            this.labelDelCancelProdInt.Name = "labelDelCancelProdInt";
            this.labelDelCancelProdInt.Size = new System.Drawing.Size(60, 15);
            this.labelDelCancelProdInt.TabIndex = 182;
            this.labelDelCancelProdInt.Text = "Delete";
            this.labelDelCancelProdInt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelEditSaveProdInt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEditSaveProdInt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelEditSaveProdInt.Location = new System.Drawing.Point(76, 70);
            this.labelEditSaveProdInt.Name = "labelEditSaveProdInt";
            this.labelEditSaveProdInt.Size = new System.Drawing.Size(60, 15);
            this.labelEditSaveProdInt.TabIndex = 181;
            this.labelEditSaveProdInt.Text = "Edit";
            this.labelEditSaveProdInt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.dataGridViewProdInt.AllowUserToAddRows = false;
            this.dataGridViewProdInt.AllowUserToDeleteRows = false;
            this.dataGridViewProdInt.AllowUserToResizeRows = false;
            this.dataGridViewProdInt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewProdInt.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewProdInt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProdInt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvProdIntColumnUID,
            this.dgvProdIntColumnName});
            this.dataGridViewProdInt.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGridViewProdInt.Location = new System.Drawing.Point(10, 88);
            this.dataGridViewProdInt.MultiSelect = false;
            this.dataGridViewProdInt.Name = "dataGridViewProdInt";
            this.dataGridViewProdInt.ReadOnly = true;
            this.dataGridViewProdInt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProdInt.Size = new System.Drawing.Size(192, 178);
            this.dataGridViewProdInt.TabIndex = 4;
            this.dataGridViewProdInt.SelectionChanged += new System.EventHandler(this.dataGridViewProdInt_SelectionChanged);
            this.dgvProdIntColumnUID.HeaderText = "UID";
            this.dgvProdIntColumnUID.Name = "dgvProdIntColumnUID";
            this.dgvProdIntColumnUID.ReadOnly = true;
            this.dgvProdIntColumnUID.Visible = false;
            this.dgvProdIntColumnName.HeaderText = "Formation";
            this.dgvProdIntColumnName.Name = "dgvProdIntColumnName";
            this.dgvProdIntColumnName.ReadOnly = true;
            this.dgvProdIntColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.buttonAddProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Add_512x512;
            this.buttonAddProdInt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddProdInt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddProdInt.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonAddProdInt.Location = new System.Drawing.Point(10, 7);
            this.buttonAddProdInt.Name = "buttonAddProdInt";
            this.buttonAddProdInt.Size = new System.Drawing.Size(60, 60);
            this.buttonAddProdInt.TabIndex = 0;
            this.buttonAddProdInt.UseVisualStyleBackColor = true;
            this.buttonAddProdInt.Click += new System.EventHandler(this.buttonAddProdInt_Click);
            this.buttonDelCancelProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
            this.buttonDelCancelProdInt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDelCancelProdInt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDelCancelProdInt.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonDelCancelProdInt.Location = new System.Drawing.Point(142, 7);
            this.buttonDelCancelProdInt.Name = "buttonDelCancelProdInt";
            this.buttonDelCancelProdInt.Size = new System.Drawing.Size(60, 60);
            this.buttonDelCancelProdInt.TabIndex = 2;
            this.buttonDelCancelProdInt.UseVisualStyleBackColor = true;
            this.buttonDelCancelProdInt.Click += new System.EventHandler(this.buttonDelCancelProdInt_Click);
            this.buttonEditSaveProdInt.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Edit_RedOnWhite_512x512;
            this.buttonEditSaveProdInt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEditSaveProdInt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEditSaveProdInt.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonEditSaveProdInt.Location = new System.Drawing.Point(76, 7);
            this.buttonEditSaveProdInt.Name = "buttonEditSaveProdInt";
            this.buttonEditSaveProdInt.Size = new System.Drawing.Size(60, 60);
            this.buttonEditSaveProdInt.TabIndex = 1;
            this.buttonEditSaveProdInt.UseVisualStyleBackColor = true;
            this.buttonEditSaveProdInt.Click += new System.EventHandler(this.buttonEditSaveProdInt_Click);
            this.tabPageGaugeInfo.Controls.Add(this.tabPageGauge);
            this.tabPageGaugeInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageGaugeInfo.Name = "tabPageGaugeInfo";
            this.tabPageGaugeInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGaugeInfo.Size = new System.Drawing.Size(680, 272);
            this.tabPageGaugeInfo.TabIndex = 2;
            this.tabPageGaugeInfo.Text = "Gauge(s) Information";
            this.tabPageGaugeInfo.UseVisualStyleBackColor = true;
            this.tabPageGauge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageGauge.Location = new System.Drawing.Point(3, 3);
            this.tabPageGauge.Name = "tabPageGauge";
            this.tabPageGauge.SelectedIndex = 0;
            this.tabPageGauge.Size = new System.Drawing.Size(674, 266);
            this.tabPageGauge.TabIndex = 0;
            this.tabPageComments.Controls.Add(this.textComments);
            this.tabPageComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageComments.Location = new System.Drawing.Point(4, 22);
            this.tabPageComments.Name = "tabPageComments";
            this.tabPageComments.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageComments.Size = new System.Drawing.Size(680, 272);
            this.tabPageComments.TabIndex = 4;
            this.tabPageComments.Text = "Comments";
            this.tabPageComments.UseVisualStyleBackColor = true;
            this.textComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textComments.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textComments.Location = new System.Drawing.Point(3, 3);
            this.textComments.Name = "textComments";
            this.textComments.Size = new System.Drawing.Size(674, 266);
            this.textComments.TabIndex = 0;
            this.textComments.Text = "";
            this.pictureSearchReportDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.pictureSearchReportDB.Image = global::Dashboard_Professional.Properties.Resources.search;
            this.pictureSearchReportDB.Location = new System.Drawing.Point(339, 133);
            this.pictureSearchReportDB.Name = "pictureSearchReportDB";
            this.pictureSearchReportDB.Size = new System.Drawing.Size(20, 20);
            this.pictureSearchReportDB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureSearchReportDB.TabIndex = 88;
            this.pictureSearchReportDB.TabStop = false;
            this.textSearchReportDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textSearchReportDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSearchReportDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textSearchReportDB.Location = new System.Drawing.Point(60, 133);
            this.textSearchReportDB.Name = "textSearchReportDB";
            this.textSearchReportDB.Size = new System.Drawing.Size(277, 23);
            this.textSearchReportDB.TabIndex = 6;
            this.textSearchReportDB.TextChanged += new System.EventHandler(this.textSearchReportDB_TextChanged);
            this.labelNewAddReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelNewAddReport.Location = new System.Drawing.Point(60, 112);
            this.labelNewAddReport.Name = "labelNewAddReport";
            this.labelNewAddReport.Size = new System.Drawing.Size(60, 15);
            this.labelNewAddReport.TabIndex = 86;
            this.labelNewAddReport.Text = "New";
            this.labelNewAddReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelReports.AutoSize = true;
            this.labelReports.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReports.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelReports.Location = new System.Drawing.Point(56, 18);
            this.labelReports.Name = "labelReports";
            this.labelReports.Size = new System.Drawing.Size(176, 21);
            this.labelReports.TabIndex = 83;
            this.labelReports.Text = "Report(s) in Database";
            this.labelReports.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.AllowUserToDeleteRows = false;
            this.dataGridViewReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReport.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewReport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReport.Location = new System.Drawing.Point(60, 157);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.ReadOnly = true;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataGridViewReport.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewReport.Size = new System.Drawing.Size(299, 98);
            this.dataGridViewReport.TabIndex = 7;
            this.dataGridViewReport.SelectionChanged += new System.EventHandler(this.dataGridViewReport_SelectionChanged);
            this.panelSettings.Controls.Add(this.comboColumn5);
            this.panelSettings.Controls.Add(this.comboColumn4);
            this.panelSettings.Controls.Add(this.comboColumn3);
            this.panelSettings.Controls.Add(this.comboColumn2);
            this.panelSettings.Controls.Add(this.comboColumn1);
            this.panelSettings.Controls.Add(this.labelPrintColor);
            this.panelSettings.Controls.Add(this.comboDepthUnit);
            this.panelSettings.Controls.Add(this.comboTimeFormat);
            this.panelSettings.Controls.Add(this.comboDateFormat);
            this.panelSettings.Controls.Add(this.comboTempUnit);
            this.panelSettings.Controls.Add(this.comboPressUnit);
            this.panelSettings.Controls.Add(this.buttonSetColor);
            this.panelSettings.Controls.Add(this.labelSaveSettings);
            this.panelSettings.Controls.Add(this.buttonSaveSettings);
            this.panelSettings.Controls.Add(this.labelExportFilter);
            this.panelSettings.Controls.Add(this.labelServicePhone);
            this.panelSettings.Controls.Add(this.textExportFilter);
            this.panelSettings.Controls.Add(this.textServicePhone);
            this.panelSettings.Controls.Add(this.labelDecimal);
            this.panelSettings.Controls.Add(this.textDecimal);
            this.panelSettings.Controls.Add(this.buttonServiceLogo);
            this.panelSettings.Controls.Add(this.pictureServiceLogo);
            this.panelSettings.Controls.Add(this.labelDepthUnit);
            this.panelSettings.Controls.Add(this.checkHeader);
            this.panelSettings.Controls.Add(this.labelServiceAddress);
            this.panelSettings.Controls.Add(this.panelColumnSeperation);
            this.panelSettings.Controls.Add(this.textServiceAddress);
            this.panelSettings.Controls.Add(this.panelElapsedTime);
            this.panelSettings.Controls.Add(this.labelServiceName);
            this.panelSettings.Controls.Add(this.labelColumn5);
            this.panelSettings.Controls.Add(this.textServiceName);
            this.panelSettings.Controls.Add(this.labelColumn4);
            this.panelSettings.Controls.Add(this.labelServiceCompanyInfo);
            this.panelSettings.Controls.Add(this.labelColumn3);
            this.panelSettings.Controls.Add(this.labelColumn1);
            this.panelSettings.Controls.Add(this.labelColumn2);
            this.panelSettings.Controls.Add(this.labelSettingsTemperatureUnit);
            this.panelSettings.Controls.Add(this.labelSettingsPressureUnit);
            this.panelSettings.Controls.Add(this.labelTimeFormat);
            this.panelSettings.Controls.Add(this.labelDateFormat);
            this.panelSettings.Controls.Add(this.labelSettings);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(0, 0);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(787, 561);
            this.panelSettings.TabIndex = 88;
            this.comboColumn5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboColumn5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumn5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboColumn5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboColumn5.Items.AddRange(new object[] {
            "None",
            "Date",
            "Time",
            "Date Time",
            "Elapsed",
            "Pressure",
            "Temperature",
            "RTDTemperature",
            "Events",
            "Line Depth",
            "Line Speed"});
            this.comboColumn5.Location = new System.Drawing.Point(507, 315);
            this.comboColumn5.Name = "comboColumn5";
            this.comboColumn5.Size = new System.Drawing.Size(184, 24);
            this.comboColumn5.TabIndex = 178;
            this.comboColumn4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboColumn4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumn4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboColumn4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboColumn4.Items.AddRange(new object[] {
            "None",
            "Date",
            "Time",
            "Date Time",
            "Elapsed",
            "Pressure",
            "Temperature",
            "RTDTemperature",
            "Events",
            "Line Depth",
            "Line Speed"});
            this.comboColumn4.Location = new System.Drawing.Point(507, 285);
            this.comboColumn4.Name = "comboColumn4";
            this.comboColumn4.Size = new System.Drawing.Size(184, 24);
            this.comboColumn4.TabIndex = 177;
            this.comboColumn3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboColumn3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumn3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboColumn3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboColumn3.Items.AddRange(new object[] {
            "None",
            "Date",
            "Time",
            "Date Time",
            "Elapsed",
            "Pressure",
            "Temperature",
            "RTDTemperature",
            "Events",
            "Line Depth",
            "Line Speed"});
            this.comboColumn3.Location = new System.Drawing.Point(507, 255);
            this.comboColumn3.Name = "comboColumn3";
            this.comboColumn3.Size = new System.Drawing.Size(184, 24);
            this.comboColumn3.TabIndex = 176;
            this.comboColumn2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboColumn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumn2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboColumn2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboColumn2.Items.AddRange(new object[] {
            "None",
            "Date",
            "Time",
            "Date Time",
            "Elapsed",
            "Pressure",
            "Temperature",
            "RTDTemperature",
            "Events",
            "Line Depth",
            "Line Speed"});
            this.comboColumn2.Location = new System.Drawing.Point(507, 225);
            this.comboColumn2.Name = "comboColumn2";
            this.comboColumn2.Size = new System.Drawing.Size(184, 24);
            this.comboColumn2.TabIndex = 175;
            this.comboColumn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboColumn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumn1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboColumn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboColumn1.Items.AddRange(new object[] {
            "None",
            "Date",
            "Time",
            "Date Time",
            "Elapsed",
            "Pressure",
            "Temperature",
            "RTDTemperature",
            "Events",
            "Line Depth",
            "Line Speed"});
            this.comboColumn1.Location = new System.Drawing.Point(507, 195);
            this.comboColumn1.Name = "comboColumn1";
            this.comboColumn1.Size = new System.Drawing.Size(184, 24);
            this.comboColumn1.TabIndex = 174;
            this.labelPrintColor.AutoSize = true;
            this.labelPrintColor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrintColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelPrintColor.Location = new System.Drawing.Point(57, 322);
            this.labelPrintColor.Name = "labelPrintColor";
            this.labelPrintColor.Size = new System.Drawing.Size(95, 16);
            this.labelPrintColor.TabIndex = 173;
            this.labelPrintColor.Text = "Print line color:";
            this.comboDepthUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboDepthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDepthUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDepthUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboDepthUnit.Items.AddRange(new object[] {
            "Meters (m)",
            "Feet (ft)"});
            this.comboDepthUnit.Location = new System.Drawing.Point(181, 259);
            this.comboDepthUnit.Name = "comboDepthUnit";
            this.comboDepthUnit.Size = new System.Drawing.Size(157, 24);
            this.comboDepthUnit.TabIndex = 172;
            this.comboDepthUnit.SelectedIndexChanged += new System.EventHandler(this.comboDepthUnit_SelectedIndexChanged);
            this.comboTimeFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTimeFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboTimeFormat.Items.AddRange(new object[] {
            "13:30:55",
            "1:30:55 PM",
            "13:30",
            "1:30 PM"});
            this.comboTimeFormat.Location = new System.Drawing.Point(181, 169);
            this.comboTimeFormat.Name = "comboTimeFormat";
            this.comboTimeFormat.Size = new System.Drawing.Size(157, 24);
            this.comboTimeFormat.TabIndex = 171;
            this.comboTimeFormat.SelectedIndexChanged += new System.EventHandler(this.comboTimeFormat_SelectedIndexChanged);
            this.comboDateFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDateFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboDateFormat.Items.AddRange(new object[] {
            "03/15/2014",
            "15/03/2014",
            "2014/03/15",
            "15-Mar-2014",
            "March 15, 2014",
            "2014/15/03",
            "Sat March 15, 2014",
            "Saturday March 15, 2014"});
            this.comboDateFormat.Location = new System.Drawing.Point(181, 139);
            this.comboDateFormat.Name = "comboDateFormat";
            this.comboDateFormat.Size = new System.Drawing.Size(157, 24);
            this.comboDateFormat.TabIndex = 170;
            this.comboDateFormat.SelectedIndexChanged += new System.EventHandler(this.comboDateFormat_SelectedIndexChanged);
            this.comboTempUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboTempUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTempUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTempUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboTempUnit.Items.AddRange(new object[] {
            "°C",
            "°F",
            "K"});
            this.comboTempUnit.Location = new System.Drawing.Point(181, 229);
            this.comboTempUnit.Name = "comboTempUnit";
            this.comboTempUnit.Size = new System.Drawing.Size(157, 24);
            this.comboTempUnit.TabIndex = 169;
            this.comboTempUnit.SelectedIndexChanged += new System.EventHandler(this.comboTempUnit_SelectedIndexChanged);
            this.comboPressUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboPressUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPressUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPressUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboPressUnit.Items.AddRange(new object[] {
            "psi(A)",
            "kPa(A)",
            "atm(A)",
            "at(A)",
            "mbar(A)",
            "bar(A)",
            "torr(A)",
            "kg/cm²(A)",
            "psi(G)",
            "kPa(G)",
            "atm(G)",
            "at(G)",
            "mbar(G)",
            "bar(G)",
            "torr(G)",
            "kg/cm²(G)"});
            this.comboPressUnit.Location = new System.Drawing.Point(181, 199);
            this.comboPressUnit.Name = "comboPressUnit";
            this.comboPressUnit.Size = new System.Drawing.Size(157, 24);
            this.comboPressUnit.TabIndex = 168;
            this.comboPressUnit.SelectedIndexChanged += new System.EventHandler(this.comboPressUnit_SelectedIndexChanged);
            this.buttonSetColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.buttonSetColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSetColor.Location = new System.Drawing.Point(181, 326);
            this.buttonSetColor.Name = "buttonSetColor";
            this.buttonSetColor.Size = new System.Drawing.Size(156, 12);
            this.buttonSetColor.TabIndex = 167;
            this.buttonSetColor.UseVisualStyleBackColor = false;
            this.buttonSetColor.Click += new System.EventHandler(this.buttonSetColor_Click);
            this.labelSaveSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSaveSettings.Location = new System.Drawing.Point(61, 111);
            this.labelSaveSettings.Name = "labelSaveSettings";
            this.labelSaveSettings.Size = new System.Drawing.Size(60, 15);
            this.labelSaveSettings.TabIndex = 99;
            this.labelSaveSettings.Text = "Save";
            this.labelSaveSettings.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSaveSettings.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            this.buttonSaveSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSaveSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSaveSettings.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonSaveSettings.Location = new System.Drawing.Point(60, 49);
            this.buttonSaveSettings.Name = "buttonSaveSettings";
            this.buttonSaveSettings.Size = new System.Drawing.Size(60, 60);
            this.buttonSaveSettings.TabIndex = 98;
            this.buttonSaveSettings.UseVisualStyleBackColor = true;
            this.buttonSaveSettings.Click += new System.EventHandler(this.buttonSaveSettings_Click);
            this.labelExportFilter.AutoSize = true;
            this.labelExportFilter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExportFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelExportFilter.Location = new System.Drawing.Point(415, 169);
            this.labelExportFilter.Name = "labelExportFilter";
            this.labelExportFilter.Size = new System.Drawing.Size(82, 16);
            this.labelExportFilter.TabIndex = 97;
            this.labelExportFilter.Text = "Export Filter:";
            this.labelServicePhone.AutoSize = true;
            this.labelServicePhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServicePhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelServicePhone.Location = new System.Drawing.Point(81, 430);
            this.labelServicePhone.Name = "labelServicePhone";
            this.labelServicePhone.Size = new System.Drawing.Size(48, 16);
            this.labelServicePhone.TabIndex = 165;
            this.labelServicePhone.Text = "Phone:";
            this.textExportFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textExportFilter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textExportFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textExportFilter.Location = new System.Drawing.Point(507, 166);
            this.textExportFilter.Name = "textExportFilter";
            this.textExportFilter.Size = new System.Drawing.Size(184, 23);
            this.textExportFilter.TabIndex = 9;
            this.textExportFilter.Text = "N/A";
            this.textExportFilter.TextChanged += new System.EventHandler(this.textExportFilter_TextChanged);
            this.textServicePhone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textServicePhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textServicePhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textServicePhone.Location = new System.Drawing.Point(159, 427);
            this.textServicePhone.Name = "textServicePhone";
            this.textServicePhone.Size = new System.Drawing.Size(179, 23);
            this.textServicePhone.TabIndex = 12;
            this.labelDecimal.AutoSize = true;
            this.labelDecimal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDecimal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDecimal.Location = new System.Drawing.Point(57, 292);
            this.labelDecimal.Name = "labelDecimal";
            this.labelDecimal.Size = new System.Drawing.Size(98, 16);
            this.labelDecimal.TabIndex = 92;
            this.labelDecimal.Text = "Decimal Places:";
            this.textDecimal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textDecimal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDecimal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textDecimal.Location = new System.Drawing.Point(181, 289);
            this.textDecimal.Name = "textDecimal";
            this.textDecimal.Size = new System.Drawing.Size(157, 23);
            this.textDecimal.TabIndex = 8;
            this.textDecimal.Text = "N/A";
            this.textDecimal.TextChanged += new System.EventHandler(this.textDecimal_TextChanged);
            this.buttonServiceLogo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonServiceLogo.Location = new System.Drawing.Point(75, 460);
            this.buttonServiceLogo.Name = "buttonServiceLogo";
            this.buttonServiceLogo.Size = new System.Drawing.Size(57, 24);
            this.buttonServiceLogo.TabIndex = 13;
            this.buttonServiceLogo.Text = "Logo:";
            this.buttonServiceLogo.UseVisualStyleBackColor = true;
            this.buttonServiceLogo.Click += new System.EventHandler(this.buttonServiceLogo_Click);
            this.pictureServiceLogo.ContextMenuStrip = this.contextSettingsLogo;
            this.pictureServiceLogo.Location = new System.Drawing.Point(159, 460);
            this.pictureServiceLogo.Name = "pictureServiceLogo";
            this.pictureServiceLogo.Size = new System.Drawing.Size(178, 92);
            this.pictureServiceLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureServiceLogo.TabIndex = 150;
            this.pictureServiceLogo.TabStop = false;
            this.toolTipMainForm.SetToolTip(this.pictureServiceLogo, "Right click to remove logo.");
            this.contextSettingsLogo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            this.contextSettingsLogo.Name = "contextSettingsLogo";
            this.contextSettingsLogo.Size = new System.Drawing.Size(118, 26);
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.clearToolStripMenuItem.Text = "Remove";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            this.labelDepthUnit.AutoSize = true;
            this.labelDepthUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDepthUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDepthUnit.Location = new System.Drawing.Point(57, 262);
            this.labelDepthUnit.Name = "labelDepthUnit";
            this.labelDepthUnit.Size = new System.Drawing.Size(72, 16);
            this.labelDepthUnit.TabIndex = 90;
            this.labelDepthUnit.Text = "Depth Unit:";
            this.checkHeader.AutoSize = true;
            this.checkHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkHeader.Location = new System.Drawing.Point(417, 140);
            this.checkHeader.Name = "checkHeader";
            this.checkHeader.Size = new System.Drawing.Size(274, 20);
            this.checkHeader.TabIndex = 16;
            this.checkHeader.Text = "Include header information in exported file.";
            this.checkHeader.UseVisualStyleBackColor = true;
            this.labelServiceAddress.AutoSize = true;
            this.labelServiceAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServiceAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelServiceAddress.Location = new System.Drawing.Point(81, 401);
            this.labelServiceAddress.Name = "labelServiceAddress";
            this.labelServiceAddress.Size = new System.Drawing.Size(59, 16);
            this.labelServiceAddress.TabIndex = 146;
            this.labelServiceAddress.Text = "Address:";
            this.panelColumnSeperation.Controls.Add(this.radioTab);
            this.panelColumnSeperation.Controls.Add(this.radioSpace);
            this.panelColumnSeperation.Controls.Add(this.radioComma);
            this.panelColumnSeperation.Controls.Add(this.labelColumnSeperation);
            this.panelColumnSeperation.Location = new System.Drawing.Point(418, 434);
            this.panelColumnSeperation.Name = "panelColumnSeperation";
            this.panelColumnSeperation.Size = new System.Drawing.Size(273, 82);
            this.panelColumnSeperation.TabIndex = 14;
            this.radioTab.AutoSize = true;
            this.radioTab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.radioTab.Location = new System.Drawing.Point(149, 57);
            this.radioTab.Name = "radioTab";
            this.radioTab.Size = new System.Drawing.Size(43, 17);
            this.radioTab.TabIndex = 2;
            this.radioTab.TabStop = true;
            this.radioTab.Text = "Tab";
            this.radioTab.UseVisualStyleBackColor = true;
            this.radioSpace.AutoSize = true;
            this.radioSpace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.radioSpace.Location = new System.Drawing.Point(149, 31);
            this.radioSpace.Name = "radioSpace";
            this.radioSpace.Size = new System.Drawing.Size(54, 17);
            this.radioSpace.TabIndex = 1;
            this.radioSpace.TabStop = true;
            this.radioSpace.Text = "Space";
            this.radioSpace.UseVisualStyleBackColor = true;
            this.radioComma.AutoSize = true;
            this.radioComma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.radioComma.Location = new System.Drawing.Point(149, 5);
            this.radioComma.Name = "radioComma";
            this.radioComma.Size = new System.Drawing.Size(60, 17);
            this.radioComma.TabIndex = 0;
            this.radioComma.TabStop = true;
            this.radioComma.Text = "Comma";
            this.radioComma.UseVisualStyleBackColor = true;
            this.labelColumnSeperation.AutoSize = true;
            this.labelColumnSeperation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnSeperation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelColumnSeperation.Location = new System.Drawing.Point(3, 7);
            this.labelColumnSeperation.Name = "labelColumnSeperation";
            this.labelColumnSeperation.Size = new System.Drawing.Size(122, 16);
            this.labelColumnSeperation.TabIndex = 58;
            this.labelColumnSeperation.Text = "Column Separation:";
            this.textServiceAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textServiceAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textServiceAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textServiceAddress.Location = new System.Drawing.Point(159, 398);
            this.textServiceAddress.Name = "textServiceAddress";
            this.textServiceAddress.Size = new System.Drawing.Size(179, 23);
            this.textServiceAddress.TabIndex = 11;
            this.panelElapsedTime.Controls.Add(this.radioDays);
            this.panelElapsedTime.Controls.Add(this.radioHours);
            this.panelElapsedTime.Controls.Add(this.radioSeconds);
            this.panelElapsedTime.Controls.Add(this.labelElapsedTimeFormat);
            this.panelElapsedTime.Location = new System.Drawing.Point(418, 348);
            this.panelElapsedTime.Name = "panelElapsedTime";
            this.panelElapsedTime.Size = new System.Drawing.Size(273, 80);
            this.panelElapsedTime.TabIndex = 13;
            this.radioDays.AutoSize = true;
            this.radioDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.radioDays.Location = new System.Drawing.Point(149, 57);
            this.radioDays.Name = "radioDays";
            this.radioDays.Size = new System.Drawing.Size(49, 17);
            this.radioDays.TabIndex = 59;
            this.radioDays.TabStop = true;
            this.radioDays.Text = "Days";
            this.radioDays.UseVisualStyleBackColor = true;
            this.radioHours.AutoSize = true;
            this.radioHours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.radioHours.Location = new System.Drawing.Point(149, 31);
            this.radioHours.Name = "radioHours";
            this.radioHours.Size = new System.Drawing.Size(53, 17);
            this.radioHours.TabIndex = 1;
            this.radioHours.TabStop = true;
            this.radioHours.Text = "Hours";
            this.radioHours.UseVisualStyleBackColor = true;
            this.radioSeconds.AutoSize = true;
            this.radioSeconds.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.radioSeconds.Location = new System.Drawing.Point(149, 5);
            this.radioSeconds.Name = "radioSeconds";
            this.radioSeconds.Size = new System.Drawing.Size(65, 17);
            this.radioSeconds.TabIndex = 0;
            this.radioSeconds.TabStop = true;
            this.radioSeconds.Text = "Seconds";
            this.radioSeconds.UseVisualStyleBackColor = true;
            this.labelElapsedTimeFormat.AutoSize = true;
            this.labelElapsedTimeFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelElapsedTimeFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelElapsedTimeFormat.Location = new System.Drawing.Point(3, 5);
            this.labelElapsedTimeFormat.Name = "labelElapsedTimeFormat";
            this.labelElapsedTimeFormat.Size = new System.Drawing.Size(135, 16);
            this.labelElapsedTimeFormat.TabIndex = 58;
            this.labelElapsedTimeFormat.Text = "Elapsed Time Format:";
            this.labelServiceName.AutoSize = true;
            this.labelServiceName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServiceName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelServiceName.Location = new System.Drawing.Point(81, 372);
            this.labelServiceName.Name = "labelServiceName";
            this.labelServiceName.Size = new System.Drawing.Size(46, 16);
            this.labelServiceName.TabIndex = 144;
            this.labelServiceName.Text = "Name:";
            this.labelColumn5.AutoSize = true;
            this.labelColumn5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumn5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelColumn5.Location = new System.Drawing.Point(415, 318);
            this.labelColumn5.Name = "labelColumn5";
            this.labelColumn5.Size = new System.Drawing.Size(67, 16);
            this.labelColumn5.TabIndex = 83;
            this.labelColumn5.Text = "Column 5:";
            this.textServiceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textServiceName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textServiceName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textServiceName.Location = new System.Drawing.Point(159, 369);
            this.textServiceName.Name = "textServiceName";
            this.textServiceName.Size = new System.Drawing.Size(179, 23);
            this.textServiceName.TabIndex = 10;
            this.labelColumn4.AutoSize = true;
            this.labelColumn4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumn4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelColumn4.Location = new System.Drawing.Point(415, 288);
            this.labelColumn4.Name = "labelColumn4";
            this.labelColumn4.Size = new System.Drawing.Size(67, 16);
            this.labelColumn4.TabIndex = 81;
            this.labelColumn4.Text = "Column 4:";
            this.labelServiceCompanyInfo.AutoSize = true;
            this.labelServiceCompanyInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServiceCompanyInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelServiceCompanyInfo.Location = new System.Drawing.Point(57, 352);
            this.labelServiceCompanyInfo.Name = "labelServiceCompanyInfo";
            this.labelServiceCompanyInfo.Size = new System.Drawing.Size(179, 16);
            this.labelServiceCompanyInfo.TabIndex = 93;
            this.labelServiceCompanyInfo.Text = "Service company information:";
            this.labelColumn3.AutoSize = true;
            this.labelColumn3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumn3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelColumn3.Location = new System.Drawing.Point(415, 258);
            this.labelColumn3.Name = "labelColumn3";
            this.labelColumn3.Size = new System.Drawing.Size(67, 16);
            this.labelColumn3.TabIndex = 79;
            this.labelColumn3.Text = "Column 3:";
            this.labelColumn1.AutoSize = true;
            this.labelColumn1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelColumn1.Location = new System.Drawing.Point(415, 198);
            this.labelColumn1.Name = "labelColumn1";
            this.labelColumn1.Size = new System.Drawing.Size(67, 16);
            this.labelColumn1.TabIndex = 77;
            this.labelColumn1.Text = "Column 1:";
            this.labelColumn2.AutoSize = true;
            this.labelColumn2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumn2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelColumn2.Location = new System.Drawing.Point(415, 228);
            this.labelColumn2.Name = "labelColumn2";
            this.labelColumn2.Size = new System.Drawing.Size(67, 16);
            this.labelColumn2.TabIndex = 73;
            this.labelColumn2.Text = "Column 2:";
            this.labelSettingsTemperatureUnit.AutoSize = true;
            this.labelSettingsTemperatureUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettingsTemperatureUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSettingsTemperatureUnit.Location = new System.Drawing.Point(57, 232);
            this.labelSettingsTemperatureUnit.Name = "labelSettingsTemperatureUnit";
            this.labelSettingsTemperatureUnit.Size = new System.Drawing.Size(114, 16);
            this.labelSettingsTemperatureUnit.TabIndex = 71;
            this.labelSettingsTemperatureUnit.Text = "Temperature Unit:";
            this.labelSettingsPressureUnit.AutoSize = true;
            this.labelSettingsPressureUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettingsPressureUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSettingsPressureUnit.Location = new System.Drawing.Point(57, 202);
            this.labelSettingsPressureUnit.Name = "labelSettingsPressureUnit";
            this.labelSettingsPressureUnit.Size = new System.Drawing.Size(89, 16);
            this.labelSettingsPressureUnit.TabIndex = 69;
            this.labelSettingsPressureUnit.Text = "Pressure Unit:";
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelTimeFormat.Location = new System.Drawing.Point(57, 172);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(87, 16);
            this.labelTimeFormat.TabIndex = 67;
            this.labelTimeFormat.Text = "Time Format:";
            this.labelDateFormat.AutoSize = true;
            this.labelDateFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDateFormat.Location = new System.Drawing.Point(57, 142);
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Size = new System.Drawing.Size(84, 16);
            this.labelDateFormat.TabIndex = 65;
            this.labelDateFormat.Text = "Date Format:";
            this.labelSettings.AutoSize = true;
            this.labelSettings.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelSettings.Location = new System.Drawing.Point(56, 18);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(70, 21);
            this.labelSettings.TabIndex = 62;
            this.labelSettings.Text = "Settings";
            this.labelSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelDatabase.Controls.Add(this.textNotes);
            this.panelDatabase.Controls.Add(this.comboDisplay);
            this.panelDatabase.Controls.Add(this.labelNotes);
            this.panelDatabase.Controls.Add(this.comboSortBy);
            this.panelDatabase.Controls.Add(this.textGagueSN);
            this.panelDatabase.Controls.Add(this.labelDatabase);
            this.panelDatabase.Controls.Add(this.labelGaugeSN);
            this.panelDatabase.Controls.Add(this.treeViewDB);
            this.panelDatabase.Controls.Add(this.labelFileName);
            this.panelDatabase.Controls.Add(this.textFileName);
            this.panelDatabase.Controls.Add(this.labelSearchDB);
            this.panelDatabase.Controls.Add(this.textGaugePosition);
            this.panelDatabase.Controls.Add(this.label1);
            this.panelDatabase.Controls.Add(this.labelWellName);
            this.panelDatabase.Controls.Add(this.labelDisplayDB);
            this.panelDatabase.Controls.Add(this.labelGaugePosition);
            this.panelDatabase.Controls.Add(this.buttonExportKC3);
            this.panelDatabase.Controls.Add(this.textWellName);
            this.panelDatabase.Controls.Add(this.labelSortDB);
            this.panelDatabase.Controls.Add(this.textSurveyType);
            this.panelDatabase.Controls.Add(this.labelImport);
            this.panelDatabase.Controls.Add(this.labelUWI);
            this.panelDatabase.Controls.Add(this.buttonImport);
            this.panelDatabase.Controls.Add(this.labelSurveyType);
            this.panelDatabase.Controls.Add(this.textUWI);
            this.panelDatabase.Controls.Add(this.textSearchDB);
            this.panelDatabase.Controls.Add(this.textCompany);
            this.panelDatabase.Controls.Add(this.labelPlot);
            this.panelDatabase.Controls.Add(this.labelField);
            this.panelDatabase.Controls.Add(this.labelDelete);
            this.panelDatabase.Controls.Add(this.labelCompany);
            this.panelDatabase.Controls.Add(this.labelEdit);
            this.panelDatabase.Controls.Add(this.textField);
            this.panelDatabase.Controls.Add(this.buttonPlot);
            this.panelDatabase.Controls.Add(this.textFormation);
            this.panelDatabase.Controls.Add(this.buttonDelete);
            this.panelDatabase.Controls.Add(this.labelFormation);
            this.panelDatabase.Controls.Add(this.labelJobInformation);
            this.panelDatabase.Controls.Add(this.buttonEdit);
            this.panelDatabase.Controls.Add(this.buttonExport);
            this.panelDatabase.Controls.Add(this.labelExport);
            this.panelDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDatabase.Location = new System.Drawing.Point(0, 0);
            this.panelDatabase.Name = "panelDatabase";
            this.panelDatabase.Size = new System.Drawing.Size(787, 561);
            this.panelDatabase.TabIndex = 72;
            this.textNotes.BackColor = System.Drawing.Color.White;
            this.textNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textNotes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textNotes.Location = new System.Drawing.Point(74, 484);
            this.textNotes.Name = "textNotes";
            this.textNotes.ReadOnly = true;
            this.textNotes.Size = new System.Drawing.Size(284, 69);
            this.textNotes.TabIndex = 8;
            this.textNotes.Text = "";
            this.comboDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDisplay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboDisplay.Items.AddRange(new object[] {
            "File Name",
            "Well Name",
            "Gauge Name",
            "UWI",
            "Field",
            "Formation",
            "Company"});
            this.comboDisplay.Location = new System.Drawing.Point(554, 146);
            this.comboDisplay.Name = "comboDisplay";
        }

    }
}
