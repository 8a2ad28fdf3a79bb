using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotDialog : Form
    {
        #region Visual Studio Component Designer Code
        // The following codes are for the Visual Studio component designer
        private void InitializeComponentPart3()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PlotDialog));
            this.checkEventMD.Text = "MD :";
            this.checkEventMD.UseVisualStyleBackColor = true;
            // 
            // textEventTVD2
            // 
            this.textEventTVD2.BackColor = Color.White;
            this.textEventTVD2.BorderStyle = BorderStyle.None;
            this.textEventTVD2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventTVD2.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventTVD2.Location = new Point(696, 373);
            this.textEventTVD2.Name = "textEventTVD2";
            this.textEventTVD2.ReadOnly = true;
            this.textEventTVD2.Size = new Size(90, 16);
            this.textEventTVD2.TabIndex = 25;
            // 
            // labelEventTVD2
            // 
            this.labelEventTVD2.AutoSize = true;
            this.labelEventTVD2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEventTVD2.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelEventTVD2.Location = new Point(623, 373);
            this.labelEventTVD2.Name = "labelEventTVD2";
            this.labelEventTVD2.Size = new Size(63, 16);
            this.labelEventTVD2.TabIndex = 165;
            this.labelEventTVD2.Text = "TVD Bot :";
            // 
            // textEventTVD1
            // 
            this.textEventTVD1.BackColor = Color.White;
            this.textEventTVD1.BorderStyle = BorderStyle.None;
            this.textEventTVD1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventTVD1.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventTVD1.Location = new Point(696, 351);
            this.textEventTVD1.Name = "textEventTVD1";
            this.textEventTVD1.ReadOnly = true;
            this.textEventTVD1.Size = new Size(90, 16);
            this.textEventTVD1.TabIndex = 23;
            // 
            // labelEventTVD1
            // 
            this.labelEventTVD1.AutoSize = true;
            this.labelEventTVD1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEventTVD1.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelEventTVD1.Location = new Point(623, 351);
            this.labelEventTVD1.Name = "labelEventTVD1";
            this.labelEventTVD1.Size = new Size(67, 16);
            this.labelEventTVD1.TabIndex = 163;
            this.labelEventTVD1.Text = "TVD Top :";
            // 
            // textEventMD2
            // 
            this.textEventMD2.BackColor = Color.White;
            this.textEventMD2.BorderStyle = BorderStyle.None;
            this.textEventMD2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventMD2.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventMD2.Location = new Point(528, 373);
            this.textEventMD2.Name = "textEventMD2";
            this.textEventMD2.ReadOnly = true;
            this.textEventMD2.Size = new Size(89, 16);
            this.textEventMD2.TabIndex = 24;
            // 
            // labelEventMD2
            // 
            this.labelEventMD2.AutoSize = true;
            this.labelEventMD2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEventMD2.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelEventMD2.Location = new Point(461, 373);
            this.labelEventMD2.Name = "labelEventMD2";
            this.labelEventMD2.Size = new Size(57, 16);
            this.labelEventMD2.TabIndex = 161;
            this.labelEventMD2.Text = "MD Bot :";
            // 
            // textEventMD1
            // 
            this.textEventMD1.BackColor = Color.White;
            this.textEventMD1.BorderStyle = BorderStyle.None;
            this.textEventMD1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventMD1.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventMD1.Location = new Point(528, 351);
            this.textEventMD1.Name = "textEventMD1";
            this.textEventMD1.ReadOnly = true;
            this.textEventMD1.Size = new Size(89, 16);
            this.textEventMD1.TabIndex = 22;
            // 
            // labelEventMD1
            // 
            this.labelEventMD1.AutoSize = true;
            this.labelEventMD1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEventMD1.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelEventMD1.Location = new Point(461, 351);
            this.labelEventMD1.Name = "labelEventMD1";
            this.labelEventMD1.Size = new Size(61, 16);
            this.labelEventMD1.TabIndex = 159;
            this.labelEventMD1.Text = "MD Top :";
            // 
            // labelTVDCalculator
            // 
            this.labelTVDCalculator.AutoSize = true;
            this.labelTVDCalculator.Font = new Font("Tahoma", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.labelTVDCalculator.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelTVDCalculator.Location = new Point(459, 324);
            this.labelTVDCalculator.Name = "labelTVDCalculator";
            this.labelTVDCalculator.Size = new Size(93, 16);
            this.labelTVDCalculator.TabIndex = 158;
            this.labelTVDCalculator.Text = "TVD Calculator";
            // 
            // checkEventComments
            // 
            this.checkEventComments.AutoSize = true;
            this.checkEventComments.Enabled = false;
            this.checkEventComments.Location = new Point(462, 493);
            this.checkEventComments.Name = "checkEventComments";
            this.checkEventComments.Size = new Size(97, 20);
            this.checkEventComments.TabIndex = 33;
            this.checkEventComments.Text = "Comments :";
            this.checkEventComments.UseVisualStyleBackColor = true;
            // 
            // textEventComments
            // 
            this.textEventComments.BackColor = Color.White;
            this.textEventComments.BorderStyle = BorderStyle.FixedSingle;
            this.textEventComments.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventComments.Location = new Point(462, 519);
            this.textEventComments.Name = "textEventComments";
            this.textEventComments.ReadOnly = true;
            this.textEventComments.Size = new Size(324, 98);
            this.textEventComments.TabIndex = 34;
            this.textEventComments.Text = "";
            // 
            // textEventPressure
            // 
            this.textEventPressure.BackColor = Color.White;
            this.textEventPressure.BorderStyle = BorderStyle.None;
            this.textEventPressure.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventPressure.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventPressure.Location = new Point(606, 213);
            this.textEventPressure.Name = "textEventPressure";
            this.textEventPressure.ReadOnly = true;
            this.textEventPressure.Size = new Size(180, 16);
            this.textEventPressure.TabIndex = 13;
            // 
            // textEventRTD
            // 
            this.textEventRTD.BackColor = Color.White;
            this.textEventRTD.BorderStyle = BorderStyle.None;
            this.textEventRTD.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventRTD.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventRTD.Location = new Point(606, 266);
            this.textEventRTD.Name = "textEventRTD";
            this.textEventRTD.ReadOnly = true;
            this.textEventRTD.Size = new Size(180, 16);
            this.textEventRTD.TabIndex = 17;
            // 
            // checkEventGradStop
            // 
            this.checkEventGradStop.AutoSize = true;
            this.checkEventGradStop.Enabled = false;
            this.checkEventGradStop.ForeColor = Color.FromArgb(180, 0, 0);
            this.checkEventGradStop.Location = new Point(462, 136);
            this.checkEventGradStop.Name = "checkEventGradStop";
            this.checkEventGradStop.Size = new Size(111, 20);
            this.checkEventGradStop.TabIndex = 6;
            this.checkEventGradStop.Text = "Gradient Stop?";
            this.checkEventGradStop.UseVisualStyleBackColor = true;
            // 
            // checkEventRTD
            // 
            this.checkEventRTD.AutoSize = true;
            this.checkEventRTD.Enabled = false;
            this.checkEventRTD.Location = new Point(462, 265);
            this.checkEventRTD.Name = "checkEventRTD";
            this.checkEventRTD.Size = new Size(123, 20);
            this.checkEventRTD.TabIndex = 16;
            this.checkEventRTD.Text = "RTD Temp. (C) :";
            this.checkEventRTD.UseVisualStyleBackColor = true;
            // 
            // checkEventTemperature
            // 
            this.checkEventTemperature.AutoSize = true;
            this.checkEventTemperature.Enabled = false;
            this.checkEventTemperature.Location = new Point(462, 239);
            this.checkEventTemperature.Name = "checkEventTemperature";
            this.checkEventTemperature.Size = new Size(133, 20);
            this.checkEventTemperature.TabIndex = 14;
            this.checkEventTemperature.Text = "Temperature (C) :";
            this.checkEventTemperature.UseVisualStyleBackColor = true;
            // 
            // textEventTemperature
            // 
            this.textEventTemperature.BackColor = Color.White;
            this.textEventTemperature.BorderStyle = BorderStyle.None;
            this.textEventTemperature.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventTemperature.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventTemperature.Location = new Point(606, 240);
            this.textEventTemperature.Name = "textEventTemperature";
            this.textEventTemperature.ReadOnly = true;
            this.textEventTemperature.Size = new Size(180, 16);
            this.textEventTemperature.TabIndex = 15;
            // 
            // checkEventDateTime
            // 
            this.checkEventDateTime.AutoSize = true;
            this.checkEventDateTime.Enabled = false;
            this.checkEventDateTime.Location = new Point(462, 187);
            this.checkEventDateTime.Name = "checkEventDateTime";
            this.checkEventDateTime.Size = new Size(95, 20);
            this.checkEventDateTime.TabIndex = 10;
            this.checkEventDateTime.Text = "Date Time :";
            this.checkEventDateTime.UseVisualStyleBackColor = true;
            // 
            // checkEventPressure
            // 
            this.checkEventPressure.AutoSize = true;
            this.checkEventPressure.Enabled = false;
            this.checkEventPressure.Location = new Point(462, 213);
            this.checkEventPressure.Name = "checkEventPressure";
            this.checkEventPressure.Size = new Size(138, 20);
            this.checkEventPressure.TabIndex = 12;
            this.checkEventPressure.Text = "Pressure (kPa(A)) :";
            this.checkEventPressure.UseVisualStyleBackColor = true;
            // 
            // checkEventName
            // 
            this.checkEventName.AutoSize = true;
            this.checkEventName.Enabled = false;
            this.checkEventName.Location = new Point(462, 161);
            this.checkEventName.Name = "checkEventName";
            this.checkEventName.Size = new Size(69, 20);
            this.checkEventName.TabIndex = 8;
            this.checkEventName.Text = "Name :";
            this.checkEventName.UseVisualStyleBackColor = true;
            // 
            // dateTimeEvent
            // 
            this.dateTimeEvent.CustomFormat = "dddd MMMM dd, yyyy  hh:mm:ss tt";
            this.dateTimeEvent.Enabled = false;
            this.dateTimeEvent.Format = DateTimePickerFormat.Custom;
            this.dateTimeEvent.Location = new Point(563, 184);
            this.dateTimeEvent.MaxDate = new DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dateTimeEvent.MinDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimeEvent.Name = "dateTimeEvent";
            this.dateTimeEvent.Size = new Size(223, 23);
            this.dateTimeEvent.TabIndex = 11;
            // 
            // textEventName
            // 
            this.textEventName.BackColor = Color.White;
            this.textEventName.BorderStyle = BorderStyle.None;
            this.textEventName.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textEventName.ForeColor = Color.FromArgb(180, 0, 0);
            this.textEventName.Location = new Point(537, 162);
            this.textEventName.Name = "textEventName";
            this.textEventName.ReadOnly = true;
            this.textEventName.Size = new Size(249, 16);
            this.textEventName.TabIndex = 9;
            // 
            // labelEventDetails
            // 
            this.labelEventDetails.AutoSize = true;
            this.labelEventDetails.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEventDetails.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelEventDetails.Location = new Point(457, 86);
            this.labelEventDetails.Name = "labelEventDetails";
            this.labelEventDetails.Size = new Size(95, 16);
            this.labelEventDetails.TabIndex = 103;
            this.labelEventDetails.Text = "Events details :";
            // 
            // labelEventInReport
            // 
            this.labelEventInReport.AutoSize = true;
            this.labelEventInReport.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEventInReport.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelEventInReport.Location = new Point(61, 139);
            this.labelEventInReport.Name = "labelEventInReport";
            this.labelEventInReport.Size = new Size(117, 16);
            this.labelEventInReport.TabIndex = 102;
            this.labelEventInReport.Text = "Event(s) in report :";
            // 
            // labelEventsPanel
            // 
            this.labelEventsPanel.AutoSize = true;
            this.labelEventsPanel.Font = new Font("Tahoma", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEventsPanel.ForeColor = Color.FromArgb(180, 0, 0);
            this.labelEventsPanel.Location = new Point(56, 18);
            this.labelEventsPanel.Name = "labelEventsPanel";
            this.labelEventsPanel.Size = new Size(109, 21);
            this.labelEventsPanel.TabIndex = 101;
            this.labelEventsPanel.Text = "Event Details";
            this.labelEventsPanel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelDelCancelEvent
            // 
            this.labelDelCancelEvent.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDelCancelEvent.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelDelCancelEvent.Location = new Point(192, 112);
            this.labelDelCancelEvent.Name = "labelDelCancelEvent";
            this.labelDelCancelEvent.Size = new Size(60, 15);
            this.labelDelCancelEvent.TabIndex = 100;
            this.labelDelCancelEvent.Text = "Delete";
            this.labelDelCancelEvent.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonDelCancelEvent
            // 
            this.buttonDelCancelEvent.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
            this.buttonDelCancelEvent.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDelCancelEvent.Cursor = Cursors.Hand;
            this.buttonDelCancelEvent.FlatAppearance.BorderColor = Color.Black;
            this.buttonDelCancelEvent.Location = new Point(192, 49);
            this.buttonDelCancelEvent.Name = "buttonDelCancelEvent";
            this.buttonDelCancelEvent.Size = new Size(60, 60);
            this.buttonDelCancelEvent.TabIndex = 2;
            this.buttonDelCancelEvent.UseVisualStyleBackColor = true;
            this.buttonDelCancelEvent.Click += new EventHandler(this.buttonDelCancelEvent_Click);
            // 
            // labelEditSaveEvent
            // 
            this.labelEditSaveEvent.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEditSaveEvent.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelEditSaveEvent.Location = new Point(126, 112);
            this.labelEditSaveEvent.Name = "labelEditSaveEvent";
            this.labelEditSaveEvent.Size = new Size(60, 15);
            this.labelEditSaveEvent.TabIndex = 99;
            this.labelEditSaveEvent.Text = "Edit";
            this.labelEditSaveEvent.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonEditSaveEvent
            // 
            this.buttonEditSaveEvent.BackgroundImage = Properties.Resources.Edit_RedOnWhite_512x512;
            this.buttonEditSaveEvent.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonEditSaveEvent.Cursor = Cursors.Hand;
            this.buttonEditSaveEvent.FlatAppearance.BorderColor = Color.Black;
            this.buttonEditSaveEvent.Location = new Point(126, 49);
            this.buttonEditSaveEvent.Name = "buttonEditSaveEvent";
            this.buttonEditSaveEvent.Size = new Size(60, 60);
            this.buttonEditSaveEvent.TabIndex = 1;
            this.buttonEditSaveEvent.UseVisualStyleBackColor = true;
            this.buttonEditSaveEvent.Click += new EventHandler(this.buttonEditSaveEvent_Click);
            // 
            // dataGridViewEvents
            // 
            this.dataGridViewEvents.AllowUserToAddRows = false;
            this.dataGridViewEvents.AllowUserToDeleteRows = false;
            this.dataGridViewEvents.AllowUserToResizeRows = false;
            this.dataGridViewEvents.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewEvents.BackgroundColor = Color.White;
            this.dataGridViewEvents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEvents.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvEventsColumnEventsuid,
            this.dgvEventsColumnFileTime,
            this.dgvEventsColumnDateTime,
            this.dgvEventsColumnName});
            this.dataGridViewEvents.GridColor = Color.FromArgb(64, 64, 64);
            this.dataGridViewEvents.Location = new Point(60, 158);
            this.dataGridViewEvents.MultiSelect = false;
            this.dataGridViewEvents.Name = "dataGridViewEvents";
            this.dataGridViewEvents.ReadOnly = true;
            this.dataGridViewEvents.RowHeadersVisible = false;
            this.dataGridViewEvents.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEvents.Size = new Size(355, 459);
            this.dataGridViewEvents.TabIndex = 3;
            this.dataGridViewEvents.SelectionChanged += new EventHandler(this.dataGridViewEvents_SelectionChanged);
            // 
            // dgvEventsColumnEventsuid
            // 
            this.dgvEventsColumnEventsuid.HeaderText = "UID";
            this.dgvEventsColumnEventsuid.Name = "dgvEventsColumnEventsuid";
            this.dgvEventsColumnEventsuid.ReadOnly = true;
            this.dgvEventsColumnEventsuid.Visible = false;
            // 
            // dgvEventsColumnFileTime
            // 
            this.dgvEventsColumnFileTime.HeaderText = "FileTime";
            this.dgvEventsColumnFileTime.Name = "dgvEventsColumnFileTime";
            this.dgvEventsColumnFileTime.ReadOnly = true;
            this.dgvEventsColumnFileTime.Visible = false;
            // 
            // dgvEventsColumnDateTime
            // 
            this.dgvEventsColumnDateTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvEventsColumnDateTime.HeaderText = "Date Time";
            this.dgvEventsColumnDateTime.Name = "dgvEventsColumnDateTime";
            this.dgvEventsColumnDateTime.ReadOnly = true;
            this.dgvEventsColumnDateTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvEventsColumnDateTime.Width = 73;
            // 
            // dgvEventsColumnName
            // 
            this.dgvEventsColumnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvEventsColumnName.HeaderText = "Event Name";
            this.dgvEventsColumnName.Name = "dgvEventsColumnName";
            this.dgvEventsColumnName.ReadOnly = true;
            this.dgvEventsColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // panelPrintReport
            // 
            this.panelPrintReport.Controls.Add(this.dataGridViewPDF);
            this.panelPrintReport.Controls.Add(this.checkMiniPlotPage);
            this.panelPrintReport.Controls.Add(this.textMiniDataPages);
            this.panelPrintReport.Controls.Add(this.checkMiniDataPages);
            this.panelPrintReport.Controls.Add(this.checkMiniTitlePage);
            this.panelPrintReport.Controls.Add(this.textMiniTitlePage);
            this.panelPrintReport.Controls.Add(this.axAcroPDF);
            this.panelPrintReport.Controls.Add(this.labelPDFMoveDown);
            this.panelPrintReport.Controls.Add(this.buttonPDFMoveDown);
            this.panelPrintReport.Controls.Add(this.labelAddPDF);
            this.panelPrintReport.Controls.Add(this.labelPDFMoveUp);
            this.panelPrintReport.Controls.Add(this.buttonAddPDF);
            this.panelPrintReport.Controls.Add(this.buttonPDFMoveUp);
            this.panelPrintReport.Controls.Add(this.labelPrintReport);
            this.panelPrintReport.Controls.Add(this.labelCreatePDF);
            this.panelPrintReport.Controls.Add(this.buttonCreatePDF);
            this.panelPrintReport.Dock = DockStyle.Fill;
            this.panelPrintReport.Location = new Point(0, 0);
            this.panelPrintReport.Name = "panelPrintReport";
            this.panelPrintReport.Size = new Size(811, 645);
            this.panelPrintReport.TabIndex = 75;
            this.panelPrintReport.Visible = false;
            // 
            // dataGridViewPDF
            // 
            this.dataGridViewPDF.AllowUserToAddRows = false;
            this.dataGridViewPDF.AllowUserToDeleteRows = false;
            this.dataGridViewPDF.AllowUserToResizeRows = false;
            this.dataGridViewPDF.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.dataGridViewPDF.BackgroundColor = Color.White;
            this.dataGridViewPDF.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDF.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvPDFColumnInclude,
            this.dgvPDFColumnPage,
            this.dgvPDFColumnName,
            this.dgvPDFColumnFileName});
            this.dataGridViewPDF.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewPDF.Location = new Point(60, 132);
            this.dataGridViewPDF.MultiSelect = false;
            this.dataGridViewPDF.Name = "dataGridViewPDF";
            this.dataGridViewPDF.RowHeadersVisible = false;
            this.dataGridViewPDF.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPDF.Size = new Size(296, 510);
            this.dataGridViewPDF.TabIndex = 117;
            this.dataGridViewPDF.Visible = false;
            this.dataGridViewPDF.SelectionChanged += new EventHandler(this.dataGridViewPDF_SelectionChanged);
            // 
            // dgvPDFColumnInclude
            // 
            this.dgvPDFColumnInclude.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dgvPDFColumnInclude.HeaderText = "Include";
            this.dgvPDFColumnInclude.Name = "dgvPDFColumnInclude";
            this.dgvPDFColumnInclude.Width = 55;
            // 
            // dgvPDFColumnPage
            // 
            this.dgvPDFColumnPage.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dgvPDFColumnPage.HeaderText = "Page # ";
            this.dgvPDFColumnPage.Name = "dgvPDFColumnPage";
            this.dgvPDFColumnPage.ReadOnly = true;
            this.dgvPDFColumnPage.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvPDFColumnPage.Width = 59;
            // 
            // dgvPDFColumnName
            // 
            this.dgvPDFColumnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvPDFColumnName.HeaderText = "Name";
            this.dgvPDFColumnName.Name = "dgvPDFColumnName";
            this.dgvPDFColumnName.ReadOnly = true;
            this.dgvPDFColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvPDFColumnFileName
            // 
            this.dgvPDFColumnFileName.HeaderText = "File Name";
            this.dgvPDFColumnFileName.Name = "dgvPDFColumnFileName";
            this.dgvPDFColumnFileName.ReadOnly = true;
            this.dgvPDFColumnFileName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvPDFColumnFileName.Visible = false;
            // 
            // checkMiniPlotPage
            // 
            this.checkMiniPlotPage.AutoSize = true;
            this.checkMiniPlotPage.Checked = true;
            this.checkMiniPlotPage.CheckState = CheckState.Checked;
            this.checkMiniPlotPage.Location = new Point(61, 213);
            this.checkMiniPlotPage.Name = "checkMiniPlotPage";
            this.checkMiniPlotPage.Size = new Size(80, 20);
            this.checkMiniPlotPage.TabIndex = 129;
            this.checkMiniPlotPage.Text = "Plot Page";
            this.checkMiniPlotPage.UseVisualStyleBackColor = true;
            // 
            // textMiniDataPages
            // 
            this.textMiniDataPages.BackColor = Color.FromArgb(200, 200, 167);
            this.textMiniDataPages.BorderStyle = BorderStyle.None;
            this.textMiniDataPages.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textMiniDataPages.ForeColor = Color.FromArgb(180, 0, 0);
            this.textMiniDataPages.Location = new Point(177, 188);
            this.textMiniDataPages.Name = "textMiniDataPages";
            this.textMiniDataPages.Size = new Size(141, 16);
            this.textMiniDataPages.TabIndex = 128;
            this.textMiniDataPages.Text = "3";
            // 
            // checkMiniDataPages
            // 
            this.checkMiniDataPages.AutoSize = true;
            this.checkMiniDataPages.Checked = true;
            this.checkMiniDataPages.CheckState = CheckState.Checked;
            this.checkMiniDataPages.Location = new Point(61, 187);
            this.checkMiniDataPages.Name = "checkMiniDataPages";
            this.checkMiniDataPages.Size = new Size(110, 20);
            this.checkMiniDataPages.TabIndex = 127;
            this.checkMiniDataPages.Text = "Data Page(s) :";
            this.checkMiniDataPages.UseVisualStyleBackColor = true;
            // 
            // checkMiniTitlePage
            // 
            this.checkMiniTitlePage.AutoSize = true;
            this.checkMiniTitlePage.Checked = true;
            this.checkMiniTitlePage.CheckState = CheckState.Checked;
            this.checkMiniTitlePage.Location = new Point(61, 161);
            this.checkMiniTitlePage.Name = "checkMiniTitlePage";
            this.checkMiniTitlePage.Size = new Size(93, 20);
            this.checkMiniTitlePage.TabIndex = 125;
            this.checkMiniTitlePage.Text = "Title Page :";
            this.checkMiniTitlePage.UseVisualStyleBackColor = true;
            // 
            // textMiniTitlePage
            // 
            this.textMiniTitlePage.BackColor = Color.FromArgb(200, 200, 167);
            this.textMiniTitlePage.BorderStyle = BorderStyle.None;
            this.textMiniTitlePage.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textMiniTitlePage.ForeColor = Color.FromArgb(180, 0, 0);
            this.textMiniTitlePage.Location = new Point(177, 162);
            this.textMiniTitlePage.Name = "textMiniTitlePage";
            this.textMiniTitlePage.Size = new Size(141, 16);
            this.textMiniTitlePage.TabIndex = 126;
            // 
            // axAcroPDF
            // 
            this.axAcroPDF.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.axAcroPDF.Enabled = true;
            this.axAcroPDF.Location = new Point(362, 42);
            this.axAcroPDF.Name = "axAcroPDF";
            this.axAcroPDF.OcxState = ((AxHost.State)(resources.GetObject("axAcroPDF.OcxState")));
            this.axAcroPDF.Size = new Size(446, 600);
            this.axAcroPDF.TabIndex = 124;
            this.axAcroPDF.Visible = false;
            // 
            // labelPDFMoveDown
            // 
            this.labelPDFMoveDown.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPDFMoveDown.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelPDFMoveDown.Location = new Point(256, 112);
            this.labelPDFMoveDown.Name = "labelPDFMoveDown";
            this.labelPDFMoveDown.Size = new Size(66, 15);
            this.labelPDFMoveDown.TabIndex = 123;
            this.labelPDFMoveDown.Text = "Move Down";
            this.labelPDFMoveDown.TextAlign = ContentAlignment.TopCenter;
            this.labelPDFMoveDown.Visible = false;
            // 
            // buttonPDFMoveDown
            // 
            this.buttonPDFMoveDown.BackgroundImage = Properties.Resources.MoveDown_Red_512x512;
            this.buttonPDFMoveDown.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonPDFMoveDown.Cursor = Cursors.Hand;
            this.buttonPDFMoveDown.FlatAppearance.BorderColor = Color.Black;
            this.buttonPDFMoveDown.Location = new Point(258, 49);
            this.buttonPDFMoveDown.Name = "buttonPDFMoveDown";
            this.buttonPDFMoveDown.Size = new Size(60, 60);
            this.buttonPDFMoveDown.TabIndex = 122;
            this.buttonPDFMoveDown.UseVisualStyleBackColor = true;
            this.buttonPDFMoveDown.Visible = false;
            this.buttonPDFMoveDown.Click += new EventHandler(this.buttonPDFMoveDown_Click);
            // 
            // labelAddPDF
            // 
            this.labelAddPDF.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAddPDF.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelAddPDF.Location = new Point(125, 112);
            this.labelAddPDF.Name = "labelAddPDF";
            this.labelAddPDF.Size = new Size(62, 15);
            this.labelAddPDF.TabIndex = 116;
            this.labelAddPDF.Text = "Add PDF";
            this.labelAddPDF.TextAlign = ContentAlignment.TopCenter;
            this.labelAddPDF.Visible = false;
            // 
            // labelPDFMoveUp
            // 
            this.labelPDFMoveUp.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPDFMoveUp.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelPDFMoveUp.Location = new Point(194, 112);
            this.labelPDFMoveUp.Name = "labelPDFMoveUp";
            this.labelPDFMoveUp.Size = new Size(58, 15);
            this.labelPDFMoveUp.TabIndex = 121;
            this.labelPDFMoveUp.Text = "Move Up";
            this.labelPDFMoveUp.TextAlign = ContentAlignment.TopCenter;
            this.labelPDFMoveUp.Visible = false;
            // 
            // buttonAddPDF
            // 
            this.buttonAddPDF.BackgroundImage = ((Image)(resources.GetObject("buttonAddPDF.BackgroundImage")));
            this.buttonAddPDF.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonAddPDF.Cursor = Cursors.Hand;
            this.buttonAddPDF.FlatAppearance.BorderColor = Color.Black;
            this.buttonAddPDF.Location = new Point(126, 49);
            this.buttonAddPDF.Name = "buttonAddPDF";
            this.buttonAddPDF.Size = new Size(60, 60);
            this.buttonAddPDF.TabIndex = 115;
            this.buttonAddPDF.UseVisualStyleBackColor = true;
            this.buttonAddPDF.Visible = false;
            this.buttonAddPDF.Click += new EventHandler(this.buttonAddPDF_Click);
            // 
            // buttonPDFMoveUp
            // 
            this.buttonPDFMoveUp.BackgroundImage = Properties.Resources.MoveUp_Red_512x512;
            this.buttonPDFMoveUp.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonPDFMoveUp.Cursor = Cursors.Hand;
            this.buttonPDFMoveUp.FlatAppearance.BorderColor = Color.Black;
            this.buttonPDFMoveUp.Location = new Point(192, 49);
            this.buttonPDFMoveUp.Name = "buttonPDFMoveUp";
            this.buttonPDFMoveUp.Size = new Size(60, 60);
            this.buttonPDFMoveUp.TabIndex = 118;
            this.buttonPDFMoveUp.UseVisualStyleBackColor = true;
            this.buttonPDFMoveUp.Visible = false;
            this.buttonPDFMoveUp.Click += new EventHandler(this.buttonPDFMoveUp_Click);
            // 
            // labelPrintReport
            // 
            this.labelPrintReport.AutoSize = true;
            this.labelPrintReport.Font = new Font("Tahoma", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPrintReport.ForeColor = Color.FromArgb(180, 0, 0);
            this.labelPrintReport.Location = new Point(56, 18);
            this.labelPrintReport.Name = "labelPrintReport";
            this.labelPrintReport.Size = new Size(97, 21);
            this.labelPrintReport.TabIndex = 108;
            this.labelPrintReport.Text = "PDF Details";
            this.labelPrintReport.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelCreatePDF
            // 
            this.labelCreatePDF.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCreatePDF.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelCreatePDF.Location = new Point(59, 112);
            this.labelCreatePDF.Name = "labelCreatePDF";
            this.labelCreatePDF.Size = new Size(62, 15);
            this.labelCreatePDF.TabIndex = 107;
            this.labelCreatePDF.Text = "Create PDF";
            this.labelCreatePDF.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonCreatePDF
            // 
            this.buttonCreatePDF.BackgroundImage = Properties.Resources.PDF_Red_512x512;
            this.buttonCreatePDF.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonCreatePDF.Cursor = Cursors.Hand;
            this.buttonCreatePDF.FlatAppearance.BorderColor = Color.Black;
            this.buttonCreatePDF.Location = new Point(60, 49);
            this.buttonCreatePDF.Name = "buttonCreatePDF";
            this.buttonCreatePDF.Size = new Size(60, 60);
            this.buttonCreatePDF.TabIndex = 106;
            this.buttonCreatePDF.UseVisualStyleBackColor = true;
            this.buttonCreatePDF.Click += new EventHandler(this.buttonCreatePDF_Click);
            // 
            // panelDepth
            // 
            this.panelDepth.Controls.Add(this.labelDepthDelete);
            this.panelDepth.Controls.Add(this.buttonDepthDelete);
            this.panelDepth.Controls.Add(this.dataGridViewDepth);
            this.panelDepth.Controls.Add(this.labelPlotDepth);
            this.panelDepth.Controls.Add(this.buttonPlotDepth);
            this.panelDepth.Controls.Add(this.richTextBoxDepthPreview);
            this.panelDepth.Controls.Add(this.labelDepthPreview);
            this.panelDepth.Controls.Add(this.labelDepthListLabel);
            this.panelDepth.Controls.Add(this.labelAddDepthToPlot);
            this.panelDepth.Dock = DockStyle.Fill;
            this.panelDepth.Location = new Point(0, 0);
            this.panelDepth.Name = "panelDepth";
            this.panelDepth.Size = new Size(811, 645);
            this.panelDepth.TabIndex = 74;
            this.panelDepth.Visible = false;
            // 
            // labelDepthDelete
            // 
            this.labelDepthDelete.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelDepthDelete.Location = new Point(126, 112);
            this.labelDepthDelete.Name = "labelDepthDelete";
            this.labelDepthDelete.Size = new Size(60, 15);
            this.labelDepthDelete.TabIndex = 91;
            this.labelDepthDelete.Text = "Delete";
            this.labelDepthDelete.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonDepthDelete
            // 
            this.buttonDepthDelete.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
            this.buttonDepthDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDepthDelete.Cursor = Cursors.Hand;
            this.buttonDepthDelete.FlatAppearance.BorderColor = Color.Black;
            this.buttonDepthDelete.Location = new Point(126, 49);
            this.buttonDepthDelete.Name = "buttonDepthDelete";
            this.buttonDepthDelete.Size = new Size(60, 60);
            this.buttonDepthDelete.TabIndex = 1;
            this.buttonDepthDelete.UseVisualStyleBackColor = true;
            this.buttonDepthDelete.Click += new EventHandler(this.buttonDepthDelete_Click);
            // 
            // dataGridViewDepth
            // 
            this.dataGridViewDepth.AllowUserToAddRows = false;
            this.dataGridViewDepth.AllowUserToDeleteRows = false;
            this.dataGridViewDepth.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDepth.BackgroundColor = Color.White;
            this.dataGridViewDepth.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridViewDepth.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDepth.Location = new Point(60, 156);
            this.dataGridViewDepth.Name = "dataGridViewDepth";
            this.dataGridViewDepth.ReadOnly = true;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.ForeColor = Color.FromArgb(180, 0, 0);
            this.dataGridViewDepth.RowsDefaultCellStyle = cellStyle;
            this.dataGridViewDepth.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDepth.Size = new Size(296, 186);
            this.dataGridViewDepth.TabIndex = 2;
            this.dataGridViewDepth.SelectionChanged += new EventHandler(this.dataGridViewDepth_SelectionChanged);
            // 
            // labelPlotDepth
            // 
            this.labelPlotDepth.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelPlotDepth.Location = new Point(60, 112);
            this.labelPlotDepth.Name = "labelPlotDepth";
            this.labelPlotDepth.Size = new Size(60, 15);
            this.labelPlotDepth.TabIndex = 88;
            this.labelPlotDepth.Text = "Plot";
            this.labelPlotDepth.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonPlotDepth
            // 
            this.buttonPlotDepth.BackgroundImage = Properties.Resources.Plot_RedOnWhite_512x512;
            this.buttonPlotDepth.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonPlotDepth.Cursor = Cursors.Hand;
            this.buttonPlotDepth.FlatAppearance.BorderColor = Color.Black;
            this.buttonPlotDepth.Location = new Point(60, 49);
            this.buttonPlotDepth.Name = "buttonPlotDepth";
            this.buttonPlotDepth.Size = new Size(60, 60);
            this.buttonPlotDepth.TabIndex = 0;
            this.buttonPlotDepth.UseVisualStyleBackColor = true;
            this.buttonPlotDepth.Click += new EventHandler(this.buttonPlotDepth_Click);
            // 
            // richTextBoxDepthPreview
            // 
            this.richTextBoxDepthPreview.BackColor = Color.White;
            this.richTextBoxDepthPreview.BorderStyle = BorderStyle.FixedSingle;
            this.richTextBoxDepthPreview.ForeColor = Color.FromArgb(64, 64, 64);
            this.richTextBoxDepthPreview.Location = new Point(60, 360);
            this.richTextBoxDepthPreview.Name = "richTextBoxDepthPreview";
            this.richTextBoxDepthPreview.ReadOnly = true;
            this.richTextBoxDepthPreview.Size = new Size(296, 251);
            this.richTextBoxDepthPreview.TabIndex = 3;
            this.richTextBoxDepthPreview.Text = "";
            // 
            // labelDepthPreview
            // 
            this.labelDepthPreview.AutoSize = true;
            this.labelDepthPreview.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDepthPreview.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelDepthPreview.Location = new Point(57, 344);
            this.labelDepthPreview.Name = "labelDepthPreview";
            this.labelDepthPreview.Size = new Size(62, 16);
            this.labelDepthPreview.TabIndex = 85;
            this.labelDepthPreview.Text = "Preview :";
            // 
            // labelDepthListLabel
            // 
            this.labelDepthListLabel.AutoSize = true;
            this.labelDepthListLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDepthListLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelDepthListLabel.Location = new Point(57, 137);
            this.labelDepthListLabel.Name = "labelDepthListLabel";
            this.labelDepthListLabel.Size = new Size(136, 16);
            this.labelDepthListLabel.TabIndex = 82;
            this.labelDepthListLabel.Text = "Depth(s) in database :";
            // 
            // labelAddDepthToPlot
            // 
            this.labelAddDepthToPlot.AutoSize = true;
            this.labelAddDepthToPlot.Font = new Font("Tahoma", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAddDepthToPlot.ForeColor = Color.FromArgb(180, 0, 0);
            this.labelAddDepthToPlot.Location = new Point(56, 18);
            this.labelAddDepthToPlot.Name = "labelAddDepthToPlot";
            this.labelAddDepthToPlot.Size = new Size(187, 21);
            this.labelAddDepthToPlot.TabIndex = 80;
            this.labelAddDepthToPlot.Text = "Add Depth Data To Plot";
            this.labelAddDepthToPlot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelCustomMsgBox
            // 
            this.panelCustomMsgBox.Controls.Add(this.labelCustMsgBox);
            this.panelCustomMsgBox.Controls.Add(this.panelCustomMsgBoxButtons);
            this.panelCustomMsgBox.Dock = DockStyle.Fill;
            this.panelCustomMsgBox.Location = new Point(0, 0);
            this.panelCustomMsgBox.Name = "panelCustomMsgBox";
            this.panelCustomMsgBox.Size = new Size(811, 645);
            this.panelCustomMsgBox.TabIndex = 77;
            this.panelCustomMsgBox.Visible = false;
            // 
            // labelCustMsgBox
            // 
            this.labelCustMsgBox.AutoSize = true;
            this.labelCustMsgBox.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCustMsgBox.ForeColor = Color.Black;
            this.labelCustMsgBox.Location = new Point(30, 22);
            this.labelCustMsgBox.Name = "labelCustMsgBox";
            this.labelCustMsgBox.Size = new Size(65, 16);
            this.labelCustMsgBox.TabIndex = 1;
            this.labelCustMsgBox.Text = "Save Job?";
            // 
            // panelCustomMsgBoxButtons
            // 
            this.panelCustomMsgBoxButtons.BackColor = SystemColors.Control;
            this.panelCustomMsgBoxButtons.Controls.Add(this.buttonCustMsgCancel);
            this.panelCustomMsgBoxButtons.Controls.Add(this.buttonCustMsgOverwrite);
            this.panelCustomMsgBoxButtons.Controls.Add(this.buttonCustMsgSaveAs);
            this.panelCustomMsgBoxButtons.Dock = DockStyle.Bottom;
            this.panelCustomMsgBoxButtons.Location = new Point(0, 594);
            this.panelCustomMsgBoxButtons.Name = "panelCustomMsgBoxButtons";
            this.panelCustomMsgBoxButtons.Size = new Size(811, 51);
            this.panelCustomMsgBoxButtons.TabIndex = 0;
            // 
            // buttonCustMsgCancel
            // 
            this.buttonCustMsgCancel.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonCustMsgCancel.ForeColor = Color.Black;
            this.buttonCustMsgCancel.Location = new Point(195, 16);
            this.buttonCustMsgCancel.Name = "buttonCustMsgCancel";
            this.buttonCustMsgCancel.Size = new Size(75, 23);
            this.buttonCustMsgCancel.TabIndex = 2;
            this.buttonCustMsgCancel.Text = "Cancel";
            this.buttonCustMsgCancel.UseVisualStyleBackColor = true;
            this.buttonCustMsgCancel.Click += new EventHandler(this.buttonCustMsgCancel_Click);
            // 
            // buttonCustMsgOverwrite
            // 
            this.buttonCustMsgOverwrite.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonCustMsgOverwrite.ForeColor = Color.Black;
            this.buttonCustMsgOverwrite.Location = new Point(114, 16);
            this.buttonCustMsgOverwrite.Name = "buttonCustMsgOverwrite";
            this.buttonCustMsgOverwrite.Size = new Size(75, 23);
            this.buttonCustMsgOverwrite.TabIndex = 1;
            this.buttonCustMsgOverwrite.Text = "Overwrite";
            this.buttonCustMsgOverwrite.UseVisualStyleBackColor = true;
            this.buttonCustMsgOverwrite.Click += new EventHandler(this.buttonCustMsgOverwrite_Click);
            // 
            // buttonCustMsgSaveAs
            // 
            this.buttonCustMsgSaveAs.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonCustMsgSaveAs.ForeColor = Color.Black;
            this.buttonCustMsgSaveAs.Location = new Point(33, 16);
            this.buttonCustMsgSaveAs.Name = "buttonCustMsgSaveAs";
            this.buttonCustMsgSaveAs.Size = new Size(75, 23);
            this.buttonCustMsgSaveAs.TabIndex = 0;
            this.buttonCustMsgSaveAs.Text = "Save As";
            this.buttonCustMsgSaveAs.UseVisualStyleBackColor = true;
            this.buttonCustMsgSaveAs.Click += new EventHandler(this.buttonCustMsgSaveAs_Click);
            // 
            // panelSetupAxes
            // 
            this.panelSetupAxes.Controls.Add(this.labelSetupAxesNote);
            this.panelSetupAxes.Controls.Add(this.groupBoxSetupAxesTemp);
            this.panelSetupAxes.Controls.Add(this.groupBoxSetupAxesPress);
            this.panelSetupAxes.Controls.Add(this.groupBoxSetupAxesTime);
            this.panelSetupAxes.Controls.Add(this.labelSetupAxesCancel);
            this.panelSetupAxes.Controls.Add(this.buttonSetupAxesCancel);
            this.panelSetupAxes.Controls.Add(this.labelSetupAxesPlot);
            this.panelSetupAxes.Controls.Add(this.buttonSetupAxesPlot);
            this.panelSetupAxes.Controls.Add(this.labelSetupAxes);
            this.panelSetupAxes.Dock = DockStyle.Fill;
            this.panelSetupAxes.Location = new Point(0, 0);
            this.panelSetupAxes.Name = "panelSetupAxes";
            this.panelSetupAxes.Size = new Size(811, 645);
            this.panelSetupAxes.TabIndex = 78;
            this.panelSetupAxes.Visible = false;
            // 
            // labelSetupAxesNote
            // 
            this.labelSetupAxesNote.AutoSize = true;
            this.labelSetupAxesNote.Font = new Font("Tahoma", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesNote.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesNote.Location = new Point(63, 437);
            this.labelSetupAxesNote.Name = "labelSetupAxesNote";
            this.labelSetupAxesNote.Size = new Size(233, 16);
            this.labelSetupAxesNote.TabIndex = 138;
            this.labelSetupAxesNote.Text = "Note: Auto interval is represented by 0.";
            // 
            // groupBoxSetupAxesTemp
            // 
            this.groupBoxSetupAxesTemp.Controls.Add(this.textSetupAxesTempInt);
            this.groupBoxSetupAxesTemp.Controls.Add(this.labelSetupAxesTempInt);
            this.groupBoxSetupAxesTemp.Controls.Add(this.textSetupAxesTempMin);
            this.groupBoxSetupAxesTemp.Controls.Add(this.textSetupAxesTempMax);
            this.groupBoxSetupAxesTemp.Controls.Add(this.labelSetupAxesTempMax);
            this.groupBoxSetupAxesTemp.Controls.Add(this.labelSetupAxesTempMin);
            this.groupBoxSetupAxesTemp.Location = new Point(286, 291);
            this.groupBoxSetupAxesTemp.Name = "groupBoxSetupAxesTemp";
            this.groupBoxSetupAxesTemp.Size = new Size(210, 132);
            this.groupBoxSetupAxesTemp.TabIndex = 135;
            this.groupBoxSetupAxesTemp.TabStop = false;
            this.groupBoxSetupAxesTemp.Text = "Y-Axis (Temperature)";
            // 
            // textSetupAxesTempInt
            // 
            this.textSetupAxesTempInt.BackColor = Color.FromArgb(200, 200, 167);
            this.textSetupAxesTempInt.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textSetupAxesTempInt.ForeColor = Color.FromArgb(180, 0, 0);
            this.textSetupAxesTempInt.Location = new Point(95, 93);
            this.textSetupAxesTempInt.Name = "textSetupAxesTempInt";
            this.textSetupAxesTempInt.Size = new Size(97, 23);
            this.textSetupAxesTempInt.TabIndex = 143;
            this.textSetupAxesTempInt.Text = "0.0";
            // 
            // labelSetupAxesTempInt
            // 
            this.labelSetupAxesTempInt.AutoSize = true;
            this.labelSetupAxesTempInt.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesTempInt.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesTempInt.Location = new Point(22, 96);
            this.labelSetupAxesTempInt.Name = "labelSetupAxesTempInt";
            this.labelSetupAxesTempInt.Size = new Size(56, 16);
            this.labelSetupAxesTempInt.TabIndex = 141;
            this.labelSetupAxesTempInt.Text = "Interval:";
            // 
            // textSetupAxesTempMin
            // 
            this.textSetupAxesTempMin.BackColor = Color.FromArgb(200, 200, 167);
            this.textSetupAxesTempMin.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textSetupAxesTempMin.ForeColor = Color.FromArgb(180, 0, 0);
            this.textSetupAxesTempMin.Location = new Point(95, 35);
            this.textSetupAxesTempMin.Name = "textSetupAxesTempMin";
            this.textSetupAxesTempMin.Size = new Size(97, 23);
            this.textSetupAxesTempMin.TabIndex = 9;
            this.textSetupAxesTempMin.Text = "0.0";
            // 
            // textSetupAxesTempMax
            // 
            this.textSetupAxesTempMax.BackColor = Color.FromArgb(200, 200, 167);
            this.textSetupAxesTempMax.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textSetupAxesTempMax.ForeColor = Color.FromArgb(180, 0, 0);
            this.textSetupAxesTempMax.Location = new Point(95, 64);
            this.textSetupAxesTempMax.Name = "textSetupAxesTempMax";
            this.textSetupAxesTempMax.Size = new Size(97, 23);
            this.textSetupAxesTempMax.TabIndex = 10;
            this.textSetupAxesTempMax.Text = "0.0";
            // 
            // labelSetupAxesTempMax
            // 
            this.labelSetupAxesTempMax.AutoSize = true;
            this.labelSetupAxesTempMax.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesTempMax.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesTempMax.Location = new Point(21, 67);
            this.labelSetupAxesTempMax.Name = "labelSetupAxesTempMax";
            this.labelSetupAxesTempMax.Size = new Size(68, 16);
            this.labelSetupAxesTempMax.TabIndex = 135;
            this.labelSetupAxesTempMax.Text = "Maximum:";
            // 
            // labelSetupAxesTempMin
            // 
            this.labelSetupAxesTempMin.AutoSize = true;
            this.labelSetupAxesTempMin.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesTempMin.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesTempMin.Location = new Point(21, 38);
            this.labelSetupAxesTempMin.Name = "labelSetupAxesTempMin";
            this.labelSetupAxesTempMin.Size = new Size(65, 16);
            this.labelSetupAxesTempMin.TabIndex = 133;
            this.labelSetupAxesTempMin.Text = "Minimum:";
            // 
            // groupBoxSetupAxesPress
            // 
            this.groupBoxSetupAxesPress.Controls.Add(this.textSetupAxesPressMin);
            this.groupBoxSetupAxesPress.Controls.Add(this.textSetupAxesPressMax);
            this.groupBoxSetupAxesPress.Controls.Add(this.labelSetupAxesPressInt);
            this.groupBoxSetupAxesPress.Controls.Add(this.textSetupAxesPressInt);
            this.groupBoxSetupAxesPress.Controls.Add(this.labelSetupAxesPressMax);
            this.groupBoxSetupAxesPress.Controls.Add(this.labelSetupAxesPressMin);
            this.groupBoxSetupAxesPress.Location = new Point(60, 291);
            this.groupBoxSetupAxesPress.Name = "groupBoxSetupAxesPress";
            this.groupBoxSetupAxesPress.Size = new Size(210, 132);
            this.groupBoxSetupAxesPress.TabIndex = 134;
            this.groupBoxSetupAxesPress.TabStop = false;
            this.groupBoxSetupAxesPress.Text = "Y-Axis (Pressure)";
            // 
            // textSetupAxesPressMin
            // 
            this.textSetupAxesPressMin.BackColor = Color.FromArgb(200, 200, 167);
            this.textSetupAxesPressMin.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textSetupAxesPressMin.ForeColor = Color.FromArgb(180, 0, 0);
            this.textSetupAxesPressMin.Location = new Point(95, 35);
            this.textSetupAxesPressMin.Name = "textSetupAxesPressMin";
            this.textSetupAxesPressMin.Size = new Size(97, 23);
            this.textSetupAxesPressMin.TabIndex = 6;
            this.textSetupAxesPressMin.Text = "0.0";
            // 
            // textSetupAxesPressMax
            // 
            this.textSetupAxesPressMax.BackColor = Color.FromArgb(200, 200, 167);
            this.textSetupAxesPressMax.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textSetupAxesPressMax.ForeColor = Color.FromArgb(180, 0, 0);
            this.textSetupAxesPressMax.Location = new Point(95, 64);
            this.textSetupAxesPressMax.Name = "textSetupAxesPressMax";
            this.textSetupAxesPressMax.Size = new Size(97, 23);
            this.textSetupAxesPressMax.TabIndex = 7;
            this.textSetupAxesPressMax.Text = "0.0";
            // 
            // labelSetupAxesPressInt
            // 
            this.labelSetupAxesPressInt.AutoSize = true;
            this.labelSetupAxesPressInt.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesPressInt.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesPressInt.Location = new Point(22, 96);
            this.labelSetupAxesPressInt.Name = "labelSetupAxesPressInt";
            this.labelSetupAxesPressInt.Size = new Size(56, 16);
            this.labelSetupAxesPressInt.TabIndex = 137;
            this.labelSetupAxesPressInt.Text = "Interval:";
            // 
            // textSetupAxesPressInt
            // 
            this.textSetupAxesPressInt.BackColor = Color.FromArgb(200, 200, 167);
            this.textSetupAxesPressInt.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textSetupAxesPressInt.ForeColor = Color.FromArgb(180, 0, 0);
            this.textSetupAxesPressInt.Location = new Point(95, 93);
            this.textSetupAxesPressInt.Name = "textSetupAxesPressInt";
            this.textSetupAxesPressInt.Size = new Size(97, 23);
            this.textSetupAxesPressInt.TabIndex = 8;
            this.textSetupAxesPressInt.Text = "0.0";
            // 
            // labelSetupAxesPressMax
            // 
            this.labelSetupAxesPressMax.AutoSize = true;
            this.labelSetupAxesPressMax.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesPressMax.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesPressMax.Location = new Point(21, 67);
            this.labelSetupAxesPressMax.Name = "labelSetupAxesPressMax";
            this.labelSetupAxesPressMax.Size = new Size(68, 16);
            this.labelSetupAxesPressMax.TabIndex = 135;
            this.labelSetupAxesPressMax.Text = "Maximum:";
            // 
            // labelSetupAxesPressMin
            // 
            this.labelSetupAxesPressMin.AutoSize = true;
            this.labelSetupAxesPressMin.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesPressMin.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesPressMin.Location = new Point(21, 38);
            this.labelSetupAxesPressMin.Name = "labelSetupAxesPressMin";
            this.labelSetupAxesPressMin.Size = new Size(65, 16);
            this.labelSetupAxesPressMin.TabIndex = 133;
            this.labelSetupAxesPressMin.Text = "Minimum:";
            // 
            // groupBoxSetupAxesTime
            // 
            this.groupBoxSetupAxesTime.Controls.Add(this.comboSetupAxesTimeInterval);
            this.groupBoxSetupAxesTime.Controls.Add(this.labelSetupAxesTimeInterval);
            this.groupBoxSetupAxesTime.Controls.Add(this.textSetupAxesTimeInterval);
            this.groupBoxSetupAxesTime.Controls.Add(this.labelSetupAxesTimeMax);
            this.groupBoxSetupAxesTime.Controls.Add(this.dateTimeSetupAxesTimeMax);
            this.groupBoxSetupAxesTime.Controls.Add(this.labelSetupAxesTimeMin);
            this.groupBoxSetupAxesTime.Controls.Add(this.dateTimeSetupAxesTimeMin);
            this.groupBoxSetupAxesTime.Location = new Point(60, 153);
            this.groupBoxSetupAxesTime.Name = "groupBoxSetupAxesTime";
            this.groupBoxSetupAxesTime.Size = new Size(436, 132);
            this.groupBoxSetupAxesTime.TabIndex = 133;
            this.groupBoxSetupAxesTime.TabStop = false;
            this.groupBoxSetupAxesTime.Text = "X-Axis (Time)";
            // 
            // comboSetupAxesTimeInterval
            // 
            this.comboSetupAxesTimeInterval.BackColor = Color.FromArgb(200, 200, 167);
            this.comboSetupAxesTimeInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSetupAxesTimeInterval.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboSetupAxesTimeInterval.ForeColor = Color.FromArgb(180, 0, 0);
            this.comboSetupAxesTimeInterval.Items.AddRange(new object[] {
            "Secs",
            "Mins",
            "Hours",
            "Days",
            "Months"});
            this.comboSetupAxesTimeInterval.Location = new Point(190, 90);
            this.comboSetupAxesTimeInterval.Name = "comboSetupAxesTimeInterval";
            this.comboSetupAxesTimeInterval.Size = new Size(76, 24);
            this.comboSetupAxesTimeInterval.TabIndex = 138;
            // 
            // labelSetupAxesTimeInterval
            // 
            this.labelSetupAxesTimeInterval.AutoSize = true;
            this.labelSetupAxesTimeInterval.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupAxesTimeInterval.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelSetupAxesTimeInterval.Location = new Point(22, 94);
            this.labelSetupAxesTimeInterval.Name = "labelSetupAxesTimeInterval";
        }
        #endregion
    }
}
