namespace Dashboard_Professional
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.serialPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.customConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.testModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.gaugeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardwareDiagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.instalScanCANToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sendBinM703ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.updateBinM703ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendSetupNonCANToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateSetupM703ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.picomaxUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSelectApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationPSGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeCOMGaugeRegisteredSelectedDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeSimulationGaugeNoContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceSimulationGaugeContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceSimulationINFINITEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceSimulationTESTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.reconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gaugeSimulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSelectCOM = new System.Windows.Forms.ToolStripMenuItem();
            this.comBluetoothMenuItemList = new System.Windows.Forms.ToolStripMenuItem();
            this.btTest = new System.Windows.Forms.ToolStripMenuItem();
            this.testSendRelayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testPRNDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testGYROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testSpeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testTACHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorBluetooth = new System.Windows.Forms.ToolStripSeparator();
            this.creditsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usernameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hasBeenBluetoothScanned = new System.Windows.Forms.ToolTip(this.components);
            this.additionalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.gaugeControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.odoTripModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeOdoTripToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSyncHighLightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSyncUIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odometerTripModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odometerSwitchSignalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleTripSwitchSignalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dualTripSwitchSignalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backlightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gaugeControlPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eWIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.t2GDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kOSDashboardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kC3EURDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kC3BAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kC3OldAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kC3NewAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aTServletMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.applicationKOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationKC3EUROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationKC3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationKC3BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationT2GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.t6GSpeedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.t6ETSpeedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.t6ESSpeedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.t6WSOSpeedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.t6RPMGaugeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kC3DashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothRegisteredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFwVerisonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeUsernameBTDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PSG3BluetoothAutoSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorRegisteredDevices = new System.Windows.Forms.ToolStripSeparator();
            this.btNotFoundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "Open Backup Data";
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 1200000;
            this.serialPort1.PortName = "COM16";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.viewMenu,
            this.toolsMenu,
            this.bluetoothMenu,
            this.additionalMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(819, 45);
            this.menuStrip1.TabIndex = 18;
            // 
            // fileMenu
            // 
            this.fileMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.deleteAllToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileMenu.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(62, 41);
            this.fileMenu.Text = "File";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(273, 32);
            this.deleteToolStripMenuItem.Text = "Clear DTCs";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(273, 32);
            this.deleteAllToolStripMenuItem.Text = "Clear DTCs and Trip";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(273, 32);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingToolStripMenuItem,
            this.toolStripSeparator4});
            this.editMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.editMenu.Name = "editMenu";
            this.editMenu.ShowShortcutKeys = false;
            this.editMenu.Size = new System.Drawing.Size(53, 41);
            this.editMenu.Text = "Edit";
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator9,
            this.serialPortToolStripMenuItem,
            this.toolStripSeparator10,
            this.customConfigurationToolStripMenuItem});
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(131, 32);
            this.settingToolStripMenuItem.Text = "Setting";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(117, 6);
            // 
            // serialPortToolStripMenuItem
            // 
            this.serialPortToolStripMenuItem.Name = "serialPortToolStripMenuItem";
            this.serialPortToolStripMenuItem.Size = new System.Drawing.Size(187, 32);
            this.serialPortToolStripMenuItem.Text = "Min Baudrate";
            this.serialPortToolStripMenuItem.Click += new System.EventHandler(this.serialPortToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(117, 6);
            // 
            // customConfigurationToolStripMenuItem
            // 
            this.customConfigurationToolStripMenuItem.Name = "customConfigurationToolStripMenuItem";
            this.customConfigurationToolStripMenuItem.Size = new System.Drawing.Size(187, 32);
            this.customConfigurationToolStripMenuItem.Text = "PSG Setup";
            this.customConfigurationToolStripMenuItem.Click += new System.EventHandler(this.customConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(128, 6);
            // 
            // testModeToolStripMenuItem
            // 
            this.testModeToolStripMenuItem.Name = "testModeToolStripMenuItem";
            this.testModeToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.testModeToolStripMenuItem.Text = "Test Mode";
            this.testModeToolStripMenuItem.CheckedChanged += new System.EventHandler(this.testModeToolStripMenuItem_CheckedChanged);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gaugeToolStripMenuItem,
            this.hardwareDiagnosticsToolStripMenuItem});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.ShowShortcutKeys = false;
            this.viewMenu.Size = new System.Drawing.Size(61, 41);
            this.viewMenu.Text = "View";
            // 
            // gaugeToolStripMenuItem
            // 
            this.gaugeToolStripMenuItem.Name = "gaugeToolStripMenuItem";
            this.gaugeToolStripMenuItem.Size = new System.Drawing.Size(273, 32);
            this.gaugeToolStripMenuItem.Text = "Gauge";
            this.gaugeToolStripMenuItem.Click += new System.EventHandler(this.gaugeToolStripMenuItem_Click);
            // 
            // hardwareDiagnosticsToolStripMenuItem
            // 
            this.hardwareDiagnosticsToolStripMenuItem.Name = "hardwareDiagnosticsToolStripMenuItem";
            this.hardwareDiagnosticsToolStripMenuItem.Size = new System.Drawing.Size(273, 32);
            this.hardwareDiagnosticsToolStripMenuItem.Text = "Hardware Diagnostics";
            this.hardwareDiagnosticsToolStripMenuItem.Click += new System.EventHandler(this.hardwareDiagnosticsToolStripMenuItem_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instalScanCANToolStripMenuItem,
            this.toolStripSeparator3,
            this.sendBinM703ToolStripMenuItem,
            this.toolStripSeparator8,
            this.updateBinM703ToolStripMenuItem,
            this.sendSetupNonCANToolStripMenuItem,
            this.updateSetupM703ToolStripMenuItem,
            this.toolStripSeparator7,
            this.picomaxUpgradeToolStripMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.ShowShortcutKeys = false;
            this.toolsMenu.Size = new System.Drawing.Size(68, 41);
            this.toolsMenu.Text = "Tools";
            // 
            // instalScanCANToolStripMenuItem
            // 
            this.instalScanCANToolStripMenuItem.Name = "instalScanCANToolStripMenuItem";
            this.instalScanCANToolStripMenuItem.Size = new System.Drawing.Size(355, 32);
            this.instalScanCANToolStripMenuItem.Text = "Instal ScanCAN";
            this.instalScanCANToolStripMenuItem.Visible = false;
            this.instalScanCANToolStripMenuItem.Click += new System.EventHandler(this.instalScanCANToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(352, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // sendBinM703ToolStripMenuItem
            // 
            this.sendBinM703ToolStripMenuItem.Name = "sendBinM703ToolStripMenuItem";
            this.sendBinM703ToolStripMenuItem.Size = new System.Drawing.Size(355, 32);
            this.sendBinM703ToolStripMenuItem.Text = "Send Bin to M2021/M3020";
            this.sendBinM703ToolStripMenuItem.Click += new System.EventHandler(this.sendBinM703ToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(352, 6);
            // 
            // updateBinM703ToolStripMenuItem
            // 
            this.updateBinM703ToolStripMenuItem.Name = "updateBinM703ToolStripMenuItem";
            this.updateBinM703ToolStripMenuItem.Size = new System.Drawing.Size(355, 32);
            this.updateBinM703ToolStripMenuItem.Text = "Update Bin to M2021/M3020";
            this.updateBinM703ToolStripMenuItem.Click += new System.EventHandler(this.updateBinM703ToolStripMenuItem_Click);
            // 
            // sendSetupNonCANToolStripMenuItem
            // 
            this.sendSetupNonCANToolStripMenuItem.Name = "sendSetupNonCANToolStripMenuItem";
            this.sendSetupNonCANToolStripMenuItem.Size = new System.Drawing.Size(355, 32);
            this.sendSetupNonCANToolStripMenuItem.Text = "Send Setup to M2021/M3020";
            this.sendSetupNonCANToolStripMenuItem.Click += new System.EventHandler(this.sendSetupNonCANToolStripMenuItem_Click);
            // 
            // updateSetupM703ToolStripMenuItem
            // 
            this.updateSetupM703ToolStripMenuItem.Name = "updateSetupM703ToolStripMenuItem";
            this.updateSetupM703ToolStripMenuItem.Size = new System.Drawing.Size(355, 32);
            this.updateSetupM703ToolStripMenuItem.Text = "Update Setup to M2021/M3020";
            this.updateSetupM703ToolStripMenuItem.Click += new System.EventHandler(this.updateSetupM703ToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(352, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // picomaxUpgradeToolStripMenuItem
            // 
            this.picomaxUpgradeToolStripMenuItem.Name = "picomaxUpgradeToolStripMenuItem";
            this.picomaxUpgradeToolStripMenuItem.Size = new System.Drawing.Size(355, 32);
            this.picomaxUpgradeToolStripMenuItem.Text = "Upgrade M3020";
            this.picomaxUpgradeToolStripMenuItem.Visible = false;
            this.picomaxUpgradeToolStripMenuItem.Click += new System.EventHandler(this.picomaxUpgradeToolStripMenuItem_Click);
            // 
            // bluetoothMenu
            // 
            this.bluetoothMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSelectApplication,
            this.toolStripSelectCOM,
            this.comBluetoothMenuItemList,
            this.separatorBluetooth,
            this.btTest});
            this.bluetoothMenu.Image = global::Dashboard_Professional.Properties.Resources.Bluetooth___Logo__Symbol__PNG_;
            this.bluetoothMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bluetoothMenu.ImageTransparentColor = System.Drawing.Color.Beige;
            this.bluetoothMenu.Name = "bluetoothMenu";
            this.bluetoothMenu.ShowShortcutKeys = false;
            this.bluetoothMenu.Size = new System.Drawing.Size(48, 41);
            // 
            // toolStripSelectApplication
            // 
            this.toolStripSelectApplication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applicationPSGToolStripMenuItem,
            this.modeCOMGaugeRegisteredSelectedDateToolStripMenuItem,
            this.modeSimulationGaugeNoContactToolStripMenuItem,
            this.sourceSimulationGaugeContactToolStripMenuItem,
            this.sourceSimulationINFINITEToolStripMenuItem,
            this.sourceSimulationTESTToolStripMenuItem,
            this.toolStripSeparator24,
            this.startToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.toolStripSeparator25,
            this.reconnectToolStripMenuItem,
            this.abortToolStripMenuItem});
            this.toolStripSelectApplication.Name = "toolStripSelectApplication";
            this.toolStripSelectApplication.Size = new System.Drawing.Size(301, 32);
            this.toolStripSelectApplication.Text = "Select Application";
            this.toolStripSelectApplication.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // applicationPSGToolStripMenuItem
            // 
            this.applicationPSGToolStripMenuItem.Name = "applicationPSGToolStripMenuItem";
            this.applicationPSGToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.applicationPSGToolStripMenuItem.Text = "Start";
            this.applicationPSGToolStripMenuItem.Click += new System.EventHandler(this.applicationPSGToolStripMenuItem_Click);
            // 
            // modeCOMGaugeRegisteredSelectedDateToolStripMenuItem
            // 
            this.modeCOMGaugeRegisteredSelectedDateToolStripMenuItem.Name = "modeCOMGaugeRegisteredSelectedDateToolStripMenuItem";
            this.modeCOMGaugeRegisteredSelectedDateToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.modeCOMGaugeRegisteredSelectedDateToolStripMenuItem.Text = "Mode [COM â†’ Gauge]";
            this.modeCOMGaugeRegisteredSelectedDateToolStripMenuItem.Click += new System.EventHandler(this.modeCOMGaugeRegisteredSelectedDateToolStripMenuItem_Click);
            // 
            // modeSimulationGaugeNoContactToolStripMenuItem
            // 
            this.modeSimulationGaugeNoContactToolStripMenuItem.Name = "modeSimulationGaugeNoContactToolStripMenuItem";
            this.modeSimulationGaugeNoContactToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.modeSimulationGaugeNoContactToolStripMenuItem.Text = "Mode [Simulation â†’ Gauge] (No Contact)";
            this.modeSimulationGaugeNoContactToolStripMenuItem.Click += new System.EventHandler(this.modeSimulationGaugeNoContactToolStripMenuItem_Click);
            // 
            // sourceSimulationGaugeContactToolStripMenuItem
            // 
            this.sourceSimulationGaugeContactToolStripMenuItem.Name = "sourceSimulationGaugeContactToolStripMenuItem";
            this.sourceSimulationGaugeContactToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.sourceSimulationGaugeContactToolStripMenuItem.Text = "Source [Simulation â†’ Gauge] (Contact)";
            this.sourceSimulationGaugeContactToolStripMenuItem.Click += new System.EventHandler(this.sourceSimulationGaugeContactToolStripMenuItem_Click);
            // 
            // sourceSimulationINFINITEToolStripMenuItem
            // 
            this.sourceSimulationINFINITEToolStripMenuItem.Name = "sourceSimulationINFINITEToolStripMenuItem";
            this.sourceSimulationINFINITEToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.sourceSimulationINFINITEToolStripMenuItem.Text = "Source [Simulation â†’ DPH]";
            this.sourceSimulationINFINITEToolStripMenuItem.Visible = false;
            this.sourceSimulationINFINITEToolStripMenuItem.Click += new System.EventHandler(this.sourceSimulationINFINITEToolStripMenuItem_Click);
            // 
            // sourceSimulationTESTToolStripMenuItem
            // 
            this.sourceSimulationTESTToolStripMenuItem.Name = "sourceSimulationTESTToolStripMenuItem";
            this.sourceSimulationTESTToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.sourceSimulationTESTToolStripMenuItem.Text = "Source [Simulation â†’ DPH] (Test)";
            this.sourceSimulationTESTToolStripMenuItem.Visible = false;
            this.sourceSimulationTESTToolStripMenuItem.Click += new System.EventHandler(this.sourceSimulationTESTToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(525, 6);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.startToolStripMenuItem.Text = "Connect";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(525, 6);
            // 
            // reconnectToolStripMenuItem
            // 
            this.reconnectToolStripMenuItem.Name = "reconnectToolStripMenuItem";
            this.reconnectToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.reconnectToolStripMenuItem.Text = "Stop(after delay)+Reconnect";
            this.reconnectToolStripMenuItem.Click += new System.EventHandler(this.reconnectToolStripMenuItem_Click);
            // 
            // abortToolStripMenuItem
            // 
            this.abortToolStripMenuItem.Name = "abortToolStripMenuItem";
            this.abortToolStripMenuItem.Size = new System.Drawing.Size(528, 32);
            this.abortToolStripMenuItem.Text = "Force Stop+Disconnect";
            this.abortToolStripMenuItem.Click += new System.EventHandler(this.abortToolStripMenuItem_Click);
            // 
            // gaugeSimulationToolStripMenuItem
            // 
            this.gaugeSimulationToolStripMenuItem.Name = "gaugeSimulationToolStripMenuItem";
            this.gaugeSimulationToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.gaugeSimulationToolStripMenuItem.Text = "Gauge Simulation";
            this.gaugeSimulationToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.gaugeSimulationToolStripMenuItem.CheckedChanged += new System.EventHandler(this.gaugeSimulationToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSelectCOM
            // 
            this.toolStripSelectCOM.Name = "toolStripSelectCOM";
            this.toolStripSelectCOM.Size = new System.Drawing.Size(301, 32);
            this.toolStripSelectCOM.Text = "Select Port";
            // 
            // comBluetoothMenuItemList
            // 
            this.comBluetoothMenuItemList.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comBluetoothMenuItemList.Name = "comBluetoothMenuItemList";
            this.comBluetoothMenuItemList.Size = new System.Drawing.Size(301, 32);
            this.comBluetoothMenuItemList.Text = "Auto";
            this.comBluetoothMenuItemList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comBluetoothMenuItemList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.comBluetoothMenuItemList_MouseClick);
            // 
            // btTest
            // 
            this.btTest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testSendRelayToolStripMenuItem,
            this.testPRNDToolStripMenuItem,
            this.testGYROToolStripMenuItem,
            this.testSpeedToolStripMenuItem,
            this.testTACHToolStripMenuItem});
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(301, 32);
            this.btTest.Text = "Send Relay";
            // 
            // testSendRelayToolStripMenuItem
            // 
            this.testSendRelayToolStripMenuItem.CheckOnClick = true;
            this.testSendRelayToolStripMenuItem.Name = "testSendRelayToolStripMenuItem";
            this.testSendRelayToolStripMenuItem.Size = new System.Drawing.Size(285, 32);
            this.testSendRelayToolStripMenuItem.Text = "Indicator Lamp";
            this.testSendRelayToolStripMenuItem.Click += new System.EventHandler(this.testSendRelayToolStripMenuItem_Click);
            // 
            // testPRNDToolStripMenuItem
            // 
            this.testPRNDToolStripMenuItem.CheckOnClick = true;
            this.testPRNDToolStripMenuItem.Name = "testPRNDToolStripMenuItem";
            this.testPRNDToolStripMenuItem.Size = new System.Drawing.Size(285, 32);
            this.testPRNDToolStripMenuItem.Text = "PRND";
            this.testPRNDToolStripMenuItem.Click += new System.EventHandler(this.testPRNDToolStripMenuItem_Click);
            // 
            // testGYROToolStripMenuItem
            // 
            this.testGYROToolStripMenuItem.CheckOnClick = true;
            this.testGYROToolStripMenuItem.Name = "testGYROToolStripMenuItem";
            this.testGYROToolStripMenuItem.Size = new System.Drawing.Size(285, 32);
            this.testGYROToolStripMenuItem.Text = "GYRO";
            this.testGYROToolStripMenuItem.Visible = false;
            this.testGYROToolStripMenuItem.Click += new System.EventHandler(this.testGYROToolStripMenuItem_Click);
            // 
            // testSpeedToolStripMenuItem
            // 
            this.testSpeedToolStripMenuItem.CheckOnClick = true;
            this.testSpeedToolStripMenuItem.Name = "testSpeedToolStripMenuItem";
            this.testSpeedToolStripMenuItem.Size = new System.Drawing.Size(285, 32);
            this.testSpeedToolStripMenuItem.Text = "Speedo/TripMeter";
            this.testSpeedToolStripMenuItem.Visible = false;
            this.testSpeedToolStripMenuItem.Click += new System.EventHandler(this.testSpeedToolStripMenuItem_Click);
            // 
            // testTACHToolStripMenuItem
            // 
            this.testTACHToolStripMenuItem.CheckOnClick = true;
            this.testTACHToolStripMenuItem.Name = "testTACHToolStripMenuItem";
            this.testTACHToolStripMenuItem.Size = new System.Drawing.Size(285, 32);
            this.testTACHToolStripMenuItem.Text = "Tachometer";
            this.testTACHToolStripMenuItem.Visible = false;
            this.testTACHToolStripMenuItem.Click += new System.EventHandler(this.testTACHToolStripMenuItem_Click);
            // 
            // separatorBluetooth
            // 
            this.separatorBluetooth.Name = "separatorBluetooth";
            this.separatorBluetooth.Size = new System.Drawing.Size(298, 6);
            // 
            // creditsToolStripMenuItem
            // 
            this.creditsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.creditsToolStripMenuItem.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.creditsToolStripMenuItem.Name = "creditsToolStripMenuItem";
            this.creditsToolStripMenuItem.Size = new System.Drawing.Size(77, 41);
            this.creditsToolStripMenuItem.Text = "Credits";
            this.creditsToolStripMenuItem.Click += new System.EventHandler(this.creditsToolStripMenuItem_Click);
            // 
            // usernameToolStripMenuItem
            // 
            this.usernameToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.usernameToolStripMenuItem.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.usernameToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.usernameToolStripMenuItem.Name = "usernameToolStripMenuItem";
            this.usernameToolStripMenuItem.Size = new System.Drawing.Size(93, 31);
            this.usernameToolStripMenuItem.Text = "Username";
            this.usernameToolStripMenuItem.Click += new System.EventHandler(this.usernameToolStripMenuItem_Click);
            // 
            // additionalMenu
            // 
            this.additionalMenu.BackColor = System.Drawing.Color.Transparent;
            this.additionalMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gaugeControlToolStripMenuItem,
            this.eWIDToolStripMenuItem,
            this.t2GDashboardToolStripMenuItem,
            this.kOSDashboardMenuItem,
            this.kC3EURDashboardToolStripMenuItem,
            this.kC3BAppToolStripMenuItem,
            this.kC3OldAppToolStripMenuItem,
            this.kC3NewAppToolStripMenuItem,
            this.aTServletMenuItem,
            this.toolStripSeparator20,
            this.applicationKOSToolStripMenuItem,
            this.applicationKC3EUROToolStripMenuItem,
            this.applicationKC3ToolStripMenuItem,
            this.applicationKC3BToolStripMenuItem,
            this.applicationT2GToolStripMenuItem,
            this.usbToolStripMenuItem,
            this.bluetoothRegisteredToolStripMenuItem});
            this.additionalMenu.Name = "additionalMenu";
            this.additionalMenu.ShowShortcutKeys = false;
            this.additionalMenu.Size = new System.Drawing.Size(102, 41);
            this.additionalMenu.Text = "Additional";
            // 
            // gaugeControlToolStripMenuItem
            // 
            this.gaugeControlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator12,
            this.odoTripModeToolStripMenuItem,
            this.changeOdoTripToolStripMenuItem,
            this.autoSyncHighLightToolStripMenuItem,
            this.autoSyncUIToolStripMenuItem,
            this.odometerTripModeToolStripMenuItem,
            this.odometerSwitchSignalToolStripMenuItem,
            this.singleTripSwitchSignalToolStripMenuItem,
            this.dualTripSwitchSignalToolStripMenuItem,
            this.backlightToolStripMenuItem,
            this.gaugeControlPanelToolStripMenuItem});
            this.gaugeControlToolStripMenuItem.Name = "gaugeControlToolStripMenuItem";
            this.gaugeControlToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.gaugeControlToolStripMenuItem.Text = "Gauge Control";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(254, 6);
            // 
            // odoTripModeToolStripMenuItem
            // 
            this.odoTripModeToolStripMenuItem.Name = "odoTripModeToolStripMenuItem";
            this.odoTripModeToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.odoTripModeToolStripMenuItem.Text = "Odo/Trip Mode";
            this.odoTripModeToolStripMenuItem.Click += new System.EventHandler(this.odoTripModeToolStripMenuItem_Click);
            // 
            // changeOdoTripToolStripMenuItem
            // 
            this.changeOdoTripToolStripMenuItem.Name = "changeOdoTripToolStripMenuItem";
            this.changeOdoTripToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.changeOdoTripToolStripMenuItem.Text = "Change Odo/Trip";
            this.changeOdoTripToolStripMenuItem.Click += new System.EventHandler(this.changeOdoTripToolStripMenuItem_Click);
            // 
            // autoSyncHighLightToolStripMenuItem
            // 
            this.autoSyncHighLightToolStripMenuItem.Name = "autoSyncHighLightToolStripMenuItem";
            this.autoSyncHighLightToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.autoSyncHighLightToolStripMenuItem.Text = "Auto Sync Highlight";
            this.autoSyncHighLightToolStripMenuItem.Click += new System.EventHandler(this.autoSyncHighLightToolStripMenuItem_Click);
            // 
            // autoSyncUIToolStripMenuItem
            // 
            this.autoSyncUIToolStripMenuItem.Name = "autoSyncUIToolStripMenuItem";
            this.autoSyncUIToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.autoSyncUIToolStripMenuItem.Text = "Auto Sync UI";
            this.autoSyncUIToolStripMenuItem.Click += new System.EventHandler(this.autoSyncUIToolStripMenuItem_Click);
            // 
            // odometerTripModeToolStripMenuItem
            // 
            this.odometerTripModeToolStripMenuItem.Name = "odometerTripModeToolStripMenuItem";
            this.odometerTripModeToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.odometerTripModeToolStripMenuItem.Text = "Meterâ†’Direct";
            this.odometerTripModeToolStripMenuItem.Click += new System.EventHandler(this.odometerTripModeToolStripMenuItem_Click);
            // 
            // odometerSwitchSignalToolStripMenuItem
            // 
            this.odometerSwitchSignalToolStripMenuItem.Name = "odometerSwitchSignalToolStripMenuItem";
            this.odometerSwitchSignalToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.odometerSwitchSignalToolStripMenuItem.Text = "Odometer";
            this.odometerSwitchSignalToolStripMenuItem.Click += new System.EventHandler(this.odometerSwitchSignalToolStripMenuItem_Click);
            // 
            // singleTripSwitchSignalToolStripMenuItem
            // 
            this.singleTripSwitchSignalToolStripMenuItem.Name = "singleTripSwitchSignalToolStripMenuItem";
            this.singleTripSwitchSignalToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.singleTripSwitchSignalToolStripMenuItem.Text = "Single Trip";
            this.singleTripSwitchSignalToolStripMenuItem.Click += new System.EventHandler(this.singleTripSwitchSignalToolStripMenuItem_Click);
            // 
            // dualTripSwitchSignalToolStripMenuItem
            // 
            this.dualTripSwitchSignalToolStripMenuItem.Name = "dualTripSwitchSignalToolStripMenuItem";
            this.dualTripSwitchSignalToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.dualTripSwitchSignalToolStripMenuItem.Text = "Dual Trip";
            this.dualTripSwitchSignalToolStripMenuItem.Click += new System.EventHandler(this.dualTripSwitchSignalToolStripMenuItem_Click);
            // 
            // backlightToolStripMenuItem
            // 
            this.backlightToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dayToolStripMenuItem,
            this.nightToolStripMenuItem});
            this.backlightToolStripMenuItem.Name = "backlightToolStripMenuItem";
            this.backlightToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.backlightToolStripMenuItem.Text = "Backlight";
            // 
            // dayToolStripMenuItem
            // 
            this.dayToolStripMenuItem.Name = "dayToolStripMenuItem";
            this.dayToolStripMenuItem.Size = new System.Drawing.Size(125, 32);
            this.dayToolStripMenuItem.Text = "Day";
            this.dayToolStripMenuItem.Click += new System.EventHandler(this.dayToolStripMenuItem_Click);
            // 
            // nightToolStripMenuItem
            // 
            this.nightToolStripMenuItem.Name = "nightToolStripMenuItem";
            this.nightToolStripMenuItem.Size = new System.Drawing.Size(125, 32);
            this.nightToolStripMenuItem.Text = "Night";
            this.nightToolStripMenuItem.Click += new System.EventHandler(this.nightToolStripMenuItem_Click);
            // 
            // gaugeControlPanelToolStripMenuItem
            // 
            this.gaugeControlPanelToolStripMenuItem.Name = "gaugeControlPanelToolStripMenuItem";
            this.gaugeControlPanelToolStripMenuItem.Size = new System.Drawing.Size(257, 32);
            this.gaugeControlPanelToolStripMenuItem.Text = "Control Panel";
            this.gaugeControlPanelToolStripMenuItem.Click += new System.EventHandler(this.gaugeControlPanelToolStripMenuItem_Click);
            // 
            // eWIDToolStripMenuItem
            // 
            this.eWIDToolStripMenuItem.Name = "eWIDToolStripMenuItem";
            this.eWIDToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.eWIDToolStripMenuItem.Text = "EWID";
            this.eWIDToolStripMenuItem.Visible = false;
            this.eWIDToolStripMenuItem.Click += new System.EventHandler(this.eWIDToolStripMenuItem_Click);
            // 
            // t2GDashboardToolStripMenuItem
            // 
            this.t2GDashboardToolStripMenuItem.Name = "t2GDashboardToolStripMenuItem";
            this.t2GDashboardToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.t2GDashboardToolStripMenuItem.Text = "T2G Dashboard";
            this.t2GDashboardToolStripMenuItem.Visible = false;
            this.t2GDashboardToolStripMenuItem.Click += new System.EventHandler(this.t2GDashboardToolStripMenuItem_Click);
            // 
            // kOSDashboardMenuItem
            // 
            this.kOSDashboardMenuItem.Name = "kOSDashboardMenuItem";
            this.kOSDashboardMenuItem.Size = new System.Drawing.Size(211, 40);
            this.kOSDashboardMenuItem.Text = "KOS Dashboard";
            this.kOSDashboardMenuItem.Visible = false;
            this.kOSDashboardMenuItem.Click += new System.EventHandler(this.kOSDashboardMenuItem_Click);
            // 
            // kC3EURDashboardToolStripMenuItem
            // 
            this.kC3EURDashboardToolStripMenuItem.Name = "kC3EURDashboardToolStripMenuItem";
            this.kC3EURDashboardToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.kC3EURDashboardToolStripMenuItem.Text = "KC3 EUR Dashboard";
            this.kC3EURDashboardToolStripMenuItem.Visible = false;
            this.kC3EURDashboardToolStripMenuItem.Click += new System.EventHandler(this.kC3EURDashboardToolStripMenuItem_Click);
            // 
            // kC3BAppToolStripMenuItem
            // 
            this.kC3BAppToolStripMenuItem.Name = "kC3BAppToolStripMenuItem";
            this.kC3BAppToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.kC3BAppToolStripMenuItem.Text = "KC3B Dashboard";
            this.kC3BAppToolStripMenuItem.Visible = false;
            this.kC3BAppToolStripMenuItem.Click += new System.EventHandler(this.kC3BAppToolStripMenuItem_Click);
            // 
            // kC3OldAppToolStripMenuItem
            // 
            this.kC3OldAppToolStripMenuItem.Name = "kC3OldAppToolStripMenuItem";
            this.kC3OldAppToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.kC3OldAppToolStripMenuItem.Text = "KC3 Old App";
            this.kC3OldAppToolStripMenuItem.Visible = false;
            // 
            // kC3NewAppToolStripMenuItem
            // 
            this.kC3NewAppToolStripMenuItem.Name = "kC3NewAppToolStripMenuItem";
            this.kC3NewAppToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.kC3NewAppToolStripMenuItem.Text = "KC3 New App";
            this.kC3NewAppToolStripMenuItem.Visible = false;
            this.kC3NewAppToolStripMenuItem.Click += new System.EventHandler(this.kC3NewAppToolStripMenuItem_Click);
            // 
            // aTServletMenuItem
            // 
            this.aTServletMenuItem.Name = "aTServletMenuItem";
            this.aTServletMenuItem.Size = new System.Drawing.Size(211, 40);
            this.aTServletMenuItem.Text = "AT Servlet";
            this.aTServletMenuItem.Visible = false;
            this.aTServletMenuItem.Click += new System.EventHandler(this.aTServletMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(208, 6);
            // 
            // applicationKOSToolStripMenuItem
            // 
            this.applicationKOSToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 16.2F);
            this.applicationKOSToolStripMenuItem.Name = "applicationKOSToolStripMenuItem";
            this.applicationKOSToolStripMenuItem.Size = new System.Drawing.Size(211, 36);
            this.applicationKOSToolStripMenuItem.Text = "KOS";
            this.applicationKOSToolStripMenuItem.Click += new System.EventHandler(this.applicationKOSToolStripMenuItem_Click);
            // 
            // applicationKC3EUROToolStripMenuItem
            // 
            this.applicationKC3EUROToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 16.2F);
            this.applicationKC3EUROToolStripMenuItem.Name = "applicationKC3EUROToolStripMenuItem";
            this.applicationKC3EUROToolStripMenuItem.Size = new System.Drawing.Size(211, 36);
            this.applicationKC3EUROToolStripMenuItem.Text = "KC3 EURO";
            this.applicationKC3EUROToolStripMenuItem.Click += new System.EventHandler(this.applicationKC3EUROToolStripMenuItem_Click);
            // 
            // applicationKC3ToolStripMenuItem
            // 
            this.applicationKC3ToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 16.2F);
            this.applicationKC3ToolStripMenuItem.Name = "applicationKC3ToolStripMenuItem";
            this.applicationKC3ToolStripMenuItem.Size = new System.Drawing.Size(211, 36);
            this.applicationKC3ToolStripMenuItem.Text = "KC3";
            this.applicationKC3ToolStripMenuItem.Click += new System.EventHandler(this.applicationKC3ToolStripMenuItem_Click);
            // 
            // applicationKC3BToolStripMenuItem
            // 
            this.applicationKC3BToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 16.2F);
            this.applicationKC3BToolStripMenuItem.Name = "applicationKC3BToolStripMenuItem";
            this.applicationKC3BToolStripMenuItem.Size = new System.Drawing.Size(211, 36);
            this.applicationKC3BToolStripMenuItem.Text = "KC3B";
            this.applicationKC3BToolStripMenuItem.Click += new System.EventHandler(this.applicationKC3BToolStripMenuItem_Click);
            // 
            // applicationT2GToolStripMenuItem
            // 
            this.applicationT2GToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 16.2F);
            this.applicationT2GToolStripMenuItem.Name = "applicationT2GToolStripMenuItem";
            this.applicationT2GToolStripMenuItem.Size = new System.Drawing.Size(211, 36);
            this.applicationT2GToolStripMenuItem.Text = "T2G";
            this.applicationT2GToolStripMenuItem.Click += new System.EventHandler(this.applicationT2GToolStripMenuItem_Click);
            // 
            // usbToolStripMenuItem
            // 
            this.usbToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.t6GSpeedoToolStripMenuItem,
            this.t6ETSpeedoToolStripMenuItem,
            this.t6ESSpeedoToolStripMenuItem,
            this.t6WSOSpeedoToolStripMenuItem,
            this.t6RPMGaugeToolStripMenuItem,
            this.kC3DashboardToolStripMenuItem});
            this.usbToolStripMenuItem.Name = "usbToolStripMenuItem";
            this.usbToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.usbToolStripMenuItem.Text = "T6 USB COM";
            this.usbToolStripMenuItem.Visible = false;
            // 
            // t6GSpeedoToolStripMenuItem
            // 
            this.t6GSpeedoToolStripMenuItem.CheckOnClick = true;
            this.t6GSpeedoToolStripMenuItem.Name = "t6GSpeedoToolStripMenuItem";
            this.t6GSpeedoToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.t6GSpeedoToolStripMenuItem.Text = "T6G Speedo";
            this.t6GSpeedoToolStripMenuItem.Click += new System.EventHandler(this.t6GSpeedoToolStripMenuItem_Click);
            // 
            // t6ETSpeedoToolStripMenuItem
            // 
            this.t6ETSpeedoToolStripMenuItem.CheckOnClick = true;
            this.t6ETSpeedoToolStripMenuItem.Name = "t6ETSpeedoToolStripMenuItem";
            this.t6ETSpeedoToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.t6ETSpeedoToolStripMenuItem.Text = "T6ET Speedo";
            this.t6ETSpeedoToolStripMenuItem.Click += new System.EventHandler(this.t6ETSpeedoToolStripMenuItem_Click);
            // 
            // t6ESSpeedoToolStripMenuItem
            // 
            this.t6ESSpeedoToolStripMenuItem.CheckOnClick = true;
            this.t6ESSpeedoToolStripMenuItem.Name = "t6ESSpeedoToolStripMenuItem";
            this.t6ESSpeedoToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.t6ESSpeedoToolStripMenuItem.Text = "T6ES Speedo";
            this.t6ESSpeedoToolStripMenuItem.Click += new System.EventHandler(this.t6ESSpeedoToolStripMenuItem_Click);
            // 
            // t6WSOSpeedoToolStripMenuItem
            // 
            this.t6WSOSpeedoToolStripMenuItem.CheckOnClick = true;
            this.t6WSOSpeedoToolStripMenuItem.Name = "t6WSOSpeedoToolStripMenuItem";
            this.t6WSOSpeedoToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.t6WSOSpeedoToolStripMenuItem.Text = "T6WSO Speedo";
            this.t6WSOSpeedoToolStripMenuItem.Click += new System.EventHandler(this.t6WSOSpeedoToolStripMenuItem_Click);
            // 
            // t6RPMGaugeToolStripMenuItem
            // 
            this.t6RPMGaugeToolStripMenuItem.CheckOnClick = true;
            this.t6RPMGaugeToolStripMenuItem.Name = "t6RPMGaugeToolStripMenuItem";
            this.t6RPMGaugeToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.t6RPMGaugeToolStripMenuItem.Text = "T6 RPM Gauge";
            this.t6RPMGaugeToolStripMenuItem.Click += new System.EventHandler(this.t6RPMGaugeToolStripMenuItem_Click);
            // 
            // kC3DashboardToolStripMenuItem
            // 
            this.kC3DashboardToolStripMenuItem.CheckOnClick = true;
            this.kC3DashboardToolStripMenuItem.Name = "kC3DashboardToolStripMenuItem";
            this.kC3DashboardToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.kC3DashboardToolStripMenuItem.Text = "KC3 Dashboard";
            this.kC3DashboardToolStripMenuItem.Visible = false;
            this.kC3DashboardToolStripMenuItem.Click += new System.EventHandler(this.kC3DashboardToolStripMenuItem_Click);
            // 
            // bluetoothRegisteredToolStripMenuItem
            // 
            this.bluetoothRegisteredToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshDevicesToolStripMenuItem,
            this.updateFwVerisonToolStripMenuItem,
            this.changeUsernameBTDeviceToolStripMenuItem,
            this.PSG3BluetoothAutoSearchToolStripMenuItem,
            this.separatorRegisteredDevices,
            this.btNotFoundToolStripMenuItem});
            this.bluetoothRegisteredToolStripMenuItem.Name = "bluetoothRegisteredToolStripMenuItem";
            this.bluetoothRegisteredToolStripMenuItem.Size = new System.Drawing.Size(211, 40);
            this.bluetoothRegisteredToolStripMenuItem.Text = "Bluetooth Devices ";
            // 
            // refreshDevicesToolStripMenuItem
            // 
            this.refreshDevicesToolStripMenuItem.Name = "refreshDevicesToolStripMenuItem";
            this.refreshDevicesToolStripMenuItem.Size = new System.Drawing.Size(374, 40);
            this.refreshDevicesToolStripMenuItem.Text = "Refresh Devices";
            this.refreshDevicesToolStripMenuItem.Click += new System.EventHandler(this.pairBluetoothToolStripMenuItem_Click_1);
            // 
            // updateFwVerisonToolStripMenuItem
            // 
            this.updateFwVerisonToolStripMenuItem.Name = "updateFwVerisonToolStripMenuItem";
            this.updateFwVerisonToolStripMenuItem.Size = new System.Drawing.Size(374, 40);
            this.updateFwVerisonToolStripMenuItem.Text = "Send Channel Rename";
            this.updateFwVerisonToolStripMenuItem.Click += new System.EventHandler(this.updateFwVerisonToolStripMenuItem_Click);
            // 
            // changeUsernameBTDeviceToolStripMenuItem
            // 
            this.changeUsernameBTDeviceToolStripMenuItem.Name = "changeUsernameBTDeviceToolStripMenuItem";
            this.changeUsernameBTDeviceToolStripMenuItem.Size = new System.Drawing.Size(374, 40);
            this.changeUsernameBTDeviceToolStripMenuItem.Text = "TBG Scan Channel";
            this.changeUsernameBTDeviceToolStripMenuItem.Visible = false;
            this.changeUsernameBTDeviceToolStripMenuItem.Click += new System.EventHandler(this.changeUsernameBTDeviceToolStripMenuItem_Click);
            // 
            // PSG3BluetoothAutoSearchToolStripMenuItem
            // 
            this.PSG3BluetoothAutoSearchToolStripMenuItem.Name = "PSG3BluetoothAutoSearchToolStripMenuItem";
            this.PSG3BluetoothAutoSearchToolStripMenuItem.Size = new System.Drawing.Size(374, 40);
            this.PSG3BluetoothAutoSearchToolStripMenuItem.Text = "PSG3 Bluetooth Auto Search";
            this.PSG3BluetoothAutoSearchToolStripMenuItem.Click += new System.EventHandler(this.PSG3BluetoothAutoSearchToolStripMenuItem_Click);
            // 
            // separatorRegisteredDevices
            // 
            this.separatorRegisteredDevices.Name = "separatorRegisteredDevices";
            this.separatorRegisteredDevices.Size = new System.Drawing.Size(371, 6);
            // 
            // btNotFoundToolStripMenuItem
            // 
            this.btNotFoundToolStripMenuItem.Name = "btNotFoundToolStripMenuItem";
            this.btNotFoundToolStripMenuItem.Size = new System.Drawing.Size(374, 40);
            this.btNotFoundToolStripMenuItem.Text = "None Found!";
            this.btNotFoundToolStripMenuItem.Click += new System.EventHandler(this.pairBluetoothToolStripMenuItem_Click_1);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1098, 601);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 5.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gauge Dashboard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolTip hasBeenBluetoothScanned;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gaugeGTKModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripSelectApplication;
        private System.Windows.Forms.ToolStripMenuItem applicationPSGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripSelectCOM;
        private System.Windows.Forms.ToolStripMenuItem comBluetoothMenuItemList;
        private System.Windows.Forms.ToolStripMenuItem creditsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usernameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gaugeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hardwareDiagnosticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateFwVerisonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eWIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem picomaxUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendBinM703ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateBinM703ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateSetupM703ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kOSDashboardMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bluetoothMenu;
        private System.Windows.Forms.ToolStripMenuItem serialPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendSetupNonCANToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceSimulationGaugeContactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem t2GDashboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kC3EURDashboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kC3OldAppToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kC3NewAppToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeCOMGaugeRegisteredSelectedDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gaugeSimulationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeSimulationGaugeNoContactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem t6GSpeedoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceSimulationINFINITEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceSimulationTESTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem t6ETSpeedoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem t6ESSpeedoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem t6WSOSpeedoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem t6RPMGaugeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testSendRelayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testTACHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testSpeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testGYROToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testPRNDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btTest;
        private System.Windows.Forms.ToolStripMenuItem PSG3BluetoothAutoSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationKOSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationKC3EUROToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationKC3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationKC3BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationT2GToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kC3DashboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kC3BAppToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aTServletMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeUsernameBTDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem additionalMenu;
        private System.Windows.Forms.ToolStripMenuItem gaugeControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odoTripModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeOdoTripToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoSyncHighLightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odometerTripModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odometerSwitchSignalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleTripSwitchSignalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dualTripSwitchSignalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backlightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gaugeControlPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoSyncUIToolStripMenuItem;
        #region [New] Serial Entity
        public System.IO.Ports.SerialPort mainSerialPort;
        #endregion
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instalScanCANToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem reconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abortToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorBluetooth;
        private System.Windows.Forms.ToolStripMenuItem bluetoothRegisteredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshDevicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorRegisteredDevices;
        private System.Windows.Forms.ToolStripMenuItem btNotFoundToolStripMenuItem;
    }
}
