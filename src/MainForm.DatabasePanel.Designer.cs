using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard_Professional
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dashboard_Professional.MainForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();

			this.comboDisplay.Size = new System.Drawing.Size(168, 24);
			this.comboDisplay.TabIndex = 97;
			this.comboDisplay.SelectedIndexChanged += new System.EventHandler(this.comboDisplay_SelectedIndexChanged);
			
			this.labelNotes.AutoSize = true;
			this.labelNotes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelNotes.Location = new System.Drawing.Point(60, 468);
			this.labelNotes.Name = "labelNotes";
			this.labelNotes.Size = new System.Drawing.Size(74, 16);
			this.labelNotes.TabIndex = 57;
			this.labelNotes.Text = "Comments:";

			this.comboSortBy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))),
				((int)(((byte)(167)))));
			this.comboSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSortBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboSortBy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.comboSortBy.Items.AddRange(new object[] {
            "Download Date",
            "Display",
            "Start Date",
            "End Date"});
			this.comboSortBy.Location = new System.Drawing.Point(554, 106);
			this.comboSortBy.Name = "comboSortBy";
			this.comboSortBy.Size = new System.Drawing.Size(169, 24);
			this.comboSortBy.TabIndex = 96;
			this.comboSortBy.SelectedIndexChanged += new System.EventHandler(this.comboSortBy_SelectedIndexChanged);
			
			this.textGagueSN.BackColor = System.Drawing.Color.White;
			this.textGagueSN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textGagueSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textGagueSN.Location = new System.Drawing.Point(72, 169);
			this.textGagueSN.Name = "textGagueSN";
			this.textGagueSN.Size = new System.Drawing.Size(283, 16);
			this.textGagueSN.TabIndex = 56;
			
			this.labelDatabase.AutoSize = true;
			this.labelDatabase.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelDatabase.Location = new System.Drawing.Point(524, 18);
			this.labelDatabase.Name = "labelDatabase";
			this.labelDatabase.Size = new System.Drawing.Size(151, 21);
			this.labelDatabase.TabIndex = 95;
			this.labelDatabase.Text = "Job(s) in Database";
			this.labelDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.labelGaugeSN.AutoSize = true;
			this.labelGaugeSN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGaugeSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelGaugeSN.Location = new System.Drawing.Point(60, 153);
			this.labelGaugeSN.Name = "labelGaugeSN";
			this.labelGaugeSN.Size = new System.Drawing.Size(86, 16);
			this.labelGaugeSN.TabIndex = 55;
			this.labelGaugeSN.Text = "Gauge Name:";
			
			this.treeViewDB.ContextMenuStrip = this.contextDBMenu;
			this.treeViewDB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.treeViewDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.treeViewDB.HideSelection = false;
			this.treeViewDB.HotTracking = true;
			this.treeViewDB.Location = new System.Drawing.Point(460, 180);
			this.treeViewDB.Name = "treeViewDB";
			this.treeViewDB.ShowNodeToolTips = true;
			this.treeViewDB.Size = new System.Drawing.Size(292, 352);
			this.treeViewDB.TabIndex = 0;
			this.treeViewDB.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDB_AfterSelect);
			this.treeViewDB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewDB_MouseDown);
			
			this.contextDBMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChangeCal,
            this.toolStripMenuItemNoSmooth,
            this.resetDataToolStripMenuItem});
			this.contextDBMenu.Name = "contextDBMenu";
			this.contextDBMenu.Size = new System.Drawing.Size(211, 70);
			
			this.toolStripMenuItemChangeCal.Name = "toolStripMenuItemChangeCal";
			this.toolStripMenuItemChangeCal.Size = new System.Drawing.Size(210, 22);
			this.toolStripMenuItemChangeCal.Text = "Change Calibration";
			this.toolStripMenuItemChangeCal.Click += new System.EventHandler(this.toolStripMenuItemChangeCal_Click);
			
			this.toolStripMenuItemNoSmooth.Name = "toolStripMenuItemNoSmooth";
			this.toolStripMenuItemNoSmooth.Size = new System.Drawing.Size(210, 22);
			this.toolStripMenuItemNoSmooth.Text = "Change Cal. (No Smooth)";
			this.toolStripMenuItemNoSmooth.Click += new System.EventHandler(this.toolStripMenuItemNoSmooth_Click);
			
			this.resetDataToolStripMenuItem.Name = "resetDataToolStripMenuItem";
			this.resetDataToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.resetDataToolStripMenuItem.Text = "Reset Data";
			this.resetDataToolStripMenuItem.Click += new System.EventHandler(this.resetDataToolStripMenuItem_Click);
			
			this.labelFileName.AutoSize = true;
			this.labelFileName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelFileName.Location = new System.Drawing.Point(60, 188);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.Size = new System.Drawing.Size(70, 16);
			this.labelFileName.TabIndex = 39;
			this.labelFileName.Text = "File Name:";
			
			this.textFileName.BackColor = System.Drawing.Color.White;
			this.textFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textFileName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textFileName.Location = new System.Drawing.Point(74, 204);
			this.textFileName.Name = "textFileName";
			this.textFileName.ReadOnly = true;
			this.textFileName.Size = new System.Drawing.Size(283, 16);
			this.textFileName.TabIndex = 0;
			
			this.labelSearchDB.AutoSize = true;
			this.labelSearchDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSearchDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelSearchDB.Location = new System.Drawing.Point(490, 71);
			this.labelSearchDB.Name = "labelSearchDB";
			this.labelSearchDB.Size = new System.Drawing.Size(53, 16);
			this.labelSearchDB.TabIndex = 89;
			this.labelSearchDB.Text = "Search:";
			
			this.textGaugePosition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textGaugePosition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textGaugePosition.BackColor = System.Drawing.Color.White;
			this.textGaugePosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textGaugePosition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textGaugePosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textGaugePosition.Location = new System.Drawing.Point(74, 449);
			this.textGaugePosition.Name = "textGaugePosition";
			this.textGaugePosition.ReadOnly = true;
			this.textGaugePosition.Size = new System.Drawing.Size(284, 16);
			this.textGaugePosition.TabIndex = 7;
			
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label1.Location = new System.Drawing.Point(259, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 15);
			this.label1.TabIndex = 94;
			this.label1.Text = "Export KC3";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.labelWellName.AutoSize = true;
			this.labelWellName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWellName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelWellName.Location = new System.Drawing.Point(60, 223);
			this.labelWellName.Name = "labelWellName";
			this.labelWellName.Size = new System.Drawing.Size(79, 16);
			this.labelWellName.TabIndex = 41;
			this.labelWellName.Text = "Well Name: ";
			
			this.labelDisplayDB.AutoSize = true;
			this.labelDisplayDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDisplayDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDisplayDB.Location = new System.Drawing.Point(491, 149);
			this.labelDisplayDB.Name = "labelDisplayDB";
			this.labelDisplayDB.Size = new System.Drawing.Size(53, 16);
			this.labelDisplayDB.TabIndex = 86;
			this.labelDisplayDB.Text = "Display:";
			
			this.labelGaugePosition.AutoSize = true;
			this.labelGaugePosition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGaugePosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelGaugePosition.Location = new System.Drawing.Point(60, 433);
			this.labelGaugePosition.Name = "labelGaugePosition";
			this.labelGaugePosition.Size = new System.Drawing.Size(97, 16);
			this.labelGaugePosition.TabIndex = 53;
			this.labelGaugePosition.Text = "Gauge Position:";
			
			this.buttonExportKC3.BackgroundImage = global::Dashboard_Professional.Properties.Resources.ExportKC3_RedOnWhilte_512x512;
			this.buttonExportKC3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonExportKC3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonExportKC3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonExportKC3.Location = new System.Drawing.Point(258, 49);
			this.buttonExportKC3.Name = "buttonExportKC3";
			this.buttonExportKC3.Size = new System.Drawing.Size(60, 60);
			this.buttonExportKC3.TabIndex = 2;
			this.buttonExportKC3.UseVisualStyleBackColor = true;
			this.buttonExportKC3.Click += new System.EventHandler(this.buttonExportKC3_Click);
			
			this.textWellName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textWellName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textWellName.BackColor = System.Drawing.Color.White;
			this.textWellName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textWellName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textWellName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textWellName.Location = new System.Drawing.Point(74, 239);
			this.textWellName.Name = "textWellName";
			this.textWellName.ReadOnly = true;
			this.textWellName.Size = new System.Drawing.Size(283, 16);
			this.textWellName.TabIndex = 0;
			
			this.labelSortDB.AutoSize = true;
			this.labelSortDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSortDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelSortDB.Location = new System.Drawing.Point(490, 109);
			this.labelSortDB.Name = "labelSortDB";
			this.labelSortDB.Size = new System.Drawing.Size(54, 16);
			this.labelSortDB.TabIndex = 85;
			this.labelSortDB.Text = "Sort By:";
			
			this.textSurveyType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textSurveyType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textSurveyType.BackColor = System.Drawing.Color.White;
			this.textSurveyType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textSurveyType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textSurveyType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textSurveyType.Location = new System.Drawing.Point(74, 414);
			this.textSurveyType.Name = "textSurveyType";
			this.textSurveyType.ReadOnly = true;
			this.textSurveyType.Size = new System.Drawing.Size(283, 16);
			this.textSurveyType.TabIndex = 6;
			
			this.labelImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelImport.Location = new System.Drawing.Point(390, 112);
			this.labelImport.Name = "labelImport";
			this.labelImport.Size = new System.Drawing.Size(60, 15);
			this.labelImport.TabIndex = 84;
			this.labelImport.Text = "Import";
			this.labelImport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.labelUWI.AutoSize = true;
			this.labelUWI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUWI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelUWI.Location = new System.Drawing.Point(60, 258);
			this.labelUWI.Name = "labelUWI";
			this.labelUWI.Size = new System.Drawing.Size(89, 16);
			this.labelUWI.TabIndex = 43;
			this.labelUWI.Text = "Location/UWI:";
			
			this.buttonImport.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Import_Red_512x512;
			this.buttonImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonImport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonImport.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonImport.Location = new System.Drawing.Point(390, 49);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(60, 60);
			this.buttonImport.TabIndex = 3;
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			
			this.labelSurveyType.AutoSize = true;
			this.labelSurveyType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSurveyType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelSurveyType.Location = new System.Drawing.Point(60, 398);
			this.labelSurveyType.Name = "labelSurveyType";
			this.labelSurveyType.Size = new System.Drawing.Size(84, 16);
			this.labelSurveyType.TabIndex = 51;
			this.labelSurveyType.Text = "Survey Type:";
			
			this.textUWI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textUWI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textUWI.BackColor = System.Drawing.Color.White;
			this.textUWI.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textUWI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textUWI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textUWI.Location = new System.Drawing.Point(74, 274);
			this.textUWI.Name = "textUWI";
			this.textUWI.ReadOnly = true;
			this.textUWI.Size = new System.Drawing.Size(283, 16);
			this.textUWI.TabIndex = 2;
			
			this.textSearchDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))),
				((int)(((byte)(167)))));
			this.textSearchDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textSearchDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textSearchDB.Location = new System.Drawing.Point(553, 68);
			this.textSearchDB.Name = "textSearchDB";
			this.textSearchDB.Size = new System.Drawing.Size(169, 23);
			this.textSearchDB.TabIndex = 4;
			this.textSearchDB.TextChanged += new System.EventHandler(this.textSearchDB_TextChanged);
			
			this.textCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textCompany.BackColor = System.Drawing.Color.White;
			this.textCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textCompany.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textCompany.Location = new System.Drawing.Point(74, 379);
			this.textCompany.Name = "textCompany";
			this.textCompany.ReadOnly = true;
			this.textCompany.Size = new System.Drawing.Size(283, 16);
			this.textCompany.TabIndex = 5;
			
			this.labelPlot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelPlot.Location = new System.Drawing.Point(192, 112);
			this.labelPlot.Name = "labelPlot";
			this.labelPlot.Size = new System.Drawing.Size(60, 15);
			this.labelPlot.TabIndex = 79;
			this.labelPlot.Text = "Plot";
			this.labelPlot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.labelField.AutoSize = true;
			this.labelField.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelField.Location = new System.Drawing.Point(60, 293);
			this.labelField.Name = "labelField";
			this.labelField.Size = new System.Drawing.Size(40, 16);
			this.labelField.TabIndex = 45;
			this.labelField.Text = "Field:";
			
			this.labelDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDelete.Location = new System.Drawing.Point(126, 112);
			this.labelDelete.Name = "labelDelete";
			this.labelDelete.Size = new System.Drawing.Size(60, 15);
			this.labelDelete.TabIndex = 78;
			this.labelDelete.Text = "Delete";
			this.labelDelete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.labelCompany.AutoSize = true;
			this.labelCompany.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelCompany.Location = new System.Drawing.Point(60, 363);
			this.labelCompany.Name = "labelCompany";
			this.labelCompany.Size = new System.Drawing.Size(66, 16);
			this.labelCompany.TabIndex = 49;
			this.labelCompany.Text = "Company:";
			
			this.labelEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))) );
			this.labelEdit.Location = new System.Drawing.Point(60, 112);
			this.labelEdit.Name = "labelEdit";
			this.labelEdit.Size = new System.Drawing.Size(60, 15);
			this.labelEdit.TabIndex = 77;
			this.labelEdit.Text = "Edit";
			this.labelEdit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.textField.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textField.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textField.BackColor = System.Drawing.Color.White;
			this.textField.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textField.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textField.Location = new System.Drawing.Point(74, 309);
			this.textField.Name = "textField";
			this.textField.ReadOnly = true;
			this.textField.Size = new System.Drawing.Size(283, 16);
			this.textField.TabIndex = 3;
			
			this.buttonPlot.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Plot_RedOnWhite_512x512;
			this.buttonPlot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonPlot.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonPlot.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonPlot.Location = new System.Drawing.Point(192, 49);
			this.buttonPlot.Name = "buttonPlot";
			this.buttonPlot.Size = new System.Drawing.Size(60, 60);
			this.buttonPlot.TabIndex = 2;
			this.buttonPlot.UseVisualStyleBackColor = true;
			this.buttonPlot.Click += new System.EventHandler(this.buttonPlot_Click);
			
			this.textFormation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textFormation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textFormation.BackColor = System.Drawing.Color.White;
			this.textFormation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textFormation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textFormation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textFormation.Location = new System.Drawing.Point(74, 344);
			this.textFormation.Name = "textFormation";
			this.textFormation.ReadOnly = true;
			this.textFormation.Size = new System.Drawing.Size(283, 16);
			this.textFormation.TabIndex = 4;
			
			this.buttonDelete.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
			this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDelete.Location = new System.Drawing.Point(126, 49);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(60, 60);
			this.buttonDelete.TabIndex = 1;
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			
			this.labelFormation.AutoSize = true;
			this.labelFormation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFormation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelFormation.Location = new System.Drawing.Point(60, 328);
			this.labelFormation.Name = "labelFormation";
			this.labelFormation.Size = new System.Drawing.Size(71, 16);
			this.labelFormation.TabIndex = 47;
			this.labelFormation.Text = "Formation:";
			
			this.labelJobInformation.AutoSize = true;
			this.labelJobInformation.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelJobInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelJobInformation.Location = new System.Drawing.Point(56, 18);
			this.labelJobInformation.Name = "labelJobInformation";
			this.labelJobInformation.Size = new System.Drawing.Size(126, 21);
			this.labelJobInformation.TabIndex = 73;
			this.labelJobInformation.Text = "Job Information";
			this.labelJobInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.buttonEdit.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Edit_RedOnWhite_512x512;
			this.buttonEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonEdit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonEdit.Location = new System.Drawing.Point(60, 49);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(60, 60);
			this.buttonEdit.TabIndex = 0;
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			
			this.buttonExport.BackgroundImage = global::Dashboard_Professional.Properties.Resources.ExportASCii_RedOnWhilte_512x512;
			this.buttonExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonExport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonExport.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonExport.Location = new System.Drawing.Point(324, 49);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(60, 60);
			this.buttonExport.TabIndex = 1;
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			
			this.labelExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelExport.Location = new System.Drawing.Point(318, 112);
			this.labelExport.Name = "labelExport";
			this.labelExport.Size = new System.Drawing.Size(73, 15);
			this.labelExport.TabIndex = 64;
			this.labelExport.Text = "Export ASCII";
			this.labelExport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			
			//
			// panelASCII
			//
			this.panelASCII.Controls.Add(this.labelASCIIAtmPress);
			this.panelASCII.Controls.Add(this.textASCIIAtmPress);
			this.panelASCII.Controls.Add(this.labelRawData);
			this.panelASCII.Controls.Add(this.labelParsedData);
			this.panelASCII.Controls.Add(this.labelStartDateTime);
			this.panelASCII.Controls.Add(this.dateTimePickerASCII);
			this.panelASCII.Controls.Add(this.labelASCIISN);
			this.panelASCII.Controls.Add(this.textASCIISN);
			this.panelASCII.Controls.Add(this.dataGridViewASCII);
			this.panelASCII.Controls.Add(this.panelASCIIDelimiter);
			this.panelASCII.Controls.Add(this.textASCIIPreview);
			this.panelASCII.Controls.Add(this.labelASCIICancel);
			this.panelASCII.Controls.Add(this.buttonASCIICancel);
			this.panelASCII.Controls.Add(this.labelLinesToParse);
			this.panelASCII.Controls.Add(this.textLinesToParse);
			this.panelASCII.Controls.Add(this.labelASCIIApply);
			this.panelASCII.Controls.Add(this.buttonASCIIApply);
			this.panelASCII.Controls.Add(this.labelImportASCII);
			this.panelASCII.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelASCII.Location = new System.Drawing.Point(0, 0);
			this.panelASCII.Name = "panelASCII";
			this.panelASCII.Size = new System.Drawing.Size(787, 561);
			this.panelASCII.TabIndex = 74;
			
			
			this.labelASCIIAtmPress.AutoSize = true;
			this.labelASCIIAtmPress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelASCIIAtmPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelASCIIAtmPress.Location = new System.Drawing.Point(469, 222);
			this.labelASCIIAtmPress.Name = "labelASCIIAtmPress";
			this.labelASCIIAtmPress.Size = new System.Drawing.Size(114, 16);
			this.labelASCIIAtmPress.TabIndex = 96;
			this.labelASCIIAtmPress.Text = "Atmospheric (psi):";
			
			this.textASCIIAtmPress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))),
				((int)(((byte)(167)))));
			this.textASCIIAtmPress.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.textASCIIAtmPress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textASCIIAtmPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textASCIIAtmPress.Location = new System.Drawing.Point(622, 219);
			this.textASCIIAtmPress.Name = "textASCIIAtmPress";
			this.textASCIIAtmPress.Size = new System.Drawing.Size(120, 23);
			this.textASCIIAtmPress.TabIndex = 95;
			this.textASCIIAtmPress.Text = "0";
			
			this.labelRawData.AutoSize = true;
			this.labelRawData.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRawData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelRawData.Location = new System.Drawing.Point(57, 142);
			this.labelRawData.Name = "labelRawData";
			this.labelRawData.Size = new System.Drawing.Size(68, 16);
			this.labelRawData.TabIndex = 94;
			this.labelRawData.Text = "Raw Data:";
			
			this.labelParsedData.AutoSize = true;
			this.labelParsedData.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelParsedData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelParsedData.Location = new System.Drawing.Point(57, 328);
			this.labelParsedData.Name = "labelParsedData";
			this.labelParsedData.Size = new System.Drawing.Size(185, 16);
			this.labelParsedData.TabIndex = 93;
			this.labelParsedData.Text = "Preview && Select Data Format:";
			
			this.labelStartDateTime.AutoSize = true;
			this.labelStartDateTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStartDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelStartDateTime.Location = new System.Drawing.Point(469, 193);
			this.labelStartDateTime.Name = "labelStartDateTime";
			this.labelStartDateTime.Size = new System.Drawing.Size(74, 16);
			this.labelStartDateTime.TabIndex = 92;
			this.labelStartDateTime.Text = "Start Time:";
			
			this.dateTimePickerASCII.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateTimePickerASCII.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dateTimePickerASCII.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dateTimePickerASCII.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateTimePickerASCII.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerASCII.Location = new System.Drawing.Point(563, 190);
			this.dateTimePickerASCII.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
			this.dateTimePickerASCII.Name = "dateTimePickerASCII";
			this.dateTimePickerASCII.Size = new System.Drawing.Size(179, 23);
			this.dateTimePickerASCII.TabIndex = 7;
			
			this.labelASCIISN.AutoSize = true;
			this.labelASCIISN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelASCIISN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelASCIISN.Location = new System.Drawing.Point(469, 164);
			this.labelASCIISN.Name = "labelASCIISN";
			this.labelASCIISN.Size = new System.Drawing.Size(86, 16);
			this.labelASCIISN.TabIndex = 89;
			this.labelASCIISN.Text = "Gauge Name:";
			
			this.textASCIISN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))),
				((int)(((byte)(167)))));
			this.textASCIISN.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.textASCIISN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textASCIISN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textASCIISN.Location = new System.Drawing.Point(563, 161);
			this.textASCIISN.Name = "textASCIISN";
			this.textASCIISN.Size = new System.Drawing.Size(179, 23);
			this.textASCIISN.TabIndex = 6;
			this.textASCIISN.Text = "000";
			
			//
			// dataGridViewASCII
			//
			this.dataGridViewASCII.AllowUserToAddRows = false;
			this.dataGridViewASCII.AllowUserToDeleteRows = false;
			this.dataGridViewASCII.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridViewASCII.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewASCII.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewASCII.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewASCII.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewASCII.Location = new System.Drawing.Point(46, 347);
			this.dataGridViewASCII.Name = "dataGridViewASCII";
			this.dataGridViewASCII.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewASCII.Size = new System.Drawing.Size(696, 196);
			this.dataGridViewASCII.TabIndex = 5;
			this.dataGridViewASCII.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewASCII_CellEndEdit);
			//
			// panelASCIIDelimiter
			//
			this.panelASCIIDelimiter.Controls.Add(this.radioASCIISemicolon);
			this.panelASCIIDelimiter.Controls.Add(this.radioASCIITab);
			this.panelASCIIDelimiter.Controls.Add(this.radioASCIISpace);
			this.panelASCIIDelimiter.Controls.Add(this.radioASCIIComma);
			this.panelASCIIDelimiter.Controls.Add(this.labelASCIIDelimiter);
			this.panelASCIIDelimiter.Location = new System.Drawing.Point(466, 277);
			this.panelASCIIDelimiter.Name = "panelASCIIDelimiter";
			this.panelASCIIDelimiter.Size = new System.Drawing.Size(268, 49);
			this.panelASCIIDelimiter.TabIndex = 4;
			
			this.radioASCIISemicolon.AutoSize = true;
			this.radioASCIISemicolon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.radioASCIISemicolon.Location = new System.Drawing.Point(184, 26);
			this.radioASCIISemicolon.Name = "radioASCIISemicolon";
			this.radioASCIISemicolon.Size = new System.Drawing.Size(74, 17);
			this.radioASCIISemicolon.TabIndex = 62;
			this.radioASCIISemicolon.TabStop = true;
			this.radioASCIISemicolon.Text = "SemiColon";
			this.radioASCIISemicolon.UseVisualStyleBackColor = true;
			this.radioASCIISemicolon.CheckedChanged += new System.EventHandler(this.radioASCIISemicolon_CheckedChanged);
			
			this.radioASCIITab.AutoSize = true;
			this.radioASCIITab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.radioASCIITab.Location = new System.Drawing.Point(135, 26);
			this.radioASCIITab.Name = "radioASCIITab";
			this.radioASCIITab.Size = new System.Drawing.Size(43, 17);
			this.radioASCIITab.TabIndex = 61;
			this.radioASCIITab.TabStop = true;
			this.radioASCIITab.Text = "Tab";
			this.radioASCIITab.UseVisualStyleBackColor = true;
			this.radioASCIITab.CheckedChanged += new System.EventHandler(this.radioASCIITab_CheckedChanged);
			
			this.radioASCIISpace.AutoSize = true;
			this.radioASCIISpace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.radioASCIISpace.Location = new System.Drawing.Point(75, 26);
			this.radioASCIISpace.Name = "radioASCIISpace";
			this.radioASCIISpace.Size = new System.Drawing.Size(54, 17);
			this.radioASCIISpace.TabIndex = 60;
			this.radioASCIISpace.TabStop = true;
			this.radioASCIISpace.Text = "Space";
			this.radioASCIISpace.UseVisualStyleBackColor = true;
			this.radioASCIISpace.CheckedChanged += new System.EventHandler(this.radioASCIISpace_CheckedChanged);
			
			this.radioASCIIComma.AutoSize = true;
			this.radioASCIIComma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.radioASCIIComma.Location = new System.Drawing.Point(9, 26);
			this.radioASCIIComma.Name = "radioASCIIComma";
			this.radioASCIIComma.Size = new System.Drawing.Size(60, 17);
			this.radioASCIIComma.TabIndex = 59;
			this.radioASCIIComma.TabStop = true;
			this.radioASCIIComma.Text = "Comma";
			this.radioASCIIComma.UseVisualStyleBackColor = true;
			this.radioASCIIComma.CheckedChanged += new System.EventHandler(this.radioASCIIComma_CheckedChanged);
			
			this.labelASCIIDelimiter.AutoSize = true;
			this.labelASCIIDelimiter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelASCIIDelimiter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelASCIIDelimiter.Location = new System.Drawing.Point(3, 7);
			this.labelASCIIDelimiter.Name = "labelASCIIDelimiter";
			this.labelASCIIDelimiter.Size = new System.Drawing.Size(122, 16);
			this.labelASCIIDelimiter.TabIndex = 58;
			this.labelASCIIDelimiter.Text = "Column Separation:";
			
			this.textASCIIPreview.BackColor = System.Drawing.Color.White;
			this.textASCIIPreview.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textASCIIPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textASCIIPreview.Location = new System.Drawing.Point(46, 161);
			this.textASCIIPreview.Name = "textASCIIPreview";
			this.textASCIIPreview.ReadOnly = true;
			this.textASCIIPreview.Size = new System.Drawing.Size(417, 160);
			this.textASCIIPreview.TabIndex = 3;
			this.textASCIIPreview.Text = "";
			this.textASCIIPreview.WordWrap = false;
			

			this.labelASCIICancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelASCIICancel.Location = new System.Drawing.Point(126, 112);
			this.labelASCIICancel.Name = "labelASCIICancel";
			this.labelASCIICancel.Size = new System.Drawing.Size(60, 15);
			this.labelASCIICancel.TabIndex = 73;
			this.labelASCIICancel.Text = "Cancel";
			this.labelASCIICancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.buttonASCIICancel.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
			this.buttonASCIICancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonASCIICancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonASCIICancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonASCIICancel.Location = new System.Drawing.Point(126, 49);
			this.buttonASCIICancel.Name = "buttonASCIICancel";
			this.buttonASCIICancel.Size = new System.Drawing.Size(60, 60);
			this.buttonASCIICancel.TabIndex = 1;
			this.buttonASCIICancel.UseVisualStyleBackColor = true;
			this.buttonASCIICancel.Click += new System.EventHandler(this.buttonASCIICancel_Click);
			
			this.labelLinesToParse.AutoSize = true;
			this.labelLinesToParse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLinesToParse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelLinesToParse.Location = new System.Drawing.Point(469, 251);
			this.labelLinesToParse.Name = "labelLinesToParse";
			this.labelLinesToParse.Size = new System.Drawing.Size(145, 16);
			this.labelLinesToParse.TabIndex = 70;
			this.labelLinesToParse.Text = "No. of lines to preview: ";
			
			this.textLinesToParse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))),
				((int)(((byte)(200)))), ((int)(((byte)(167)))));
			this.textLinesToParse.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.textLinesToParse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textLinesToParse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textLinesToParse.Location = new System.Drawing.Point(622, 248);
			this.textLinesToParse.Name = "textLinesToParse";
			this.textLinesToParse.Size = new System.Drawing.Size(120, 23);
			this.textLinesToParse.TabIndex = 2;
			this.textLinesToParse.Text = "100";
			this.textLinesToParse.TextChanged += new System.EventHandler(this.textLinesToParse_TextChanged);
			
			this.labelASCIIApply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelASCIIApply.Location = new System.Drawing.Point(60, 112);
			this.labelASCIIApply.Name = "labelASCIIApply";
			this.labelASCIIApply.Size = new System.Drawing.Size(60, 15);
			this.labelASCIIApply.TabIndex = 69;
			this.labelASCIIApply.Text = "Save";
			this.labelASCIIApply.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.buttonASCIIApply.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
			this.buttonASCIIApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonASCIIApply.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonASCIIApply.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonASCIIApply.Location = new System.Drawing.Point(60, 49);
			this.buttonASCIIApply.Name = "buttonASCIIApply";
			this.buttonASCIIApply.Size = new System.Drawing.Size(60, 60);
			this.buttonASCIIApply.TabIndex = 0;
			this.buttonASCIIApply.UseVisualStyleBackColor = true;
			this.buttonASCIIApply.Click += new System.EventHandler(this.buttonASCIIApply_Click);
			

			this.labelImportASCII.AutoSize = true;
			this.labelImportASCII.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelImportASCII.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelImportASCII.Location = new System.Drawing.Point(56, 18);
			this.labelImportASCII.Name = "labelImportASCII";
			this.labelImportASCII.Size = new System.Drawing.Size(137, 21);
			this.labelImportASCII.TabIndex = 67;
			this.labelImportASCII.Text = "Import ASCII Job";
			this.labelImportASCII.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// panelCalibration
			//
			this.panelCalibration.Controls.Add(this.labelCalData);
			this.panelCalibration.Controls.Add(this.labelCalsInDatabase);
			this.panelCalibration.Controls.Add(this.textCalibration);
			this.panelCalibration.Controls.Add(this.dataGridViewCalibration);
			this.panelCalibration.Controls.Add(this.labelCalDelete);
			this.panelCalibration.Controls.Add(this.labelCalCancel);
			this.panelCalibration.Controls.Add(this.labelCalApply);
			this.panelCalibration.Controls.Add(this.buttonCalDelete);
			this.panelCalibration.Controls.Add(this.buttonCalCancel);
			this.panelCalibration.Controls.Add(this.buttonCalApply);
			this.panelCalibration.Controls.Add(this.labelCalibrations);
			this.panelCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCalibration.Location = new System.Drawing.Point(0, 0);
			this.panelCalibration.Name = "panelCalibration";
			this.panelCalibration.Size = new System.Drawing.Size(787, 561);
			this.panelCalibration.TabIndex = 73;
			
			this.labelCalData.AutoSize = true;
			this.labelCalData.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCalData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelCalData.Location = new System.Drawing.Point(440, 142);
			this.labelCalData.Name = "labelCalData";
			this.labelCalData.Size = new System.Drawing.Size(103, 16);
			this.labelCalData.TabIndex = 71;
			this.labelCalData.Text = "Calibration data:";
			
			this.labelCalsInDatabase.AutoSize = true;
			this.labelCalsInDatabase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCalsInDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelCalsInDatabase.Location = new System.Drawing.Point(57, 142);
			this.labelCalsInDatabase.Name = "labelCalsInDatabase";
			this.labelCalsInDatabase.Size = new System.Drawing.Size(150, 16);
			this.labelCalsInDatabase.TabIndex = 70;
			this.labelCalsInDatabase.Text = "Calibrations in database:";
			
			this.textCalibration.BackColor = System.Drawing.Color.White;
			this.textCalibration.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textCalibration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.textCalibration.Location = new System.Drawing.Point(427, 161);
			this.textCalibration.Name = "textCalibration";
			this.textCalibration.ReadOnly = true;
			this.textCalibration.Size = new System.Drawing.Size(322, 382);
			this.textCalibration.TabIndex = 0;
			this.textCalibration.Text = "";
			
			this.dataGridViewCalibration.AllowUserToAddRows = false;
			this.dataGridViewCalibration.AllowUserToDeleteRows = false;
			this.dataGridViewCalibration.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewCalibration.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewCalibration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCalibration.Location = new System.Drawing.Point(46, 161);
			this.dataGridViewCalibration.Name = "dataGridViewCalibration";
			this.dataGridViewCalibration.ReadOnly = true;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dataGridViewCalibration.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewCalibration.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewCalibration.Size = new System.Drawing.Size(316, 382);
			this.dataGridViewCalibration.TabIndex = 0;
			this.dataGridViewCalibration.SelectionChanged += new System.EventHandler(this.dataGridViewCalibration_SelectionChanged);
			
			this.labelCalDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelCalDelete.Location = new System.Drawing.Point(192, 112);
			this.labelCalDelete.Name = "labelCalDelete";
			this.labelCalDelete.Size = new System.Drawing.Size(60, 15);
			this.labelCalDelete.TabIndex = 69;
			this.labelCalDelete.Text = "Delete";
			this.labelCalDelete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.labelCalCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelCalCancel.Location = new System.Drawing.Point(126, 112);
			this.labelCalCancel.Name = "labelCalCancel";
			this.labelCalCancel.Size = new System.Drawing.Size(60, 15);
			this.labelCalCancel.TabIndex = 68;
			this.labelCalCancel.Text = "Cancel";
			this.labelCalCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.labelCalApply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))),
				((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelCalApply.Location = new System.Drawing.Point(61, 112);
			this.labelCalApply.Name = "labelCalApply";
			this.labelCalApply.Size = new System.Drawing.Size(60, 15);
			this.labelCalApply.TabIndex = 67;
			this.labelCalApply.Text = "Save";
			this.labelCalApply.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.buttonCalDelete.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
			this.buttonCalDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonCalDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCalDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonCalDelete.Location = new System.Drawing.Point(192, 49);
			this.buttonCalDelete.Name = "buttonCalDelete";
			this.buttonCalDelete.Size = new System.Drawing.Size(60, 60);
			this.buttonCalDelete.TabIndex = 66;
			this.buttonCalDelete.UseVisualStyleBackColor = true;
			this.buttonCalDelete.Click += new System.EventHandler(this.buttonCalDelete_Click);
			
			this.buttonCalCancel.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
			this.buttonCalCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonCalCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCalCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonCalCancel.Location = new System.Drawing.Point(126, 49);
			this.buttonCalCancel.Name = "buttonCalCancel";
			this.buttonCalCancel.Size = new System.Drawing.Size(60, 60);
			this.buttonCalCancel.TabIndex = 65;
			this.buttonCalCancel.UseVisualStyleBackColor = true;
			this.buttonCalCancel.Click += new System.EventHandler(this.buttonCalCancel_Click);
			
			this.buttonCalApply.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
			this.buttonCalApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonCalApply.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCalApply.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonCalApply.Location = new System.Drawing.Point(60, 49);
			this.buttonCalApply.Name = "buttonCalApply";
			this.buttonCalApply.Size = new System.Drawing.Size(60, 60);
			this.buttonCalApply.TabIndex = 64;
			this.buttonCalApply.UseVisualStyleBackColor = true;
			this.buttonCalApply.Click += new System.EventHandler(this.buttonCalApply_Click);
			
			this.labelCalibrations.AutoSize = true;
			this.labelCalibrations.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCalibrations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))),
				((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelCalibrations.Location = new System.Drawing.Point(56, 18);
			this.labelCalibrations.Name = "labelCalibrations";
			this.labelCalibrations.Size = new System.Drawing.Size(149, 21);
			this.labelCalibrations.TabIndex = 63;
			this.labelCalibrations.Text = "Change Calibration";
			this.labelCalibrations.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// timerKC3
			//
			this.timerKC3.Interval = 250;
			this.timerKC3.Tick += new System.EventHandler(this.timerKC3_Tick);
			
			//
			// printConfiguration
			//
			this.printConfiguration.DocumentName = "Configuration page";
			this.printConfiguration.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printConfiguration_PrintPage);

			//
			// printDialogConfig
			//
			this.printDialogConfig.Document = this.printConfiguration;
			this.printDialogConfig.UseEXDialog = true;
			
			//
			// openImportFile
			//
			this.openImportFile.Filter = "KC3 file(*.KC3)|*.KC3|Honeypot file(*.hp-data)|*.hp-data|Calibration file(*.dat)|*.dat|ASCII file(*.*)|*.*";
			this.openImportFile.Multiselect = true;
			
			//
			// toolTipMainForm
			//
			this.toolTipMainForm.AutomaticDelay = 200;
			this.toolTipMainForm.AutoPopDelay = 5000;
			this.toolTipMainForm.InitialDelay = 200;
			this.toolTipMainForm.ReshowDelay = 40;
			
			//
			// openFileDialogLogo
			//
			this.openFileDialogLogo.Filter = "Image files(*.gif, *.jpg, *.jpeg, *.bmp, *.wmf, *.png)|*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png|All files(*.*)|*.*";
			
			//
			// MainForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(934, 631);
			this.Controls.Add(this.splitHeader);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dashboard Professional";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.splitHeader.Panel1.ResumeLayout(false);
			this.splitHeader.Panel1.PerformLayout();
			this.splitHeader.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitHeader)).EndInit();
			this.splitHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
			this.splitMenu.Panel1.ResumeLayout(false);
			this.splitMenu.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitMenu)).EndInit();
			this.splitMenu.ResumeLayout(false);
			this.panelBluetooth.ResumeLayout(false);
			this.panelBluetooth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBTDevices)).EndInit();
			this.panelGauge.ResumeLayout(false);
			this.panelGauge.PerformLayout();
			this.splitVarRate.Panel1.ResumeLayout(false);
			this.splitVarRate.Panel1.PerformLayout();
			this.splitVarRate.Panel2.ResumeLayout(false);
			this.splitVarRate.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitVarRate)).EndInit();
			this.splitVarRate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvVariableRate)).EndInit();
			this.contextVariableRate.ResumeLayout(false);
			this.contextGaugeData.ResumeLayout(false);
			this.panelReport.ResumeLayout(false);
			this.panelReport.PerformLayout();
			this.tabReportInfo.ResumeLayout(false);
			this.tabPageWellInfo.ResumeLayout(false);
			this.tabPageWellInfo.PerformLayout();
			this.tabPageTestInfo.ResumeLayout(false);
			this.tabPageTestInfo.PerformLayout();
			this.tabPageProdInt.ResumeLayout(false);
			this.groupProdIntBase.ResumeLayout(false);
			this.groupProdIntBase.PerformLayout();
			this.groupProdIntTop.ResumeLayout(false);
			this.groupProdIntTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewProdInt)).EndInit();
			this.tabPageGaugeInfo.ResumeLayout(false);
			this.tabPageComments.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureSearchReportDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
			this.panelSettings.ResumeLayout(false);
			this.panelSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureServiceLogo)).EndInit();
			this.contextSettingsLogo.ResumeLayout(false);
			this.panelColumnSeperation.ResumeLayout(false);
			this.panelColumnSeperation.PerformLayout();
			this.panelElapsedTime.ResumeLayout(false);
			this.panelElapsedTime.PerformLayout();
			this.panelDatabase.ResumeLayout(false);
			this.panelDatabase.PerformLayout();
			this.contextDBMenu.ResumeLayout(false);
			this.panelASCII.ResumeLayout(false);
			this.panelASCII.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewASCII)).EndInit();
			this.panelASCIIDelimiter.ResumeLayout(false);
			this.panelASCIIDelimiter.PerformLayout();
			
			this.panelCalibration.ResumeLayout(false);
			this.panelCalibration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCalibration)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
