namespace Dashboard_Professional
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class PlotForm : Form
    {
        // Initialize Windows Form Component
        private void InitializeComponentPart3()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            ChartArea area = new ChartArea();
            Title title = new Title();
            ChartArea area2 = new ChartArea();
            Series series = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Title title2 = new Title();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            // 
            // gridTempToolStripMenuItem
            // 
            this.gridTempToolStripMenuItem.Click += new EventHandler(this.gridTempToolStripMenuItem_Click);
            // 
            // colorTempToolStripMenuItem
            // 
            this.colorTempToolStripMenuItem.Name = "colorTempToolStripMenuItem";
            this.colorTempToolStripMenuItem.Size = new Size(0x67, 0x16);
            this.colorTempToolStripMenuItem.Text = "Color";
            this.colorTempToolStripMenuItem.Click += new EventHandler(this.colorTempToolStripMenuItem_Click);
            // 
            // setupAxesManuallyToolStripMenuItem
            // 
            this.setupAxesManuallyToolStripMenuItem.Name = "setupAxesManuallyToolStripMenuItem";
            this.setupAxesManuallyToolStripMenuItem.Size = new Size(0xba, 0x16);
            this.setupAxesManuallyToolStripMenuItem.Text = "Setup Axes Manually";
            this.setupAxesManuallyToolStripMenuItem.Click += new EventHandler(this.setupAxesManuallyToolStripMenuItem_Click);
            // 
            // splitDGV
            // 
            this.splitDGV.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.splitDGV.Dock = DockStyle.Fill;
            this.splitDGV.ForeColor = Color.White;
            this.splitDGV.Location = new Point(0, 0);
            this.splitDGV.Name = "splitDGV";
            // 
            // splitDGV.Panel1
            // 
            this.splitDGV.Panel1.BackColor = Color.White;
            this.splitDGV.Panel1.Controls.Add(this.tabControlDGV);
            // 
            // splitDGV.Panel2
            // 
            this.splitDGV.Panel2.Controls.Add(this.dataGridEvents);
            this.splitDGV.Panel2.Controls.Add(this.checkShowEvents);
            this.splitDGV.Panel2.Controls.Add(this.dataGridViewEvents);
            this.splitDGV.Panel2.Controls.Add(this.panelDataSummary);
            this.splitDGV.Size = new Size(0x3c1, 200);
            this.splitDGV.SplitterDistance = 0x1e8;
            this.splitDGV.TabIndex = 2;
            // 
            // tabControlDGV
            // 
            this.tabControlDGV.Dock = DockStyle.Fill;
            this.tabControlDGV.ItemSize = new Size(0, 0x12);
            this.tabControlDGV.Location = new Point(0, 0);
            this.tabControlDGV.Name = "tabControlDGV";
            this.tabControlDGV.Padding = new Point(0, 0);
            this.tabControlDGV.SelectedIndex = 0;
            this.tabControlDGV.Size = new Size(0x1e8, 200);
            this.tabControlDGV.TabIndex = 0;
            this.tabControlDGV.Visible = false;
            this.tabControlDGV.SelectedIndexChanged += new EventHandler(this.tabControlDGV_SelectedIndexChanged);
            // 
            // dataGridEvents
            // 
            this.dataGridEvents.AllowUserToAddRows = false;
            this.dataGridEvents.AllowUserToDeleteRows = false;
            this.dataGridEvents.AllowUserToResizeRows = false;
            this.dataGridEvents.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridEvents.BackgroundColor = Color.White;
            this.dataGridEvents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridEvents.Columns.AddRange(new DataGridViewColumn[] { this.dataGridEventsUID, this.dataGridEventsFileTime, this.dataGridEventsDateTime, this.dataGridEventEvent });
            this.dataGridEvents.ContextMenuStrip = this.contextBasicEventsDGV;
            this.dataGridEvents.Dock = DockStyle.Fill;
            this.dataGridEvents.Enabled = false;
            this.dataGridEvents.GridColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridEvents.Location = new Point(0, 0x14);
            this.dataGridEvents.MultiSelect = false;
            this.dataGridEvents.Name = "dataGridEvents";
            this.dataGridEvents.RowHeadersVisible = false;
            this.dataGridEvents.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridEvents.Size = new Size(0x1d5, 180);
            this.dataGridEvents.TabIndex = 1;
            this.dataGridEvents.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dataGridEvents_CellContentDoubleClick);
            this.dataGridEvents.SelectionChanged += new EventHandler(this.dataGridEvents_SelectionChanged);
            // 
            // dataGridEventsUID
            // 
            this.dataGridEventsUID.HeaderText = "UID";
            this.dataGridEventsUID.Name = "dataGridEventsUID";
            this.dataGridEventsUID.Visible = false;
            // 
            // dataGridEventsFileTime
            // 
            this.dataGridEventsFileTime.HeaderText = "FileTime";
            this.dataGridEventsFileTime.Name = "dataGridEventsFileTime";
            this.dataGridEventsFileTime.Visible = false;
            // 
            // dataGridEventsDateTime
            // 
            this.dataGridEventsDateTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridEventsDateTime.HeaderText = "Date Time";
            this.dataGridEventsDateTime.Name = "dataGridEventsDateTime";
            this.dataGridEventsDateTime.ReadOnly = true;
            this.dataGridEventsDateTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridEventsDateTime.Width = 0x49;
            // 
            // dataGridEventEvent
            // 
            this.dataGridEventEvent.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            style.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridEventEvent.DefaultCellStyle = style;
            this.dataGridEventEvent.HeaderText = "Event(s)";
            this.dataGridEventEvent.Name = "dataGridEventEvent";
            this.dataGridEventEvent.ReadOnly = true;
            this.dataGridEventEvent.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextBasicEventsDGV
            // 
            this.contextBasicEventsDGV.Items.AddRange(new ToolStripItem[] { this.toolStripEditBasicEvent, this.toolStripDeleteBasicEvent, this.toolStripDeleteAllBasicEvent });
            this.contextBasicEventsDGV.Name = "contextDifferenceDGV";
            this.contextBasicEventsDGV.Size = new Size(140, 70);
            // 
            // toolStripEditBasicEvent
            // 
            this.toolStripEditBasicEvent.Name = "toolStripEditBasicEvent";
            this.toolStripEditBasicEvent.Size = new Size(0x8b, 0x16);
            this.toolStripEditBasicEvent.Text = "Edit Event";
            this.toolStripEditBasicEvent.Click += new EventHandler(this.toolStripEditBasicEvent_Click);
            // 
            // toolStripDeleteBasicEvent
            // 
            this.toolStripDeleteBasicEvent.Name = "toolStripDeleteBasicEvent";
            this.toolStripDeleteBasicEvent.Size = new Size(0x8b, 0x16);
            this.toolStripDeleteBasicEvent.Text = "Delete Event";
            this.toolStripDeleteBasicEvent.Click += new EventHandler(this.toolStripDeleteBasicEvent_Click);
            // 
            // toolStripDeleteAllBasicEvent
            // 
            this.toolStripDeleteAllBasicEvent.Name = "toolStripDeleteAllBasicEvent";
            this.toolStripDeleteAllBasicEvent.Size = new Size(0x8b, 0x16);
            this.toolStripDeleteAllBasicEvent.Text = "Delete All";
            this.toolStripDeleteAllBasicEvent.Click += new EventHandler(this.toolStripDeleteAllBasicEvent_Click);
            // 
            // checkShowEvents
            // 
            this.checkShowEvents.AutoSize = true;
            this.checkShowEvents.BackColor = Color.White;
            this.checkShowEvents.Checked = true;
            this.checkShowEvents.CheckState = CheckState.Checked;
            this.checkShowEvents.Dock = DockStyle.Top;
            this.checkShowEvents.ForeColor = Color.FromArgb(180, 0, 0);
            this.checkShowEvents.Location = new Point(0, 0);
            this.checkShowEvents.Name = "checkShowEvents";
            this.checkShowEvents.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkShowEvents.Size = new Size(0x1d5, 20);
            this.checkShowEvents.TabIndex = 2;
            this.checkShowEvents.Text = "Show Event(s)";
            this.checkShowEvents.UseVisualStyleBackColor = false;
            this.checkShowEvents.CheckedChanged += new EventHandler(this.checkShowEvents_CheckedChanged);
            // 
            // dataGridViewEvents
            // 
            this.dataGridViewEvents.AllowUserToAddRows = false;
            this.dataGridViewEvents.AllowUserToDeleteRows = false;
            this.dataGridViewEvents.AllowUserToResizeRows = false;
            this.dataGridViewEvents.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewEvents.BackgroundColor = Color.White;
            this.dataGridViewEvents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEvents.Columns.AddRange(new DataGridViewColumn[] { this.dgvEventsColumnEventsuid, this.dgvEventsColumnFiletime, this.dgvEventsColumnDisplay, this.dgvEventsColumnDateTime, this.dgvEventsColumnName });
            this.dataGridViewEvents.Dock = DockStyle.Fill;
            this.dataGridViewEvents.GridColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridViewEvents.Location = new Point(0, 0);
            this.dataGridViewEvents.MultiSelect = false;
            this.dataGridViewEvents.Name = "dataGridViewEvents";
            this.dataGridViewEvents.RowHeadersVisible = false;
            this.dataGridViewEvents.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEvents.Size = new Size(0x1d5, 200);
            this.dataGridViewEvents.TabIndex = 0;
            this.dataGridViewEvents.Visible = false;
            this.dataGridViewEvents.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewEvents_CellContentClick);
            this.dataGridViewEvents.SelectionChanged += new EventHandler(this.dataGridViewEvents_SelectionChanged);
            // 
            // dgvEventsColumnEventsuid
            // 
            this.dgvEventsColumnEventsuid.HeaderText = "UID";
            this.dgvEventsColumnEventsuid.Name = "dgvEventsColumnEventsuid";
            this.dgvEventsColumnEventsuid.Visible = false;
            // 
            // dgvEventsColumnFiletime
            // 
            this.dgvEventsColumnFiletime.HeaderText = "FileTime";
            this.dgvEventsColumnFiletime.Name = "dgvEventsColumnFiletime";
            this.dgvEventsColumnFiletime.Visible = false;
            // 
            // dgvEventsColumnDisplay
            // 
            this.dgvEventsColumnDisplay.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dgvEventsColumnDisplay.HeaderText = "Show";
            this.dgvEventsColumnDisplay.Name = "dgvEventsColumnDisplay";
            this.dgvEventsColumnDisplay.Width = 0x2e;
            // 
            // dgvEventsColumnDateTime
            // 
            this.dgvEventsColumnDateTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvEventsColumnDateTime.HeaderText = "Date Time";
            this.dgvEventsColumnDateTime.Name = "dgvEventsColumnDateTime";
            this.dgvEventsColumnDateTime.ReadOnly = true;
            this.dgvEventsColumnDateTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvEventsColumnDateTime.Width = 0x49;
            // 
            // dgvEventsColumnName
            // 
            this.dgvEventsColumnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            style2.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.dgvEventsColumnName.DefaultCellStyle = style2;
            this.dgvEventsColumnName.HeaderText = "Event Name";
            this.dgvEventsColumnName.Name = "dgvEventsColumnName";
            this.dgvEventsColumnName.ReadOnly = true;
            this.dgvEventsColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // panelDataSummary
            // 
            this.panelDataSummary.BackColor = Color.White;
            this.panelDataSummary.Dock = DockStyle.Fill;
            this.panelDataSummary.Location = new Point(0, 0);
            this.panelDataSummary.Name = "panelDataSummary";
            this.panelDataSummary.Size = new Size(0x1d5, 200);
            this.panelDataSummary.TabIndex = 3;
            // 
            // tabPageDifference
            // 
            this.tabPageDifference.Controls.Add(this.splitDifferencePage);
            this.tabPageDifference.Location = new Point(4, 0x16);
            this.tabPageDifference.Name = "tabPageDifference";
            this.tabPageDifference.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDifference.Size = new Size(0x3cb, 0x214);
            this.tabPageDifference.TabIndex = 1;
            this.tabPageDifference.Text = "Difference Plot";
            this.tabPageDifference.UseVisualStyleBackColor = true;
            // 
            // splitDifferencePage
            // 
            this.splitDifferencePage.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.splitDifferencePage.Dock = DockStyle.Fill;
            this.splitDifferencePage.Location = new Point(3, 3);
            this.splitDifferencePage.Name = "splitDifferencePage";
            this.splitDifferencePage.Orientation = Orientation.Horizontal;
            // 
            // splitDifferencePage.Panel1
            // 
            this.splitDifferencePage.Panel1.BackColor = Color.White;
            this.splitDifferencePage.Panel1.Controls.Add(this.chartDifference);
            this.splitDifferencePage.Panel1MinSize = 100;
            // 
            // splitDifferencePage.Panel2
            // 
            this.splitDifferencePage.Panel2.BackColor = Color.White;
            this.splitDifferencePage.Panel2.Controls.Add(this.dataGridViewDifference);
            this.splitDifferencePage.Panel2MinSize = 100;
            this.splitDifferencePage.Size = new Size(0x3c1, 0x206);
            this.splitDifferencePage.SplitterDistance = 0x128;
            this.splitDifferencePage.TabIndex = 0x10;
            // 
            // area
            // 
            area.AxisX.IsLabelAutoFit = false;
            area.AxisX.LabelStyle.Angle = -90;
            area.AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area.AxisX.LabelStyle.ForeColor = Color.Green;
            area.AxisX.LineColor = Color.Green;
            area.AxisX.MajorGrid.LineColor = Color.Green;
            area.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            area.AxisX.MajorTickMark.Enabled = false;
            area.AxisX.ScaleView.Zoomable = false;
            area.AxisX.ScrollBar.Enabled = false;
            area.AxisX.Title = "Elapsed Time in hours";
            area.AxisX.TitleFont = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area.AxisX.TitleForeColor = Color.Green;
            area.AxisX2.ScaleView.Zoomable = false;
            area.AxisX2.ScrollBar.Enabled = false;
            area.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            area.AxisY.IsLabelAutoFit = false;
            area.AxisY.IsStartedFromZero = false;
            area.AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area.AxisY.LabelStyle.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY.LabelStyle.Format = "0.00";
            area.AxisY.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY.MajorGrid.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            area.AxisY.MajorTickMark.Enabled = false;
            area.AxisY.MajorTickMark.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY.ScaleView.Zoomable = false;
            area.AxisY.ScrollBar.Enabled = false;
            area.AxisY.Title = "Pressure Difference";
            area.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area.AxisY.TitleForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY2.IsLabelAutoFit = false;
            area.AxisY2.IsStartedFromZero = false;
            area.AxisY2.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area.AxisY2.LabelStyle.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY2.LabelStyle.Format = "0.00";
            area.AxisY2.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY2.MajorGrid.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            area.AxisY2.MajorTickMark.Enabled = false;
            area.AxisY2.MajorTickMark.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.AxisY2.ScaleView.Zoomable = false;
            area.AxisY2.ScrollBar.Enabled = false;
            area.AxisY2.Title = "Temperature Difference";
            area.AxisY2.TitleFont = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area.AxisY2.TitleForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.BackColor = Color.Transparent;
            area.CursorX.AutoScroll = false;
            area.CursorX.IsUserEnabled = true;
            area.CursorX.IsUserSelectionEnabled = true;
            area.CursorX.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area.CursorX.LineDashStyle = ChartDashStyle.Dash;
            area.CursorY.AutoScroll = false;
            area.CursorY.Interval = 0.1;
            area.CursorY.IsUserSelectionEnabled = true;
            area.CursorY.LineColor = Color.Pink;
            area.CursorY.LineDashStyle = ChartDashStyle.Dash;
            area.Name = "ChartArea1";
            // 
            // chartDifference
            // 
            this.chartDifference.ChartAreas.Add(area);
            this.chartDifference.ContextMenuStrip = this.contextDifferenceChart;
            this.chartDifference.Cursor = Cursors.Cross;
            this.chartDifference.Dock = DockStyle.Fill;
            this.chartDifference.Enabled = false;
            this.chartDifference.Location = new Point(0, 0);
            this.chartDifference.Name = "chartDifference";
            this.chartDifference.Palette = ChartColorPalette.None;
            this.chartDifference.Size = new Size(0x3c1, 0x128);
            this.chartDifference.TabIndex = 0;
            this.chartDifference.Text = "Difference Plot";
            title.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            title.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            title.Name = "Title1";
            this.chartDifference.Titles.Add(title);
            this.chartDifference.SelectionRangeChanged += new EventHandler<CursorEventArgs>(this.chartDifference_SelectionRangeChanged);
            this.chartDifference.PostPaint += new EventHandler<ChartPaintEventArgs>(this.chartDifference_PostPaint);
            this.chartDifference.PrePaint += new EventHandler<ChartPaintEventArgs>(this.chartDifference_PrePaint);
            this.chartDifference.Customize += new EventHandler(this.chartDifference_Customize);
            this.chartDifference.MouseDown += new MouseEventHandler(this.chartDifference_MouseDown);
            this.chartDifference.MouseUp += new MouseEventHandler(this.chartDifference_MouseUp);
            // 
            // contextDifferenceChart
            // 
            this.contextDifferenceChart.Items.AddRange(new ToolStripItem[] { this.toolStripDiffZoomOut, this.toolStripDiffZoomOutAll, this.toolStripSeparatorDiffChart, this.toolStripDiffTitle, this.toolStripDiffTime, this.toolStripDiffPress, this.toolStripDiffTemp, this.setupAxesManuallyToolStripMenuItem1 });
            this.contextDifferenceChart.Name = "contextDifferenceDGV";
            this.contextDifferenceChart.Size = new Size(0xbb, 0xa4);
            // 
            // toolStripDiffZoomOut
            // 
            this.toolStripDiffZoomOut.Name = "toolStripDiffZoomOut";
            this.toolStripDiffZoomOut.Size = new Size(0xba, 0x16);
            this.toolStripDiffZoomOut.Text = "Zoom Out";
            this.toolStripDiffZoomOut.Click += new EventHandler(this.toolStripDiffZoomOut_Click);
            // 
            // toolStripDiffZoomOutAll
            // 
            this.toolStripDiffZoomOutAll.Name = "toolStripDiffZoomOutAll";
            this.toolStripDiffZoomOutAll.Size = new Size(0xba, 0x16);
            this.toolStripDiffZoomOutAll.Text = "Zoom Out All";
            this.toolStripDiffZoomOutAll.Click += new EventHandler(this.toolStripDiffZoomOutAll_Click);
            // 
            // toolStripSeparatorDiffChart
            // 
            this.toolStripSeparatorDiffChart.Name = "toolStripSeparatorDiffChart";
            this.toolStripSeparatorDiffChart.Size = new Size(0xb7, 6);
            // 
            // toolStripDiffTitle
            // 
            this.toolStripDiffTitle.Name = "toolStripDiffTitle";
            this.toolStripDiffTitle.Size = new Size(0xba, 0x16);
            this.toolStripDiffTitle.Text = "Title";
            this.toolStripDiffTitle.Click += new EventHandler(this.toolStripDiffTitle_Click);
            // 
            // toolStripDiffTime
            // 
            this.toolStripDiffTime.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripDiffElapsed, this.toolStripDiffTimeGrid, this.toolStripDiffTimeColor });
            this.toolStripDiffTime.Name = "toolStripDiffTime";
            this.toolStripDiffTime.Size = new Size(0xba, 0x16);
            this.toolStripDiffTime.Text = "X-Axis (Time)";
            // 
            // toolStripDiffElapsed
            // 
            this.toolStripDiffElapsed.Checked = true;
            this.toolStripDiffElapsed.CheckOnClick = true;
            this.toolStripDiffElapsed.CheckState = CheckState.Checked;
            this.toolStripDiffElapsed.Name = "toolStripDiffElapsed";
            this.toolStripDiffElapsed.Size = new Size(0x90, 0x16);
            this.toolStripDiffElapsed.Text = "Elapsed Time";
            this.toolStripDiffElapsed.Click += new EventHandler(this.toolStripDiffElapsed_Click);
            // 
            // toolStripDiffTimeGrid
            // 
            this.toolStripDiffTimeGrid.Checked = true;
            this.toolStripDiffTimeGrid.CheckOnClick = true;
            this.toolStripDiffTimeGrid.CheckState = CheckState.Checked;
            this.toolStripDiffTimeGrid.Name = "toolStripDiffTimeGrid";
            this.toolStripDiffTimeGrid.Size = new Size(0x90, 0x16);
            this.toolStripDiffTimeGrid.Text = "Grid";
            this.toolStripDiffTimeGrid.Click += new EventHandler(this.toolStripDiffTimeGrid_Click);
            // 
            // toolStripDiffTimeColor
            // 
            this.toolStripDiffTimeColor.Name = "toolStripDiffTimeColor";
            this.toolStripDiffTimeColor.Size = new Size(0x90, 0x16);
            this.toolStripDiffTimeColor.Text = "Color";
            this.toolStripDiffTimeColor.Click += new EventHandler(this.toolStripDiffTimeColor_Click);
            // 
            // toolStripDiffPress
            // 
            this.toolStripDiffPress.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripDiffPressGrid, this.toolStripDiffPressColor });
            this.toolStripDiffPress.Name = "toolStripDiffPress";
            this.toolStripDiffPress.Size = new Size(0xba, 0x16);
            this.toolStripDiffPress.Text = "Y-Axis (Pressure)";
            // 
            // toolStripDiffPressGrid
            // 
            this.toolStripDiffPressGrid.Checked = true;
            this.toolStripDiffPressGrid.CheckOnClick = true;
            this.toolStripDiffPressGrid.CheckState = CheckState.Checked;
            this.toolStripDiffPressGrid.Name = "toolStripDiffPressGrid";
            this.toolStripDiffPressGrid.Size = new Size(0x67, 0x16);
            this.toolStripDiffPressGrid.Text = "Grid";
            this.toolStripDiffPressGrid.Click += new EventHandler(this.toolStripDiffPressGrid_Click);
            // 
            // toolStripDiffPressColor
            // 
            this.toolStripDiffPressColor.Name = "toolStripDiffPressColor";
            this.toolStripDiffPressColor.Size = new Size(0x67, 0x16);
            this.toolStripDiffPressColor.Text = "Color";
            this.toolStripDiffPressColor.Click += new EventHandler(this.toolStripDiffPressColor_Click);
            // 
            // toolStripDiffTemp
            // 
            this.toolStripDiffTemp.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripDiffTempGrid, this.toolStripDiffTempColor });
            this.toolStripDiffTemp.Name = "toolStripDiffTemp";
            this.toolStripDiffTemp.Size = new Size(0xba, 0x16);
            this.toolStripDiffTemp.Text = "Y-Axis (Temperature)";
            // 
            // toolStripDiffTempGrid
            // 
            this.toolStripDiffTempGrid.Checked = true;
            this.toolStripDiffTempGrid.CheckOnClick = true;
            this.toolStripDiffTempGrid.CheckState = CheckState.Checked;
            this.toolStripDiffTempGrid.Name = "toolStripDiffTempGrid";
            this.toolStripDiffTempGrid.Size = new Size(0x67, 0x16);
            this.toolStripDiffTempGrid.Text = "Grid";
            this.toolStripDiffTempGrid.Click += new EventHandler(this.toolStripDiffTempGrid_Click);
            // 
            // toolStripDiffTempColor
            // 
            this.toolStripDiffTempColor.Name = "toolStripDiffTempColor";
            this.toolStripDiffTempColor.Size = new Size(0x67, 0x16);
            this.toolStripDiffTempColor.Text = "Color";
            this.toolStripDiffTempColor.Click += new EventHandler(this.toolStripDiffTempColor_Click);
            // 
            // setupAxesManuallyToolStripMenuItem1
            // 
            this.setupAxesManuallyToolStripMenuItem1.Name = "setupAxesManuallyToolStripMenuItem1";
            this.setupAxesManuallyToolStripMenuItem1.Size = new Size(0xba, 0x16);
            this.setupAxesManuallyToolStripMenuItem1.Text = "Setup Axes Manually";
            this.setupAxesManuallyToolStripMenuItem1.Click += new EventHandler(this.setupAxesManuallyToolStripMenuItem1_Click);
            // 
            // dataGridViewDifference
            // 
            this.dataGridViewDifference.AllowUserToAddRows = false;
            this.dataGridViewDifference.AllowUserToDeleteRows = false;
            this.dataGridViewDifference.AllowUserToResizeRows = false;
            this.dataGridViewDifference.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDifference.BackgroundColor = Color.White;
            this.dataGridViewDifference.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDifference.Columns.AddRange(new DataGridViewColumn[] { this.dgvDifferenceColumnFileTime, this.dgvDifferenceColumnDateTime, this.dgvDifferenceColumnPressure, this.dgvDifferenceColumnTemperature });
            this.dataGridViewDifference.ContextMenuStrip = this.contextDifferenceDGV;
            this.dataGridViewDifference.Dock = DockStyle.Fill;
            this.dataGridViewDifference.Enabled = false;
            this.dataGridViewDifference.GridColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridViewDifference.Location = new Point(0, 0);
            this.dataGridViewDifference.MultiSelect = false;
            this.dataGridViewDifference.Name = "dataGridViewDifference";
            this.dataGridViewDifference.RowHeadersVisible = false;
            this.dataGridViewDifference.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDifference.Size = new Size(0x3c1, 226);
            this.dataGridViewDifference.TabIndex = 0;
            this.dataGridViewDifference.RowEnter += new DataGridViewCellEventHandler(this.dataGridViewDifference_RowEnter);
            this.dataGridViewDifference.SelectionChanged += new EventHandler(this.dataGridViewDifference_SelectionChanged);
            // 
            // dgvDifferenceColumnFileTime
            // 
            this.dgvDifferenceColumnFileTime.HeaderText = "filetime";
            this.dgvDifferenceColumnFileTime.Name = "dgvDifferenceColumnFileTime";
            this.dgvDifferenceColumnFileTime.Visible = false;
            // 
            // dgvDifferenceColumnDateTime
            // 
            this.dgvDifferenceColumnDateTime.HeaderText = "Date Time";
            this.dgvDifferenceColumnDateTime.Name = "dgvDifferenceColumnDateTime";
            // 
            // dgvDifferenceColumnPressure
            // 
            this.dgvDifferenceColumnPressure.HeaderText = "Pressure Difference";
            this.dgvDifferenceColumnPressure.Name = "dgvDifferenceColumnPressure";
            // 
            // dgvDifferenceColumnTemperature
            // 
            this.dgvDifferenceColumnTemperature.HeaderText = "Temperature Difference";
            this.dgvDifferenceColumnTemperature.Name = "dgvDifferenceColumnTemperature";
            // 
            // contextDifferenceDGV
            // 
            this.contextDifferenceDGV.Items.AddRange(new ToolStripItem[] { this.toolStripDiffPressDGV, this.toolStripDiffTempDGV });
            this.contextDifferenceDGV.Name = "contextDifferenceDGV";
            this.contextDifferenceDGV.Size = new Size(0x8f, 0x30);
            // 
            // toolStripDiffPressDGV
            // 
            this.toolStripDiffPressDGV.Checked = true;
            this.toolStripDiffPressDGV.CheckOnClick = true;
            this.toolStripDiffPressDGV.CheckState = CheckState.Checked;
            this.toolStripDiffPressDGV.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripDiffPressColorDGV, this.markerDiffPressDGV });
            this.toolStripDiffPressDGV.Name = "toolStripDiffPressDGV";
            this.toolStripDiffPressDGV.Size = new Size(0x8e, 0x16);
            this.toolStripDiffPressDGV.Text = "Pressure";
            this.toolStripDiffPressDGV.Click += new EventHandler(this.toolStripDiffPressDGV_Click);
            // 
            // toolStripDiffPressColorDGV
            // 
            this.toolStripDiffPressColorDGV.Name = "toolStripDiffPressColorDGV";
            this.toolStripDiffPressColorDGV.Size = new Size(0x6f, 0x16);
            this.toolStripDiffPressColorDGV.Text = "Color";
            this.toolStripDiffPressColorDGV.Click += new EventHandler(this.toolStripDiffPressColorDGV_Click);
            // 
            // markerDiffPressDGV
            // 
            this.markerDiffPressDGV.DropDownItems.AddRange(new ToolStripItem[] { this.noneMarkerDiffPressDGV, this.squareMarkerDiffPressDGV, this.circleMarkerDiffPressDGV, this.diamondMarkerDiffPressDGV, this.triangleMarkerDiffPressDGV, this.crossMarkerDiffPressDGV, this.star1MarkerDiffPressDGV, this.star2MarkerDiffPressDGV, this.star3MarkerDiffPressDGV, this.star4MarkerDiffPressDGV });
            this.markerDiffPressDGV.Name = "markerDiffPressDGV";
            this.markerDiffPressDGV.Size = new Size(0x6f, 0x16);
            this.markerDiffPressDGV.Text = "Marker";
            // 
            // noneMarkerDiffPressDGV
            // 
            this.noneMarkerDiffPressDGV.Name = "noneMarkerDiffPressDGV";
            this.noneMarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.noneMarkerDiffPressDGV.Text = "None";
            this.noneMarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // squareMarkerDiffPressDGV
            // 
            this.squareMarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Square;
            this.squareMarkerDiffPressDGV.Name = "squareMarkerDiffPressDGV";
            this.squareMarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.squareMarkerDiffPressDGV.Text = "Square";
            this.squareMarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // circleMarkerDiffPressDGV
            // 
            this.circleMarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Circle;
            this.circleMarkerDiffPressDGV.Name = "circleMarkerDiffPressDGV";
            this.circleMarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.circleMarkerDiffPressDGV.Text = "Circle";
            this.circleMarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // diamondMarkerDiffPressDGV
            // 
            this.diamondMarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Diamond;
            this.diamondMarkerDiffPressDGV.Name = "diamondMarkerDiffPressDGV";
            this.diamondMarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.diamondMarkerDiffPressDGV.Text = "Diamond";
            this.diamondMarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // triangleMarkerDiffPressDGV
            // 
            this.triangleMarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Triangle;
            this.triangleMarkerDiffPressDGV.Name = "triangleMarkerDiffPressDGV";
            this.triangleMarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.triangleMarkerDiffPressDGV.Text = "Triangle";
            this.triangleMarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // crossMarkerDiffPressDGV
            // 
            this.crossMarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Cross;
            this.crossMarkerDiffPressDGV.Name = "crossMarkerDiffPressDGV";
            this.crossMarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.crossMarkerDiffPressDGV.Text = "Cross";
            this.crossMarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // star1MarkerDiffPressDGV
            // 
            this.star1MarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star1;
            this.star1MarkerDiffPressDGV.Name = "star1MarkerDiffPressDGV";
            this.star1MarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.star1MarkerDiffPressDGV.Text = "Star1";
            this.star1MarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // star2MarkerDiffPressDGV
            // 
            this.star2MarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star2;
            this.star2MarkerDiffPressDGV.Name = "star2MarkerDiffPressDGV";
            this.star2MarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.star2MarkerDiffPressDGV.Text = "Star2";
            this.star2MarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // star3MarkerDiffPressDGV
            // 
            this.star3MarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star3;
            this.star3MarkerDiffPressDGV.Name = "star3MarkerDiffPressDGV";
            this.star3MarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.star3MarkerDiffPressDGV.Text = "Star3";
            this.star3MarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // star4MarkerDiffPressDGV
            // 
            this.star4MarkerDiffPressDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star4;
            this.star4MarkerDiffPressDGV.Name = "star4MarkerDiffPressDGV";
            this.star4MarkerDiffPressDGV.Size = new Size(0x7b, 0x16);
            this.star4MarkerDiffPressDGV.Text = "Star4";
            this.star4MarkerDiffPressDGV.Click += new EventHandler(this.MarkerDiffPressDGV_Click);
            // 
            // toolStripDiffTempDGV
            // 
            this.toolStripDiffTempDGV.Checked = true;
            this.toolStripDiffTempDGV.CheckOnClick = true;
            this.toolStripDiffTempDGV.CheckState = CheckState.Checked;
            this.toolStripDiffTempDGV.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripDiffTempColorDGV, this.markerDiffTempDGV });
            this.toolStripDiffTempDGV.Name = "toolStripDiffTempDGV";
            this.toolStripDiffTempDGV.Size = new Size(0x8e, 0x16);
            this.toolStripDiffTempDGV.Text = "Temperature";
            this.toolStripDiffTempDGV.Click += new EventHandler(this.toolStripDiffTempDGV_Click);
            // 
            // toolStripDiffTempColorDGV
            // 
            this.toolStripDiffTempColorDGV.Name = "toolStripDiffTempColorDGV";
            this.toolStripDiffTempColorDGV.Size = new Size(0x6f, 0x16);
            this.toolStripDiffTempColorDGV.Text = "Color";
            this.toolStripDiffTempColorDGV.Click += new EventHandler(this.toolStripDiffTempColorDGV_Click);
            // 
            // markerDiffTempDGV
            // 
            this.markerDiffTempDGV.DropDownItems.AddRange(new ToolStripItem[] { this.noneMarkerDiffTempDGV, this.squareMarkerDiffTempDGV, this.circleMarkerDiffTempDGV, this.diamondMarkerDiffTempDGV, this.triangleMarkerDiffTempDGV, this.crossMarkerDiffTempDGV, this.star1MarkerDiffTempDGV, this.star2MarkerDiffTempDGV, this.star3MarkerDiffTempDGV, this.star4MarkerDiffTempDGV });
            this.markerDiffTempDGV.Name = "markerDiffTempDGV";
            this.markerDiffTempDGV.Size = new Size(0x6f, 0x16);
            this.markerDiffTempDGV.Text = "Marker";
            // 
            // noneMarkerDiffTempDGV
            // 
            this.noneMarkerDiffTempDGV.Name = "noneMarkerDiffTempDGV";
            this.noneMarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.noneMarkerDiffTempDGV.Text = "None";
            this.noneMarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // squareMarkerDiffTempDGV
            // 
            this.squareMarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Square;
            this.squareMarkerDiffTempDGV.Name = "squareMarkerDiffTempDGV";
            this.squareMarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.squareMarkerDiffTempDGV.Text = "Square";
            this.squareMarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // circleMarkerDiffTempDGV
            // 
            this.circleMarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Circle;
            this.circleMarkerDiffTempDGV.Name = "circleMarkerDiffTempDGV";
            this.circleMarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.circleMarkerDiffTempDGV.Text = "Circle";
            this.circleMarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // diamondMarkerDiffTempDGV
            // 
            this.diamondMarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Diamond;
            this.diamondMarkerDiffTempDGV.Name = "diamondMarkerDiffTempDGV";
            this.diamondMarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.diamondMarkerDiffTempDGV.Text = "Diamond";
            this.diamondMarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // triangleMarkerDiffTempDGV
            // 
            this.triangleMarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Triangle;
            this.triangleMarkerDiffTempDGV.Name = "triangleMarkerDiffTempDGV";
            this.triangleMarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.triangleMarkerDiffTempDGV.Text = "Triangle";
            this.triangleMarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // crossMarkerDiffTempDGV
            // 
            this.crossMarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Cross;
            this.crossMarkerDiffTempDGV.Name = "crossMarkerDiffTempDGV";
            this.crossMarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.crossMarkerDiffTempDGV.Text = "Cross";
            this.crossMarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // star1MarkerDiffTempDGV
            // 
            this.star1MarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star1;
            this.star1MarkerDiffTempDGV.Name = "star1MarkerDiffTempDGV";
            this.star1MarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.star1MarkerDiffTempDGV.Text = "Star1";
            this.star1MarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // star2MarkerDiffTempDGV
            // 
            this.star2MarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star2;
            this.star2MarkerDiffTempDGV.Name = "star2MarkerDiffTempDGV";
            this.star2MarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.star2MarkerDiffTempDGV.Text = "Star2";
            this.star2MarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // star3MarkerDiffTempDGV
            // 
            this.star3MarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star3;
            this.star3MarkerDiffTempDGV.Name = "star3MarkerDiffTempDGV";
            this.star3MarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.star3MarkerDiffTempDGV.Text = "Star3";
            this.star3MarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // star4MarkerDiffTempDGV
            // 
            this.star4MarkerDiffTempDGV.Image = Dashboard_Professional.Properties.Resources.Marker_Star4;
            this.star4MarkerDiffTempDGV.Name = "star4MarkerDiffTempDGV";
            this.star4MarkerDiffTempDGV.Size = new Size(0x7b, 0x16);
            this.star4MarkerDiffTempDGV.Text = "Star4";
            this.star4MarkerDiffTempDGV.Click += new EventHandler(this.MarkerDiffTempDGV_Click);
            // 
            // tabPageGradient
            // 
            this.tabPageGradient.Controls.Add(this.splitPressureGradPage);
            this.tabPageGradient.Controls.Add(this.splitContainerGradient);
            this.tabPageGradient.Location = new Point(4, 0x16);
            this.tabPageGradient.Name = "tabPageGradient";
            this.tabPageGradient.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGradient.Size = new Size(0x3cb, 0x214);
            this.tabPageGradient.TabIndex = 2;
            this.tabPageGradient.Text = "Gradient Plot";
            this.tabPageGradient.UseVisualStyleBackColor = true;
            // 
            // splitPressureGradPage
            // 
            this.splitPressureGradPage.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.splitPressureGradPage.Dock = DockStyle.Fill;
            this.splitPressureGradPage.Location = new Point(3, 3);
            this.splitPressureGradPage.Name = "splitPressureGradPage";
            this.splitPressureGradPage.Orientation = Orientation.Horizontal;
            // 
            // splitPressureGradPage.Panel1
            // 
            this.splitPressureGradPage.Panel1.BackColor = Color.White;
            this.splitPressureGradPage.Panel1.Controls.Add(this.chartGradient);
            this.splitPressureGradPage.Panel1MinSize = 100;
            // 
            // splitPressureGradPage.Panel2
            // 
            this.splitPressureGradPage.Panel2.BackColor = Color.White;
            this.splitPressureGradPage.Panel2.Controls.Add(this.dataGridViewGrad);
            this.splitPressureGradPage.Panel2MinSize = 100;
            this.splitPressureGradPage.Size = new Size(0x3c1, 0x206);
            this.splitPressureGradPage.SplitterDistance = 0x124;
            this.splitPressureGradPage.TabIndex = 0x11;
            this.splitPressureGradPage.Visible = false;
            // 
            // area2
            // 
            area2.Area3DStyle.WallWidth = 0;
            area2.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            area2.AxisX.LabelStyle.ForeColor = Color.Orange;
            area2.AxisX.LabelStyle.Format = "0";
            area2.AxisX.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisX.MajorGrid.Enabled = false;
            area2.AxisX.MajorGrid.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            area2.AxisX.MajorTickMark.Enabled = false;
            area2.AxisX.MajorTickMark.LineColor = Color.FromArgb(0xff, 0x80, 0x80);
            area2.AxisX.Minimum = 0.0;
            area2.AxisX.ScaleView.Zoomable = false;
            area2.AxisX.ScrollBar.Enabled = false;
            area2.AxisX.Title = "Temperature";
            area2.AxisX.TitleFont = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area2.AxisX.TitleForeColor = Color.Orange;
            area2.AxisX2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            area2.AxisX2.IsLabelAutoFit = false;
            area2.AxisX2.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area2.AxisX2.LabelStyle.ForeColor = Color.RoyalBlue;
            area2.AxisX2.LabelStyle.Format = "0";
            area2.AxisX2.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisX2.MajorGrid.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            area2.AxisX2.MajorTickMark.Enabled = false;
            area2.AxisX2.MajorTickMark.LineColor = Color.Silver;
            area2.AxisX2.Minimum = 0.0;
            area2.AxisX2.ScaleView.Zoomable = false;
            area2.AxisX2.ScrollBar.Enabled = false;
            area2.AxisX2.Title = "Pressure";
            area2.AxisX2.TitleFont = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area2.AxisX2.TitleForeColor = Color.RoyalBlue;
            area2.AxisY.IsLabelAutoFit = false;
            area2.AxisY.IsReversed = true;
            area2.AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area2.AxisY.LabelStyle.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisY.LabelStyle.Format = "0";
            area2.AxisY.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisY.MajorGrid.LineColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            area2.AxisY.MajorTickMark.Enabled = false;
            area2.AxisY.MajorTickMark.LineColor = Color.Silver;
            area2.AxisY.MinorGrid.LineColor = Color.Silver;
            area2.AxisY.ScaleView.Zoomable = false;
            area2.AxisY.ScrollBar.Enabled = false;
            area2.AxisY.Title = "Depth";
            area2.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            area2.AxisY.TitleForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.AxisY2.LabelStyle.Enabled = false;
            area2.AxisY2.LabelStyle.ForeColor = Color.FromArgb(0xff, 0x80, 0x80);
            area2.AxisY2.LabelStyle.Format = "0.00";
            area2.AxisY2.LineColor = Color.Silver;
            area2.AxisY2.MajorGrid.Enabled = false;
            area2.AxisY2.MajorGrid.LineColor = Color.Silver;
            area2.AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            area2.AxisY2.MajorTickMark.Enabled = false;
            area2.AxisY2.MajorTickMark.LineColor = Color.FromArgb(0xff, 0x80, 0x80);
            area2.AxisY2.Minimum = 0.0;
            area2.AxisY2.ScaleView.Zoomable = false;
            area2.AxisY2.ScrollBar.Enabled = false;
            area2.BackColor = Color.White;
            area2.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            area2.BorderDashStyle = ChartDashStyle.Solid;
            area2.CursorX.AutoScroll = false;
            area2.CursorX.LineColor = Color.Silver;
            area2.CursorX.LineDashStyle = ChartDashStyle.Dash;
            area2.CursorY.AutoScroll = false;
            area2.CursorY.Interval = 0.1;
            area2.CursorY.LineColor = Color.Pink;
            area2.CursorY.LineDashStyle = ChartDashStyle.Dash;
            area2.Name = "ChartArea1";
            // 
            // chartGradient
            // 
            this.chartGradient.ChartAreas.Add(area2);
            this.chartGradient.ContextMenuStrip = this.contextGradientChart;
            this.chartGradient.Cursor = Cursors.Arrow;
            this.chartGradient.Dock = DockStyle.Fill;
            this.chartGradient.Enabled = false;
            this.chartGradient.Location = new Point(0, 0);
            this.chartGradient.Name = "chartGradient";
            this.chartGradient.Palette = ChartColorPalette.None;
            series.ChartArea = "ChartArea1";
            series.ChartType = SeriesChartType.Point;
            series.Legend = "Legend1";
            series.MarkerBorderColor = Color.RoyalBlue;
            series.MarkerColor = Color.Transparent;
            series.MarkerSize = 10;
            series.MarkerStyle = MarkerStyle.Circle;
            series.Name = "Pressure";
            series.XAxisType = AxisType.Secondary;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Point;
            series2.Legend = "Legend1";
            series2.MarkerColor = Color.Orange;
            series2.MarkerSize = 10;
            series2.MarkerStyle = MarkerStyle.Cross;
            series2.Name = "Temperature";
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = SeriesChartType.Line;
            series3.Color = Color.Orange;
            series3.Legend = "Legend1";
            series3.Name = "TemperatureLine";
            this.chartGradient.Series.Add(series);
            this.chartGradient.Series.Add(series2);
            this.chartGradient.Series.Add(series3);
            this.chartGradient.Size = new Size(0x3c1, 0x124);
            this.chartGradient.TabIndex = 15;
            this.chartGradient.Text = "Gradient Plot";
            title2.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            title2.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            title2.Name = "Title1";
            this.chartGradient.Titles.Add(title2);
            this.chartGradient.PrePaint += new EventHandler<ChartPaintEventArgs>(this.chartGradient_PrePaint);
            this.chartGradient.AnnotationPositionChanged += new EventHandler(this.chartPressGrad_AnnotationPositionChanged);
            this.chartGradient.Resize += new EventHandler(this.chartGradient_Resize);
            // 
            // contextGradientChart
            // 
            this.contextGradientChart.Items.AddRange(new ToolStripItem[] { this.toolStripGradTitle, this.toolStripGradDepth, this.toolStripGradPressure, this.toolStripGradTemp, this.toolStripGradGas, this.toolStripGradOil, this.toolStripGradWater });
            this.contextGradientChart.Name = "contextDifferenceDGV";
            this.contextGradientChart.Size = new Size(0x9c, 0x9e);
            // 
            // toolStripGradTitle
            // 
            this.toolStripGradTitle.Name = "toolStripGradTitle";
            this.toolStripGradTitle.Size = new Size(0x9b, 0x16);
            this.toolStripGradTitle.Text = "Title";
            this.toolStripGradTitle.Click += new EventHandler(this.toolStripGradTitle_Click);
            // 
            // toolStripGradDepth
            // 
            this.toolStripGradDepth.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripGradYGrid, this.toolStripGradYColor, this.toolStripGradYSetMin, this.toolStripGradYSetMax });
            this.toolStripGradDepth.Name = "toolStripGradDepth";
            this.toolStripGradDepth.Size = new Size(0x9b, 0x16);
            this.toolStripGradDepth.Text = "Depth";
            // 
            // toolStripGradYGrid
            // 
            this.toolStripGradYGrid.Checked = true;
            this.toolStripGradYGrid.CheckOnClick = true;
            this.toolStripGradYGrid.CheckState = CheckState.Checked;
            this.toolStripGradYGrid.Name = "toolStripGradYGrid";
            this.toolStripGradYGrid.Size = new Size(0x76, 0x16);
            this.toolStripGradYGrid.Text = "Grid";
            this.toolStripGradYGrid.Click += new EventHandler(this.toolStripGradYGrid_Click);
            // 
            // toolStripGradYColor
            // 
            this.toolStripGradYColor.Name = "toolStripGradYColor";
            this.toolStripGradYColor.Size = new Size(0x76, 0x16);
            this.toolStripGradYColor.Text = "Color";
            this.toolStripGradYColor.Click += new EventHandler(this.toolStripGradYColor_Click);
            // 
            // toolStripGradYSetMin
            // 
            this.toolStripGradYSetMin.Name = "toolStripGradYSetMin";
            this.toolStripGradYSetMin.Size = new Size(0x76, 0x16);
            this.toolStripGradYSetMin.Text = "Set Min.";
            this.toolStripGradYSetMin.Click += new EventHandler(this.toolStripGradYSetMin_Click);
            // 
            // toolStripGradYSetMax
            // 
            this.toolStripGradYSetMax.Name = "toolStripGradYSetMax";
            this.toolStripGradYSetMax.Size = new Size(0x76, 0x16);
            this.toolStripGradYSetMax.Text = "Set Max.";
            this.toolStripGradYSetMax.Click += new EventHandler(this.toolStripGradYSetMax_Click);
            // 
            // toolStripGradPressure
            // 
            this.toolStripGradPressure.Checked = true;
            this.toolStripGradPressure.CheckOnClick = true;
            this.toolStripGradPressure.CheckState = CheckState.Checked;
            this.toolStripGradPressure.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripGradX2Grid, this.toolStripGradX2Color, this.toolStripGradX2Min, this.toolStripGradX2Max });
            this.toolStripGradPressure.Name = "toolStripGradPressure";
            this.toolStripGradPressure.Size = new Size(0x9b, 0x16);
            this.toolStripGradPressure.Text = "Pressure";
            this.toolStripGradPressure.Click += new EventHandler(this.toolStripGradPressure_Click);
            // 
            // toolStripGradX2Grid
            // 
            this.toolStripGradX2Grid.Checked = true;
            this.toolStripGradX2Grid.CheckOnClick = true;
            this.toolStripGradX2Grid.CheckState = CheckState.Checked;
            this.toolStripGradX2Grid.Name = "toolStripGradX2Grid";
            this.toolStripGradX2Grid.Size = new Size(0x76, 0x16);
            this.toolStripGradX2Grid.Text = "Grid";
            this.toolStripGradX2Grid.Click += new EventHandler(this.toolStripGradX2Grid_Click);
            // 
            // toolStripGradX2Color
            // 
            this.toolStripGradX2Color.Name = "toolStripGradX2Color";
            this.toolStripGradX2Color.Size = new Size(0x76, 0x16);
            this.toolStripGradX2Color.Text = "Color";
            this.toolStripGradX2Color.Click += new EventHandler(this.toolStripGradX2Color_Click);
            // 
            // toolStripGradX2Min
            // 
            this.toolStripGradX2Min.Name = "toolStripGradX2Min";
            this.toolStripGradX2Min.Size = new Size(0x76, 0x16);
            this.toolStripGradX2Min.Text = "Set Min.";
            this.toolStripGradX2Min.Click += new EventHandler(this.toolStripGradX2Min_Click);
            // 
            // toolStripGradX2Max
            // 
            this.toolStripGradX2Max.Name = "toolStripGradX2Max";
            this.toolStripGradX2Max.Size = new Size(0x76, 0x16);
            this.toolStripGradX2Max.Text = "Set Max.";
            this.toolStripGradX2Max.Click += new EventHandler(this.toolStripGradX2Max_Click);
            // 
            // toolStripGradTemp
            // 
            this.toolStripGradTemp.Checked = true;
            this.toolStripGradTemp.CheckOnClick = true;
            this.toolStripGradTemp.CheckState = CheckState.Checked;
            this.toolStripGradTemp.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripGradXGrid, this.toolStripGradXColor, this.toolStripGradXMin, this.toolStripGradXMax });
            this.toolStripGradTemp.Name = "toolStripGradTemp";
            this.toolStripGradTemp.Size = new Size(0x9b, 0x16);
            this.toolStripGradTemp.Text = "Temperature";
            this.toolStripGradTemp.Click += new EventHandler(this.toolStripGradTemp_Click);
            // 
            // toolStripGradXGrid
            // 
            this.toolStripGradXGrid.Checked = true;
            this.toolStripGradXGrid.CheckOnClick = true;
            this.toolStripGradXGrid.CheckState = CheckState.Checked;
            this.toolStripGradXGrid.Name = "toolStripGradXGrid";
            this.toolStripGradXGrid.Size = new Size(0x76, 0x16);
            this.toolStripGradXGrid.Text = "Grid";
            this.toolStripGradXGrid.Click += new EventHandler(this.toolStripGradXGrid_Click);
            // 
            // toolStripGradXColor
            // 
            this.toolStripGradXColor.Name = "toolStripGradXColor";
            this.toolStripGradXColor.Size = new Size(0x76, 0x16);
            this.toolStripGradXColor.Text = "Color";
            this.toolStripGradXColor.Click += new EventHandler(this.toolStripGradXColor_Click);
            // 
            // toolStripGradXMin
            // 
            this.toolStripGradXMin.Name = "toolStripGradXMin";
            this.toolStripGradXMin.Size = new Size(0x76, 0x16);
            this.toolStripGradXMin.Text = "Set Min.";
            this.toolStripGradXMin.Click += new EventHandler(this.toolStripGradXMin_Click);
            // 
            // toolStripGradXMax
            // 
            this.toolStripGradXMax.Name = "toolStripGradXMax";
            this.toolStripGradXMax.Size = new Size(0x76, 0x16);
            this.toolStripGradXMax.Text = "Set Max.";
            this.toolStripGradXMax.Click += new EventHandler(this.toolStripGradXMax_Click);
            // 
            // toolStripGradGas
            // 
            this.toolStripGradGas.Name = "toolStripGradGas";
            this.toolStripGradGas.Size = new Size(0x9b, 0x16);
            this.toolStripGradGas.Text = "Add Gas Line";
            this.toolStripGradGas.Click += new EventHandler(this.toolStripGradGas_Click);
            // 
            // toolStripGradOil
            // 
            this.toolStripGradOil.Name = "toolStripGradOil";
            this.toolStripGradOil.Size = new Size(0x9b, 0x16);
            this.toolStripGradOil.Text = "Add Oil Line";
            this.toolStripGradOil.Click += new EventHandler(this.toolStripGradOil_Click);
            // 
            // toolStripGradWater
            // 
            this.toolStripGradWater.Name = "toolStripGradWater";
            this.toolStripGradWater.Size = new Size(0x9b, 0x16);
            this.toolStripGradWater.Text = "Add Water Line";
            this.toolStripGradWater.Click += new EventHandler(this.toolStripGradWater_Click);
            // 
            // dataGridViewGrad
            // 
            this.dataGridViewGrad.AllowUserToAddRows = false;
            this.dataGridViewGrad.AllowUserToDeleteRows = false;
            this.dataGridViewGrad.AllowUserToResizeRows = false;
            this.dataGridViewGrad.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewGrad.BackgroundColor = Color.White;
            this.dataGridViewGrad.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGrad.Columns.AddRange(new DataGridViewColumn[] { this.dgvPressGradColumnGradientPoint, this.dgvPressGradColumnMD, this.dgvPressGradColumnTVD, this.dgvPressGradColumnPressure, this.dgvPressGradColumnPressureGradient, this.dgvPressGradColumnTemperature, this.dgvPressGradColumnTemperatureGradient });
            this.dataGridViewGrad.Dock = DockStyle.Fill;
            this.dataGridViewGrad.GridColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridViewGrad.Location = new Point(0, 0);
            this.dataGridViewGrad.MultiSelect = false;
            this.dataGridViewGrad.Name = "dataGridViewGrad";
            this.dataGridViewGrad.ReadOnly = true;
            this.dataGridViewGrad.RowHeadersVisible = false;
            this.dataGridViewGrad.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridViewGrad.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGrad.Size = new Size(0x3c1, 230);
            this.dataGridViewGrad.TabIndex = 1;
            this.dataGridViewGrad.Paint += new PaintEventHandler(this.dataGridViewGrad_Paint);
            // 
            // dgvPressGradColumnGradientPoint
            // 
            this.dgvPressGradColumnGradientPoint.HeaderText = "Stop#";
            this.dgvPressGradColumnGradientPoint.Name = "dgvPressGradColumnGradientPoint";
            this.dgvPressGradColumnGradientPoint.ReadOnly = true;
            this.dgvPressGradColumnGradientPoint.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // style3
            // 
            style3.Format = "0.00";
            style3.NullValue = null;
            this.dgvPressGradColumnMD.DefaultCellStyle = style3;
            this.dgvPressGradColumnMD.HeaderText = "MD";
            this.dgvPressGradColumnMD.Name = "dgvPressGradColumnMD";
            this.dgvPressGradColumnMD.ReadOnly = true;
            this.dgvPressGradColumnMD.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // style4
            // 
            style4.Format = "0.00";
            style4.NullValue = null;
            this.dgvPressGradColumnTVD.DefaultCellStyle = style4;
        }
    }
}
