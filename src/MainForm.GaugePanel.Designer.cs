#region Using

using System;
using System.IO.Ports;
using System.Data.SQLite;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using InTheHand.Net.Sockets;
using System.Collections.Generic;
using System.Drawing;
using InTheHand.Net;

#endregion

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        #region For gauge config. display
        /// <summary>
        /// Builds the status, configuration and report controls; rate cells show whole seconds,
        /// duration cells three-decimal hours.
        /// </summary>
        private void InitializeComponentPart2( )
        {
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle( );
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle( );
            ComponentResourceManager resources = new ComponentResourceManager( typeof( MainForm ) );

            dgvVariableRate.CellEndEdit += new DataGridViewCellEventHandler( this.dgvVariableRate_CellEndEdit );
            dgvVariableRate.RowsRemoved += new DataGridViewRowsRemovedEventHandler( this.dgvVariableRate_RowsRemoved );
            dgvVariableRate.MouseDown += new MouseEventHandler( this.dgvVariableRate_MouseDown );

            // 
            // rate
            // 
            this.rate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle37.ForeColor = Color.Black;
            dataGridViewCellStyle37.Format = "N0";
            dataGridViewCellStyle37.NullValue = null;
            this.rate.DefaultCellStyle = dataGridViewCellStyle37;
            this.rate.HeaderText = "Rate(Sec)";
            this.rate.Name = "rate";
            this.rate.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // duration
            // 
            this.duration.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle38.ForeColor = Color.Black;
            dataGridViewCellStyle38.Format = "N3";
            dataGridViewCellStyle38.NullValue = null;
            this.duration.DefaultCellStyle = dataGridViewCellStyle38;
            this.duration.HeaderText = "Duration(Hrs)";
            this.duration.Name = "duration";
            this.duration.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextVariableRate
            // 
            this.contextVariableRate.Items.AddRange( new ToolStripItem[ ]
            {
                this.insertToolStripMenuItem,
                this.removeToolStripMenuItem,
                this.removeAllToolStripMenuItem
            } );
            this.contextVariableRate.Name = "var_grid_menu";
            this.contextVariableRate.Size = new Size( 133, 70 );
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new Size( 132, 22 );
            this.insertToolStripMenuItem.Text = "Insert";
            this.insertToolStripMenuItem.Click += new EventHandler( this.insertToolStripMenuItem_Click );
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new Size( 132, 22 );
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new EventHandler( this.removeToolStripMenuItem_Click );
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new Size( 132, 22 );
            this.removeAllToolStripMenuItem.Text = "Remove all";
            this.removeAllToolStripMenuItem.Click += new EventHandler( this.removeAllToolStripMenuItem_Click );

            // 
            // checkRTDEnable
            // 
            this.checkRTDEnable.AutoSize = true;
            this.checkRTDEnable.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.checkRTDEnable.Location = new Point( 174, 97 );
            this.checkRTDEnable.Name = "checkRTDEnable";
            this.checkRTDEnable.Size = new Size( 76, 20 );
            this.checkRTDEnable.TabIndex = 52;
            this.checkRTDEnable.Text = "Use RTD";
            this.checkRTDEnable.UseVisualStyleBackColor = true;
            this.checkRTDEnable.Visible = false;
            this.checkRTDEnable.CheckedChanged += new EventHandler( this.checkRTDEnable_CheckedChanged );

            // 
            // comboGaugeTempUnit
            // 
            this.comboGaugeTempUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboGaugeTempUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboGaugeTempUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboGaugeTempUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboGaugeTempUnit.Items.AddRange( new object[ ]
            {
                "°C",
                "°F",
                "K"
            } );
            this.comboGaugeTempUnit.Location = new Point( 174, 69 );
            this.comboGaugeTempUnit.Name = "comboGaugeTempUnit";
            this.comboGaugeTempUnit.Size = new Size( 157, 24 );
            this.comboGaugeTempUnit.TabIndex = 51;
            this.comboGaugeTempUnit.SelectedIndexChanged += new EventHandler( this.comboGaugeTempUnit_SelectedIndexChanged );
            // 
            // labelPressureTrigger
            // 
            this.labelPressureTrigger.AutoSize = true;
            this.labelPressureTrigger.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelPressureTrigger.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelPressureTrigger.Location = new Point( 3, 13 );
            this.labelPressureTrigger.Name = "labelPressureTrigger";
            this.labelPressureTrigger.Size = new Size( 151, 16 );
            this.labelPressureTrigger.TabIndex = 36;
            this.labelPressureTrigger.Text = "Pressure Trigger kPa(A):";
            // 
            // comboGaugePressUnit
            // 
            this.comboGaugePressUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboGaugePressUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboGaugePressUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboGaugePressUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboGaugePressUnit.Items.AddRange( new object[ ]
            {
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
                "kg/cm²(G)"
            } );
            this.comboGaugePressUnit.Location = new Point( 174, 39 );
            this.comboGaugePressUnit.Name = "comboGaugePressUnit";
            this.comboGaugePressUnit.Size = new Size( 157, 24 );
            this.comboGaugePressUnit.TabIndex = 50;
            this.comboGaugePressUnit.SelectedIndexChanged += new EventHandler( this.comboGaugePressUnit_SelectedIndexChanged );
            // 
            // textPressureTrigger
            // 
            this.textPressureTrigger.BackColor = Color.FromArgb( 200, 200, 167 );
            this.textPressureTrigger.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.textPressureTrigger.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.textPressureTrigger.Location = new Point( 175, 10 );
            this.textPressureTrigger.Name = "textPressureTrigger";
            this.textPressureTrigger.Size = new Size( 156, 23 );
            this.textPressureTrigger.TabIndex = 10;
            this.textPressureTrigger.Text = "30";
            this.textPressureTrigger.TextChanged += new EventHandler( this.textPressureTrigger_TextChanged );
            // 
            // labelPressureUnit
            // 
            this.labelPressureUnit.AutoSize = true;
            this.labelPressureUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelPressureUnit.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelPressureUnit.Location = new Point( 4, 43 );
            this.labelPressureUnit.Name = "labelPressureUnit";
            this.labelPressureUnit.Size = new Size( 89, 16 );
            this.labelPressureUnit.TabIndex = 41;
            this.labelPressureUnit.Text = "Pressure Unit:";
            // 
            // labelTemperatureUnit
            // 
            this.labelTemperatureUnit.AutoSize = true;
            this.labelTemperatureUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelTemperatureUnit.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelTemperatureUnit.Location = new Point( 3, 72 );
            this.labelTemperatureUnit.Name = "labelTemperatureUnit";
            this.labelTemperatureUnit.Size = new Size( 114, 16 );
            this.labelTemperatureUnit.TabIndex = 43;
            this.labelTemperatureUnit.Text = "Temperature Unit:";


            // 
            // labelDropFile
            // 
            this.labelDropFile.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelDropFile.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelDropFile.Location = new Point( 443, 544 );
            this.labelDropFile.Name = "labelDropFile";
            this.labelDropFile.Size = new Size( 287, 15 );
            this.labelDropFile.TabIndex = 12;
            this.labelDropFile.TextAlign = ContentAlignment.TopCenter;

            // 
            // labelSetup
            // 
            this.labelSetup.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelSetup.Location = new Point( 615, 112 );
            this.labelSetup.Name = "labelSetup";
            this.labelSetup.Size = new Size( 60, 14 );
            this.labelSetup.TabIndex = 47;
            this.labelSetup.Text = "Setup";
            this.labelSetup.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonSetup
            // 
            this.buttonSetup.BackgroundImage = Properties.Resources.SETUP_Red_512x512;
            this.buttonSetup.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonSetup.Cursor = Cursors.Hand;
            this.buttonSetup.FlatAppearance.BorderColor = Color.Black;
            this.buttonSetup.Location = new Point( 615, 49 );
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new Size( 60, 60 );
            this.buttonSetup.TabIndex = 48;
            this.buttonSetup.UseVisualStyleBackColor = true;
            this.buttonSetup.Click += new EventHandler( this.buttonSetup_Click );

            // 
            // panelSmartDrop
            // 
            this.panelSmartDrop.AllowDrop = true;
            this.panelSmartDrop.BackgroundImage = Properties.Resources.PELRIMEXLogo;
            this.panelSmartDrop.BackgroundImageLayout = ImageLayout.Zoom;
            this.panelSmartDrop.Location = new Point( 420, 452 );
            this.panelSmartDrop.Name = "panelSmartDrop";
            this.panelSmartDrop.Size = new Size( 325, 91 );
            this.panelSmartDrop.TabIndex = 46;
            this.toolTipMainForm.SetToolTip( this.panelSmartDrop, "Drop *.KC3, *.DAT,*.HEX file types here." );
            this.panelSmartDrop.DragDrop += new DragEventHandler( this.panelSmartDrop_DragDrop );
            this.panelSmartDrop.DragEnter += new DragEventHandler( this.panelSmartDrop_DragEnter );
            this.panelSmartDrop.DragLeave += new EventHandler( this.panelSmartDrop_DragLeave );
            // 
            // textFixedRate
            // 
            this.textFixedRate.BackColor = Color.FromArgb( 200, 200, 167 );
            this.textFixedRate.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.textFixedRate.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.textFixedRate.Location = new Point( 588, 144 );
            this.textFixedRate.Name = "textFixedRate";
            this.textFixedRate.Size = new Size( 158, 23 );
            this.textFixedRate.TabIndex = 8;
            this.textFixedRate.Text = "30";
            this.textFixedRate.TextChanged += new EventHandler( this.textFixedRate_TextChanged );
            // 
            // radioVariableRate
            // 
            this.radioVariableRate.AutoSize = true;
            this.radioVariableRate.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.radioVariableRate.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.radioVariableRate.Location = new Point( 417, 168 );
            this.radioVariableRate.Name = "radioVariableRate";
            this.radioVariableRate.Size = new Size( 103, 20 );
            this.radioVariableRate.TabIndex = 33;
            this.radioVariableRate.TabStop = true;
            this.radioVariableRate.Text = "Variable Rate";
            this.radioVariableRate.UseVisualStyleBackColor = true;
            this.radioVariableRate.CheckedChanged += new EventHandler( this.radioVariableRate_CheckedChanged );
            // 
            // radioFixedRate
            // 
            this.radioFixedRate.AutoSize = true;
            this.radioFixedRate.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.radioFixedRate.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.radioFixedRate.Location = new Point( 417, 142 );
            this.radioFixedRate.Name = "radioFixedRate";
            this.radioFixedRate.Size = new Size( 126, 20 );
            this.radioFixedRate.TabIndex = 7;
            this.radioFixedRate.TabStop = true;
            this.radioFixedRate.Text = "Fixed Rate (Sec):";
            this.radioFixedRate.UseVisualStyleBackColor = true;
            this.radioFixedRate.CheckedChanged += new EventHandler( this.radioFixedRate_CheckedChanged );
            // 
            // labelMemoryDays
            // 
            this.labelMemoryDays.AutoSize = true;
            this.labelMemoryDays.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelMemoryDays.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelMemoryDays.Location = new Point( 242, 348 );
            this.labelMemoryDays.Name = "labelMemoryDays";
            this.labelMemoryDays.Size = new Size( 29, 16 );
            this.labelMemoryDays.TabIndex = 31;
            this.labelMemoryDays.Text = "N/A";
            // 
            // labelBatteryDays
            // 
            this.labelBatteryDays.AutoSize = true;
            this.labelBatteryDays.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelBatteryDays.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelBatteryDays.Location = new Point( 242, 237 );
            this.labelBatteryDays.Name = "labelBatteryDays";
            this.labelBatteryDays.Size = new Size( 29, 16 );
            this.labelBatteryDays.TabIndex = 30;
            this.labelBatteryDays.Text = "N/A";
            // 
            // labelMemoryValue
            // 
            this.labelMemoryValue.AutoSize = true;
            this.labelMemoryValue.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelMemoryValue.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelMemoryValue.Location = new Point( 176, 348 );
            this.labelMemoryValue.Name = "labelMemoryValue";
            this.labelMemoryValue.Size = new Size( 29, 16 );
            this.labelMemoryValue.TabIndex = 0;
            this.labelMemoryValue.Text = "N/A";
            // 
            // labelBatteryValue
            // 
            this.labelBatteryValue.AutoSize = true;
            this.labelBatteryValue.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelBatteryValue.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelBatteryValue.Location = new Point( 176, 237 );
            this.labelBatteryValue.Name = "labelBatteryValue";
            this.labelBatteryValue.Size = new Size( 29, 16 );
            this.labelBatteryValue.TabIndex = 28;
            this.labelBatteryValue.Text = "N/A";
            // 
            // listGaugeData
            // 
            this.listGaugeData.ContextMenuStrip = this.contextGaugeData;
            this.listGaugeData.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.listGaugeData.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.listGaugeData.FormattingEnabled = true;
            this.listGaugeData.ItemHeight = 16;
            this.listGaugeData.Location = new Point( 58, 442 );
            this.listGaugeData.Name = "listGaugeData";
            this.listGaugeData.Size = new Size( 234, 116 );
            this.listGaugeData.Sorted = true;
            this.listGaugeData.TabIndex = 3;
            this.toolTipMainForm.SetToolTip( this.listGaugeData, "Right click to view options." );
            this.listGaugeData.SelectedIndexChanged += new EventHandler( this.listGaugeData_SelectedIndexChanged );
            this.listGaugeData.MouseDoubleClick += new MouseEventHandler( this.listGaugeData_MouseDoubleClick );
            this.listGaugeData.MouseDown += new MouseEventHandler( this.listGaugeData_MouseDown );
            // 
            // contextGaugeData
            // 
            this.contextGaugeData.Items.AddRange( new ToolStripItem[ ]
            {
                this.downloadToolStripMenuItem,
                this.deleteToolStripMenuItem,
                this.deleteAllToolStripMenuItem
            } );
            this.contextGaugeData.Name = "contextGaugeData";
            this.contextGaugeData.Size = new Size( 129, 70 );
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new Size( 128, 22 );
            this.downloadToolStripMenuItem.Text = "Download";
            this.downloadToolStripMenuItem.Click += new EventHandler( this.downloadToolStripMenuItem_Click );
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size( 128, 22 );
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler( this.deleteToolStripMenuItem_Click );
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new Size( 128, 22 );
            this.deleteAllToolStripMenuItem.Text = "Delete all";
            this.deleteAllToolStripMenuItem.Click += new EventHandler( this.deleteAllToolStripMenuItem_Click );
            // 
            // labelGaugeJobs
            // 
            this.labelGaugeJobs.AutoSize = true;
            this.labelGaugeJobs.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelGaugeJobs.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelGaugeJobs.Location = new Point( 54, 422 );
            this.labelGaugeJobs.Name = "labelGaugeJobs";
            this.labelGaugeJobs.Size = new Size( 101, 16 );
            this.labelGaugeJobs.TabIndex = 26;
            this.labelGaugeJobs.Text = "Job(s) in gauge:";
            // 
            // labelMemory
            // 
            this.labelMemory.AutoSize = true;
            this.labelMemory.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelMemory.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelMemory.Location = new Point( 54, 348 );
            this.labelMemory.Name = "labelMemory";
            this.labelMemory.Size = new Size( 91, 16 );
            this.labelMemory.TabIndex = 25;
            this.labelMemory.Text = "Memory Used:";
            // 
            // labelBattery
            // 
            this.labelBattery.AutoSize = true;
            this.labelBattery.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelBattery.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelBattery.Location = new Point( 53, 237 );
            this.labelBattery.Name = "labelBattery";
            this.labelBattery.Size = new Size( 86, 16 );
            this.labelBattery.TabIndex = 23;
            this.labelBattery.Text = "Battery Level:";
            // 
            // labelClockValue
            // 
            this.labelClockValue.AutoSize = true;
            this.labelClockValue.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelClockValue.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelClockValue.Location = new Point( 176, 213 );
            this.labelClockValue.Name = "labelClockValue";
            this.labelClockValue.Size = new Size( 29, 16 );
            this.labelClockValue.TabIndex = 22;
            this.labelClockValue.Text = "N/A";
            // 
            // labelTemperatureValue
            // 
            this.labelTemperatureValue.AutoSize = true;
            this.labelTemperatureValue.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelTemperatureValue.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelTemperatureValue.Location = new Point( 176, 167 );
            this.labelTemperatureValue.Name = "labelTemperatureValue";
            this.labelTemperatureValue.Size = new Size( 29, 16 );
            this.labelTemperatureValue.TabIndex = 20;
            this.labelTemperatureValue.Text = "N/A";
            // 
            // labelClock
            // 
            this.labelClock.AutoSize = true;
            this.labelClock.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelClock.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelClock.Location = new Point( 53, 213 );
            this.labelClock.Name = "labelClock";
            this.labelClock.Size = new Size( 83, 16 );
            this.labelClock.TabIndex = 19;
            this.labelClock.Text = "Gauge Clock:";
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelTemperature.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelTemperature.Location = new Point( 53, 167 );
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new Size( 88, 16 );
            this.labelTemperature.TabIndex = 17;
            this.labelTemperature.Text = "Temperature:";
            // 
             // labelPressureValue
            // 
            this.labelPressureValue.AutoSize = true;
            this.labelPressureValue.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelPressureValue.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelPressureValue.Location = new Point( 176, 144 );
            this.labelPressureValue.Name = "labelPressureValue";
            this.labelPressureValue.Size = new Size( 29, 16 );
            this.labelPressureValue.TabIndex = 16;
            this.labelPressureValue.Text = "N/A";
            // 
            // labelPressure
            // 
            this.labelPressure.AutoSize = true;
            this.labelPressure.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelPressure.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelPressure.Location = new Point( 53, 144 );
            this.labelPressure.Name = "labelPressure";
            this.labelPressure.Size = new Size( 63, 16 );
            this.labelPressure.TabIndex = 15;
            this.labelPressure.Text = "Pressure:";
            // 
            // labelEndJob
            // 
            this.labelEndJob.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelEndJob.Location = new Point( 553, 112 );
            this.labelEndJob.Name = "labelEndJob";
            this.labelEndJob.Size = new Size( 58, 14 );
            this.labelEndJob.TabIndex = 0;
            this.labelEndJob.Text = "End Job";
            this.labelEndJob.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelStartJob
            // 
            this.labelStartJob.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelStartJob.Location = new Point( 486, 112 );
            this.labelStartJob.Name = "labelStartJob";
            this.labelStartJob.Size = new Size( 59, 14 );
            this.labelStartJob.TabIndex = 13;
            this.labelStartJob.Text = "Start Job";
            this.labelStartJob.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelProgram
            // 
            this.labelProgram.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelProgram.Location = new Point( 419, 112 );
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.Size = new Size( 60, 14 );
            this.labelProgram.TabIndex = 12;
            this.labelProgram.Text = "Program";
            this.labelProgram.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelGaugeInfo
            // 
            this.labelGaugeInfo.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelGaugeInfo.Location = new Point( 192, 111 );
            this.labelGaugeInfo.Name = "labelGaugeInfo";
            this.labelGaugeInfo.Size = new Size( 65, 15 );
            this.labelGaugeInfo.TabIndex = 11;
            this.labelGaugeInfo.Text = "Gauge Info.";
            this.labelGaugeInfo.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelDeleteGaugeJob
            // 
            this.labelDeleteGaugeJob.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelDeleteGaugeJob.Location = new Point( 131, 111 );
            this.labelDeleteGaugeJob.Name = "labelDeleteGaugeJob";
            this.labelDeleteGaugeJob.Size = new Size( 54, 15 );
            this.labelDeleteGaugeJob.TabIndex = 10;
            this.labelDeleteGaugeJob.Text = "Delete";
            this.labelDeleteGaugeJob.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelRefresh
            // 
            this.labelRefresh.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelRefresh.Location = new Point( 61, 111 );
            this.labelRefresh.Name = "labelRefresh";
            this.labelRefresh.Size = new Size( 60, 15 );
            this.labelRefresh.TabIndex = 9;
            this.labelRefresh.Text = "Download";
            this.labelRefresh.TextAlign = ContentAlignment.TopCenter;
            //
            // buttonEndJob
            // 
            this.buttonEndJob.BackgroundImage = Properties.Resources.EndJob_RedOnWhite_512x512;
            this.buttonEndJob.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonEndJob.Cursor = Cursors.Hand;
            this.buttonEndJob.FlatAppearance.BorderColor = Color.Black;
            this.buttonEndJob.Location = new Point( 549, 49 );
            this.buttonEndJob.Name = "buttonEndJob";
            this.buttonEndJob.Size = new Size( 60, 60 );
            this.buttonEndJob.TabIndex = 6;
            this.buttonEndJob.UseVisualStyleBackColor = true;
            this.buttonEndJob.Click += new EventHandler( this.buttonEndJob_Click );
            // 
            // buttonStartJob
            // 
            this.buttonStartJob.BackgroundImage = Properties.Resources.StartJob_RedOnWhite_512x512;
            this.buttonStartJob.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonStartJob.Cursor = Cursors.Hand;
            this.buttonStartJob.FlatAppearance.BorderColor = Color.Black;
            this.buttonStartJob.Location = new Point( 483, 49 );
            this.buttonStartJob.Name = "buttonStartJob";
            this.buttonStartJob.Size = new Size( 60, 60 );
            this.buttonStartJob.TabIndex = 5;
            this.buttonStartJob.UseVisualStyleBackColor = true;
            this.buttonStartJob.Click += new EventHandler( this.buttonStartJob_Click );
            // 
            // buttonProgram
            // 
            this.buttonProgram.BackgroundImage = Properties.Resources.Print_RedOnWhite_512x512;
            this.buttonProgram.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonProgram.Cursor = Cursors.Hand;
            this.buttonProgram.FlatAppearance.BorderColor = Color.Black;
            this.buttonProgram.Location = new Point( 417, 49 );
            this.buttonProgram.Name = "buttonProgram";
            this.buttonProgram.Size = new Size( 60, 60 );
            this.buttonProgram.TabIndex = 4;
            this.buttonProgram.UseVisualStyleBackColor = true;
            this.buttonProgram.Click += new EventHandler( this.buttonProgram_Click );
            // 
            // buttonGaugeInfo
            // 
            this.buttonGaugeInfo.BackgroundImage = Properties.Resources.GaugeInfo_Red_512x512;
            this.buttonGaugeInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonGaugeInfo.Cursor = Cursors.Hand;
            this.buttonGaugeInfo.FlatAppearance.BorderColor = Color.Black;
            this.buttonGaugeInfo.Location = new Point( 192, 49 );
            this.buttonGaugeInfo.Name = "buttonGaugeInfo";
            this.buttonGaugeInfo.Size = new Size( 60, 60 );
            this.buttonGaugeInfo.TabIndex = 2;
            this.buttonGaugeInfo.UseVisualStyleBackColor = true;
            this.buttonGaugeInfo.Click += new EventHandler( this.buttonGaugeInfo_Click );
            // 
            // buttonDeleteJob
            // 
            this.buttonDeleteJob.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
            this.buttonDeleteJob.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDeleteJob.Cursor = Cursors.Hand;
            this.buttonDeleteJob.FlatAppearance.BorderColor = Color.Black;
            this.buttonDeleteJob.Location = new Point( 126, 49 );
            this.buttonDeleteJob.Name = "buttonDeleteJob";
            this.buttonDeleteJob.Size = new Size( 60, 60 );
            this.buttonDeleteJob.TabIndex = 1;
            this.buttonDeleteJob.UseVisualStyleBackColor = true;
            this.buttonDeleteJob.Click += new EventHandler( this.buttonDeleteJob_Click );
            // 
            // buttonDownloadJob
            // 
            this.buttonDownloadJob.BackgroundImage = Properties.Resources.Download_Red_512x512;
            this.buttonDownloadJob.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDownloadJob.Cursor = Cursors.Hand;
            this.buttonDownloadJob.FlatAppearance.BorderColor = Color.Black;
            this.buttonDownloadJob.Location = new Point( 60, 49 );
            this.buttonDownloadJob.Name = "buttonDownloadJob";
            this.buttonDownloadJob.Size = new Size( 60, 60 );
            this.buttonDownloadJob.TabIndex = 0;
            this.buttonDownloadJob.UseVisualStyleBackColor = true;
            this.buttonDownloadJob.Click += new EventHandler( this.buttonDownloadJob_Click );
            // 
            // labelConfiguration
            // 
            this.labelConfiguration.AutoSize = true;
            this.labelConfiguration.Font = new Font( "Tahoma", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelConfiguration.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelConfiguration.Location = new Point( 413, 18 );
            this.labelConfiguration.Name = "labelConfiguration";
            this.labelConfiguration.Size = new Size( 108, 21 );
            this.labelConfiguration.TabIndex = 2;
            this.labelConfiguration.Text = "Configuration";
            this.labelConfiguration.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new Font( "Tahoma", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelStatus.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.labelStatus.Location = new Point( 56, 18 );
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size( 57, 21 );
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Status";
            this.labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new Point( 0, 0 );
            this.shapeContainer1.Margin = new Padding( 0 );
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange( new Microsoft.VisualBasic.PowerPacks.Shape[ ]
            {
                this.shapeMemory,
                this.shapeBattery,
                this.shapeBattTop,
                this.shapeMemoryTotal,
                this.shapeBattTotal
            } );
            this.shapeContainer1.Size = new Size( 787, 561 );
            this.shapeContainer1.TabIndex = 24;
            this.shapeContainer1.TabStop = false;
            // 
            // shapeMemory
            // 
            this.shapeMemory.BackColor = Color.FromArgb( 200, 200, 167 );
            this.shapeMemory.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.shapeMemory.BorderColor = Color.FromArgb( 200, 200, 167 );
            this.shapeMemory.Location = new Point( 60, 371 );
            this.shapeMemory.Name = "shapeMemory";
            this.shapeMemory.Size = new Size( 187, 39 );
            // 
            // shapeBattery
            // 
            this.shapeBattery.BackColor = Color.FromArgb( 200, 200, 167 );
            this.shapeBattery.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.shapeBattery.BorderColor = Color.FromArgb( 200, 200, 167 );
            this.shapeBattery.Location = new Point( 60, 262 );
            this.shapeBattery.Name = "shapeBattery";
            this.shapeBattery.Size = new Size( 179, 74 );
            // 
            // shapeBattTop
            // 
            this.shapeBattTop.BackColor = Color.FromArgb( 64, 64, 64 );
            this.shapeBattTop.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.shapeBattTop.BorderColor = Color.FromArgb( 64, 64, 64 );
            this.shapeBattTop.Location = new Point( 287, 288 );
            this.shapeBattTop.Name = "shapeBattTop";
            this.shapeBattTop.Size = new Size( 5, 23 );
            // 
            // shapeMemoryTotal
            // 
            this.shapeMemoryTotal.BackColor = Color.FromArgb( 64, 64, 64 );
            this.shapeMemoryTotal.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.shapeMemoryTotal.BorderColor = Color.FromArgb( 64, 64, 64 );
            this.shapeMemoryTotal.Location = new Point( 57, 368 );
            this.shapeMemoryTotal.Name = "shapeMemoryTotal";
            this.shapeMemoryTotal.Size = new Size( 233, 45 );
            // 
            // shapeBattTotal
            // 
            this.shapeBattTotal.BackColor = Color.FromArgb( 64, 64, 64 );
            this.shapeBattTotal.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.shapeBattTotal.BorderColor = Color.FromArgb( 64, 64, 64 );
            this.shapeBattTotal.Location = new Point( 57, 259 );
            this.shapeBattTotal.Name = "shapeBattTotal";
            this.shapeBattTotal.Size = new Size( 226, 80 );

            // panelReport
            // 
            this.panelReport.Controls.Add( this.treeViewJobDB );
            this.panelReport.Controls.Add( this.buttonNewAddReport );
            this.panelReport.Controls.Add( this.labelFinalReport );
            this.panelReport.Controls.Add( this.buttonFinalReport );
            this.panelReport.Controls.Add( this.labelFinalDepthUnit );
            this.panelReport.Controls.Add( this.comboFinalDepthUnit );
            this.panelReport.Controls.Add( this.labelCopyRemoveReport );
            this.panelReport.Controls.Add( this.buttonCopyRemoveReport );
            this.panelReport.Controls.Add( this.labelPlotReport );
            this.panelReport.Controls.Add( this.buttonPlotReport );
            this.panelReport.Controls.Add( this.labelDeleteCancelReport );
            this.panelReport.Controls.Add( this.buttonDeleteCancelReport );
            this.panelReport.Controls.Add( this.labelEditSaveReport );
            this.panelReport.Controls.Add( this.buttonEditSaveReport );
            this.panelReport.Controls.Add( this.tabReportInfo );
            this.panelReport.Controls.Add( this.pictureSearchReportDB );
            this.panelReport.Controls.Add( this.textSearchReportDB );
            this.panelReport.Controls.Add( this.labelNewAddReport );
            this.panelReport.Controls.Add( this.labelReports );
            this.panelReport.Controls.Add( this.dataGridViewReport );
            this.panelReport.Dock = DockStyle.Fill;
            this.panelReport.Location = new Point( 0, 0 );
            this.panelReport.Name = "panelReport";
            this.panelReport.Size = new Size( 787, 561 );
            this.panelReport.TabIndex = 76;
            this.panelReport.Visible = false;
            // 
            // treeViewJobDB
            // 
            this.treeViewJobDB.Font = new Font( "Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.treeViewJobDB.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.treeViewJobDB.HideSelection = false;
            this.treeViewJobDB.HotTracking = true;
            this.treeViewJobDB.Location = new Point( 60, 133 );
            this.treeViewJobDB.Name = "treeViewJobDB";
            this.treeViewJobDB.ShowNodeToolTips = true;
            this.treeViewJobDB.Size = new Size( 299, 122 );
            this.treeViewJobDB.TabIndex = 157;
            this.treeViewJobDB.Visible = false;

            // 
            // buttonNewAddReport
            // 
            this.buttonNewAddReport.BackgroundImage = ( ( Image ) ( resources.GetObject( "buttonNewAddReport.BackgroundImage" ) ) );
            this.buttonNewAddReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonNewAddReport.Cursor = Cursors.Hand;
            this.buttonNewAddReport.FlatAppearance.BorderColor = Color.Black;
            this.buttonNewAddReport.Location = new Point( 60, 49 );
            this.buttonNewAddReport.Name = "buttonNewAddReport";
            this.buttonNewAddReport.Size = new Size( 60, 60 );
            this.buttonNewAddReport.TabIndex = 0;
            this.buttonNewAddReport.UseVisualStyleBackColor = true;
            this.buttonNewAddReport.Click += new EventHandler( this.buttonNewAddReport_Click );
            // 
            // labelFinalReport
            // 
            this.labelFinalReport.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelFinalReport.Location = new Point( 388, 112 );
            this.labelFinalReport.Name = "labelFinalReport";
            this.labelFinalReport.Size = new Size( 67, 15 );
            this.labelFinalReport.TabIndex = 163;
            this.labelFinalReport.Text = "Final Report";
            this.labelFinalReport.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonFinalReport
            // 
            this.buttonFinalReport.BackgroundImage = Properties.Resources.Report_Red_512x512;
            this.buttonFinalReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonFinalReport.Cursor = Cursors.Hand;
            this.buttonFinalReport.FlatAppearance.BorderColor = Color.Black;
            this.buttonFinalReport.Location = new Point( 390, 49 );
            this.buttonFinalReport.Name = "buttonFinalReport";
            this.buttonFinalReport.Size = new Size( 60, 60 );
            this.buttonFinalReport.TabIndex = 5;
            this.buttonFinalReport.UseVisualStyleBackColor = true;
            this.buttonFinalReport.Click += new EventHandler( this.buttonFinalReport_Click );
            // 
            // labelFinalDepthUnit
            // 
            this.labelFinalDepthUnit.AutoSize = true;
            this.labelFinalDepthUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelFinalDepthUnit.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelFinalDepthUnit.Location = new Point( 560, 133 );
            this.labelFinalDepthUnit.Name = "labelFinalDepthUnit";
            this.labelFinalDepthUnit.Size = new Size( 106, 16 );
            this.labelFinalDepthUnit.TabIndex = 161;
            this.labelFinalDepthUnit.Text = "Final Depth unit :";
            // 
            // comboFinalDepthUnit
            // 
            this.comboFinalDepthUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboFinalDepthUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFinalDepthUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboFinalDepthUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboFinalDepthUnit.FormattingEnabled = true;
            this.comboFinalDepthUnit.Items.AddRange( new object[ ]
            {
                "mKB",
                "mCF",
                "mGL",
                "ftKB",
                "ftCF",
                "ftGL"
            } );
            this.comboFinalDepthUnit.Location = new Point( 672, 129 );
            this.comboFinalDepthUnit.Name = "comboFinalDepthUnit";
            this.comboFinalDepthUnit.Size = new Size( 58, 24 );
            this.comboFinalDepthUnit.TabIndex = 9;
            this.comboFinalDepthUnit.SelectedIndexChanged += new EventHandler( this.comboFinalDepthUnit_SelectedIndexChanged );
            // 
            // labelCopyRemoveReport
            // 
            this.labelCopyRemoveReport.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelCopyRemoveReport.Location = new Point( 126, 112 );
            this.labelCopyRemoveReport.Name = "labelCopyRemoveReport";
            this.labelCopyRemoveReport.Size = new Size( 60, 15 );
            this.labelCopyRemoveReport.TabIndex = 159;
            this.labelCopyRemoveReport.Text = "Copy";
            this.labelCopyRemoveReport.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonCopyRemoveReport
            // 
            this.buttonCopyRemoveReport.BackgroundImage = Properties.Resources.CopyReport_Red_512x512;
            this.buttonCopyRemoveReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonCopyRemoveReport.Cursor = Cursors.Hand;
            this.buttonCopyRemoveReport.FlatAppearance.BorderColor = Color.Black;
            this.buttonCopyRemoveReport.Location = new Point( 126, 49 );
            this.buttonCopyRemoveReport.Name = "buttonCopyRemoveReport";
            this.buttonCopyRemoveReport.Size = new Size( 60, 60 );
            this.buttonCopyRemoveReport.TabIndex = 1;
            this.buttonCopyRemoveReport.UseVisualStyleBackColor = true;
            this.buttonCopyRemoveReport.Click += new EventHandler( this.buttonCopyRemoveReport_Click );
            // 
            // labelPlotReport
            // 
            this.labelPlotReport.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelPlotReport.Location = new Point( 324, 112 );
            this.labelPlotReport.Name = "labelPlotReport";
            this.labelPlotReport.Size = new Size( 60, 15 );
            this.labelPlotReport.TabIndex = 156;
            this.labelPlotReport.Text = "Plot";
            this.labelPlotReport.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonPlotReport
            // 
            this.buttonPlotReport.BackgroundImage = Properties.Resources.Plot_RedOnWhite_512x512;
            this.buttonPlotReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonPlotReport.Cursor = Cursors.Hand;
            this.buttonPlotReport.FlatAppearance.BorderColor = Color.Black;
            this.buttonPlotReport.Location = new Point( 324, 49 );
            this.buttonPlotReport.Name = "buttonPlotReport";
            this.buttonPlotReport.Size = new Size( 60, 60 );
            this.buttonPlotReport.TabIndex = 4;
            this.buttonPlotReport.UseVisualStyleBackColor = true;
            this.buttonPlotReport.Click += new EventHandler( this.buttonPlotReport_Click );
            // 
            // labelDeleteCancelReport
            // 
            this.labelDeleteCancelReport.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelDeleteCancelReport.Location = new Point( 258, 112 );
            this.labelDeleteCancelReport.Name = "labelDeleteCancelReport";
            this.labelDeleteCancelReport.Size = new Size( 60, 15 );
            this.labelDeleteCancelReport.TabIndex = 154;
            this.labelDeleteCancelReport.Text = "Delete";
            this.labelDeleteCancelReport.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonDeleteCancelReport
            // 
            this.buttonDeleteCancelReport.BackgroundImage = Properties.Resources.Delete_RedOnWhite_512x512;
            this.buttonDeleteCancelReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDeleteCancelReport.Cursor = Cursors.Hand;
            this.buttonDeleteCancelReport.FlatAppearance.BorderColor = Color.Black;
            this.buttonDeleteCancelReport.Location = new Point( 258, 49 );
            this.buttonDeleteCancelReport.Name = "buttonDeleteCancelReport";
            this.buttonDeleteCancelReport.Size = new Size( 60, 60 );
            this.buttonDeleteCancelReport.TabIndex = 3;
            this.buttonDeleteCancelReport.UseVisualStyleBackColor = true;
            this.buttonDeleteCancelReport.Click += new EventHandler( this.buttonDeleteCancelReport_Click );
            // 
            // labelEditSaveReport
            // 
            this.labelEditSaveReport.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelEditSaveReport.Location = new Point( 192, 112 );
            this.labelEditSaveReport.Name = "labelEditSaveReport";
            this.labelEditSaveReport.Size = new Size( 60, 15 );
            this.labelEditSaveReport.TabIndex = 152;
            this.labelEditSaveReport.Text = "Edit";
            this.labelEditSaveReport.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonEditSaveReport
            // 
            this.buttonEditSaveReport.BackgroundImage = Properties.Resources.Edit_RedOnWhite_512x512;
            this.buttonEditSaveReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonEditSaveReport.Cursor = Cursors.Hand;
            this.buttonEditSaveReport.FlatAppearance.BorderColor = Color.Black;
            this.buttonEditSaveReport.Location = new Point( 192, 49 );
            this.buttonEditSaveReport.Name = "buttonEditSaveReport";
            this.buttonEditSaveReport.Size = new Size( 60, 60 );
            this.buttonEditSaveReport.TabIndex = 2;
            this.buttonEditSaveReport.UseVisualStyleBackColor = true;
            this.buttonEditSaveReport.Click += new EventHandler( this.buttonEditSaveReport_Click );
            // 
            // tabReportInfo
            // 
            this.tabReportInfo.Controls.Add( this.tabPageWellInfo );
            this.tabReportInfo.Controls.Add( this.tabPageTestInfo );
            this.tabReportInfo.Controls.Add( this.tabPageProdInt );
            this.tabReportInfo.Controls.Add( this.tabPageGaugeInfo );
            this.tabReportInfo.Controls.Add( this.tabPageComments );
            this.tabReportInfo.Location = new Point( 60, 259 );
            this.tabReportInfo.Name = "tabReportInfo";
            this.tabReportInfo.SelectedIndex = 0;
            this.tabReportInfo.Size = new Size( 688, 298 );
            this.tabReportInfo.TabIndex = 8;
            // 
            // tabPageWellInfo
            // 
            this.tabPageWellInfo.Controls.Add( this.comboWellInnerCasingUnit );
            this.tabPageWellInfo.Controls.Add( this.labelWellCompanyName );
            this.tabPageWellInfo.Controls.Add( this.comboWellOuterTubingUnit );
            this.tabPageWellInfo.Controls.Add( this.textWellCompanyName );
            this.tabPageWellInfo.Controls.Add( this.comboWellInnerTubingUnit );
            this.tabPageWellInfo.Controls.Add( this.textWellCompanyAddress );
            this.tabPageWellInfo.Controls.Add( this.comboGLUnit );
            this.tabPageWellInfo.Controls.Add( this.labelWellCompanyAddress );
            this.tabPageWellInfo.Controls.Add( this.comboCFUnit );
            this.tabPageWellInfo.Controls.Add( this.textWellWellName );
            this.tabPageWellInfo.Controls.Add( this.comboKBUnit );
            this.tabPageWellInfo.Controls.Add( this.labelWellWellName );
            this.tabPageWellInfo.Controls.Add( this.labelWellInnerCasing );
            this.tabPageWellInfo.Controls.Add( this.textWellUWI );
            this.tabPageWellInfo.Controls.Add( this.textWellInnerCasing );
            this.tabPageWellInfo.Controls.Add( this.labelWellUWI );
            this.tabPageWellInfo.Controls.Add( this.labelWellOuterTubing );
            this.tabPageWellInfo.Controls.Add( this.textWellField );
            this.tabPageWellInfo.Controls.Add( this.textWellOuterTubing );
            this.tabPageWellInfo.Controls.Add( this.labelWellField );
            this.tabPageWellInfo.Controls.Add( this.labelWellInnerTubing );
            this.tabPageWellInfo.Controls.Add( this.textWellFormation );
            this.tabPageWellInfo.Controls.Add( this.textWellInnerTubing );
            this.tabPageWellInfo.Controls.Add( this.labelWellFormation );
            this.tabPageWellInfo.Controls.Add( this.labelWellGL );
            this.tabPageWellInfo.Controls.Add( this.textWellLicense );
            this.tabPageWellInfo.Controls.Add( this.textWellGL );
            this.tabPageWellInfo.Controls.Add( this.labelWellLicense );
            this.tabPageWellInfo.Controls.Add( this.labelWellCF );
            this.tabPageWellInfo.Controls.Add( this.labelWellType );
            this.tabPageWellInfo.Controls.Add( this.labelWellDrill );
            this.tabPageWellInfo.Controls.Add( this.labelWellStatus );
            this.tabPageWellInfo.Controls.Add( this.textWellCF );
            this.tabPageWellInfo.Controls.Add( this.comboWellStatus );
            this.tabPageWellInfo.Controls.Add( this.labelWellPacker );
            this.tabPageWellInfo.Controls.Add( this.comboWellType );
            this.tabPageWellInfo.Controls.Add( this.labelWellKB );
            this.tabPageWellInfo.Controls.Add( this.comboWellDrill );
            this.tabPageWellInfo.Controls.Add( this.labelWellFlow );
            this.tabPageWellInfo.Controls.Add( this.textWellKB );
            this.tabPageWellInfo.Controls.Add( this.comboWellPacker );
            this.tabPageWellInfo.Controls.Add( this.comboWellFlow );
            this.tabPageWellInfo.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.tabPageWellInfo.Location = new Point( 4, 22 );
            this.tabPageWellInfo.Name = "tabPageWellInfo";
            this.tabPageWellInfo.Padding = new Padding( 3 );
            this.tabPageWellInfo.Size = new Size( 680, 272 );
            this.tabPageWellInfo.TabIndex = 0;
            this.tabPageWellInfo.Text = "Well Information";
            this.tabPageWellInfo.UseVisualStyleBackColor = true;             
            // 
            // comboWellInnerCasingUnit
            // 
            this.comboWellInnerCasingUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboWellInnerCasingUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboWellInnerCasingUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboWellInnerCasingUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboWellInnerCasingUnit.FormattingEnabled = true;
            this.comboWellInnerCasingUnit.Items.AddRange( new object[ ]
            {
                "mm",
                "in"
            } );
            this.comboWellInnerCasingUnit.Location = new Point( 614, 192 );
            this.comboWellInnerCasingUnit.Name = "comboWellInnerCasingUnit";
            this.comboWellInnerCasingUnit.Size = new Size( 58, 24 );
            this.comboWellInnerCasingUnit.TabIndex = 20;
            // 
            // labelWellCompanyName
            // 
            this.labelWellCompanyName.AutoSize = true;
            this.labelWellCompanyName.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelWellCompanyName.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelWellCompanyName.Location = new Point( 9, 14 );
            this.labelWellCompanyName.Name = "labelWellCompanyName";
            this.labelWellCompanyName.Size = new Size( 107, 16 );
            this.labelWellCompanyName.TabIndex = 94;
            this.labelWellCompanyName.Text = "Company Name :";
            // 
            // comboWellOuterTubingUnit
            // 
            this.comboWellOuterTubingUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboWellOuterTubingUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboWellOuterTubingUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboWellOuterTubingUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboWellOuterTubingUnit.FormattingEnabled = true;
            this.comboWellOuterTubingUnit.Items.AddRange( new object[ ]
            {
                "mm",
                "in"
            } );
            this.comboWellOuterTubingUnit.Location = new Point( 614, 222 );
            this.comboWellOuterTubingUnit.Name = "comboWellOuterTubingUnit";
            this.comboWellOuterTubingUnit.Size = new Size( 58, 24 );
            this.comboWellOuterTubingUnit.TabIndex = 22;
            // 
            // textWellCompanyName
            // 
            this.textWellCompanyName.BackColor = Color.FromArgb( 200, 200, 167 );
            this.textWellCompanyName.BorderStyle = BorderStyle.None;
            this.textWellCompanyName.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.textWellCompanyName.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.textWellCompanyName.Location = new Point( 135, 14 );
            this.textWellCompanyName.Name = "textWellCompanyName";
            this.textWellCompanyName.Size = new Size( 177, 16 );
            this.textWellCompanyName.TabIndex = 0;
            // 
            // comboWellInnerTubingUnit
            // 
            this.comboWellInnerTubingUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboWellInnerTubingUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboWellInnerTubingUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboWellInnerTubingUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboWellInnerTubingUnit.FormattingEnabled = true;
            this.comboWellInnerTubingUnit.Items.AddRange( new object[ ]
            {
                "mm",
                "in"
            } );
            this.comboWellInnerTubingUnit.Location = new Point( 614, 162 );
            this.comboWellInnerTubingUnit.Name = "comboWellInnerTubingUnit";
            this.comboWellInnerTubingUnit.Size = new Size( 58, 24 );
            this.comboWellInnerTubingUnit.TabIndex = 18;
            // 
            // textWellCompanyAddress
            // 
            this.textWellCompanyAddress.BackColor = Color.FromArgb( 200, 200, 167 );
            this.textWellCompanyAddress.BorderStyle = BorderStyle.None;
            this.textWellCompanyAddress.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.textWellCompanyAddress.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.textWellCompanyAddress.Location = new Point( 135, 36 );
            this.textWellCompanyAddress.Name = "textWellCompanyAddress";
            this.textWellCompanyAddress.Size = new Size( 177, 16 );
            this.textWellCompanyAddress.TabIndex = 1;
            // 
            // comboGLUnit
            // 
            this.comboGLUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboGLUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboGLUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboGLUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboGLUnit.FormattingEnabled = true;
            this.comboGLUnit.Items.AddRange( new object[ ]
            {
                "m",
                "ft"
            } );
            this.comboGLUnit.Location = new Point( 254, 228 );
            this.comboGLUnit.Name = "comboGLUnit";
            this.comboGLUnit.Size = new Size( 58, 24 );
            this.comboGLUnit.TabIndex = 11;
            // 
            // labelWellCompanyAddress
            // 
            this.labelWellCompanyAddress.AutoSize = true;
            this.labelWellCompanyAddress.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelWellCompanyAddress.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelWellCompanyAddress.Location = new Point( 9, 36 );
            this.labelWellCompanyAddress.Name = "labelWellCompanyAddress";
            this.labelWellCompanyAddress.Size = new Size( 120, 16 );
            this.labelWellCompanyAddress.TabIndex = 96;
            this.labelWellCompanyAddress.Text = "Company Address :";
            // 
            // comboCFUnit
            // 
            this.comboCFUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboCFUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCFUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboCFUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboCFUnit.FormattingEnabled = true;
            this.comboCFUnit.Items.AddRange( new object[ ]
            {
                "m",
                "ft"
            } );
            this.comboCFUnit.Location = new Point( 254, 198 );
            this.comboCFUnit.Name = "comboCFUnit";
            this.comboCFUnit.Size = new Size( 58, 24 );
            this.comboCFUnit.TabIndex = 9;
            // 
            // textWellWellName
            // 
            this.textWellWellName.BackColor = Color.FromArgb( 200, 200, 167 );
            this.textWellWellName.BorderStyle = BorderStyle.None;
            this.textWellWellName.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.textWellWellName.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.textWellWellName.Location = new Point( 135, 58 );
            this.textWellWellName.Name = "textWellWellName";
            this.textWellWellName.Size = new Size( 177, 16 );
            this.textWellWellName.TabIndex = 2;
            // 
            // comboKBUnit
            // 
            this.comboKBUnit.BackColor = Color.FromArgb( 200, 200, 167 );
            this.comboKBUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboKBUnit.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.comboKBUnit.ForeColor = Color.FromArgb( 180, 0, 0 );
            this.comboKBUnit.FormattingEnabled = true;
            this.comboKBUnit.Items.AddRange( new object[ ]
            {
                "m",
                "ft"
            } );
            this.comboKBUnit.Location = new Point( 254, 168 );
            this.comboKBUnit.Name = "comboKBUnit";
            this.comboKBUnit.Size = new Size( 58, 24 );
            this.comboKBUnit.TabIndex = 7;
            // 
            // labelWellWellName
            // 
            this.labelWellWellName.AutoSize = true;
            this.labelWellWellName.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelWellWellName.ForeColor = Color.FromArgb( 64, 64, 64 );
            this.labelWellWellName.Location = new Point( 9, 58 );
            this.labelWellWellName.Name = "labelWellWellName";
            this.labelWellWellName.Size = new Size( 79, 16 );
            this.labelWellWellName.TabIndex = 98;
            this.labelWellWellName.Text = "Well Name :";
            // 
            // labelWellInnerCasing
            // 
            this.labelWellInnerCasing.AutoSize = true;
            this.labelWellInnerCasing.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelWellInnerCasing.ForeColor = Color.FromArgb( 64, 64, 64 );
        }
        #endregion
    }
}
