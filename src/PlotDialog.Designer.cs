namespace Dashboard_Professional
{
    public partial class PlotDialog : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelAddJob = new System.Windows.Forms.Panel();
            textNotes = new System.Windows.Forms.RichTextBox();
            labelNotes = new System.Windows.Forms.Label();
            textGagueSN = new System.Windows.Forms.Label();
            labelGaugeSN = new System.Windows.Forms.Label();
            labelFileName = new System.Windows.Forms.Label();
            textFileName = new System.Windows.Forms.TextBox();
            textGaugePosition = new System.Windows.Forms.TextBox();
            labelWellName = new System.Windows.Forms.Label();
            labelGaugePosition = new System.Windows.Forms.Label();
            textWellName = new System.Windows.Forms.TextBox();
            textSurveyType = new System.Windows.Forms.TextBox();
            labelUWI = new System.Windows.Forms.Label();
            labelSurveyType = new System.Windows.Forms.Label();
            textUWI = new System.Windows.Forms.TextBox();
            textCompany = new System.Windows.Forms.TextBox();
            labelField = new System.Windows.Forms.Label();
            labelCompany = new System.Windows.Forms.Label();
            textField = new System.Windows.Forms.TextBox();
            textFormation = new System.Windows.Forms.TextBox();
            labelFormation = new System.Windows.Forms.Label();
            treeViewDB = new System.Windows.Forms.TreeView();
            comboDisplay = new System.Windows.Forms.ComboBox();
            comboSortBy = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            labelSearchDB = new System.Windows.Forms.Label();
            labelDisplayDB = new System.Windows.Forms.Label();
            labelSortDB = new System.Windows.Forms.Label();
            textSearchDB = new System.Windows.Forms.TextBox();
            labelPlot = new System.Windows.Forms.Label();
            buttonPlot = new System.Windows.Forms.Button();
            labelDBManager = new System.Windows.Forms.Label();
            panelPlotDialog = new System.Windows.Forms.Panel();
            panelSetupPSG = new System.Windows.Forms.Panel();
            panelDisplay = new System.Windows.Forms.Panel();
            panelDisp = new System.Windows.Forms.Panel();
            textDispOnTime = new System.Windows.Forms.TextBox();
            labelDispBkOnTime = new System.Windows.Forms.Label();
            labelDispBkOffTime = new System.Windows.Forms.Label();
            textDispOffTime = new System.Windows.Forms.TextBox();
            labelDispOrientation = new System.Windows.Forms.Label();
            comboDispOrientation = new System.Windows.Forms.ComboBox();
            comboDispState = new System.Windows.Forms.ComboBox();
            labelDispState = new System.Windows.Forms.Label();
            labelDisplay = new System.Windows.Forms.Label();
            panelBluetooth = new System.Windows.Forms.Panel();
            buttonSetupSWRM = new System.Windows.Forms.Button();
            labelBTPin = new System.Windows.Forms.Label();
            textBTPin = new System.Windows.Forms.TextBox();
            panelBTMomOn = new System.Windows.Forms.Panel();
            textBTOnTime = new System.Windows.Forms.TextBox();
            labelBTOnTime = new System.Windows.Forms.Label();
            labelBTOffTime = new System.Windows.Forms.Label();
            textBTOffTime = new System.Windows.Forms.TextBox();
            comboBTState = new System.Windows.Forms.ComboBox();
            labelBTState = new System.Windows.Forms.Label();
            textGaugeName = new System.Windows.Forms.TextBox();
            labelGaugeName = new System.Windows.Forms.Label();
            textPSGGaugeSN = new System.Windows.Forms.Label();
            labelBluetooth = new System.Windows.Forms.Label();
            panelGPS = new System.Windows.Forms.Panel();
            comboGPSState = new System.Windows.Forms.ComboBox();
            labelGPSState = new System.Windows.Forms.Label();
            panelCellular = new System.Windows.Forms.Panel();
            buttonSetupConnection = new System.Windows.Forms.Button();
            comboCellAlarmRate = new System.Windows.Forms.ComboBox();
            labelGSMAlarmRepeatRate = new System.Windows.Forms.Label();
            labelCellLowPAlarm = new System.Windows.Forms.Label();
            labelCellHighPAlarm = new System.Windows.Forms.Label();
            comboCellLowPAlarmTx = new System.Windows.Forms.ComboBox();
            comboCellHighPAlarmTx = new System.Windows.Forms.ComboBox();
            labelGSMMessageRate = new System.Windows.Forms.Label();
            labelTestConnection = new System.Windows.Forms.Label();
            textTestConnection = new System.Windows.Forms.Label();
            labelGSMUserPhone = new System.Windows.Forms.Label();
            textUserPhone = new System.Windows.Forms.TextBox();
            comboCellOnRateTx = new System.Windows.Forms.ComboBox();
            comboCellOnRate = new System.Windows.Forms.ComboBox();
            textCellHighPAlarm = new System.Windows.Forms.TextBox();
            textCellLowPAlarm = new System.Windows.Forms.TextBox();
            labelGPS = new System.Windows.Forms.Label();
            labelGSMCellular = new System.Windows.Forms.Label();
            textBatteryDays = new System.Windows.Forms.Label();
            labelBatteryDays = new System.Windows.Forms.Label();
            labelSetupCancel = new System.Windows.Forms.Label();
            buttonSetupCancel = new System.Windows.Forms.Button();
            labelSetupSave = new System.Windows.Forms.Label();
            buttonSetupSave = new System.Windows.Forms.Button();
            labelSetupPSG = new System.Windows.Forms.Label();
            panelPrintDialog = new System.Windows.Forms.Panel();
            checkGradientPlot = new System.Windows.Forms.CheckBox();
            checkDifferentialPlot = new System.Windows.Forms.CheckBox();
            checkLinearPlot = new System.Windows.Forms.CheckBox();
            checkGradientsPage = new System.Windows.Forms.CheckBox();
            checkEventsPage = new System.Windows.Forms.CheckBox();
            comboPaperSize = new System.Windows.Forms.ComboBox();
            labelPaperSize = new System.Windows.Forms.Label();
            comboSelectPrinter = new System.Windows.Forms.ComboBox();
            labelSelectPrinter = new System.Windows.Forms.Label();
            labelCreatePrintPDF = new System.Windows.Forms.Label();
            labelPrintCancel = new System.Windows.Forms.Label();
            buttonPDF = new System.Windows.Forms.Button();
            buttonPrintCancel = new System.Windows.Forms.Button();
            labelPrint = new System.Windows.Forms.Label();
            buttonPrint = new System.Windows.Forms.Button();
            labelPrintDetails = new System.Windows.Forms.Label();
            checkTitlePage = new System.Windows.Forms.CheckBox();
            textDataPages = new System.Windows.Forms.TextBox();
            checkDataPages = new System.Windows.Forms.CheckBox();
            panelEventsDialog = new System.Windows.Forms.Panel();
            checkEventShutIn = new System.Windows.Forms.CheckBox();
            checkEventOffBottom = new System.Windows.Forms.CheckBox();
            checkEventOnBottom = new System.Windows.Forms.CheckBox();
            buttonTVDCalculator = new System.Windows.Forms.Button();
            comboTVDCalcUnit = new System.Windows.Forms.ComboBox();
            comboMDUnit = new System.Windows.Forms.ComboBox();
            labelAddEvent = new System.Windows.Forms.Label();
            buttonAddEvent = new System.Windows.Forms.Button();
            textEventHours = new System.Windows.Forms.TextBox();
            labelEventHours = new System.Windows.Forms.Label();
            buttonEventBuild = new System.Windows.Forms.Button();
            textEventBuild = new System.Windows.Forms.TextBox();
            checkEventBuild = new System.Windows.Forms.CheckBox();
            textEventTVD = new System.Windows.Forms.TextBox();
            checkEventTVD = new System.Windows.Forms.CheckBox();
            textEventMD = new System.Windows.Forms.TextBox();
            checkEventMD = new System.Windows.Forms.CheckBox();
            textEventTVD2 = new System.Windows.Forms.TextBox();
            labelEventTVD2 = new System.Windows.Forms.Label();
            textEventTVD1 = new System.Windows.Forms.TextBox();
            labelEventTVD1 = new System.Windows.Forms.Label();
            textEventMD2 = new System.Windows.Forms.TextBox();
            labelEventMD2 = new System.Windows.Forms.Label();
            textEventMD1 = new System.Windows.Forms.TextBox();
            labelEventMD1 = new System.Windows.Forms.Label();
            labelTVDCalculator = new System.Windows.Forms.Label();
            checkEventComments = new System.Windows.Forms.CheckBox();
            textEventComments = new System.Windows.Forms.RichTextBox();
            textEventPressure = new System.Windows.Forms.TextBox();
            textEventRTD = new System.Windows.Forms.TextBox();
            checkEventGradStop = new System.Windows.Forms.CheckBox();
            checkEventRTD = new System.Windows.Forms.CheckBox();
            checkEventTemperature = new System.Windows.Forms.CheckBox();
            textEventTemperature = new System.Windows.Forms.TextBox();
            checkEventDateTime = new System.Windows.Forms.CheckBox();
            checkEventPressure = new System.Windows.Forms.CheckBox();
            checkEventName = new System.Windows.Forms.CheckBox();
            dateTimeEvent = new System.Windows.Forms.DateTimePicker();
            textEventName = new System.Windows.Forms.TextBox();
            labelEventDetails = new System.Windows.Forms.Label();
            labelEventInReport = new System.Windows.Forms.Label();
            labelEventsPanel = new System.Windows.Forms.Label();
            labelDelCancelEvent = new System.Windows.Forms.Label();
            buttonDelCancelEvent = new System.Windows.Forms.Button();
            labelEditSaveEvent = new System.Windows.Forms.Label();
            buttonEditSaveEvent = new System.Windows.Forms.Button();
            dataGridViewEvents = new System.Windows.Forms.DataGridView();
            dgvEventsColumnEventsuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvEventsColumnFileTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvEventsColumnDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvEventsColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panelPrintReport = new System.Windows.Forms.Panel();
            dataGridViewPDF = new System.Windows.Forms.DataGridView();
            dgvPDFColumnInclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dgvPDFColumnPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvPDFColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvPDFColumnFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            checkMiniPlotPage = new System.Windows.Forms.CheckBox();
            textMiniDataPages = new System.Windows.Forms.TextBox();
            checkMiniDataPages = new System.Windows.Forms.CheckBox();
            checkMiniTitlePage = new System.Windows.Forms.CheckBox();
            textMiniTitlePage = new System.Windows.Forms.TextBox();
            axAcroPDF = new AxAcroPDFLib.AxAcroPDF();
            labelPDFMoveDown = new System.Windows.Forms.Label();
            buttonPDFMoveDown = new System.Windows.Forms.Button();
            labelAddPDF = new System.Windows.Forms.Label();
            labelPDFMoveUp = new System.Windows.Forms.Label();
            buttonAddPDF = new System.Windows.Forms.Button();
            buttonPDFMoveUp = new System.Windows.Forms.Button();
            labelPrintReport = new System.Windows.Forms.Label();
            labelCreatePDF = new System.Windows.Forms.Label();
            buttonCreatePDF = new System.Windows.Forms.Button();
            panelDepth = new System.Windows.Forms.Panel();
            labelDepthDelete = new System.Windows.Forms.Label();
            buttonDepthDelete = new System.Windows.Forms.Button();
            dataGridViewDepth = new System.Windows.Forms.DataGridView();
            labelPlotDepth = new System.Windows.Forms.Label();
            buttonPlotDepth = new System.Windows.Forms.Button();
            richTextBoxDepthPreview = new System.Windows.Forms.RichTextBox();
            labelDepthPreview = new System.Windows.Forms.Label();
            labelDepthListLabel = new System.Windows.Forms.Label();
            labelAddDepthToPlot = new System.Windows.Forms.Label();
            panelCustomMsgBox = new System.Windows.Forms.Panel();
            labelCustMsgBox = new System.Windows.Forms.Label();
            panelCustomMsgBoxButtons = new System.Windows.Forms.Panel();
            buttonCustMsgCancel = new System.Windows.Forms.Button();
            buttonCustMsgOverwrite = new System.Windows.Forms.Button();
            buttonCustMsgSaveAs = new System.Windows.Forms.Button();
            panelSetupAxes = new System.Windows.Forms.Panel();
            labelSetupAxesNote = new System.Windows.Forms.Label();
            groupBoxSetupAxesTemp = new System.Windows.Forms.GroupBox();
            textSetupAxesTempInt = new System.Windows.Forms.TextBox();
            labelSetupAxesTempInt = new System.Windows.Forms.Label();
            textSetupAxesTempMin = new System.Windows.Forms.TextBox();
            textSetupAxesTempMax = new System.Windows.Forms.TextBox();
            labelSetupAxesTempMax = new System.Windows.Forms.Label();
            labelSetupAxesTempMin = new System.Windows.Forms.Label();
            groupBoxSetupAxesPress = new System.Windows.Forms.GroupBox();
            textSetupAxesPressMin = new System.Windows.Forms.TextBox();
            textSetupAxesPressMax = new System.Windows.Forms.TextBox();
            labelSetupAxesPressInt = new System.Windows.Forms.Label();
            textSetupAxesPressInt = new System.Windows.Forms.TextBox();
            labelSetupAxesPressMax = new System.Windows.Forms.Label();
            labelSetupAxesPressMin = new System.Windows.Forms.Label();
            groupBoxSetupAxesTime = new System.Windows.Forms.GroupBox();
            comboSetupAxesTimeInterval = new System.Windows.Forms.ComboBox();
            labelSetupAxesTimeInterval = new System.Windows.Forms.Label();
            textSetupAxesTimeInterval = new System.Windows.Forms.TextBox();
            labelSetupAxesTimeMax = new System.Windows.Forms.Label();
            dateTimeSetupAxesTimeMax = new System.Windows.Forms.DateTimePicker();
            labelSetupAxesTimeMin = new System.Windows.Forms.Label();
            dateTimeSetupAxesTimeMin = new System.Windows.Forms.DateTimePicker();
            labelSetupAxesCancel = new System.Windows.Forms.Label();
            buttonSetupAxesCancel = new System.Windows.Forms.Button();
            labelSetupAxesPlot = new System.Windows.Forms.Label();
            buttonSetupAxesPlot = new System.Windows.Forms.Button();
            labelSetupAxes = new System.Windows.Forms.Label();
            panelBluetoothLive = new System.Windows.Forms.Panel();
            splitContainerBTLive = new System.Windows.Forms.SplitContainer();
            flowLayoutLiveMode = new System.Windows.Forms.FlowLayoutPanel();
            panelBTDevice1 = new System.Windows.Forms.Panel();
            labelMemBTDevice1 = new System.Windows.Forms.Label();
            labelBattBTDevice1 = new System.Windows.Forms.Label();
            labelClockBTDevice1 = new System.Windows.Forms.Label();
            checkRTDBTDevice1 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice1 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice1 = new System.Windows.Forms.CheckBox();
            buttonBTDevice1 = new System.Windows.Forms.Button();
            labelDeviceName1 = new System.Windows.Forms.Label();
            shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTDevice2 = new System.Windows.Forms.Panel();
            labelMemBTDevice2 = new System.Windows.Forms.Label();
            labelBattBTDevice2 = new System.Windows.Forms.Label();
            labelClockBTDevice2 = new System.Windows.Forms.Label();
            checkRTDBTDevice2 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice2 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice2 = new System.Windows.Forms.CheckBox();
            buttonBTDevice2 = new System.Windows.Forms.Button();
            labelDeviceName2 = new System.Windows.Forms.Label();
            shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTDevice3 = new System.Windows.Forms.Panel();
            labelMemBTDevice3 = new System.Windows.Forms.Label();
            labelBattBTDevice3 = new System.Windows.Forms.Label();
            labelClockBTDevice3 = new System.Windows.Forms.Label();
            checkRTDBTDevice3 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice3 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice3 = new System.Windows.Forms.CheckBox();
            buttonBTDevice3 = new System.Windows.Forms.Button();
            labelDeviceName3 = new System.Windows.Forms.Label();
            shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTDevice4 = new System.Windows.Forms.Panel();
            labelMemBTDevice4 = new System.Windows.Forms.Label();
            labelBattBTDevice4 = new System.Windows.Forms.Label();
            labelClockBTDevice4 = new System.Windows.Forms.Label();
            checkRTDBTDevice4 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice4 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice4 = new System.Windows.Forms.CheckBox();
            buttonBTDevice4 = new System.Windows.Forms.Button();
            labelDeviceName4 = new System.Windows.Forms.Label();
            shapeContainer4 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTDevice5 = new System.Windows.Forms.Panel();
            labelMemBTDevice5 = new System.Windows.Forms.Label();
            labelBattBTDevice5 = new System.Windows.Forms.Label();
            labelClockBTDevice5 = new System.Windows.Forms.Label();
            checkRTDBTDevice5 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice5 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice5 = new System.Windows.Forms.CheckBox();
            buttonBTDevice5 = new System.Windows.Forms.Button();
            labelDeviceName5 = new System.Windows.Forms.Label();
            shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice5 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice5 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice5 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice5 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice5 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTDevice6 = new System.Windows.Forms.Panel();
            labelMemBTDevice6 = new System.Windows.Forms.Label();
            labelBattBTDevice6 = new System.Windows.Forms.Label();
            labelClockBTDevice6 = new System.Windows.Forms.Label();
            checkRTDBTDevice6 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice6 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice6 = new System.Windows.Forms.CheckBox();
            buttonBTDevice6 = new System.Windows.Forms.Button();
            labelDeviceName6 = new System.Windows.Forms.Label();
            shapeContainer6 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice6 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice6 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice6 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice6 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice6 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTDevice7 = new System.Windows.Forms.Panel();
            labelMemBTDevice7 = new System.Windows.Forms.Label();
            labelBattBTDevice7 = new System.Windows.Forms.Label();
            labelClockBTDevice7 = new System.Windows.Forms.Label();
            checkRTDBTDevice7 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice7 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice7 = new System.Windows.Forms.CheckBox();
            buttonBTDevice7 = new System.Windows.Forms.Button();
            labelDeviceName7 = new System.Windows.Forms.Label();
            shapeContainer7 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice7 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice7 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice7 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice7 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice7 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTDevice8 = new System.Windows.Forms.Panel();
            labelMemBTDevice8 = new System.Windows.Forms.Label();
            labelBattBTDevice8 = new System.Windows.Forms.Label();
            labelClockBTDevice8 = new System.Windows.Forms.Label();
            checkRTDBTDevice8 = new System.Windows.Forms.CheckBox();
            checkTempBTDevice8 = new System.Windows.Forms.CheckBox();
            checkPressBTDevice8 = new System.Windows.Forms.CheckBox();
            buttonBTDevice8 = new System.Windows.Forms.Button();
            labelDeviceName8 = new System.Windows.Forms.Label();
            shapeContainer8 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            rectMemDevice8 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectMemBackDevice8 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattDevice8 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattPosDevice8 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            rectBattBackDevice8 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            panelBTLiveHeader = new System.Windows.Forms.Panel();
            buttonLivePlotDuration = new System.Windows.Forms.Button();
            labelPlotDuration = new System.Windows.Forms.Label();
            labelBTLiveHeader = new System.Windows.Forms.Label();
            textPlotDuration = new System.Windows.Forms.TextBox();
            chartBTLive = new System.Windows.Forms.DataVisualization.Charting.Chart();
            openPDF = new System.Windows.Forms.OpenFileDialog();
            savePDF = new System.Windows.Forms.SaveFileDialog();
            btLiveTimer = new System.Windows.Forms.Timer(components);
            panelAddJob.SuspendLayout();
            panelPlotDialog.SuspendLayout();
            panelSetupPSG.SuspendLayout();
            panelDisplay.SuspendLayout();
            panelDisp.SuspendLayout();
            panelBluetooth.SuspendLayout();
            panelBTMomOn.SuspendLayout();
            panelGPS.SuspendLayout();
            panelCellular.SuspendLayout();
            panelPrintDialog.SuspendLayout();
            panelEventsDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewEvents).BeginInit();
            panelPrintReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewPDF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)axAcroPDF).BeginInit();
            panelDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewDepth).BeginInit();
            panelCustomMsgBox.SuspendLayout();
            panelCustomMsgBoxButtons.SuspendLayout();
            panelSetupAxes.SuspendLayout();
            groupBoxSetupAxesTemp.SuspendLayout();
            groupBoxSetupAxesPress.SuspendLayout();
            groupBoxSetupAxesTime.SuspendLayout();
            panelBluetoothLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerBTLive).BeginInit();
            splitContainerBTLive.Panel1.SuspendLayout();
            splitContainerBTLive.Panel2.SuspendLayout();
            splitContainerBTLive.SuspendLayout();
            flowLayoutLiveMode.SuspendLayout();
            panelBTDevice1.SuspendLayout();
            panelBTDevice2.SuspendLayout();
            panelBTDevice3.SuspendLayout();
            panelBTDevice4.SuspendLayout();
            panelBTDevice5.SuspendLayout();
            panelBTDevice6.SuspendLayout();
            panelBTDevice7.SuspendLayout();
            panelBTDevice8.SuspendLayout();
            panelBTLiveHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chartBTLive).BeginInit();
            this.SuspendLayout(); 
            // 
            // panelAddJob
            // 
            panelAddJob.Controls.Add(textNotes);
            panelAddJob.Controls.Add(labelNotes);
            panelAddJob.Controls.Add(textGagueSN);
            panelAddJob.Controls.Add(labelGaugeSN);
            panelAddJob.Controls.Add(labelFileName);
            panelAddJob.Controls.Add(textFileName);
            panelAddJob.Controls.Add(textGaugePosition);
            panelAddJob.Controls.Add(labelWellName);
            panelAddJob.Controls.Add(labelGaugePosition);
            panelAddJob.Controls.Add(textWellName);
            panelAddJob.Controls.Add(textSurveyType);
            panelAddJob.Controls.Add(labelUWI);
            panelAddJob.Controls.Add(labelSurveyType);
            panelAddJob.Controls.Add(textUWI);
            panelAddJob.Controls.Add(textCompany);
            panelAddJob.Controls.Add(labelField);
            panelAddJob.Controls.Add(labelCompany);
            panelAddJob.Controls.Add(textField);
            panelAddJob.Controls.Add(textFormation);
            panelAddJob.Controls.Add(labelFormation);
            panelAddJob.Controls.Add(treeViewDB);
            panelAddJob.Controls.Add(comboDisplay);
            panelAddJob.Controls.Add(comboSortBy);
            panelAddJob.Controls.Add(label1);
            panelAddJob.Controls.Add(labelSearchDB);
            panelAddJob.Controls.Add(labelDisplayDB);
            panelAddJob.Controls.Add(labelSortDB);
            panelAddJob.Controls.Add(textSearchDB);
            panelAddJob.Controls.Add(labelPlot);
            panelAddJob.Controls.Add(buttonPlot);
            panelAddJob.Controls.Add(labelDBManager);
            panelAddJob.Dock = System.Windows.Forms.DockStyle.Fill;
            panelAddJob.Location = new System.Drawing.Point(0, 0);
            panelAddJob.Name = "panelAddJob";
            panelAddJob.Size = new System.Drawing.Size(811, 645);
            panelAddJob.TabIndex = 73;
            panelAddJob.Visible = false;
            // 
            // textNotes
            // 
            textNotes.BackColor = System.Drawing.Color.White;
            textNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textNotes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textNotes.Location = new System.Drawing.Point(71, 477);
            textNotes.Name = "textNotes";
            textNotes.ReadOnly = true;
            textNotes.Size = new System.Drawing.Size(284, 69);
            textNotes.TabIndex = 113;
            textNotes.Text = "";
            // 
            // labelNotes
            // 
            labelNotes.AutoSize = true;
            labelNotes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelNotes.Location = new System.Drawing.Point(57, 461);
            labelNotes.Name = "labelNotes";
            labelNotes.Size = new System.Drawing.Size(45, 16);
            labelNotes.TabIndex = 124;
            labelNotes.Text = "Notes:";
            // 
            // textGagueSN
            // 
            textGagueSN.BackColor = System.Drawing.Color.White;
            textGagueSN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textGagueSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textGagueSN.Location = new System.Drawing.Point(69, 162);
            textGagueSN.Name = "textGagueSN";
            textGagueSN.Size = new System.Drawing.Size(283, 16);
            textGagueSN.TabIndex = 123;
            // 
            // labelGaugeSN
            // 
            labelGaugeSN.AutoSize = true;
            labelGaugeSN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelGaugeSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelGaugeSN.Location = new System.Drawing.Point(57, 146);
            labelGaugeSN.Name = "labelGaugeSN";
            labelGaugeSN.Size = new System.Drawing.Size(86, 16);
            labelGaugeSN.TabIndex = 122;
            labelGaugeSN.Text = "Gauge Name:";
            // 
            // labelFileName
            // 
            labelFileName.AutoSize = true;
            labelFileName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelFileName.Location = new System.Drawing.Point(57, 181);
            labelFileName.Name = "labelFileName";
            labelFileName.Size = new System.Drawing.Size(70, 16);
            labelFileName.TabIndex = 114;
            labelFileName.Text = "File Name:";
            // 
            // textFileName
            // 
            textFileName.BackColor = System.Drawing.Color.White;
            textFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textFileName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textFileName.Location = new System.Drawing.Point(71, 197);
            textFileName.Name = "textFileName";
            textFileName.ReadOnly = true;
            textFileName.Size = new System.Drawing.Size(283, 16);
            textFileName.TabIndex = 105;
            // 
            // textGaugePosition
            // 
            textGaugePosition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            textGaugePosition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textGaugePosition.BackColor = System.Drawing.Color.White;
            textGaugePosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textGaugePosition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textGaugePosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textGaugePosition.Location = new System.Drawing.Point(71, 442);
            textGaugePosition.Name = "textGaugePosition";
            textGaugePosition.ReadOnly = true;
            textGaugePosition.Size = new System.Drawing.Size(284, 16);
            textGaugePosition.TabIndex = 112;
            // 
            // labelWellName
            // 
            labelWellName.AutoSize = true;
            labelWellName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelWellName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelWellName.Location = new System.Drawing.Point(57, 216);
            labelWellName.Name = "labelWellName";
            labelWellName.Size = new System.Drawing.Size(79, 16);
            labelWellName.TabIndex = 115;
            labelWellName.Text = "Well Name: ";
            // 
            // labelGaugePosition
            // 
            labelGaugePosition.AutoSize = true;
            labelGaugePosition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelGaugePosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelGaugePosition.Location = new System.Drawing.Point(57, 426);
            labelGaugePosition.Name = "labelGaugePosition";
            labelGaugePosition.Size = new System.Drawing.Size(97, 16);
            labelGaugePosition.TabIndex = 121;
            labelGaugePosition.Text = "Gauge Position:";
            // 
            // textWellName
            // 
            textWellName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            textWellName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textWellName.BackColor = System.Drawing.Color.White;
            textWellName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textWellName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textWellName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textWellName.Location = new System.Drawing.Point(71, 232);
            textWellName.Name = "textWellName";
            textWellName.ReadOnly = true;
            textWellName.Size = new System.Drawing.Size(283, 16);
            textWellName.TabIndex = 106;
            // 
            // textSurveyType
            // 
            textSurveyType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            textSurveyType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textSurveyType.BackColor = System.Drawing.Color.White;
            textSurveyType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textSurveyType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textSurveyType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textSurveyType.Location = new System.Drawing.Point(71, 407);
            textSurveyType.Name = "textSurveyType";
            textSurveyType.ReadOnly = true;
            textSurveyType.Size = new System.Drawing.Size(283, 16);
            textSurveyType.TabIndex = 111;
            // 
            // labelUWI
            // 
            labelUWI.AutoSize = true;
            labelUWI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelUWI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelUWI.Location = new System.Drawing.Point(57, 251);
            labelUWI.Name = "labelUWI";
            labelUWI.Size = new System.Drawing.Size(89, 16);
            labelUWI.TabIndex = 116;
            labelUWI.Text = "Location/UWI:";
            // 
            // labelSurveyType
            // 
            labelSurveyType.AutoSize = true;
            labelSurveyType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelSurveyType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelSurveyType.Location = new System.Drawing.Point(57, 391);
            labelSurveyType.Name = "labelSurveyType";
            labelSurveyType.Size = new System.Drawing.Size(84, 16);
            labelSurveyType.TabIndex = 120;
            labelSurveyType.Text = "Survey Type:";
            // 
            // textUWI
            // 
            textUWI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            textUWI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textUWI.BackColor = System.Drawing.Color.White;
            textUWI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textUWI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textUWI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textUWI.Location = new System.Drawing.Point(71, 267);
            textUWI.Name = "textUWI";
            textUWI.ReadOnly = true;
            textUWI.Size = new System.Drawing.Size(283, 16);
            textUWI.TabIndex = 107;
            // 
            // textCompany
            // 
            textCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            textCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textCompany.BackColor = System.Drawing.Color.White;
            textCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textCompany.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textCompany.Location = new System.Drawing.Point(71, 372);
            textCompany.Name = "textCompany";
            textCompany.ReadOnly = true;
            textCompany.Size = new System.Drawing.Size(283, 16);
            textCompany.TabIndex = 110;
            // 
            // labelField
            // 
            labelField.AutoSize = true;
            labelField.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelField.Location = new System.Drawing.Point(57, 286);
            labelField.Name = "labelField";
            labelField.Size = new System.Drawing.Size(40, 16);
            labelField.TabIndex = 117;
            labelField.Text = "Field:";
            // 
            // labelCompany
            // 
            labelCompany.AutoSize = true;
            labelCompany.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelCompany.Location = new System.Drawing.Point(57, 356);
            labelCompany.Name = "labelCompany";
            labelCompany.Size = new System.Drawing.Size(66, 16);
            labelCompany.TabIndex = 119;
            labelCompany.Text = "Company:";
            // 
            // textField
            // 
            textField.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            textField.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textField.BackColor = System.Drawing.Color.White;
            textField.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textField.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textField.Location = new System.Drawing.Point(71, 302);
            textField.Name = "textField";
            textField.ReadOnly = true;
            textField.Size = new System.Drawing.Size(283, 16);
            textField.TabIndex = 108;
            // 
            // textFormation
            // 
            textFormation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            textFormation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            textFormation.BackColor = System.Drawing.Color.White;
            textFormation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textFormation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textFormation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textFormation.Location = new System.Drawing.Point(71, 337);
            textFormation.Name = "textFormation";
            textFormation.ReadOnly = true;
            textFormation.Size = new System.Drawing.Size(283, 16);
            textFormation.TabIndex = 109;
            // 
            // labelFormation
            // 
            labelFormation.AutoSize = true;
            labelFormation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelFormation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelFormation.Location = new System.Drawing.Point(57, 321);
            labelFormation.Name = "labelFormation";
            labelFormation.Size = new System.Drawing.Size(71, 16);
            labelFormation.TabIndex = 118;
            labelFormation.Text = "Formation:";
            // 
            // treeViewDB
            // 
            treeViewDB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeViewDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            treeViewDB.HideSelection = false;
            treeViewDB.HotTracking = true;
            treeViewDB.Location = new System.Drawing.Point(437, 182);
            treeViewDB.Name = "treeViewDB";
            treeViewDB.ShowNodeToolTips = true;
            treeViewDB.Size = new System.Drawing.Size(311, 365);
            treeViewDB.TabIndex = 34;
            treeViewDB.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeViewDB_AfterSelect);
            treeViewDB.MouseDown += new System.Windows.Forms.MouseEventHandler(treeViewDB_MouseDown);
            // 
            // comboDisplay
            // 
            comboDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            comboDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDisplay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            comboDisplay.Items.AddRange(new object[] {
            "File Name",
            "Well Name",
            "Gauge Name",
            "UWI",
            "Field",
            "Formation",
            "Company"});
            comboDisplay.Location = new System.Drawing.Point(516, 146);
            comboDisplay.Name = "comboDisplay";
            comboDisplay.Size = new System.Drawing.Size(168, 24);
            comboDisplay.TabIndex = 104;
            comboDisplay.SelectedIndexChanged += new System.EventHandler(comboDisplay_SelectedIndexChanged);
            // 
            // comboSortBy
            // 
            comboSortBy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            comboSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboSortBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboSortBy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            comboSortBy.Items.AddRange(new object[] {
            "Download Date",
            "Display",
            "Start Date",
            "End Date"});
            comboSortBy.Location = new System.Drawing.Point(516, 106);
            comboSortBy.Name = "comboSortBy";
            comboSortBy.Size = new System.Drawing.Size(169, 24);
            comboSortBy.TabIndex = 103;
            comboSortBy.SelectedIndexChanged += new System.EventHandler(comboSortBy_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            label1.Location = new System.Drawing.Point(486, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(151, 21);
            label1.TabIndex = 102;
            label1.Text = "Job(s) in Database";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSearchDB
            // 
            labelSearchDB.AutoSize = true;
            labelSearchDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelSearchDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelSearchDB.Location = new System.Drawing.Point(452, 71);
            labelSearchDB.Name = "labelSearchDB";
            labelSearchDB.Size = new System.Drawing.Size(53, 16);
            labelSearchDB.TabIndex = 101;
            labelSearchDB.Text = "Search:";
            // 
            // labelDisplayDB
            // 
            labelDisplayDB.AutoSize = true;
            labelDisplayDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDisplayDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelDisplayDB.Location = new System.Drawing.Point(453, 149);
            labelDisplayDB.Name = "labelDisplayDB";
            labelDisplayDB.Size = new System.Drawing.Size(53, 16);
            labelDisplayDB.TabIndex = 100;
            labelDisplayDB.Text = "Display:";
            // 
            // labelSortDB
            // 
            labelSortDB.AutoSize = true;
            labelSortDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelSortDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelSortDB.Location = new System.Drawing.Point(452, 109);
            labelSortDB.Name = "labelSortDB";
            labelSortDB.Size = new System.Drawing.Size(54, 16);
            labelSortDB.TabIndex = 99;
            labelSortDB.Text = "Sort By:";
            // 
            // textSearchDB
            // 
            textSearchDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            textSearchDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textSearchDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textSearchDB.Location = new System.Drawing.Point(515, 68);
            textSearchDB.Name = "textSearchDB";
            textSearchDB.Size = new System.Drawing.Size(169, 23);
            textSearchDB.TabIndex = 98;
            textSearchDB.TextChanged += new System.EventHandler(textSearchDB_TextChanged);
            // 
            // labelPlot
            // 
            labelPlot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelPlot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelPlot.Location = new System.Drawing.Point(60, 112);
            labelPlot.Name = "labelPlot";
            labelPlot.Size = new System.Drawing.Size(60, 15);
            labelPlot.TabIndex = 79;
            labelPlot.Text = "Plot";
            labelPlot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonPlot
            // 
            buttonPlot.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Plot_RedOnWhite_512x512;
            buttonPlot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonPlot.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonPlot.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            buttonPlot.Location = new System.Drawing.Point(60, 49);
            buttonPlot.Name = "buttonPlot";
            buttonPlot.Size = new System.Drawing.Size(60, 60);
            buttonPlot.TabIndex = 75;
            buttonPlot.UseVisualStyleBackColor = true;
            buttonPlot.Click += new System.EventHandler(buttonPlot_Click);
            // 
            // labelDBManager
            // 
            labelDBManager.AutoSize = true;
            labelDBManager.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDBManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            labelDBManager.Location = new System.Drawing.Point(56, 18);
            labelDBManager.Name = "labelDBManager";
            labelDBManager.Size = new System.Drawing.Size(126, 21);
            labelDBManager.TabIndex = 73;
            labelDBManager.Text = "Add Job To Plot";
            labelDBManager.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPlotDialog
            // 
            panelPlotDialog.Controls.Add(panelSetupPSG);
            panelPlotDialog.Controls.Add(panelAddJob);
            panelPlotDialog.Controls.Add(panelPrintDialog);
            panelPlotDialog.Controls.Add(panelEventsDialog);
            panelPlotDialog.Controls.Add(panelPrintReport);
            panelPlotDialog.Controls.Add(panelDepth);
            panelPlotDialog.Controls.Add(panelCustomMsgBox);
            panelPlotDialog.Controls.Add(panelSetupAxes);
            panelPlotDialog.Controls.Add(panelBluetoothLive);
            panelPlotDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            panelPlotDialog.Location = new System.Drawing.Point(0, 0);
            panelPlotDialog.Name = "panelPlotDialog";
            panelPlotDialog.Size = new System.Drawing.Size(811, 645);
            panelPlotDialog.TabIndex = 74;
            // 
            // panelSetupPSG
            // 
            panelSetupPSG.AutoScroll = true;
            panelSetupPSG.Controls.Add(panelDisplay);
            panelSetupPSG.Controls.Add(labelDisplay);
            panelSetupPSG.Controls.Add(panelBluetooth);
            panelSetupPSG.Controls.Add(labelBluetooth);
            panelSetupPSG.Controls.Add(panelGPS);
            panelSetupPSG.Controls.Add(panelCellular);
            panelSetupPSG.Controls.Add(labelGPS);
            panelSetupPSG.Controls.Add(labelGSMCellular);
            panelSetupPSG.Controls.Add(textBatteryDays);
            panelSetupPSG.Controls.Add(labelBatteryDays);
            panelSetupPSG.Controls.Add(labelSetupCancel);
            panelSetupPSG.Controls.Add(buttonSetupCancel);
            panelSetupPSG.Controls.Add(labelSetupSave);
            panelSetupPSG.Controls.Add(buttonSetupSave);
            panelSetupPSG.Controls.Add(labelSetupPSG);
            panelSetupPSG.Dock = System.Windows.Forms.DockStyle.Fill;
            panelSetupPSG.Location = new System.Drawing.Point(0, 0);
            panelSetupPSG.Name = "panelSetupPSG";
            panelSetupPSG.Size = new System.Drawing.Size(811, 645);
            panelSetupPSG.TabIndex = 75;
            panelSetupPSG.Visible = false;
            // 
            // panelDisplay
            // 
            panelDisplay.Controls.Add(panelDisp);
            panelDisplay.Controls.Add(labelDispOrientation);
            panelDisplay.Controls.Add(comboDispOrientation);
            panelDisplay.Controls.Add(comboDispState);
            panelDisplay.Controls.Add(labelDispState);
            panelDisplay.Location = new System.Drawing.Point(60, 566);
            panelDisplay.Name = "panelDisplay";
            panelDisplay.Size = new System.Drawing.Size(564, 66);
            panelDisplay.TabIndex = 102;
            // 
            // panelDisp
            // 
            panelDisp.Controls.Add(textDispOnTime);
            panelDisp.Controls.Add(labelDispBkOnTime);
            panelDisp.Controls.Add(labelDispBkOffTime);
            panelDisp.Controls.Add(textDispOffTime);
            panelDisp.Location = new System.Drawing.Point(330, 3);
            panelDisp.Name = "panelDisp";
            panelDisp.Size = new System.Drawing.Size(227, 62);
            panelDisp.TabIndex = 110;
            // 
            // textDispOnTime
            // 
            textDispOnTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            textDispOnTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textDispOnTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textDispOnTime.Location = new System.Drawing.Point(138, 5);
            textDispOnTime.Name = "textDispOnTime";
            textDispOnTime.Size = new System.Drawing.Size(72, 23);
            textDispOnTime.TabIndex = 104;
            textDispOnTime.Text = "00:00:00";
            textDispOnTime.TextChanged += new System.EventHandler(textDispOnTime_TextChanged);
            // 
            // labelDispBkOnTime
            // 
            labelDispBkOnTime.AutoSize = true;
            labelDispBkOnTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDispBkOnTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelDispBkOnTime.Location = new System.Drawing.Point(12, 8);
            labelDispBkOnTime.Name = "labelDispBkOnTime";
            labelDispBkOnTime.Size = new System.Drawing.Size(93, 16);
            labelDispBkOnTime.TabIndex = 105;
            labelDispBkOnTime.Text = "Turn On Time:";
            // 
            // labelDispBkOffTime
            // 
            labelDispBkOffTime.AutoSize = true;
            labelDispBkOffTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDispBkOffTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelDispBkOffTime.Location = new System.Drawing.Point(12, 37);
            labelDispBkOffTime.Name = "labelDispBkOffTime";
            labelDispBkOffTime.Size = new System.Drawing.Size(94, 16);
            labelDispBkOffTime.TabIndex = 107;
            labelDispBkOffTime.Text = "Turn Off Time:";
            // 
            // textDispOffTime
            // 
            textDispOffTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            textDispOffTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textDispOffTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            textDispOffTime.Location = new System.Drawing.Point(138, 34);
            textDispOffTime.Name = "textDispOffTime";
            textDispOffTime.Size = new System.Drawing.Size(72, 23);
            textDispOffTime.TabIndex = 106;
            textDispOffTime.Text = "00:00:00";
            textDispOffTime.TextChanged += new System.EventHandler(textDispOffTime_TextChanged);
            // 
            // labelDispOrientation
            // 
            labelDispOrientation.AutoSize = true;
            labelDispOrientation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDispOrientation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelDispOrientation.Location = new System.Drawing.Point(5, 40);
            labelDispOrientation.Name = "labelDispOrientation";
            labelDispOrientation.Size = new System.Drawing.Size(76, 16);
            labelDispOrientation.TabIndex = 109;
            labelDispOrientation.Text = "Orientation:";
            // 
            // comboDispOrientation
            // 
            comboDispOrientation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            comboDispOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDispOrientation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboDispOrientation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            comboDispOrientation.Items.AddRange(new object[] {
            "Auto",
            "0°",
            "90°",
            "180°",
            "270°"});
            comboDispOrientation.Location = new System.Drawing.Point(156, 37);
            comboDispOrientation.Name = "comboDispOrientation";
            comboDispOrientation.Size = new System.Drawing.Size(157, 24);
            comboDispOrientation.TabIndex = 108;
            comboDispOrientation.SelectedIndexChanged += new System.EventHandler(comboDispOrientation_SelectedIndexChanged);
            // 
            // comboDispState
            // 
            comboDispState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            comboDispState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboDispState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboDispState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            comboDispState.Items.AddRange(new object[] {
            "Off",
            "Always On",
            "Always On + Light",
            "Daily",
            "Daily + Light"});
            comboDispState.Location = new System.Drawing.Point(156, 8);
            comboDispState.Name = "comboDispState";
            comboDispState.Size = new System.Drawing.Size(157, 24);
            comboDispState.TabIndex = 103;
            comboDispState.SelectedIndexChanged += new System.EventHandler(comboDispState_SelectedIndexChanged);
            // 
            // labelDispState
            // 
            labelDispState.AutoSize = true;
            labelDispState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDispState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            labelDispState.Location = new System.Drawing.Point(5, 11);
            labelDispState.Name = "labelDispState";
            labelDispState.Size = new System.Drawing.Size(43, 16);
            labelDispState.TabIndex = 97;
            labelDispState.Text = "State:";
            // 
            // labelDisplay
            // 
            labelDisplay.BackColor = System.Drawing.Color.LightGray;
            labelDisplay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDisplay.ForeColor = System.Drawing.Color.Black;
            labelDisplay.Location = new System.Drawing.Point(45, 545);
            labelDisplay.Name = "labelDisplay";
            // Call remaining parts
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
