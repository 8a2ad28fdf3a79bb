using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using AxAcroPDFLib;

namespace Dashboard_Professional
{
	/////////////////////////////////////////////////////////
	// PlotForm
	/////////////////////////////////////////////////////////
	public partial class PlotForm : Form
	{
		// Initializes the Design View Controls.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotForm));
			this.panelButtons = new System.Windows.Forms.Panel();
			this.panelReportingButtons = new System.Windows.Forms.Panel();
			this.buttonRepPlotBack = new System.Windows.Forms.Button();
			this.labelRepPlotBack = new System.Windows.Forms.Label();
			this.labelTRGPas = new System.Windows.Forms.Label();
			this.buttonTRGPas = new System.Windows.Forms.Button();
			this.labelGRDPas = new System.Windows.Forms.Label();
			this.buttonGRDPas = new System.Windows.Forms.Button();
			this.labelPublishReport = new System.Windows.Forms.Label();
			this.buttonPublishReport = new System.Windows.Forms.Button();
			this.labelGradient = new System.Windows.Forms.Label();
			this.buttonGradient = new System.Windows.Forms.Button();
			this.labelDiffRepPlot = new System.Windows.Forms.Label();
			this.buttonDiffRepPlot = new System.Windows.Forms.Button();
			this.labelMoveEvent = new System.Windows.Forms.Label();
			this.buttonMoveEvent = new System.Windows.Forms.Button();
			this.labelEditEvents = new System.Windows.Forms.Label();
			this.buttonEditEvent = new System.Windows.Forms.Button();
			this.labelDeleteEvent = new System.Windows.Forms.Label();
			this.buttonDeleteEvent = new System.Windows.Forms.Button();
			this.labelAddEvent = new System.Windows.Forms.Label();
			this.buttonAddEvent = new System.Windows.Forms.Button();
			this.shapeContainer4 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lineShape6 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.lineShape3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.lineShapeReportSeperator1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.panelEditData = new System.Windows.Forms.Panel();
			this.labelDataTOffset = new System.Windows.Forms.Label();
			this.buttonDataTOffset = new System.Windows.Forms.Button();
			this.labelCrop = new System.Windows.Forms.Label();
			this.buttonCrop = new System.Windows.Forms.Button();
			this.labelDataAnomaly = new System.Windows.Forms.Label();
			this.buttonDataAnomaly = new System.Windows.Forms.Button();
			this.labelDataPOffset = new System.Windows.Forms.Label();
			this.buttonDataPOffset = new System.Windows.Forms.Button();
			this.labelDataPrune = new System.Windows.Forms.Label();
			this.buttonDataPrune = new System.Windows.Forms.Button();
			this.labelDataResample = new System.Windows.Forms.Label();
			this.buttonDataResample = new System.Windows.Forms.Button();
			this.labelIntervalEnd = new System.Windows.Forms.Label();
			this.buttonIntervalEnd = new System.Windows.Forms.Button();
			this.labelIntervalStart = new System.Windows.Forms.Label();
			this.buttonIntervalStart = new System.Windows.Forms.Button();
			this.labelEditDataCancel = new System.Windows.Forms.Label();
			this.buttonEditDataCancel = new System.Windows.Forms.Button();
			this.shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lineShape8 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.lineShape7 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.panelTimeFix = new System.Windows.Forms.Panel();
			this.labelChangeStartDate = new System.Windows.Forms.Label();
			this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
			this.labelTimeStretch = new System.Windows.Forms.Label();
			this.buttonTimeStretch = new System.Windows.Forms.Button();
			this.labelTimeShift = new System.Windows.Forms.Label();
			this.buttonTimeShift = new System.Windows.Forms.Button();
			this.labelTimeSelect = new System.Windows.Forms.Label();
			this.buttonTimeSelect = new System.Windows.Forms.Button();
			this.labelTimeCancel = new System.Windows.Forms.Label();
			this.buttonTimeCancel = new System.Windows.Forms.Button();
			this.labelTimeSave = new System.Windows.Forms.Label();
			this.buttonTimeSave = new System.Windows.Forms.Button();
			this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.panelDepthButtons = new System.Windows.Forms.Panel();
			this.labelDepthUndo = new System.Windows.Forms.Label();
			this.buttonDepthUndo = new System.Windows.Forms.Button();
			this.labelDepthStretchTo = new System.Windows.Forms.Label();
			this.buttonDepthStretchTo = new System.Windows.Forms.Button();
			this.labelDepthShiftTo = new System.Windows.Forms.Label();
			this.buttonDepthShiftTo = new System.Windows.Forms.Button();
			this.labelDepthTimeSelect = new System.Windows.Forms.Label();
			this.buttonDepthTimeSelect = new System.Windows.Forms.Button();
			this.labelDepthCancel = new System.Windows.Forms.Label();
			this.buttonDepthCancel = new System.Windows.Forms.Button();
			this.labelDepthSave = new System.Windows.Forms.Label();
			this.buttonDepthSave = new System.Windows.Forms.Button();
			this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lineShape2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.panelPrintAnnotButtons = new System.Windows.Forms.Panel();
			this.buttonAnnotPrint = new System.Windows.Forms.Button();
			this.labelAnnotPrint = new System.Windows.Forms.Label();
			this.panelMainButtons = new System.Windows.Forms.Panel();
			this.labelEditData = new System.Windows.Forms.Label();
			this.buttonEditData = new System.Windows.Forms.Button();
			this.labelCopyPlot = new System.Windows.Forms.Label();
			this.buttonCopyPlot = new System.Windows.Forms.Button();
			this.labelAddDepthLog = new System.Windows.Forms.Label();
			this.buttonAddDepthLog = new System.Windows.Forms.Button();
			this.buttonViewGradient = new System.Windows.Forms.Button();
			this.labelViewGradient = new System.Windows.Forms.Label();
			this.buttonAddNewGradient = new System.Windows.Forms.Button();
			this.labelAddGradient = new System.Windows.Forms.Label();
			this.buttonAddNewEvent = new System.Windows.Forms.Button();
			this.labelAddNewEvent = new System.Windows.Forms.Label();
			this.labelGPSData = new System.Windows.Forms.Label();
			this.buttonGPSData = new System.Windows.Forms.Button();
			this.labelDifference = new System.Windows.Forms.Label();
			this.buttonDifference = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonPublish = new System.Windows.Forms.Button();
			this.labelAddtoPlot = new System.Windows.Forms.Label();
			this.labelBack = new System.Windows.Forms.Label();
			this.buttonAddToPlot = new System.Windows.Forms.Button();
			this.labelPublish = new System.Windows.Forms.Label();
			this.labelTimeFix = new System.Windows.Forms.Label();
			this.buttonTimeFix = new System.Windows.Forms.Button();
			this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lineShape5 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.lineShape4 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.lineSeperator2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.lineSeperator1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.tabPlotControl = new System.Windows.Forms.TabControl();
			this.tabPageLinear = new System.Windows.Forms.TabPage();
			this.splitLinearPage = new System.Windows.Forms.SplitContainer();
			this.chartLinear = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.contextLinearChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomOutAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorLinearChart = new System.Windows.Forms.ToolStripSeparator();
			this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.xAxisTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.elapsedTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yAxisPressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridPressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorPressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yAxisTemperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridTempToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorTempToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setupAxesManuallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitDGV = new System.Windows.Forms.SplitContainer();
			this.tabControlDGV = new System.Windows.Forms.TabControl();
			this.dataGridEvents = new System.Windows.Forms.DataGridView();
			this.dataGridEventsUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridEventsFileTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridEventsDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridEventEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextBasicEventsDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripEditBasicEvent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDeleteBasicEvent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDeleteAllBasicEvent = new System.Windows.Forms.ToolStripMenuItem();
			this.checkShowEvents = new System.Windows.Forms.CheckBox();
			this.dataGridViewEvents = new System.Windows.Forms.DataGridView();
			this.dgvEventsColumnEventsuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvEventsColumnFiletime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvEventsColumnDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvEventsColumnDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvEventsColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelDataSummary = new System.Windows.Forms.Panel();
			this.tabPageDifference = new System.Windows.Forms.TabPage();
			this.splitDifferencePage = new System.Windows.Forms.SplitContainer();
			this.chartDifference = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.contextDifferenceChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripDiffZoomOut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffZoomOutAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorDiffChart = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDiffTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTime = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffElapsed = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTimeGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTimeColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffPress = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffPressGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffPressColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTempGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTempColor = new System.Windows.Forms.ToolStripMenuItem();
			this.setupAxesManuallyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridViewDifference = new System.Windows.Forms.DataGridView();
			this.dgvDifferenceColumnFileTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDifferenceColumnDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDifferenceColumnPressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDifferenceColumnTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextDifferenceDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffPressColorDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.markerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.noneMarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.squareMarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.circleMarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.diamondMarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.triangleMarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.crossMarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star1MarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star2MarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star3MarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star4MarkerDiffPressDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDiffTempColorDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.markerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.noneMarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.squareMarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.circleMarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.diamondMarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.triangleMarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.crossMarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star1MarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star2MarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star3MarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.star4MarkerDiffTempDGV = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPageGradient = new System.Windows.Forms.TabPage();
			this.splitPressureGradPage = new System.Windows.Forms.SplitContainer();
			this.chartGradient = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.contextGradientChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripGradTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradDepth = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradYGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradYColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradYSetMin = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradYSetMax = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradPressure = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradX2Grid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradX2Color = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradX2Min = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradX2Max = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradXGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradXColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradXMin = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradXMax = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradGas = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradOil = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGradWater = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridViewGrad = new System.Windows.Forms.DataGridView();
			this.dgvPressGradColumnGradientPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvPressGradColumnMD = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvPressGradColumnTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvPressGradColumnPressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvPressGradColumnPressureGradient = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvPressGradColumnTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvPressGradColumnTemperatureGradient = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitContainerGradient = new System.Windows.Forms.SplitContainer();
			this.chartBasicGrad = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.contextBasicGradientChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripBasicGradTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradYaxis = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradYaxisGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradYaxisColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradYaxisMin = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradYaxisMax = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradX2axis = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradX2axisGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradX2axisColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradX2axisMin = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradX2axisMax = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicShowPData = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradXaxis = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradXaxisGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradXaxisColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradXaxisMin = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradXaxisMax = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicShowTData = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridBasicGrad = new System.Windows.Forms.DataGridView();
			this.dataGridGradStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridGradDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridGradPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridGradPressGrad = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridGradTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridGradTempGrad = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextBasicGradientDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradPressColor = new System.Windows.Forms.ToolStripMenuItem();
			this.markerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.noneMarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.squareMarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.circleMarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.diamondMarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.triangleMarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.crossMarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.star1MarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.star2MarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.star3MarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.star4MarkerBasicGradPress = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBasicGradTempColor = new System.Windows.Forms.ToolStripMenuItem();
			this.markerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.noneMarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.squareMarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.circleMarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.diamondMarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.triangleMarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.crossMarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.star1MarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.star2MarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.star3MarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.star4MarkerBasicGradTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.contextLinearDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removeDatasetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorLinearDGV = new System.Windows.Forms.ToolStripSeparator();
			this.pressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.markerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noneMarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squareMarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.circleMarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.diamondMarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.triangleMarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.crossMarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star1MarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star2MarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star3MarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star4MarkerPressureDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.temperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.markerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noneMarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squareMarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.circleMarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.diamondMarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.triangleMarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.crossMarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star1MarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star2MarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star3MarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.star4MarkerTempDGVStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveExportFile = new System.Windows.Forms.SaveFileDialog();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.panelButtons.SuspendLayout();
			this.panelReportingButtons.SuspendLayout();
			this.panelEditData.SuspendLayout();
			this.panelTimeFix.SuspendLayout();
			this.panelDepthButtons.SuspendLayout();
			this.panelPrintAnnotButtons.SuspendLayout();
			this.panelMainButtons.SuspendLayout();
			this.tabPlotControl.SuspendLayout();
			this.tabPageLinear.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitLinearPage)).BeginInit();
			this.splitLinearPage.Panel1.SuspendLayout();
			this.splitLinearPage.Panel2.SuspendLayout();
			this.splitLinearPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartLinear)).BeginInit();
			this.contextLinearChart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitDGV)).BeginInit();
			this.splitDGV.Panel1.SuspendLayout();
			this.splitDGV.Panel2.SuspendLayout();
			this.splitDGV.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridEvents)).BeginInit();
			this.contextBasicEventsDGV.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEvents)).BeginInit();
			this.tabPageDifference.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitDifferencePage)).BeginInit();
			this.splitDifferencePage.Panel1.SuspendLayout();
			this.splitDifferencePage.Panel2.SuspendLayout();
			this.splitDifferencePage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartDifference)).BeginInit();
			this.contextDifferenceChart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDifference)).BeginInit();
			this.contextDifferenceDGV.SuspendLayout();
			this.tabPageGradient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitPressureGradPage)).BeginInit();
			this.splitPressureGradPage.Panel1.SuspendLayout();
			this.splitPressureGradPage.Panel2.SuspendLayout();
			this.splitPressureGradPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartGradient)).BeginInit();
			this.contextGradientChart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewGrad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerGradient)).BeginInit();
			this.splitContainerGradient.Panel1.SuspendLayout();
			this.splitContainerGradient.Panel2.SuspendLayout();
			this.splitContainerGradient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartBasicGrad)).BeginInit();
			this.contextBasicGradientChart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridBasicGrad)).BeginInit();
			this.contextBasicGradientDGV.SuspendLayout();
			this.contextLinearDGV.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.AutoScroll = true;
			this.panelButtons.Controls.Add(this.panelReportingButtons);
			this.panelButtons.Controls.Add(this.panelEditData);
			this.panelButtons.Controls.Add(this.panelTimeFix);
			this.panelButtons.Controls.Add(this.panelDepthButtons);
			this.panelButtons.Controls.Add(this.panelPrintAnnotButtons);
			this.panelButtons.Controls.Add(this.panelMainButtons);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Location = new System.Drawing.Point(0, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(975, 93);
			this.panelButtons.TabIndex = 0;
			// 
			// panelReportingButtons
			// 
			this.panelReportingButtons.AutoScroll = true;
			this.panelReportingButtons.Controls.Add(this.buttonRepPlotBack);
			this.panelReportingButtons.Controls.Add(this.labelRepPlotBack);
			this.panelReportingButtons.Controls.Add(this.labelTRGPas);
			this.panelReportingButtons.Controls.Add(this.buttonTRGPas);
			this.panelReportingButtons.Controls.Add(this.labelGRDPas);
			this.panelReportingButtons.Controls.Add(this.buttonGRDPas);
			this.panelReportingButtons.Controls.Add(this.labelPublishReport);
			this.panelReportingButtons.Controls.Add(this.buttonPublishReport);
			this.panelReportingButtons.Controls.Add(this.labelGradient);
			this.panelReportingButtons.Controls.Add(this.buttonGradient);
			this.panelReportingButtons.Controls.Add(this.labelDiffRepPlot);
			this.panelReportingButtons.Controls.Add(this.buttonDiffRepPlot);
			this.panelReportingButtons.Controls.Add(this.labelMoveEvent);
			this.panelReportingButtons.Controls.Add(this.buttonMoveEvent);
			this.panelReportingButtons.Controls.Add(this.labelEditEvents);
			this.panelReportingButtons.Controls.Add(this.buttonEditEvent);
			this.panelReportingButtons.Controls.Add(this.labelDeleteEvent);
			this.panelReportingButtons.Controls.Add(this.buttonDeleteEvent);
			this.panelReportingButtons.Controls.Add(this.labelAddEvent);
			this.panelReportingButtons.Controls.Add(this.buttonAddEvent);
			this.panelReportingButtons.Controls.Add(this.shapeContainer4);
			this.panelReportingButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelReportingButtons.Location = new System.Drawing.Point(0, 0);
			this.panelReportingButtons.Name = "panelReportingButtons";
			this.panelReportingButtons.Size = new System.Drawing.Size(975, 93);
			this.panelReportingButtons.TabIndex = 101;
			this.panelReportingButtons.Visible = false;
			// 
			// buttonRepPlotBack
			// 
			this.buttonRepPlotBack.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Back_Red_512x512;
			this.buttonRepPlotBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonRepPlotBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonRepPlotBack.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonRepPlotBack.Location = new System.Drawing.Point(13, 12);
			this.buttonRepPlotBack.Name = "buttonRepPlotBack";
			this.buttonRepPlotBack.Size = new System.Drawing.Size(60, 60);
			this.buttonRepPlotBack.TabIndex = 117;
			this.buttonRepPlotBack.UseVisualStyleBackColor = true;
			this.buttonRepPlotBack.Click += new System.EventHandler(this.buttonRepPlotBack_Click);
			// 
			// labelRepPlotBack
			// 
			this.labelRepPlotBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRepPlotBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelRepPlotBack.Location = new System.Drawing.Point(20, 75);
			this.labelRepPlotBack.Name = "labelRepPlotBack";
			this.labelRepPlotBack.Size = new System.Drawing.Size(50, 15);
			this.labelRepPlotBack.TabIndex = 118;
			this.labelRepPlotBack.Text = "Back";
			this.labelRepPlotBack.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelTRGPas
			// 
			this.labelTRGPas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTRGPas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelTRGPas.Location = new System.Drawing.Point(616, 75);
			this.labelTRGPas.Name = "labelTRGPas";
			this.labelTRGPas.Size = new System.Drawing.Size(65, 15);
			this.labelTRGPas.TabIndex = 116;
			this.labelTRGPas.Text = "PAS-TRG";
			this.labelTRGPas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonTRGPas
			// 
			this.buttonTRGPas.BackgroundImage = global::Dashboard_Professional.Properties.Resources.PasTrg_RedOnWhite_512x512;
			this.buttonTRGPas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonTRGPas.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonTRGPas.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonTRGPas.Location = new System.Drawing.Point(619, 12);
			this.buttonTRGPas.Name = "buttonTRGPas";
			this.buttonTRGPas.Size = new System.Drawing.Size(60, 60);
			this.buttonTRGPas.TabIndex = 115;
			this.buttonTRGPas.UseVisualStyleBackColor = true;
			this.buttonTRGPas.Click += new System.EventHandler(this.buttonTRGPas_Click);
			// 
			// labelGRDPas
			// 
			this.labelGRDPas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGRDPas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelGRDPas.Location = new System.Drawing.Point(551, 75);
			this.labelGRDPas.Name = "labelGRDPas";
			this.labelGRDPas.Size = new System.Drawing.Size(65, 15);
			this.labelGRDPas.TabIndex = 114;
			this.labelGRDPas.Text = "PAS-GRD";
			this.labelGRDPas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonGRDPas
			// 
			this.buttonGRDPas.BackgroundImage = global::Dashboard_Professional.Properties.Resources.PasGrd_GreyOnWhite_512x512;
			this.buttonGRDPas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonGRDPas.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonGRDPas.Enabled = false;
			this.buttonGRDPas.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonGRDPas.Location = new System.Drawing.Point(553, 12);
			this.buttonGRDPas.Name = "buttonGRDPas";
			this.buttonGRDPas.Size = new System.Drawing.Size(60, 60);
			this.buttonGRDPas.TabIndex = 113;
			this.buttonGRDPas.UseVisualStyleBackColor = true;
			this.buttonGRDPas.Click += new System.EventHandler(this.buttonGRDPas_Click);
			// 
			// labelPublishReport
			// 
			this.labelPublishReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPublishReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelPublishReport.Location = new System.Drawing.Point(77, 75);
			this.labelPublishReport.Name = "labelPublishReport";
			this.labelPublishReport.Size = new System.Drawing.Size(65, 15);
			this.labelPublishReport.TabIndex = 112;
			this.labelPublishReport.Text = "Print";
			this.labelPublishReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonPublishReport
			// 
			this.buttonPublishReport.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Print_RedOnWhite_512x512;
			this.buttonPublishReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonPublishReport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonPublishReport.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonPublishReport.Location = new System.Drawing.Point(79, 12);
			this.buttonPublishReport.Name = "buttonPublishReport";
			this.buttonPublishReport.Size = new System.Drawing.Size(60, 60);
			this.buttonPublishReport.TabIndex = 111;
			this.buttonPublishReport.UseVisualStyleBackColor = true;
			this.buttonPublishReport.Click += new System.EventHandler(this.buttonPublishReport_Click);
			// 
			// labelGradient
			// 
			this.labelGradient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGradient.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelGradient.Location = new System.Drawing.Point(483, 75);
			this.labelGradient.Name = "labelGradient";
			this.labelGradient.Size = new System.Drawing.Size(60, 15);
			this.labelGradient.TabIndex = 110;
			this.labelGradient.Text = "Grad. Plot";
			this.labelGradient.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonGradient
			// 
			this.buttonGradient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonGradient.BackgroundImage")));
			this.buttonGradient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonGradient.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonGradient.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonGradient.Location = new System.Drawing.Point(483, 12);
			this.buttonGradient.Name = "buttonGradient";
			this.buttonGradient.Size = new System.Drawing.Size(60, 60);
			this.buttonGradient.TabIndex = 109;
			this.buttonGradient.UseVisualStyleBackColor = true;
			this.buttonGradient.Click += new System.EventHandler(this.buttonGradient_Click);
			// 
			// labelDiffRepPlot
			// 
			this.labelDiffRepPlot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDiffRepPlot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDiffRepPlot.Location = new System.Drawing.Point(417, 75);
			this.labelDiffRepPlot.Name = "labelDiffRepPlot";
			this.labelDiffRepPlot.Size = new System.Drawing.Size(60, 15);
			this.labelDiffRepPlot.TabIndex = 108;
			this.labelDiffRepPlot.Text = "Diff. Plot";
			this.labelDiffRepPlot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonDiffRepPlot
			// 
			this.buttonDiffRepPlot.BackgroundImage = global::Dashboard_Professional.Properties.Resources.DiffPlot_Red_512x512;
			this.buttonDiffRepPlot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDiffRepPlot.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDiffRepPlot.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDiffRepPlot.Location = new System.Drawing.Point(417, 12);
			this.buttonDiffRepPlot.Name = "buttonDiffRepPlot";
			this.buttonDiffRepPlot.Size = new System.Drawing.Size(60, 60);
			this.buttonDiffRepPlot.TabIndex = 107;
			this.buttonDiffRepPlot.UseVisualStyleBackColor = true;
			this.buttonDiffRepPlot.Click += new System.EventHandler(this.buttonDiffRepPlot_Click);
			// 
			// labelMoveEvent
			// 
			this.labelMoveEvent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMoveEvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelMoveEvent.Location = new System.Drawing.Point(346, 75);
			this.labelMoveEvent.Name = "labelMoveEvent";
			this.labelMoveEvent.Size = new System.Drawing.Size(66, 15);
			this.labelMoveEvent.TabIndex = 106;
			this.labelMoveEvent.Text = "Move Event";
			this.labelMoveEvent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonMoveEvent
			// 
			this.buttonMoveEvent.BackgroundImage = global::Dashboard_Professional.Properties.Resources.MoveEvent_512x512;
			this.buttonMoveEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonMoveEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMoveEvent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonMoveEvent.Location = new System.Drawing.Point(347, 12);
			this.buttonMoveEvent.Name = "buttonMoveEvent";
			this.buttonMoveEvent.Size = new System.Drawing.Size(60, 60);
			this.buttonMoveEvent.TabIndex = 105;
			this.buttonMoveEvent.UseVisualStyleBackColor = true;
			this.buttonMoveEvent.Click += new System.EventHandler(this.buttonMoveEvent_Click);
			// 
			// labelEditEvents
			// 
			this.labelEditEvents.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEditEvents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelEditEvents.Location = new System.Drawing.Point(216, 75);
			this.labelEditEvents.Name = "labelEditEvents";
			this.labelEditEvents.Size = new System.Drawing.Size(61, 15);
			this.labelEditEvents.TabIndex = 103;
			this.labelEditEvents.Text = "Events";
			this.labelEditEvents.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonEditEvent
			// 
			this.buttonEditEvent.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Events_512x512;
			this.buttonEditEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonEditEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonEditEvent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonEditEvent.Location = new System.Drawing.Point(215, 12);
			this.buttonEditEvent.Name = "buttonEditEvent";
			this.buttonEditEvent.Size = new System.Drawing.Size(60, 60);
			this.buttonEditEvent.TabIndex = 102;
			this.buttonEditEvent.UseVisualStyleBackColor = true;
			this.buttonEditEvent.Click += new System.EventHandler(this.buttonEditEvent_Click);
			// 
			// labelDeleteEvent
			// 
			this.labelDeleteEvent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDeleteEvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDeleteEvent.Location = new System.Drawing.Point(277, 75);
			this.labelDeleteEvent.Name = "labelDeleteEvent";
			this.labelDeleteEvent.Size = new System.Drawing.Size(69, 15);
			this.labelDeleteEvent.TabIndex = 101;
			this.labelDeleteEvent.Text = "Delete Event";
			this.labelDeleteEvent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonDeleteEvent
			// 
			this.buttonDeleteEvent.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Delete_RedOnWhite_512x512;
			this.buttonDeleteEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDeleteEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDeleteEvent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDeleteEvent.Location = new System.Drawing.Point(281, 12);
			this.buttonDeleteEvent.Name = "buttonDeleteEvent";
			this.buttonDeleteEvent.Size = new System.Drawing.Size(60, 60);
			this.buttonDeleteEvent.TabIndex = 100;
			this.buttonDeleteEvent.UseVisualStyleBackColor = true;
			this.buttonDeleteEvent.Click += new System.EventHandler(this.buttonDeleteEvent_Click);
			// 
			// labelAddEvent
			// 
			this.labelAddEvent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAddEvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelAddEvent.Location = new System.Drawing.Point(149, 75);
			this.labelAddEvent.Name = "labelAddEvent";
			this.labelAddEvent.Size = new System.Drawing.Size(60, 15);
			this.labelAddEvent.TabIndex = 99;
			this.labelAddEvent.Text = "Add Event";
			this.labelAddEvent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonAddEvent
			// 
			this.buttonAddEvent.BackgroundImage = global::Dashboard_Professional.Properties.Resources.AddEvents_512x512;
			this.buttonAddEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonAddEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonAddEvent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonAddEvent.Location = new System.Drawing.Point(149, 12);
			this.buttonAddEvent.Name = "buttonAddEvent";
			this.buttonAddEvent.Size = new System.Drawing.Size(60, 60);
			this.buttonAddEvent.TabIndex = 98;
			this.buttonAddEvent.UseVisualStyleBackColor = true;
			this.buttonAddEvent.Click += new System.EventHandler(this.buttonAddEvent_Click);
			// 
			// shapeContainer4
			// 
			this.shapeContainer4.Location = new System.Drawing.Point(0, 0);
			this.shapeContainer4.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer4.Name = "shapeContainer4";
			this.shapeContainer4.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape6,
            this.lineShape3,
            this.lineShapeReportSeperator1});
			this.shapeContainer4.Size = new System.Drawing.Size(975, 93);
			this.shapeContainer4.TabIndex = 104;
			this.shapeContainer4.TabStop = false;
			// 
			// lineShape6
			// 
			this.lineShape6.BorderColor = System.Drawing.Color.Gray;
			this.lineShape6.Name = "lineShape6";
			this.lineShape6.X1 = 547;
			this.lineShape6.X2 = 547;
			this.lineShape6.Y1 = 16;
			this.lineShape6.Y2 = 68;
			// 
			// lineShape3
			// 
			this.lineShape3.BorderColor = System.Drawing.Color.Gray;
			this.lineShape3.Name = "lineShape3";
			this.lineShape3.X1 = 411;
			this.lineShape3.X2 = 411;
			this.lineShape3.Y1 = 16;
			this.lineShape3.Y2 = 68;
			// 
			// lineShapeReportSeperator1
			// 
			this.lineShapeReportSeperator1.BorderColor = System.Drawing.Color.Gray;
			this.lineShapeReportSeperator1.Name = "lineShapeReportSeperator1";
			this.lineShapeReportSeperator1.X1 = 143;
			this.lineShapeReportSeperator1.X2 = 143;
			this.lineShapeReportSeperator1.Y1 = 16;
			this.lineShapeReportSeperator1.Y2 = 68;
			// 
			// panelEditData
			// 
			this.panelEditData.AutoScroll = true;
			this.panelEditData.Controls.Add(this.labelDataTOffset);
			this.panelEditData.Controls.Add(this.buttonDataTOffset);
			this.panelEditData.Controls.Add(this.labelCrop);
			this.panelEditData.Controls.Add(this.buttonCrop);
			this.panelEditData.Controls.Add(this.labelDataAnomaly);
			this.panelEditData.Controls.Add(this.buttonDataAnomaly);
			this.panelEditData.Controls.Add(this.labelDataPOffset);
			this.panelEditData.Controls.Add(this.buttonDataPOffset);
			this.panelEditData.Controls.Add(this.labelDataPrune);
			this.panelEditData.Controls.Add(this.buttonDataPrune);
			this.panelEditData.Controls.Add(this.labelDataResample);
			this.panelEditData.Controls.Add(this.buttonDataResample);
			this.panelEditData.Controls.Add(this.labelIntervalEnd);
			this.panelEditData.Controls.Add(this.buttonIntervalEnd);
			this.panelEditData.Controls.Add(this.labelIntervalStart);
			this.panelEditData.Controls.Add(this.buttonIntervalStart);
			this.panelEditData.Controls.Add(this.labelEditDataCancel);
			this.panelEditData.Controls.Add(this.buttonEditDataCancel);
			this.panelEditData.Controls.Add(this.shapeContainer5);
			this.panelEditData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEditData.Location = new System.Drawing.Point(0, 0);
			this.panelEditData.Name = "panelEditData";
			this.panelEditData.Size = new System.Drawing.Size(975, 93);
			this.panelEditData.TabIndex = 103;
			this.panelEditData.Visible = false;
			// 
			// labelDataTOffset
			// 
			this.labelDataTOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDataTOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDataTOffset.Location = new System.Drawing.Point(475, 75);
			this.labelDataTOffset.Name = "labelDataTOffset";
			this.labelDataTOffset.Size = new System.Drawing.Size(60, 15);
			this.labelDataTOffset.TabIndex = 113;
			this.labelDataTOffset.Text = "T Offset";
			this.labelDataTOffset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonDataTOffset
			// 
			this.buttonDataTOffset.BackgroundImage = global::Dashboard_Professional.Properties.Resources.TOffset_512x512;
			this.buttonDataTOffset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDataTOffset.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDataTOffset.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDataTOffset.Location = new System.Drawing.Point(475, 12);
			this.buttonDataTOffset.Name = "buttonDataTOffset";
			this.buttonDataTOffset.Size = new System.Drawing.Size(60, 60);
			this.buttonDataTOffset.TabIndex = 112;
			this.buttonDataTOffset.UseVisualStyleBackColor = true;
			this.buttonDataTOffset.Click += new System.EventHandler(this.buttonDataTOffset_Click);
			// 
			// labelCrop
			// 
			this.labelCrop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCrop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelCrop.Location = new System.Drawing.Point(343, 75);
			this.labelCrop.Name = "labelCrop";
			this.labelCrop.Size = new System.Drawing.Size(60, 15);
			this.labelCrop.TabIndex = 111;
			this.labelCrop.Text = "Crop";
			this.labelCrop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonCrop
			// 
			this.buttonCrop.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Crop_Red_512x512;
			this.buttonCrop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonCrop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCrop.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonCrop.Location = new System.Drawing.Point(343, 12);
			this.buttonCrop.Name = "buttonCrop";
			this.buttonCrop.Size = new System.Drawing.Size(60, 60);
			this.buttonCrop.TabIndex = 110;
			this.buttonCrop.UseVisualStyleBackColor = true;
			this.buttonCrop.Click += new System.EventHandler(this.buttonCrop_Click);
			// 
			// labelDataAnomaly
			// 
			this.labelDataAnomaly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDataAnomaly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDataAnomaly.Location = new System.Drawing.Point(541, 75);
			this.labelDataAnomaly.Name = "labelDataAnomaly";
			this.labelDataAnomaly.Size = new System.Drawing.Size(60, 15);
			this.labelDataAnomaly.TabIndex = 109;
			this.labelDataAnomaly.Text = "Anomaly";
			this.labelDataAnomaly.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonDataAnomaly
			// 
			this.buttonDataAnomaly.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Anomaly_512x512;
			this.buttonDataAnomaly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDataAnomaly.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDataAnomaly.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDataAnomaly.Location = new System.Drawing.Point(541, 12);
			this.buttonDataAnomaly.Name = "buttonDataAnomaly";
			this.buttonDataAnomaly.Size = new System.Drawing.Size(60, 60);
			this.buttonDataAnomaly.TabIndex = 108;
			this.buttonDataAnomaly.UseVisualStyleBackColor = true;
			this.buttonDataAnomaly.Click += new System.EventHandler(this.buttonDataAnomaly_Click);
			// 
			// labelDataPOffset
			// 
			this.labelDataPOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDataPOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDataPOffset.Location = new System.Drawing.Point(409, 75);
			this.labelDataPOffset.Name = "labelDataPOffset";
			this.labelDataPOffset.Size = new System.Drawing.Size(60, 15);
			this.labelDataPOffset.TabIndex = 107;
			this.labelDataPOffset.Text = "P Offset";
			this.labelDataPOffset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonDataPOffset
			// 
			this.buttonDataPOffset.BackgroundImage = global::Dashboard_Professional.Properties.Resources.POffset_512x512;
			this.buttonDataPOffset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDataPOffset.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDataPOffset.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDataPOffset.Location = new System.Drawing.Point(409, 12);
			this.buttonDataPOffset.Name = "buttonDataPOffset";
			this.buttonDataPOffset.Size = new System.Drawing.Size(60, 60);
			this.buttonDataPOffset.TabIndex = 106;
			this.buttonDataPOffset.UseVisualStyleBackColor = true;
			this.buttonDataPOffset.Click += new System.EventHandler(this.buttonDataPOffset_Click);
			// 
			// labelDataPrune
			// 
			this.labelDataPrune.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDataPrune.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDataPrune.Location = new System.Drawing.Point(277, 75);
			this.labelDataPrune.Name = "labelDataPrune";
			this.labelDataPrune.Size = new System.Drawing.Size(60, 15);
			this.labelDataPrune.TabIndex = 105;
			this.labelDataPrune.Text = "Prune";
			this.labelDataPrune.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonDataPrune
			// 
			this.buttonDataPrune.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Prune_512x512;
			this.buttonDataPrune.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDataPrune.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDataPrune.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDataPrune.Location = new System.Drawing.Point(277, 12);
			this.buttonDataPrune.Name = "buttonDataPrune";
			this.buttonDataPrune.Size = new System.Drawing.Size(60, 60);
			this.buttonDataPrune.TabIndex = 104;
			this.buttonDataPrune.UseVisualStyleBackColor = true;
			this.buttonDataPrune.Click += new System.EventHandler(this.buttonDataPrune_Click);
			// 
			// labelDataResample
			// 
			this.labelDataResample.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDataResample.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDataResample.Location = new System.Drawing.Point(211, 75);
			this.labelDataResample.Name = "labelDataResample";
			this.labelDataResample.Size = new System.Drawing.Size(60, 15);
			this.labelDataResample.TabIndex = 103;
			this.labelDataResample.Text = "Resample";
			this.labelDataResample.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonDataResample
			// 
			this.buttonDataResample.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Resample_512_x_512;
			this.buttonDataResample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonDataResample.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDataResample.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonDataResample.Location = new System.Drawing.Point(211, 12);
			this.buttonDataResample.Name = "buttonDataResample";
			this.buttonDataResample.Size = new System.Drawing.Size(60, 60);
			this.buttonDataResample.TabIndex = 102;
			this.buttonDataResample.UseVisualStyleBackColor = true;
			this.buttonDataResample.Click += new System.EventHandler(this.buttonDataResample_Click);
			// 
			// labelIntervalEnd
			// 
			this.labelIntervalEnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelIntervalEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelIntervalEnd.Location = new System.Drawing.Point(145, 75);
			this.labelIntervalEnd.Name = "labelIntervalEnd";
			this.labelIntervalEnd.Size = new System.Drawing.Size(60, 15);
			this.labelIntervalEnd.TabIndex = 101;
			this.labelIntervalEnd.Text = "Int. End";
			this.labelIntervalEnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonIntervalEnd
			// 
			this.buttonIntervalEnd.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Interval_End_512x512;
			this.buttonIntervalEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonIntervalEnd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonIntervalEnd.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonIntervalEnd.Location = new System.Drawing.Point(145, 12);
			this.buttonIntervalEnd.Name = "buttonIntervalEnd";
			this.buttonIntervalEnd.Size = new System.Drawing.Size(60, 60);
			this.buttonIntervalEnd.TabIndex = 3;
			this.buttonIntervalEnd.UseVisualStyleBackColor = true;
			this.buttonIntervalEnd.Click += new System.EventHandler(this.buttonIntervalEnd_Click);
			// 
			// labelIntervalStart
			// 
			this.labelIntervalStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelIntervalStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelIntervalStart.Location = new System.Drawing.Point(79, 75);
			this.labelIntervalStart.Name = "labelIntervalStart";
			this.labelIntervalStart.Size = new System.Drawing.Size(60, 15);
			this.labelIntervalStart.TabIndex = 99;
			this.labelIntervalStart.Text = "Int. Start";
			this.labelIntervalStart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonIntervalStart
			// 
			this.buttonIntervalStart.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Interval_Start_512x512;
			this.buttonIntervalStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonIntervalStart.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonIntervalStart.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonIntervalStart.Location = new System.Drawing.Point(79, 12);
			this.buttonIntervalStart.Name = "buttonIntervalStart";
			this.buttonIntervalStart.Size = new System.Drawing.Size(60, 60);
			this.buttonIntervalStart.TabIndex = 2;
			this.buttonIntervalStart.UseVisualStyleBackColor = true;
			this.buttonIntervalStart.Click += new System.EventHandler(this.buttonIntervalStart_Click);
			// 
			// labelEditDataCancel
			// 
			this.labelEditDataCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEditDataCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelEditDataCancel.Location = new System.Drawing.Point(14, 75);
			this.labelEditDataCancel.Name = "labelEditDataCancel";
			this.labelEditDataCancel.Size = new System.Drawing.Size(60, 15);
			this.labelEditDataCancel.TabIndex = 96;
			this.labelEditDataCancel.Text = "Cancel";
			this.labelEditDataCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonEditDataCancel
			// 
			this.buttonEditDataCancel.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
			this.buttonEditDataCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonEditDataCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonEditDataCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonEditDataCancel.Location = new System.Drawing.Point(14, 12);
			this.buttonEditDataCancel.Name = "buttonEditDataCancel";
			this.buttonEditDataCancel.Size = new System.Drawing.Size(60, 60);
			this.buttonEditDataCancel.TabIndex = 1;
			this.buttonEditDataCancel.UseVisualStyleBackColor = true;
			this.buttonEditDataCancel.Click += new System.EventHandler(this.buttonEditDataCancel_Click);
			// 
			// shapeContainer5
			// 
			this.shapeContainer5.Location = new System.Drawing.Point(0, 0);
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
		}
	}
}
