namespace Dashboard_Professional
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            
            this.splitHeader = new System.Windows.Forms.SplitContainer();
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelCurrentStatus = new System.Windows.Forms.Label();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.splitMenu = new System.Windows.Forms.SplitContainer();
            this.btnMenuBluetooth = new System.Windows.Forms.Button();
            this.btnMenuReports = new System.Windows.Forms.Button();
            this.btnMenuSettings = new System.Windows.Forms.Button();
            this.btnMenuDatabase = new System.Windows.Forms.Button();
            this.btnMenuGauge = new System.Windows.Forms.Button();
            this.labelMenuMain = new System.Windows.Forms.Label();
            this.textPrintDiag = new System.Windows.Forms.RichTextBox();
            this.panelBluetooth = new System.Windows.Forms.Panel();
			this.labelBTGoLive = new System.Windows.Forms.Label();
			this.buttonBTGoLive = new System.Windows.Forms.Button();
			this.labelBTConnect = new System.Windows.Forms.Label();
			this.buttonBTConnect = new System.Windows.Forms.Button();
			this.labelBTMoveUp = new System.Windows.Forms.Label();
			this.buttonBTMoveUp = new System.Windows.Forms.Button();
			this.textBTStatus = new System.Windows.Forms.Label();
			this.labelBTMoveDown = new System.Windows.Forms.Label();
			this.labelBTScan = new System.Windows.Forms.Label();
			this.buttonBTMoveDown = new System.Windows.Forms.Button();
			this.buttonBTScan = new System.Windows.Forms.Button();
            this.buttonTestLive = new System.Windows.Forms.Button();
            this.dgvBTDevices = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progressBtScan = new System.Windows.Forms.ProgressBar();
            this.textBTDongle = new System.Windows.Forms.Label();
            this.labelBTStatus = new System.Windows.Forms.Label();
            this.labelBTDongle = new System.Windows.Forms.Label();
            this.labelPanelBluetooth = new System.Windows.Forms.Label();
            this.panelGauge = new System.Windows.Forms.Panel();
            this.labelRTDTemperatureValue = new System.Windows.Forms.Label();
            this.labelRTDTemperature = new System.Windows.Forms.Label();
            this.splitVarRate = new System.Windows.Forms.SplitContainer();
            this.textOverrunRate = new System.Windows.Forms.TextBox();
            this.labelOverrunRate = new System.Windows.Forms.Label();
            this.dgvVariableRate = new System.Windows.Forms.DataGridView();
            this.rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextVariableRate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkRTDEnable = new System.Windows.Forms.CheckBox();
            this.comboGaugeTempUnit = new System.Windows.Forms.ComboBox();
            this.labelPressureTrigger = new System.Windows.Forms.Label();
            this.comboGaugePressUnit = new System.Windows.Forms.ComboBox();
            this.textPressureTrigger = new System.Windows.Forms.TextBox();
            this.labelPressureUnit = new System.Windows.Forms.Label();
            this.labelTemperatureUnit = new System.Windows.Forms.Label();
            this.labelDropFile = new System.Windows.Forms.Label();
            this.labelSetup = new System.Windows.Forms.Label();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.panelSmartDrop = new System.Windows.Forms.Panel();
            this.textFixedRate = new System.Windows.Forms.TextBox();
            this.radioVariableRate = new System.Windows.Forms.RadioButton();
            this.radioFixedRate = new System.Windows.Forms.RadioButton();
            this.labelMemoryDays = new System.Windows.Forms.Label();
            this.labelBatteryDays = new System.Windows.Forms.Label();
            this.labelMemoryValue = new System.Windows.Forms.Label();
            this.labelBatteryValue = new System.Windows.Forms.Label();
            this.listGaugeData = new System.Windows.Forms.ListBox();
            this.contextGaugeData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelGaugeJobs = new System.Windows.Forms.Label();
            this.labelMemory = new System.Windows.Forms.Label();
            this.labelBattery = new System.Windows.Forms.Label();
            this.labelClockValue = new System.Windows.Forms.Label();
            this.labelTemperatureValue = new System.Windows.Forms.Label();
            this.labelClock = new System.Windows.Forms.Label();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.labelPressureValue = new System.Windows.Forms.Label();
            this.labelPressure = new System.Windows.Forms.Label();
            this.labelEndJob = new System.Windows.Forms.Label();
            this.labelStartJob = new System.Windows.Forms.Label();
            this.labelProgram = new System.Windows.Forms.Label();
            this.labelGaugeInfo = new System.Windows.Forms.Label();
            this.labelDeleteGaugeJob = new System.Windows.Forms.Label();
            this.labelRefresh = new System.Windows.Forms.Label();
            this.buttonEndJob = new System.Windows.Forms.Button();
            this.buttonStartJob = new System.Windows.Forms.Button();
            this.buttonProgram = new System.Windows.Forms.Button();
            this.buttonGaugeInfo = new System.Windows.Forms.Button();
            this.buttonDeleteJob = new System.Windows.Forms.Button();
            this.buttonDownloadJob = new System.Windows.Forms.Button();
            this.labelConfiguration = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.shapeMemory = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeBattery = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeBattTop = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeMemoryTotal = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeBattTotal = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.panelReport = new System.Windows.Forms.Panel();
            this.treeViewJobDB = new System.Windows.Forms.TreeView();
            this.buttonNewAddReport = new System.Windows.Forms.Button();
            this.labelFinalReport = new System.Windows.Forms.Label();
            this.buttonFinalReport = new System.Windows.Forms.Button();
            this.labelFinalDepthUnit = new System.Windows.Forms.Label();
            this.comboFinalDepthUnit = new System.Windows.Forms.ComboBox();
            this.labelCopyRemoveReport = new System.Windows.Forms.Label();
            this.buttonCopyRemoveReport = new System.Windows.Forms.Button();
            this.labelPlotReport = new System.Windows.Forms.Label();
            this.buttonPlotReport = new System.Windows.Forms.Button();
            this.labelDeleteCancelReport = new System.Windows.Forms.Label();
            this.buttonDeleteCancelReport = new System.Windows.Forms.Button();
            this.labelEditSaveReport = new System.Windows.Forms.Label();
            this.buttonEditSaveReport = new System.Windows.Forms.Button();
            this.tabReportInfo = new System.Windows.Forms.TabControl();
            this.tabPageWellInfo = new System.Windows.Forms.TabPage();
            this.comboWellInnerCasingUnit = new System.Windows.Forms.ComboBox();
            this.labelWellCompanyName = new System.Windows.Forms.Label();
            this.comboWellOuterTubingUnit = new System.Windows.Forms.ComboBox();
            this.textWellCompanyName = new System.Windows.Forms.TextBox();
            this.comboWellInnerTubingUnit = new System.Windows.Forms.ComboBox();
            this.textWellCompanyAddress = new System.Windows.Forms.TextBox();
            this.comboGLUnit = new System.Windows.Forms.ComboBox();
            this.labelWellCompanyAddress = new System.Windows.Forms.Label();
            this.comboCFUnit = new System.Windows.Forms.ComboBox();
            this.textWellWellName = new System.Windows.Forms.TextBox();
            this.comboKBUnit = new System.Windows.Forms.ComboBox();
            this.labelWellWellName = new System.Windows.Forms.Label();
            this.labelWellInnerCasing = new System.Windows.Forms.Label();
            this.textWellUWI = new System.Windows.Forms.TextBox();
            this.textWellInnerCasing = new System.Windows.Forms.TextBox();
            this.labelWellUWI = new System.Windows.Forms.Label();
            this.labelWellOuterTubing = new System.Windows.Forms.Label();
            this.textWellField = new System.Windows.Forms.TextBox();
            this.textWellOuterTubing = new System.Windows.Forms.TextBox();
            this.labelWellField = new System.Windows.Forms.Label();
            this.labelWellInnerTubing = new System.Windows.Forms.Label();
            this.textWellFormation = new System.Windows.Forms.TextBox();
            this.textWellInnerTubing = new System.Windows.Forms.TextBox();
            this.labelWellFormation = new System.Windows.Forms.Label();
            this.labelWellGL = new System.Windows.Forms.Label();
            this.textWellLicense = new System.Windows.Forms.TextBox();
            this.textWellGL = new System.Windows.Forms.TextBox();
            this.labelWellLicense = new System.Windows.Forms.Label();
            this.labelWellCF = new System.Windows.Forms.Label();
            this.labelWellType = new System.Windows.Forms.Label();
            this.labelWellDrill = new System.Windows.Forms.Label();
            this.labelWellStatus = new System.Windows.Forms.Label();
            this.textWellCF = new System.Windows.Forms.TextBox();
            this.comboWellStatus = new System.Windows.Forms.ComboBox();
            this.labelWellPacker = new System.Windows.Forms.Label();
            this.comboWellType = new System.Windows.Forms.ComboBox();
            this.labelWellKB = new System.Windows.Forms.Label();
            this.comboWellDrill = new System.Windows.Forms.ComboBox();
            this.labelWellFlow = new System.Windows.Forms.Label();
            this.textWellKB = new System.Windows.Forms.TextBox();
            this.comboWellPacker = new System.Windows.Forms.ComboBox();
            this.comboWellFlow = new System.Windows.Forms.ComboBox();
            this.tabPageTestInfo = new System.Windows.Forms.TabPage();
            this.comboPBTDepthUnit = new System.Windows.Forms.ComboBox();
            this.textPBTDepth = new System.Windows.Forms.TextBox();
            this.labelPBTDepth = new System.Windows.Forms.Label();
            this.labelTubingDepth = new System.Windows.Forms.Label();
            this.textTubingDepth = new System.Windows.Forms.TextBox();
            this.comboTubingDepthUnit = new System.Windows.Forms.ComboBox();
            this.labelSerco = new System.Windows.Forms.Label();
            this.textSerco = new System.Windows.Forms.TextBox();
            this.comboSurfaceTempUnit = new System.Windows.Forms.ComboBox();
            this.labelTestType = new System.Windows.Forms.Label();
            this.comboFinalCasingPressUnit = new System.Windows.Forms.ComboBox();
            this.textTestType = new System.Windows.Forms.TextBox();
            this.comboFinalTubingPressUnit = new System.Windows.Forms.ComboBox();
            this.labelTestPurpose = new System.Windows.Forms.Label();
            this.comboInitCasingPressUnit = new System.Windows.Forms.ComboBox();
            this.comboH2S = new System.Windows.Forms.ComboBox();
            this.comboInitTubingPressUnit = new System.Windows.Forms.ComboBox();
            this.labelH2S = new System.Windows.Forms.Label();
            this.comboTestPurpose = new System.Windows.Forms.ComboBox();
            this.labelSurfaceTemp = new System.Windows.Forms.Label();
            this.textSurfaceTemp = new System.Windows.Forms.TextBox();
            this.textInitTubingPress = new System.Windows.Forms.TextBox();
            this.labelFinalCasingPress = new System.Windows.Forms.Label();
            this.labelInitTubingPress = new System.Windows.Forms.Label();
            this.textFinalCasingPress = new System.Windows.Forms.TextBox();
            this.textInitCasingPress = new System.Windows.Forms.TextBox();
            this.labelFinalTubingPress = new System.Windows.Forms.Label();
            this.labelInitCasingPress = new System.Windows.Forms.Label();
            this.textFinalTubingPress = new System.Windows.Forms.TextBox();
            this.labelWellTubing = new System.Windows.Forms.Label();
            this.comboWellTubing = new System.Windows.Forms.ComboBox();
            this.tabPageProdInt = new System.Windows.Forms.TabPage();
            this.groupProdIntBase = new System.Windows.Forms.GroupBox();
            this.labelBaseTVD = new System.Windows.Forms.Label();
            this.labelBaseMD = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonBaseTVDCalc = new System.Windows.Forms.Button();
            this.labelBaseMD1 = new System.Windows.Forms.Label();
            this.textBaseMD1 = new System.Windows.Forms.TextBox();
            this.labelBaseMD2 = new System.Windows.Forms.Label();
            this.textBaseTVD = new System.Windows.Forms.TextBox();
            this.textBaseMD2 = new System.Windows.Forms.TextBox();
            this.textBaseMD = new System.Windows.Forms.TextBox();
            this.labelBaseTVD1 = new System.Windows.Forms.Label();
            this.textBaseTVD2 = new System.Windows.Forms.TextBox();
            this.textBaseTVD1 = new System.Windows.Forms.TextBox();
            this.labelBaseTVD2 = new System.Windows.Forms.Label();
            this.groupProdIntTop = new System.Windows.Forms.GroupBox();
            this.labelTopTVD = new System.Windows.Forms.Label();
            this.labelTopMD = new System.Windows.Forms.Label();
            this.labellabelTopTVDCalc = new System.Windows.Forms.Label();
            this.buttonTopTVDCalc = new System.Windows.Forms.Button();
            this.labelTopMD1 = new System.Windows.Forms.Label();
            this.comboTVDCalcUnit = new System.Windows.Forms.ComboBox();
            this.textTopMD1 = new System.Windows.Forms.TextBox();
            this.comboMDUnit = new System.Windows.Forms.ComboBox();
            this.labelTopMD2 = new System.Windows.Forms.Label();
            this.textTopTVD = new System.Windows.Forms.TextBox();
            this.textTopMD2 = new System.Windows.Forms.TextBox();
            this.textTopMD = new System.Windows.Forms.TextBox();
            this.labelTopTVD1 = new System.Windows.Forms.Label();
            this.textTopTVD2 = new System.Windows.Forms.TextBox();
            this.textTopTVD1 = new System.Windows.Forms.TextBox();
            this.labelTopTVD2 = new System.Windows.Forms.Label();
            this.labelAddEvent = new System.Windows.Forms.Label();
            this.labelDelCancelProdInt = new System.Windows.Forms.Label();
            this.labelEditSaveProdInt = new System.Windows.Forms.Label();
            this.dataGridViewProdInt = new System.Windows.Forms.DataGridView();
            this.dgvProdIntColumnUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvProdIntColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonAddProdInt = new System.Windows.Forms.Button();
            this.buttonDelCancelProdInt = new System.Windows.Forms.Button();
            this.buttonEditSaveProdInt = new System.Windows.Forms.Button();
            this.tabPageGaugeInfo = new System.Windows.Forms.TabPage();
            this.tabPageGauge = new System.Windows.Forms.TabControl();
            this.tabPageComments = new System.Windows.Forms.TabPage();
            this.textComments = new System.Windows.Forms.RichTextBox();
            this.pictureSearchReportDB = new System.Windows.Forms.PictureBox();
            this.textSearchReportDB = new System.Windows.Forms.TextBox();
            this.labelNewAddReport = new System.Windows.Forms.Label();
            this.labelReports = new System.Windows.Forms.Label();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.comboColumn5 = new System.Windows.Forms.ComboBox();
            this.comboColumn4 = new System.Windows.Forms.ComboBox();
            this.comboColumn3 = new System.Windows.Forms.ComboBox();
            this.comboColumn2 = new System.Windows.Forms.ComboBox();
            this.comboColumn1 = new System.Windows.Forms.ComboBox();
            this.labelPrintColor = new System.Windows.Forms.Label();
            this.comboDepthUnit = new System.Windows.Forms.ComboBox();
            this.comboTimeFormat = new System.Windows.Forms.ComboBox();
            this.comboDateFormat = new System.Windows.Forms.ComboBox();
            this.comboTempUnit = new System.Windows.Forms.ComboBox();
            this.comboPressUnit = new System.Windows.Forms.ComboBox();
            this.buttonSetColor = new System.Windows.Forms.Button();
            this.labelSaveSettings = new System.Windows.Forms.Label();
            this.buttonSaveSettings = new System.Windows.Forms.Button();
            this.labelExportFilter = new System.Windows.Forms.Label();
            this.labelServicePhone = new System.Windows.Forms.Label();
            this.textExportFilter = new System.Windows.Forms.TextBox();
            this.textServicePhone = new System.Windows.Forms.TextBox();
            this.labelDecimal = new System.Windows.Forms.Label();
            this.textDecimal = new System.Windows.Forms.TextBox();
            this.buttonServiceLogo = new System.Windows.Forms.Button();
            this.pictureServiceLogo = new System.Windows.Forms.PictureBox();
            this.contextSettingsLogo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDepthUnit = new System.Windows.Forms.Label();
            this.checkHeader = new System.Windows.Forms.CheckBox();
            this.labelServiceAddress = new System.Windows.Forms.Label();
            this.panelColumnSeperation = new System.Windows.Forms.Panel();
            this.radioTab = new System.Windows.Forms.RadioButton();
            this.radioSpace = new System.Windows.Forms.RadioButton();
            this.radioComma = new System.Windows.Forms.RadioButton();
            this.labelColumnSeperation = new System.Windows.Forms.Label();
            this.textServiceAddress = new System.Windows.Forms.TextBox();
            this.panelElapsedTime = new System.Windows.Forms.Panel();
            this.radioDays = new System.Windows.Forms.RadioButton();
            this.radioHours = new System.Windows.Forms.RadioButton();
            this.radioSeconds = new System.Windows.Forms.RadioButton();
            this.labelElapsedTimeFormat = new System.Windows.Forms.Label();
            this.labelServiceName = new System.Windows.Forms.Label();
            this.labelColumn5 = new System.Windows.Forms.Label();
            this.textServiceName = new System.Windows.Forms.TextBox();
            this.labelColumn4 = new System.Windows.Forms.Label();
            this.labelServiceCompanyInfo = new System.Windows.Forms.Label();
            this.labelColumn3 = new System.Windows.Forms.Label();
            this.labelColumn1 = new System.Windows.Forms.Label();
            this.labelColumn2 = new System.Windows.Forms.Label();
            this.labelSettingsTemperatureUnit = new System.Windows.Forms.Label();
            this.labelSettingsPressureUnit = new System.Windows.Forms.Label();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.labelDateFormat = new System.Windows.Forms.Label();
            this.labelSettings = new System.Windows.Forms.Label();
            this.panelDatabase = new System.Windows.Forms.Panel();
            this.textNotes = new System.Windows.Forms.RichTextBox();
            this.comboDisplay = new System.Windows.Forms.ComboBox();
            this.labelNotes = new System.Windows.Forms.Label();
            this.comboSortBy = new System.Windows.Forms.ComboBox();
            this.textGagueSN = new System.Windows.Forms.Label();
            this.labelDatabase = new System.Windows.Forms.Label();
            this.labelGaugeSN = new System.Windows.Forms.Label();
            this.treeViewDB = new System.Windows.Forms.TreeView();
            this.contextDBMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemChangeCal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNoSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.resetDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelFileName = new System.Windows.Forms.Label();
            this.textFileName = new System.Windows.Forms.TextBox();
            this.labelSearchDB = new System.Windows.Forms.Label();
            this.textGaugePosition = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelWellName = new System.Windows.Forms.Label();
            this.labelDisplayDB = new System.Windows.Forms.Label();
            this.labelGaugePosition = new System.Windows.Forms.Label();
            this.buttonExportKC3 = new System.Windows.Forms.Button();
            this.textWellName = new System.Windows.Forms.TextBox();
            this.labelSortDB = new System.Windows.Forms.Label();
            this.textSurveyType = new System.Windows.Forms.TextBox();
            this.labelImport = new System.Windows.Forms.Label();
            this.labelUWI = new System.Windows.Forms.Label();
            this.buttonImport = new System.Windows.Forms.Button();
            this.labelSurveyType = new System.Windows.Forms.Label();
            this.textUWI = new System.Windows.Forms.TextBox();
            this.textSearchDB = new System.Windows.Forms.TextBox();
            this.textCompany = new System.Windows.Forms.TextBox();
            this.labelPlot = new System.Windows.Forms.Label();
            this.labelField = new System.Windows.Forms.Label();
            this.labelDelete = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelEdit = new System.Windows.Forms.Label();
            this.textField = new System.Windows.Forms.TextBox();
            this.buttonPlot = new System.Windows.Forms.Button();
            this.textFormation = new System.Windows.Forms.TextBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelFormation = new System.Windows.Forms.Label();
            this.labelJobInformation = new System.Windows.Forms.Label();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.labelExport = new System.Windows.Forms.Label();
            this.panelASCII = new System.Windows.Forms.Panel();
            this.labelASCIIAtmPress = new System.Windows.Forms.Label();
            this.textASCIIAtmPress = new System.Windows.Forms.TextBox();
            this.labelRawData = new System.Windows.Forms.Label();
            this.labelParsedData = new System.Windows.Forms.Label();
            this.labelStartDateTime = new System.Windows.Forms.Label();
            this.dateTimePickerASCII = new System.Windows.Forms.DateTimePicker();
            this.labelASCIISN = new System.Windows.Forms.Label();
            this.textASCIISN = new System.Windows.Forms.TextBox();
            this.dataGridViewASCII = new System.Windows.Forms.DataGridView();
            this.panelASCIIDelimiter = new System.Windows.Forms.Panel();
            this.radioASCIISemicolon = new System.Windows.Forms.RadioButton();
            this.radioASCIITab = new System.Windows.Forms.RadioButton();
            this.radioASCIISpace = new System.Windows.Forms.RadioButton();
            this.radioASCIIComma = new System.Windows.Forms.RadioButton();
            this.labelASCIIDelimiter = new System.Windows.Forms.Label();
            this.textASCIIPreview = new System.Windows.Forms.RichTextBox();
            this.labelASCIICancel = new System.Windows.Forms.Label();
            this.buttonASCIICancel = new System.Windows.Forms.Button();
            this.labelLinesToParse = new System.Windows.Forms.Label();
            this.textLinesToParse = new System.Windows.Forms.TextBox();
            this.labelASCIIApply = new System.Windows.Forms.Label();
            this.buttonASCIIApply = new System.Windows.Forms.Button();
            this.labelImportASCII = new System.Windows.Forms.Label();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.labelCalData = new System.Windows.Forms.Label();
            this.labelCalsInDatabase = new System.Windows.Forms.Label();
            this.textCalibration = new System.Windows.Forms.RichTextBox();
            this.dataGridViewCalibration = new System.Windows.Forms.DataGridView();
            this.labelCalDelete = new System.Windows.Forms.Label();
            this.labelCalCancel = new System.Windows.Forms.Label();
            this.labelCalApply = new System.Windows.Forms.Label();
            this.buttonCalDelete = new System.Windows.Forms.Button();
            this.buttonCalCancel = new System.Windows.Forms.Button();
            this.buttonCalApply = new System.Windows.Forms.Button();
            this.labelCalibrations = new System.Windows.Forms.Label();
            this.timerKC3 = new System.Windows.Forms.Timer(this.components);
            this.printConfiguration = new System.Drawing.Printing.PrintDocument();
            this.printDialogConfig = new System.Windows.Forms.PrintDialog();
            this.openImportFile = new System.Windows.Forms.OpenFileDialog();
            this.saveExportFile = new System.Windows.Forms.SaveFileDialog();
            this.toolTipMainForm = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialogLogo = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).BeginInit();
            this.splitHeader.Panel1.SuspendLayout();
            this.splitHeader.Panel2.SuspendLayout();
            this.splitHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMenu)).BeginInit();
            this.splitMenu.Panel1.SuspendLayout();
            this.splitMenu.Panel2.SuspendLayout();
            this.splitMenu.SuspendLayout();
            this.panelBluetooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBTDevices)).BeginInit();
            this.panelGauge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitVarRate)).BeginInit();
            this.splitVarRate.Panel1.SuspendLayout();
            this.splitVarRate.Panel2.SuspendLayout();
            this.splitVarRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariableRate)).BeginInit();
            this.contextVariableRate.SuspendLayout();
            this.contextGaugeData.SuspendLayout();
            this.panelReport.SuspendLayout();
            this.tabReportInfo.SuspendLayout();
            this.tabPageWellInfo.SuspendLayout();
            this.tabPageTestInfo.SuspendLayout();
            this.tabPageProdInt.SuspendLayout();
            this.groupProdIntBase.SuspendLayout();
            this.groupProdIntTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProdInt)).BeginInit();
            this.tabPageGaugeInfo.SuspendLayout();
            this.tabPageComments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSearchReportDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureServiceLogo)).BeginInit();
            this.contextSettingsLogo.SuspendLayout();
            this.panelColumnSeperation.SuspendLayout();
            this.panelElapsedTime.SuspendLayout();
            this.panelDatabase.SuspendLayout();
            this.contextDBMenu.SuspendLayout();
            this.panelASCII.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewASCII)).BeginInit();
            this.panelASCIIDelimiter.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCalibration)).BeginInit();
            this.SuspendLayout();
            // 
            // splitHeader
            // 
            this.splitHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitHeader.IsSplitterFixed = true;
            this.splitHeader.Location = new System.Drawing.Point(0, 0);
            this.splitHeader.Name = "splitHeader";
            this.splitHeader.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitHeader.Panel1
            // 
            this.splitHeader.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.splitHeader.Panel1.Controls.Add(this.labelHeader);
            this.splitHeader.Panel1.Controls.Add(this.labelCurrentStatus);
            this.splitHeader.Panel1.Controls.Add(this.pictureLogo);
            // 
            // splitHeader.Panel2
            // 
            this.splitHeader.Panel2.Controls.Add(this.splitMenu);
            this.splitHeader.Size = new System.Drawing.Size(934, 631);
            this.splitHeader.SplitterDistance = 66;
            this.splitHeader.TabIndex = 0;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Location = new System.Drawing.Point(208, 9);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(164, 23);
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "Gauge Name: N/A";
            // 
            // labelCurrentStatus
            // 
            this.labelCurrentStatus.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelCurrentStatus.ForeColor = System.Drawing.Color.White;
            this.labelCurrentStatus.Location = new System.Drawing.Point(209, 38);
            this.labelCurrentStatus.Name = "labelCurrentStatus";
            this.labelCurrentStatus.Size = new System.Drawing.Size(713, 16);
            this.labelCurrentStatus.TabIndex = 16;
            this.labelCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureLogo
            // 
            this.pictureLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureLogo.Image = global::Dashboard_Professional.Properties.Resources.DashBoardSlpash;
            this.pictureLogo.Location = new System.Drawing.Point(3, 3);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new System.Drawing.Size(60, 60);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureLogo.TabIndex = 0;
            this.pictureLogo.TabStop = false;
            this.pictureLogo.Click += new System.EventHandler(this.pictureLogo_Click);
            // 
            // splitMenu
            // 
            this.splitMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMenu.IsSplitterFixed = true;
            this.splitMenu.Location = new System.Drawing.Point(0, 0);
            this.splitMenu.Name = "splitMenu";
            // 
            // splitMenu.Panel1
            // 
            this.splitMenu.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.splitMenu.Panel1.Controls.Add(this.btnMenuBluetooth);
            this.splitMenu.Panel1.Controls.Add(this.btnMenuReports);
            this.splitMenu.Panel1.Controls.Add(this.btnMenuSettings);
            this.splitMenu.Panel1.Controls.Add(this.btnMenuDatabase);
            this.splitMenu.Panel1.Controls.Add(this.btnMenuGauge);
            this.splitMenu.Panel1.Controls.Add(this.labelMenuMain);
            this.splitMenu.Panel1.Controls.Add(this.textPrintDiag);
            // 
            // splitMenu.Panel2
            // 
            this.splitMenu.Panel2.Controls.Add(this.panelGauge);
            this.splitMenu.Panel2.Controls.Add(this.panelReport);
            this.splitMenu.Panel2.Controls.Add(this.panelSettings);
            this.splitMenu.Panel2.Controls.Add(this.panelDatabase);
            this.splitMenu.Panel2.Controls.Add(this.panelASCII);
            this.splitMenu.Panel2.Controls.Add(this.panelCalibration);
            this.splitMenu.Panel2.Controls.Add(this.panelBluetooth);
            this.splitMenu.Size = new System.Drawing.Size(934, 561);
            this.splitMenu.SplitterDistance = 143;
            this.splitMenu.TabIndex = 0;
            // 
            // btnMenuBluetooth
            // 
            this.btnMenuBluetooth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuBluetooth.FlatAppearance.BorderSize = 0;
            this.btnMenuBluetooth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuBluetooth.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnMenuBluetooth.ForeColor = System.Drawing.Color.White;
            this.btnMenuBluetooth.Location = new System.Drawing.Point(0, 142);
            this.btnMenuBluetooth.Name = "btnMenuBluetooth";
            this.btnMenuBluetooth.Size = new System.Drawing.Size(144, 30);
            this.btnMenuBluetooth.TabIndex = 7;
            this.btnMenuBluetooth.Text = "Bluetooth";
            this.btnMenuBluetooth.UseVisualStyleBackColor = true;
            this.btnMenuBluetooth.Click += new System.EventHandler(this.btnMenuBluetooth_Click);
            // 
            // btnMenuReports
            // 
            this.btnMenuReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuReports.FlatAppearance.BorderSize = 0;
            this.btnMenuReports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuReports.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnMenuReports.ForeColor = System.Drawing.Color.White;
            this.btnMenuReports.Location = new System.Drawing.Point(0, 172);
            this.btnMenuReports.Name = "btnMenuReports";
            this.btnMenuReports.Size = new System.Drawing.Size(144, 30);
            this.btnMenuReports.TabIndex = 5;
            this.btnMenuReports.Text = "Advanced Report";
            this.btnMenuReports.UseVisualStyleBackColor = true;
            this.btnMenuReports.Visible = false;
            this.btnMenuReports.Click += new System.EventHandler(this.btnMenuReports_Click);
            // 
            // btnMenuSettings
            // 
            this.btnMenuSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuSettings.FlatAppearance.BorderSize = 0;
            this.btnMenuSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuSettings.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnMenuSettings.ForeColor = System.Drawing.Color.White;
            this.btnMenuSettings.Location = new System.Drawing.Point(0, 112);
            this.btnMenuSettings.Name = "btnMenuSettings";
            this.btnMenuSettings.Size = new System.Drawing.Size(144, 30);
            this.btnMenuSettings.TabIndex = 4;
            this.btnMenuSettings.Text = "Settings";
            this.btnMenuSettings.UseVisualStyleBackColor = true;
            this.btnMenuSettings.Click += new System.EventHandler(this.btnMenuSettings_Click);
            // 
            // btnMenuDatabase
            // 
            this.btnMenuDatabase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuDatabase.FlatAppearance.BorderSize = 0;
            this.btnMenuDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuDatabase.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnMenuDatabase.ForeColor = System.Drawing.Color.White;
            this.btnMenuDatabase.Location = new System.Drawing.Point(0, 83);
            this.btnMenuDatabase.Name = "btnMenuDatabase";
            this.btnMenuDatabase.Size = new System.Drawing.Size(144, 30);
            this.btnMenuDatabase.TabIndex = 2;
            this.btnMenuDatabase.Text = "Database";
            this.btnMenuDatabase.UseVisualStyleBackColor = true;
            this.btnMenuDatabase.Click += new System.EventHandler(this.btnMenuDatabase_Click);
            // 
            // btnMenuGauge
            // 
            this.btnMenuGauge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenuGauge.FlatAppearance.BorderSize = 0;
            this.btnMenuGauge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuGauge.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnMenuGauge.ForeColor = System.Drawing.Color.White;
            this.btnMenuGauge.Location = new System.Drawing.Point(0, 53);
            this.btnMenuGauge.Name = "btnMenuGauge";
            this.btnMenuGauge.Size = new System.Drawing.Size(144, 30);
            this.btnMenuGauge.TabIndex = 1;
            this.btnMenuGauge.Text = "Gauge";
            this.btnMenuGauge.UseVisualStyleBackColor = true;
            this.btnMenuGauge.Click += new System.EventHandler(this.btnMenuGauge_Click);
            // 
            // labelMenuMain
            // 
            this.labelMenuMain.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Underline);
            this.labelMenuMain.ForeColor = System.Drawing.Color.White;
            this.labelMenuMain.Location = new System.Drawing.Point(3, 11);
            this.labelMenuMain.Name = "labelMenuMain";
            this.labelMenuMain.Size = new System.Drawing.Size(139, 23);
            this.labelMenuMain.TabIndex = 0;
            this.labelMenuMain.Text = "Main Menu";
            this.labelMenuMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textPrintDiag
            // 
            this.textPrintDiag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textPrintDiag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textPrintDiag.Location = new System.Drawing.Point(7, 53);
            this.textPrintDiag.Name = "textPrintDiag";
            this.textPrintDiag.Size = new System.Drawing.Size(136, 569);
            this.textPrintDiag.TabIndex = 3;
            this.textPrintDiag.Text = "";
            this.textPrintDiag.Visible = false;
            // 
            // panelBluetooth
            // 
            this.panelBluetooth.Controls.Add(this.labelBTGoLive);
            this.panelBluetooth.Controls.Add(this.buttonBTGoLive);
            this.panelBluetooth.Controls.Add(this.labelBTConnect);
            this.panelBluetooth.Controls.Add(this.buttonBTConnect);
            this.panelBluetooth.Controls.Add(this.labelBTMoveUp);
            this.panelBluetooth.Controls.Add(this.buttonBTMoveUp);
            this.panelBluetooth.Controls.Add(this.textBTStatus);
            this.panelBluetooth.Controls.Add(this.labelBTMoveDown);
            this.panelBluetooth.Controls.Add(this.labelBTScan);
            this.panelBluetooth.Controls.Add(this.buttonBTMoveDown);
            this.panelBluetooth.Controls.Add(this.buttonBTScan);
            this.panelBluetooth.Controls.Add(this.buttonTestLive);
            this.panelBluetooth.Controls.Add(this.dgvBTDevices);
            this.panelBluetooth.Controls.Add(this.progressBtScan);
            this.panelBluetooth.Controls.Add(this.textBTDongle);
            this.panelBluetooth.Controls.Add(this.labelBTStatus);
            this.panelBluetooth.Controls.Add(this.labelBTDongle);
            this.panelBluetooth.Controls.Add(this.labelPanelBluetooth);
            this.panelBluetooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBluetooth.Location = new System.Drawing.Point(0, 0);
            this.panelBluetooth.Name = "panelBluetooth";
            this.panelBluetooth.Size = new System.Drawing.Size(787, 561);
            this.panelBluetooth.TabIndex = 90;
			// 
			// labelBTGoLive
			// 
			this.labelBTGoLive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBTGoLive.Location = new System.Drawing.Point(325, 110);
			this.labelBTGoLive.Name = "labelBTGoLive";
			this.labelBTGoLive.Size = new System.Drawing.Size(60, 15);
			this.labelBTGoLive.TabIndex = 93;
			this.labelBTGoLive.Text = "Go Live";
			this.labelBTGoLive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonBTGoLive
			// 
			this.buttonBTGoLive.BackgroundImage = global::Dashboard_Professional.Properties.Resources.StartJob_GreyOnWhite_512x512;
			this.buttonBTGoLive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonBTGoLive.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTGoLive.Enabled = false;
			this.buttonBTGoLive.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonBTGoLive.Location = new System.Drawing.Point(324, 48);
			this.buttonBTGoLive.Name = "buttonBTGoLive";
			this.buttonBTGoLive.Size = new System.Drawing.Size(60, 60);
			this.buttonBTGoLive.TabIndex = 92;
			this.buttonBTGoLive.UseVisualStyleBackColor = true;
			this.buttonBTGoLive.Click += new System.EventHandler(this.buttonBTGoLive_Click);
			// 
			// labelBTConnect
			// 
			this.labelBTConnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBTConnect.Location = new System.Drawing.Point(259, 110);
			this.labelBTConnect.Name = "labelBTConnect";
			this.labelBTConnect.Size = new System.Drawing.Size(60, 15);
			this.labelBTConnect.TabIndex = 91;
			this.labelBTConnect.Text = "Connect";
			this.labelBTConnect.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonBTConnect
			// 
			this.buttonBTConnect.BackgroundImage = global::Dashboard_Professional.Properties.Resources.BluetoothConnect_Grey_512x512;
			this.buttonBTConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonBTConnect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTConnect.Enabled = false;
			this.buttonBTConnect.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonBTConnect.Location = new System.Drawing.Point(258, 48);
			this.buttonBTConnect.Name = "buttonBTConnect";
			this.buttonBTConnect.Size = new System.Drawing.Size(60, 60);
			this.buttonBTConnect.TabIndex = 90;
			this.buttonBTConnect.UseVisualStyleBackColor = true;
			this.buttonBTConnect.Click += new System.EventHandler(this.buttonBTConnect_Click);
			// 
			// labelBTMoveUp
			// 
			this.labelBTMoveUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBTMoveUp.Location = new System.Drawing.Point(193, 110);
			this.labelBTMoveUp.Name = "labelBTMoveUp";
			this.labelBTMoveUp.Size = new System.Drawing.Size(60, 15);
			this.labelBTMoveUp.TabIndex = 89;
			this.labelBTMoveUp.Text = "Move Up";
			this.labelBTMoveUp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonBTMoveUp
			// 
			this.buttonBTMoveUp.BackgroundImage = global::Dashboard_Professional.Properties.Resources.MoveUp_Grey_512x512;
			this.buttonBTMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonBTMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTMoveUp.Enabled = false;
			this.buttonBTMoveUp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonBTMoveUp.Location = new System.Drawing.Point(192, 48);
			this.buttonBTMoveUp.Name = "buttonBTMoveUp";
			this.buttonBTMoveUp.Size = new System.Drawing.Size(60, 60);
			this.buttonBTMoveUp.TabIndex = 88;
			this.buttonBTMoveUp.UseVisualStyleBackColor = true;
			this.buttonBTMoveUp.Click += new System.EventHandler(this.buttonBTMoveUp_Click);
			// 
			// textBTStatus
			// 
			this.textBTStatus.AutoSize = true;
			this.textBTStatus.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.textBTStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textBTStatus.Location = new System.Drawing.Point(112, 156);
			this.textBTStatus.Name = "textBTStatus";
			this.textBTStatus.Size = new System.Drawing.Size(29, 16);
			this.textBTStatus.TabIndex = 87;
			this.textBTStatus.Text = "N/A";
			// 
			// labelBTMoveDown
			// 
			this.labelBTMoveDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBTMoveDown.Location = new System.Drawing.Point(123, 110);
			this.labelBTMoveDown.Name = "labelBTMoveDown";
			this.labelBTMoveDown.Size = new System.Drawing.Size(67, 15);
			this.labelBTMoveDown.TabIndex = 86;
			this.labelBTMoveDown.Text = "Move Down";
			this.labelBTMoveDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelBTScan
			// 
			this.labelBTScan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBTScan.Location = new System.Drawing.Point(61, 110);
			this.labelBTScan.Name = "labelBTScan";
			this.labelBTScan.Size = new System.Drawing.Size(60, 15);
			this.labelBTScan.TabIndex = 85;
			this.labelBTScan.Text = "Scan";
			this.labelBTScan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonBTMoveDown
			// 
			this.buttonBTMoveDown.BackgroundImage = global::Dashboard_Professional.Properties.Resources.MoveDown_Grey_512x512;
			this.buttonBTMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonBTMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTMoveDown.Enabled = false;
			this.buttonBTMoveDown.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonBTMoveDown.Location = new System.Drawing.Point(126, 48);
			this.buttonBTMoveDown.Name = "buttonBTMoveDown";
			this.buttonBTMoveDown.Size = new System.Drawing.Size(60, 60);
			this.buttonBTMoveDown.TabIndex = 84;
			this.buttonBTMoveDown.UseVisualStyleBackColor = true;
			this.buttonBTMoveDown.Click += new System.EventHandler(this.buttonBTMoveDown_Click);
			// 
			// buttonBTScan
			// 
			this.buttonBTScan.BackgroundImage = global::Dashboard_Professional.Properties.Resources.BluetoothScan_Grey_512x512;
			this.buttonBTScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonBTScan.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTScan.Enabled = false;
			this.buttonBTScan.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonBTScan.Location = new System.Drawing.Point(60, 48);
			this.buttonBTScan.Name = "buttonBTScan";
			this.buttonBTScan.Size = new System.Drawing.Size(60, 60);
			this.buttonBTScan.TabIndex = 83;
			this.buttonBTScan.UseVisualStyleBackColor = true;
			this.buttonBTScan.Click += new System.EventHandler(this.buttonBTScan_Click);
			// 
			// buttonTestLive
			// 
			this.buttonTestLive.Location = new System.Drawing.Point(247, 14);
			this.buttonTestLive.Name = "buttonTestLive";
			this.buttonTestLive.Size = new System.Drawing.Size(137, 23);
			this.buttonTestLive.TabIndex = 81;
			this.buttonTestLive.Text = "Simulate Live";
			this.buttonTestLive.UseVisualStyleBackColor = true;
			this.buttonTestLive.Visible = true;
			this.buttonTestLive.Click += new System.EventHandler(this.buttonTestLive_Click);
			// 
			// dgvBTDevices
			// 
			this.dgvBTDevices.AllowUserToAddRows = false;
			this.dgvBTDevices.AllowUserToDeleteRows = false;
			this.dgvBTDevices.AllowUserToResizeColumns = false;
			this.dgvBTDevices.AllowUserToResizeRows = false;
			this.dgvBTDevices.BackgroundColor = System.Drawing.Color.White;
			this.dgvBTDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBTDevices.ColumnHeadersVisible = false;
			this.dgvBTDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvBTDevices.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvBTDevices.Enabled = false;
			this.dgvBTDevices.Location = new System.Drawing.Point(60, 193);
			this.dgvBTDevices.MultiSelect = false;
			this.dgvBTDevices.Name = "dgvBTDevices";
			this.dgvBTDevices.RowHeadersVisible = false;
			this.dgvBTDevices.RowTemplate.Height = 30;
			this.dgvBTDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvBTDevices.Size = new System.Drawing.Size(324, 356);
			this.dgvBTDevices.TabIndex = 80;
			this.dgvBTDevices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBTDevices_CellClick);
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.Column1.HeaderText = "Select";
			this.Column1.Name = "Column1";
			this.Column1.Width = 5;
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column2.HeaderText = "Name";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// progressBtScan
			// 
			this.progressBtScan.Location = new System.Drawing.Point(60, 180);
			this.progressBtScan.MarqueeAnimationSpeed = 10;
			this.progressBtScan.Name = "progressBtScan";
			this.progressBtScan.Size = new System.Drawing.Size(324, 10);
			this.progressBtScan.TabIndex = 78;
			this.progressBtScan.Visible = false;
			// 
			// textBTDongle
			// 
			this.textBTDongle.AutoSize = true;
			this.textBTDongle.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.textBTDongle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textBTDongle.Location = new System.Drawing.Point(142, 133);
			this.textBTDongle.Name = "textBTDongle";
			this.textBTDongle.Size = new System.Drawing.Size(29, 16);
			this.textBTDongle.TabIndex = 73;
			this.textBTDongle.Text = "N/A";
			// 
			// labelBTStatus
			// 
			this.labelBTStatus.AutoSize = true;
			this.labelBTStatus.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelBTStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBTStatus.Location = new System.Drawing.Point(57, 156);
			this.labelBTStatus.Name = "labelBTStatus";
			this.labelBTStatus.Size = new System.Drawing.Size(49, 16);
			this.labelBTStatus.TabIndex = 67;
			this.labelBTStatus.Text = "Status:";
			// 
			// labelBTDongle
			// 
			this.labelBTDongle.AutoSize = true;
			this.labelBTDongle.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelBTDongle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBTDongle.Location = new System.Drawing.Point(57, 133);
			this.labelBTDongle.Name = "labelBTDongle";
			this.labelBTDongle.Size = new System.Drawing.Size(79, 16);
			this.labelBTDongle.TabIndex = 64;
			this.labelBTDongle.Text = "USB Dongle:";
			// 
			// labelPanelBluetooth
			// 
			this.labelPanelBluetooth.AutoSize = true;
			this.labelPanelBluetooth.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.labelPanelBluetooth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelPanelBluetooth.Location = new System.Drawing.Point(56, 18);
			this.labelPanelBluetooth.Name = "labelPanelBluetooth";
			this.labelPanelBluetooth.Size = new System.Drawing.Size(81, 21);
			this.labelPanelBluetooth.TabIndex = 63;
			this.labelPanelBluetooth.Text = "Bluetooth";
			this.labelPanelBluetooth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelGauge
			// 
			this.panelGauge.Controls.Add(this.labelRTDTemperatureValue);
			this.panelGauge.Controls.Add(this.labelRTDTemperature);
			this.panelGauge.Controls.Add(this.splitVarRate);
			this.panelGauge.Controls.Add(this.labelDropFile);
			this.panelGauge.Controls.Add(this.labelSetup);
			this.panelGauge.Controls.Add(this.buttonSetup);
			this.panelGauge.Controls.Add(this.panelSmartDrop);
			this.panelGauge.Controls.Add(this.textFixedRate);
			this.panelGauge.Controls.Add(this.radioVariableRate);
			this.panelGauge.Controls.Add(this.radioFixedRate);
			this.panelGauge.Controls.Add(this.labelMemoryDays);
			this.panelGauge.Controls.Add(this.labelBatteryDays);
			this.panelGauge.Controls.Add(this.labelMemoryValue);
			this.panelGauge.Controls.Add(this.labelBatteryValue);
			this.panelGauge.Controls.Add(this.listGaugeData);
			this.panelGauge.Controls.Add(this.labelGaugeJobs);
			this.panelGauge.Controls.Add(this.labelMemory);
			this.panelGauge.Controls.Add(this.labelBattery);
			this.panelGauge.Controls.Add(this.labelClockValue);
			this.panelGauge.Controls.Add(this.labelTemperatureValue);
			this.panelGauge.Controls.Add(this.labelClock);
			this.panelGauge.Controls.Add(this.labelTemperature);
			this.panelGauge.Controls.Add(this.labelPressureValue);
			this.panelGauge.Controls.Add(this.labelPressure);
			this.panelGauge.Controls.Add(this.labelEndJob);
			this.panelGauge.Controls.Add(this.labelStartJob);
			this.panelGauge.Controls.Add(this.labelProgram);
			this.panelGauge.Controls.Add(this.labelGaugeInfo);
			this.panelGauge.Controls.Add(this.labelDeleteGaugeJob);
			this.panelGauge.Controls.Add(this.labelRefresh);
			this.panelGauge.Controls.Add(this.buttonEndJob);
			this.panelGauge.Controls.Add(this.buttonStartJob);
			this.panelGauge.Controls.Add(this.buttonProgram);
			this.panelGauge.Controls.Add(this.buttonGaugeInfo);
			this.panelGauge.Controls.Add(this.buttonDeleteJob);
			this.panelGauge.Controls.Add(this.buttonDownloadJob);
			this.panelGauge.Controls.Add(this.labelConfiguration);
			this.panelGauge.Controls.Add(this.labelStatus);
			this.panelGauge.Controls.Add(this.shapeContainer1);
			this.panelGauge.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGauge.Location = new System.Drawing.Point(0, 0);
			this.panelGauge.Name = "panelGauge";
			this.panelGauge.Size = new System.Drawing.Size(787, 561);
			this.panelGauge.TabIndex = 0;
			// 
			// labelRTDTemperatureValue
			// 
			this.labelRTDTemperatureValue.AutoSize = true;
			this.labelRTDTemperatureValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelRTDTemperatureValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelRTDTemperatureValue.Location = new System.Drawing.Point(176, 190);
			this.labelRTDTemperatureValue.Name = "labelRTDTemperatureValue";
			this.labelRTDTemperatureValue.Size = new System.Drawing.Size(29, 16);
			this.labelRTDTemperatureValue.TabIndex = 51;
			this.labelRTDTemperatureValue.Text = "N/A";
			// 
			// labelRTDTemperature
			// 
			this.labelRTDTemperature.AutoSize = true;
			this.labelRTDTemperature.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelRTDTemperature.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelRTDTemperature.Location = new System.Drawing.Point(54, 190);
			this.labelRTDTemperature.Name = "labelRTDTemperature";
			this.labelRTDTemperature.Size = new System.Drawing.Size(116, 16);
			this.labelRTDTemperature.TabIndex = 50;
			this.labelRTDTemperature.Text = "RTD Temperature:";
			// 
			// splitVarRate
			// 
			this.splitVarRate.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.splitVarRate.IsSplitterFixed = true;
			this.splitVarRate.Location = new System.Drawing.Point(414, 193);
			this.splitVarRate.Name = "splitVarRate";
			this.splitVarRate.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitVarRate.Panel1
			// 
			this.splitVarRate.Panel1.Controls.Add(this.textOverrunRate);
			this.splitVarRate.Panel1.Controls.Add(this.labelOverrunRate);
			this.splitVarRate.Panel1.Controls.Add(this.dgvVariableRate);
			// 
			// splitVarRate.Panel2
			// 
			this.splitVarRate.Panel2.Controls.Add(this.checkRTDEnable);
			this.splitVarRate.Panel2.Controls.Add(this.comboGaugeTempUnit);
			this.splitVarRate.Panel2.Controls.Add(this.labelPressureTrigger);
			this.splitVarRate.Panel2.Controls.Add(this.comboGaugePressUnit);
			this.splitVarRate.Panel2.Controls.Add(this.textPressureTrigger);
			this.splitVarRate.Panel2.Controls.Add(this.labelPressureUnit);
			this.splitVarRate.Panel2.Controls.Add(this.labelTemperatureUnit);
			this.splitVarRate.Size = new System.Drawing.Size(341, 257);
			this.splitVarRate.SplitterDistance = 143;
			this.splitVarRate.SplitterWidth = 1;
			this.splitVarRate.TabIndex = 49;
			// 
			// textOverrunRate
			// 
			this.textOverrunRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			this.textOverrunRate.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.textOverrunRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.textOverrunRate.Location = new System.Drawing.Point(174, 4);
			this.textOverrunRate.Name = "textOverrunRate";
			this.textOverrunRate.Size = new System.Drawing.Size(158, 23);
			this.textOverrunRate.TabIndex = 43;
			this.textOverrunRate.Text = "30";
			this.textOverrunRate.TextChanged += new System.EventHandler(this.textOverrunRate_TextChanged);
			// 
			// labelOverrunRate
			// 
			this.labelOverrunRate.AutoSize = true;
			this.labelOverrunRate.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelOverrunRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelOverrunRate.Location = new System.Drawing.Point(29, 7);
			this.labelOverrunRate.Name = "labelOverrunRate";
			this.labelOverrunRate.Size = new System.Drawing.Size(94, 16);
			this.labelOverrunRate.TabIndex = 42;
			this.labelOverrunRate.Text = "Overrun (Sec):";
			// 
			// dgvVariableRate
			// 
			this.dgvVariableRate.AllowUserToResizeRows = false;
			this.dgvVariableRate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvVariableRate.BackgroundColor = System.Drawing.Color.White;
			this.dgvVariableRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvVariableRate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvVariableRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvVariableRate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rate,
            this.duration});
			this.dgvVariableRate.ContextMenuStrip = this.contextVariableRate;
			this.dgvVariableRate.Location = new System.Drawing.Point(32, 33);
			this.dgvVariableRate.Name = "dgvVariableRate";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvVariableRate.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvVariableRate.RowHeadersVisible = false;
			this.dgvVariableRate.RowHeadersWidth = 30;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			dataGridViewCellStyle3.NullValue = null;
			this.dgvVariableRate.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvVariableRate.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvVariableRate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvVariableRate.Size = new System.Drawing.Size(299, 101);
			this.dgvVariableRate.TabIndex = 9;
			this.toolTipMainForm.SetToolTip(this.dgvVariableRate, "Right click to view options.");
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
	}
}
