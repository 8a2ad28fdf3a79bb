namespace Dashboard_Professional
{
	public partial class PlotForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponentPart4()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
      this.dgvPressGradColumnTVD.HeaderText = "TVD";
      this.dgvPressGradColumnTVD.Name = "dgvPressGradColumnTVD";
      this.dgvPressGradColumnTVD.ReadOnly = true;
      this.dgvPressGradColumnTVD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      dataGridViewCellStyle6.ForeColor = System.Drawing.Color.RoyalBlue;
      dataGridViewCellStyle6.Format = "0.000";
      dataGridViewCellStyle6.NullValue = null;
      this.dgvPressGradColumnPressure.DefaultCellStyle = dataGridViewCellStyle6;
      this.dgvPressGradColumnPressure.HeaderText = "Pressure";
      this.dgvPressGradColumnPressure.Name = "dgvPressGradColumnPressure";
      this.dgvPressGradColumnPressure.ReadOnly = true;
      this.dgvPressGradColumnPressure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.RoyalBlue;
      dataGridViewCellStyle2.Format = "0.000";
      dataGridViewCellStyle2.NullValue = null;
      this.dgvPressGradColumnPressureGradient.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgvPressGradColumnPressureGradient.HeaderText = "Gradient";
      this.dgvPressGradColumnPressureGradient.Name = "dgvPressGradColumnPressureGradient";
      this.dgvPressGradColumnPressureGradient.ReadOnly = true;
      this.dgvPressGradColumnPressureGradient.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Orange;
      dataGridViewCellStyle7.Format = "0.000";
      this.dgvPressGradColumnTemperature.DefaultCellStyle = dataGridViewCellStyle7;
      this.dgvPressGradColumnTemperature.HeaderText = "Temperature";
      this.dgvPressGradColumnTemperature.Name = "dgvPressGradColumnTemperature";
      this.dgvPressGradColumnTemperature.ReadOnly = true;
      this.dgvPressGradColumnTemperature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Orange;
      dataGridViewCellStyle8.Format = "0.000";
      this.dgvPressGradColumnTemperatureGradient.DefaultCellStyle = dataGridViewCellStyle8;
      this.dgvPressGradColumnTemperatureGradient.HeaderText = "Gradient";
      this.dgvPressGradColumnTemperatureGradient.Name = "dgvPressGradColumnTemperatureGradient";
      this.dgvPressGradColumnTemperatureGradient.ReadOnly = true;
      this.dgvPressGradColumnTemperatureGradient.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // splitContainerGradient
      // 
      this.splitContainerGradient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.splitContainerGradient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerGradient.Location = new System.Drawing.Point(3, 3);
      this.splitContainerGradient.Name = "splitContainerGradient";
      this.splitContainerGradient.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerGradient.Panel1
      // 
      this.splitContainerGradient.Panel1.BackColor = System.Drawing.Color.White;
      this.splitContainerGradient.Panel1.Controls.Add(this.chartBasicGrad);
      this.splitContainerGradient.Panel1MinSize = 100;
      // 
      // splitContainerGradient.Panel2
      // 
      this.splitContainerGradient.Panel2.BackColor = System.Drawing.Color.White;
      this.splitContainerGradient.Panel2.Controls.Add(this.dataGridBasicGrad);
      this.splitContainerGradient.Panel2MinSize = 100;
      this.splitContainerGradient.Size = new System.Drawing.Size(961, 526);
      this.splitContainerGradient.SplitterDistance = 339;
      this.splitContainerGradient.TabIndex = 18;
      // 
      // chartBasicGrad
      // 
      chartArea3.Area3DStyle.WallWidth = 0;
      chartArea3.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
      chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.Orange;
      chartArea3.AxisX.LabelStyle.Format = "0";
      chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisX.MajorGrid.Enabled = false;
      chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
      chartArea3.AxisX.MajorTickMark.Enabled = false;
      chartArea3.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      chartArea3.AxisX.ScaleView.Zoomable = false;
      chartArea3.AxisX.ScrollBar.Enabled = false;
      chartArea3.AxisX.Title = "Temperature";
      chartArea3.AxisX.TitleFont = new System.Drawing.Font("Tahoma", 9.75F);
      chartArea3.AxisX.TitleForeColor = System.Drawing.Color.Orange;
      chartArea3.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
      chartArea3.AxisX2.IsLabelAutoFit = false;
      chartArea3.AxisX2.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75F);
      chartArea3.AxisX2.LabelStyle.ForeColor = System.Drawing.Color.RoyalBlue;
      chartArea3.AxisX2.LabelStyle.Format = "0";
      chartArea3.AxisX2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisX2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
      chartArea3.AxisX2.MajorTickMark.Enabled = false;
      chartArea3.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.Silver;
      chartArea3.AxisX2.ScaleView.Zoomable = false;
      chartArea3.AxisX2.ScrollBar.Enabled = false;
      chartArea3.AxisX2.Title = "Pressure";
      chartArea3.AxisX2.TitleFont = new System.Drawing.Font("Tahoma", 9.75F);
      chartArea3.AxisX2.TitleForeColor = System.Drawing.Color.RoyalBlue;
      chartArea3.AxisY.IsLabelAutoFit = false;
      chartArea3.AxisY.IsReversed = true;
      chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75F);
      chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisY.LabelStyle.Format = "0";
      chartArea3.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
      chartArea3.AxisY.MajorTickMark.Enabled = false;
      chartArea3.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Silver;
      chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
      chartArea3.AxisY.ScaleView.Zoomable = false;
      chartArea3.AxisY.ScrollBar.Enabled = false;
      chartArea3.AxisY.Title = "Depth";
      chartArea3.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 9.75F);
      chartArea3.AxisY.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.AxisY2.LabelStyle.Enabled = false;
      chartArea3.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      chartArea3.AxisY2.LabelStyle.Format = "0.00";
      chartArea3.AxisY2.LineColor = System.Drawing.Color.Silver;
      chartArea3.AxisY2.MajorGrid.Enabled = false;
      chartArea3.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
      chartArea3.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
      chartArea3.AxisY2.MajorTickMark.Enabled = false;
      chartArea3.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      chartArea3.AxisY2.ScaleView.Zoomable = false;
      chartArea3.AxisY2.ScrollBar.Enabled = false;
      chartArea3.BackColor = System.Drawing.Color.White;
      chartArea3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      chartArea3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
      chartArea3.CursorX.AutoScroll = false;
      chartArea3.CursorX.LineColor = System.Drawing.Color.Silver;
      chartArea3.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
      chartArea3.CursorY.AutoScroll = false;
      chartArea3.CursorY.Interval = 0.1;
      chartArea3.CursorY.LineColor = System.Drawing.Color.Pink;
      chartArea3.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
      chartArea3.Name = "ChartArea1";
      this.chartBasicGrad.ChartAreas.Add(chartArea3);
      this.chartBasicGrad.ContextMenuStrip = this.contextBasicGradientChart;
      this.chartBasicGrad.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.chartBasicGrad.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chartBasicGrad.Enabled = false;
      this.chartBasicGrad.Location = new System.Drawing.Point(0, 0);
      this.chartBasicGrad.Name = "chartBasicGrad";
      this.chartBasicGrad.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
      series7.BorderWidth = 2;
      series7.ChartArea = "ChartArea1";
      series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series7.Color = System.Drawing.Color.RoyalBlue;
      series7.Legend = "Legend1";
      series7.MarkerBorderColor = System.Drawing.Color.RoyalBlue;
      series7.MarkerColor = System.Drawing.Color.RoyalBlue;
      series7.MarkerSize = 10;
      series7.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Cross;
      series7.Name = "Pressure";
      series7.XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
      series8.BorderWidth = 2;
      series8.ChartArea = "ChartArea1";
      series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series8.Color = System.Drawing.Color.Orange;
      series8.MarkerColor = System.Drawing.Color.Orange;
      series8.MarkerSize = 10;
      series8.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
      series8.Name = "Temperature";
      this.chartBasicGrad.Series.Add(series7);
      this.chartBasicGrad.Series.Add(series8);
      this.chartBasicGrad.Size = new System.Drawing.Size(961, 339);
      this.chartBasicGrad.TabIndex = 15;
      this.chartBasicGrad.Text = "Gradient Plot";
      title4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      title4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      title4.Name = "Title1";
      this.chartBasicGrad.Titles.Add(title4);
      this.chartBasicGrad.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chartBasicGrad_PostPaint);
      this.chartBasicGrad.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chartBasicGrad_PrePaint);
      // 
      // contextBasicGradientChart
      // 
      this.contextBasicGradientChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBasicGradTitle,
            this.toolStripBasicGradYaxis,
            this.toolStripBasicGradX2axis,
            this.toolStripBasicGradXaxis});
      this.contextBasicGradientChart.Name = "contextDifferenceDGV";
      this.contextBasicGradientChart.Size = new System.Drawing.Size(187, 92);
      // 
      // toolStripBasicGradTitle
      // 
      this.toolStripBasicGradTitle.Name = "toolStripBasicGradTitle";
      this.toolStripBasicGradTitle.Size = new System.Drawing.Size(186, 22);
      this.toolStripBasicGradTitle.Text = "Title";
      this.toolStripBasicGradTitle.Click += new System.EventHandler(this.toolStripBasicGradTitle_Click);
      // 
      // toolStripBasicGradYaxis
      // 
      this.toolStripBasicGradYaxis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBasicGradYaxisGrid,
            this.toolStripBasicGradYaxisColor,
            this.toolStripBasicGradYaxisMin,
            this.toolStripBasicGradYaxisMax});
      this.toolStripBasicGradYaxis.Name = "toolStripBasicGradYaxis";
      this.toolStripBasicGradYaxis.Size = new System.Drawing.Size(186, 22);
      this.toolStripBasicGradYaxis.Text = "Y-Axis (Depth)";
      // 
      // toolStripBasicGradYaxisGrid
      // 
      this.toolStripBasicGradYaxisGrid.Checked = true;
      this.toolStripBasicGradYaxisGrid.CheckOnClick = true;
      this.toolStripBasicGradYaxisGrid.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripBasicGradYaxisGrid.Name = "toolStripBasicGradYaxisGrid";
      this.toolStripBasicGradYaxisGrid.Size = new System.Drawing.Size(118, 22);
      this.toolStripBasicGradYaxisGrid.Text = "Grid";
      this.toolStripBasicGradYaxisGrid.Click += new System.EventHandler(this.toolStripBasicGradYaxisGrid_Click);
      // 
      // toolStripBasicGradYaxisColor
      // 
      this.toolStripBasicGradYaxisColor.Name = "toolStripBasicGradYaxisColor";
      this.toolStripBasicGradYaxisColor.Size = new System.Drawing.Size(118, 22);
      this.toolStripBasicGradYaxisColor.Text = "Color";
      this.toolStripBasicGradYaxisColor.Click += new System.EventHandler(this.toolStripBasicGradYaxisColor_Click);
      // 
      // toolStripBasicGradYaxisMin
      // 
      this.toolStripBasicGradYaxisMin.Name = "toolStripBasicGradYaxisMin";
      this.toolStripBasicGradYaxisMin.Size = new System.Drawing.Size(118, 22);
      this.toolStripBasicGradYaxisMin.Text = "Set Min.";
      this.toolStripBasicGradYaxisMin.Click += new System.EventHandler(this.toolStripBasicGradYaxisMin_Click);
      // 
      // toolStripBasicGradYaxisMax
      // 
      this.toolStripBasicGradYaxisMax.Name = "toolStripBasicGradYaxisMax";
      this.toolStripBasicGradYaxisMax.Size = new System.Drawing.Size(118, 22);
      this.toolStripBasicGradYaxisMax.Text = "Set Max.";
      this.toolStripBasicGradYaxisMax.Click += new System.EventHandler(this.toolStripBasicGradYaxisMax_Click);
      // 
      // toolStripBasicGradX2axis
      // 
      this.toolStripBasicGradX2axis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBasicGradX2axisGrid,
            this.toolStripBasicGradX2axisColor,
            this.toolStripBasicGradX2axisMin,
            this.toolStripBasicGradX2axisMax,
            this.toolStripBasicShowPData});
      this.toolStripBasicGradX2axis.Name = "toolStripBasicGradX2axis";
      this.toolStripBasicGradX2axis.Size = new System.Drawing.Size(186, 22);
      this.toolStripBasicGradX2axis.Text = "X-Axis (Pressure)";
      // 
      // toolStripBasicGradX2axisGrid
      // 
      this.toolStripBasicGradX2axisGrid.Checked = true;
      this.toolStripBasicGradX2axisGrid.CheckOnClick = true;
      this.toolStripBasicGradX2axisGrid.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripBasicGradX2axisGrid.Name = "toolStripBasicGradX2axisGrid";
      this.toolStripBasicGradX2axisGrid.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradX2axisGrid.Text = "Grid";
      this.toolStripBasicGradX2axisGrid.Click += new System.EventHandler(this.toolStripBasicGradX2axisGrid_Click);
      // 
      // toolStripBasicGradX2axisColor
      // 
      this.toolStripBasicGradX2axisColor.Name = "toolStripBasicGradX2axisColor";
      this.toolStripBasicGradX2axisColor.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradX2axisColor.Text = "Color";
      this.toolStripBasicGradX2axisColor.Click += new System.EventHandler(this.toolStripBasicGradX2axisColor_Click);
      // 
      // toolStripBasicGradX2axisMin
      // 
      this.toolStripBasicGradX2axisMin.Name = "toolStripBasicGradX2axisMin";
      this.toolStripBasicGradX2axisMin.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradX2axisMin.Text = "Set Min.";
      this.toolStripBasicGradX2axisMin.Click += new System.EventHandler(this.toolStripBasicGradX2axisMin_Click);
      // 
      // toolStripBasicGradX2axisMax
      // 
      this.toolStripBasicGradX2axisMax.Name = "toolStripBasicGradX2axisMax";
      this.toolStripBasicGradX2axisMax.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradX2axisMax.Text = "Set Max.";
      this.toolStripBasicGradX2axisMax.Click += new System.EventHandler(this.toolStripBasicGradX2axisMax_Click);
      // 
      // toolStripBasicShowPData
      // 
      this.toolStripBasicShowPData.CheckOnClick = true;
      this.toolStripBasicShowPData.Name = "toolStripBasicShowPData";
      this.toolStripBasicShowPData.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicShowPData.Text = "Show Data";
      this.toolStripBasicShowPData.Click += new System.EventHandler(this.toolStripBasicShowPData_Click);
      // 
      // toolStripBasicGradXaxis
      // 
      this.toolStripBasicGradXaxis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBasicGradXaxisGrid,
            this.toolStripBasicGradXaxisColor,
            this.toolStripBasicGradXaxisMin,
            this.toolStripBasicGradXaxisMax,
            this.toolStripBasicShowTData});
      this.toolStripBasicGradXaxis.Name = "toolStripBasicGradXaxis";
      this.toolStripBasicGradXaxis.Size = new System.Drawing.Size(186, 22);
      this.toolStripBasicGradXaxis.Text = "X-Axis (Temperature)";
      // 
      // toolStripBasicGradXaxisGrid
      // 
      this.toolStripBasicGradXaxisGrid.Checked = true;
      this.toolStripBasicGradXaxisGrid.CheckOnClick = true;
      this.toolStripBasicGradXaxisGrid.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripBasicGradXaxisGrid.Name = "toolStripBasicGradXaxisGrid";
      this.toolStripBasicGradXaxisGrid.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradXaxisGrid.Text = "Grid";
      this.toolStripBasicGradXaxisGrid.Click += new System.EventHandler(this.toolStripBasicGradXaxisGrid_Click);
      // 
      // toolStripBasicGradXaxisColor
      // 
      this.toolStripBasicGradXaxisColor.Name = "toolStripBasicGradXaxisColor";
      this.toolStripBasicGradXaxisColor.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradXaxisColor.Text = "Color";
      this.toolStripBasicGradXaxisColor.Click += new System.EventHandler(this.toolStripBasicGradXaxisColor_Click);
      // 
      // toolStripBasicGradXaxisMin
      // 
      this.toolStripBasicGradXaxisMin.Name = "toolStripBasicGradXaxisMin";
      this.toolStripBasicGradXaxisMin.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradXaxisMin.Text = "Set Min.";
      this.toolStripBasicGradXaxisMin.Click += new System.EventHandler(this.toolStripBasicGradXaxisMin_Click);
      // 
      // toolStripBasicGradXaxisMax
      // 
      this.toolStripBasicGradXaxisMax.Name = "toolStripBasicGradXaxisMax";
      this.toolStripBasicGradXaxisMax.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicGradXaxisMax.Text = "Set Max.";
      this.toolStripBasicGradXaxisMax.Click += new System.EventHandler(this.toolStripBasicGradXaxisMax_Click);
      // 
      // toolStripBasicShowTData
      // 
      this.toolStripBasicShowTData.CheckOnClick = true;
      this.toolStripBasicShowTData.Name = "toolStripBasicShowTData";
      this.toolStripBasicShowTData.Size = new System.Drawing.Size(130, 22);
      this.toolStripBasicShowTData.Text = "Show Data";
      this.toolStripBasicShowTData.Click += new System.EventHandler(this.toolStripBasicShowTData_Click);
      // 
      // dataGridBasicGrad
      // 
      this.dataGridBasicGrad.AllowUserToAddRows = false;
      this.dataGridBasicGrad.AllowUserToDeleteRows = false;
      this.dataGridBasicGrad.AllowUserToResizeRows = false;
      this.dataGridBasicGrad.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridBasicGrad.BackgroundColor = System.Drawing.Color.White;
      this.dataGridBasicGrad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridBasicGrad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridGradStop,
            this.dataGridGradDepth,
            this.dataGridGradPress,
            this.dataGridGradPressGrad,
            this.dataGridGradTemp,
            this.dataGridGradTempGrad});
      this.dataGridBasicGrad.ContextMenuStrip = this.contextBasicGradientDGV;
      this.dataGridBasicGrad.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridBasicGrad.Enabled = false;
      this.dataGridBasicGrad.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.dataGridBasicGrad.Location = new System.Drawing.Point(0, 0);
      this.dataGridBasicGrad.MultiSelect = false;
      this.dataGridBasicGrad.Name = "dataGridBasicGrad";
      this.dataGridBasicGrad.ReadOnly = true;
      this.dataGridBasicGrad.RowHeadersVisible = false;
      this.dataGridBasicGrad.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridBasicGrad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridBasicGrad.Size = new System.Drawing.Size(961, 183);
      this.dataGridBasicGrad.TabIndex = 1;
      // 
      // dataGridGradStop
      // 
      this.dataGridGradStop.HeaderText = "Stop#";
      this.dataGridGradStop.Name = "dataGridGradStop";
      this.dataGridGradStop.ReadOnly = true;
      this.dataGridGradStop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
      // 
      // dataGridGradDepth
      // 
      dataGridViewCellStyle25.Format = "0.00";
      dataGridViewCellStyle25.NullValue = null;
      this.dataGridGradDepth.DefaultCellStyle = dataGridViewCellStyle25;
      this.dataGridGradDepth.HeaderText = "Depth";
      this.dataGridGradDepth.Name = "dataGridGradDepth";
      this.dataGridGradDepth.ReadOnly = true;
      this.dataGridGradDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dataGridGradPress
      // 
      dataGridViewCellStyle26.ForeColor = System.Drawing.Color.RoyalBlue;
      dataGridViewCellStyle26.Format = "0.000";
      dataGridViewCellStyle26.NullValue = null;
      this.dataGridGradPress.DefaultCellStyle = dataGridViewCellStyle26;
      this.dataGridGradPress.HeaderText = "Pressure";
      this.dataGridGradPress.Name = "dataGridGradPress";
      this.dataGridGradPress.ReadOnly = true;
      this.dataGridGradPress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dataGridGradPressGrad
      // 
      dataGridViewCellStyle27.ForeColor = System.Drawing.Color.RoyalBlue;
      dataGridViewCellStyle27.Format = "0.000";
      dataGridViewCellStyle27.NullValue = null;
      this.dataGridGradPressGrad.DefaultCellStyle = dataGridViewCellStyle27;
      this.dataGridGradPressGrad.HeaderText = "Gradient";
      this.dataGridGradPressGrad.Name = "dataGridGradPressGrad";
      this.dataGridGradPressGrad.ReadOnly = true;
      this.dataGridGradPressGrad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dataGridGradTemp
      // 
      dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Orange;
      dataGridViewCellStyle28.Format = "0.000";
      this.dataGridGradTemp.DefaultCellStyle = dataGridViewCellStyle28;
      this.dataGridGradTemp.HeaderText = "Temperature";
      this.dataGridGradTemp.Name = "dataGridGradTemp";
      this.dataGridGradTemp.ReadOnly = true;
      this.dataGridGradTemp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dataGridGradTempGrad
      // 
      dataGridViewCellStyle29.ForeColor = System.Drawing.Color.Orange;
      dataGridViewCellStyle29.Format = "0.000";
      this.dataGridGradTempGrad.DefaultCellStyle = dataGridViewCellStyle29;
      this.dataGridGradTempGrad.HeaderText = "Gradient";
      this.dataGridGradTempGrad.Name = "dataGridGradTempGrad";
      this.dataGridGradTempGrad.ReadOnly = true;
      this.dataGridGradTempGrad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // contextBasicGradientDGV
      // 
      this.contextBasicGradientDGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBasicGradPress,
            this.toolStripBasicGradTemp});
      this.contextBasicGradientDGV.Name = "contextDifferenceDGV";
      this.contextBasicGradientDGV.Size = new System.Drawing.Size(143, 48);
      // 
      // toolStripBasicGradPress
      // 
      this.toolStripBasicGradPress.Checked = true;
      this.toolStripBasicGradPress.CheckOnClick = true;
      this.toolStripBasicGradPress.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripBasicGradPress.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBasicGradPressColor,
            this.markerBasicGradPress});
      this.toolStripBasicGradPress.Name = "toolStripBasicGradPress";
      this.toolStripBasicGradPress.Size = new System.Drawing.Size(142, 22);
      this.toolStripBasicGradPress.Text = "Pressure";
      this.toolStripBasicGradPress.Click += new System.EventHandler(this.toolStripBasicGradPress_Click);
      // 
      // toolStripBasicGradPressColor
      // 
      this.toolStripBasicGradPressColor.Name = "toolStripBasicGradPressColor";
      this.toolStripBasicGradPressColor.Size = new System.Drawing.Size(111, 22);
      this.toolStripBasicGradPressColor.Text = "Color";
      this.toolStripBasicGradPressColor.Click += new System.EventHandler(this.toolStripBasicGradPressColor_Click);
      // 
      // markerBasicGradPress
      // 
      this.markerBasicGradPress.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneMarkerBasicGradPress,
            this.squareMarkerBasicGradPress,
            this.circleMarkerBasicGradPress,
            this.diamondMarkerBasicGradPress,
            this.triangleMarkerBasicGradPress,
            this.crossMarkerBasicGradPress,
            this.star1MarkerBasicGradPress,
            this.star2MarkerBasicGradPress,
            this.star3MarkerBasicGradPress,
            this.star4MarkerBasicGradPress});
      this.markerBasicGradPress.Name = "markerBasicGradPress";
      this.markerBasicGradPress.Size = new System.Drawing.Size(111, 22);
      this.markerBasicGradPress.Text = "Marker";
      // 
      // noneMarkerBasicGradPress
      // 
      this.noneMarkerBasicGradPress.Name = "noneMarkerBasicGradPress";
      this.noneMarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.noneMarkerBasicGradPress.Text = "None";
      this.noneMarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // squareMarkerBasicGradPress
      // 
      this.squareMarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Square;
      this.squareMarkerBasicGradPress.Name = "squareMarkerBasicGradPress";
      this.squareMarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.squareMarkerBasicGradPress.Text = "Square";
      this.squareMarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // circleMarkerBasicGradPress
      // 
      this.circleMarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Circle;
      this.circleMarkerBasicGradPress.Name = "circleMarkerBasicGradPress";
      this.circleMarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.circleMarkerBasicGradPress.Text = "Circle";
      this.circleMarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // diamondMarkerBasicGradPress
      // 
      this.diamondMarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Diamond;
      this.diamondMarkerBasicGradPress.Name = "diamondMarkerBasicGradPress";
      this.diamondMarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.diamondMarkerBasicGradPress.Text = "Diamond";
      this.diamondMarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // triangleMarkerBasicGradPress
      // 
      this.triangleMarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Triangle;
      this.triangleMarkerBasicGradPress.Name = "triangleMarkerBasicGradPress";
      this.triangleMarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.triangleMarkerBasicGradPress.Text = "Triangle";
      this.triangleMarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // crossMarkerBasicGradPress
      // 
      this.crossMarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Cross;
      this.crossMarkerBasicGradPress.Name = "crossMarkerBasicGradPress";
      this.crossMarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.crossMarkerBasicGradPress.Text = "Cross";
      this.crossMarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // star1MarkerBasicGradPress
      // 
      this.star1MarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star1;
      this.star1MarkerBasicGradPress.Name = "star1MarkerBasicGradPress";
      this.star1MarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.star1MarkerBasicGradPress.Text = "Star1";
      this.star1MarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // star2MarkerBasicGradPress
      // 
      this.star2MarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star2;
      this.star2MarkerBasicGradPress.Name = "star2MarkerBasicGradPress";
      this.star2MarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.star2MarkerBasicGradPress.Text = "Star2";
      this.star2MarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // star3MarkerBasicGradPress
      // 
      this.star3MarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star3;
      this.star3MarkerBasicGradPress.Name = "star3MarkerBasicGradPress";
      this.star3MarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.star3MarkerBasicGradPress.Text = "Star3";
      this.star3MarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // star4MarkerBasicGradPress
      // 
      this.star4MarkerBasicGradPress.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star4;
      this.star4MarkerBasicGradPress.Name = "star4MarkerBasicGradPress";
      this.star4MarkerBasicGradPress.Size = new System.Drawing.Size(123, 22);
      this.star4MarkerBasicGradPress.Text = "Star4";
      this.star4MarkerBasicGradPress.Click += new System.EventHandler(this.MarkerBasicGradPress_Click);
      // 
      // toolStripBasicGradTemp
      // 
      this.toolStripBasicGradTemp.Checked = true;
      this.toolStripBasicGradTemp.CheckOnClick = true;
      this.toolStripBasicGradTemp.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripBasicGradTemp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBasicGradTempColor,
            this.markerBasicGradTemp});
      this.toolStripBasicGradTemp.Name = "toolStripBasicGradTemp";
      this.toolStripBasicGradTemp.Size = new System.Drawing.Size(142, 22);
      this.toolStripBasicGradTemp.Text = "Temperature";
      this.toolStripBasicGradTemp.Click += new System.EventHandler(this.toolStripBasicGradTemp_Click);
      // 
      // toolStripBasicGradTempColor
      // 
      this.toolStripBasicGradTempColor.Name = "toolStripBasicGradTempColor";
      this.toolStripBasicGradTempColor.Size = new System.Drawing.Size(111, 22);
      this.toolStripBasicGradTempColor.Text = "Color";
      this.toolStripBasicGradTempColor.Click += new System.EventHandler(this.toolStripBasicGradTempColor_Click);
      // 
      // markerBasicGradTemp
      // 
      this.markerBasicGradTemp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneMarkerBasicGradTemp,
            this.squareMarkerBasicGradTemp,
            this.circleMarkerBasicGradTemp,
            this.diamondMarkerBasicGradTemp,
            this.triangleMarkerBasicGradTemp,
            this.crossMarkerBasicGradTemp,
            this.star1MarkerBasicGradTemp,
            this.star2MarkerBasicGradTemp,
            this.star3MarkerBasicGradTemp,
            this.star4MarkerBasicGradTemp});
      this.markerBasicGradTemp.Name = "markerBasicGradTemp";
      this.markerBasicGradTemp.Size = new System.Drawing.Size(111, 22);
      this.markerBasicGradTemp.Text = "Marker";
      // 
      // noneMarkerBasicGradTemp
      // 
      this.noneMarkerBasicGradTemp.Name = "noneMarkerBasicGradTemp";
      this.noneMarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.noneMarkerBasicGradTemp.Text = "None";
      this.noneMarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // squareMarkerBasicGradTemp
      // 
      this.squareMarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Square;
      this.squareMarkerBasicGradTemp.Name = "squareMarkerBasicGradTemp";
      this.squareMarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.squareMarkerBasicGradTemp.Text = "Square";
      this.squareMarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // circleMarkerBasicGradTemp
      // 
      this.circleMarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Circle;
      this.circleMarkerBasicGradTemp.Name = "circleMarkerBasicGradTemp";
      this.circleMarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.circleMarkerBasicGradTemp.Text = "Circle";
      this.circleMarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // diamondMarkerBasicGradTemp
      // 
      this.diamondMarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Diamond;
      this.diamondMarkerBasicGradTemp.Name = "diamondMarkerBasicGradTemp";
      this.diamondMarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.diamondMarkerBasicGradTemp.Text = "Diamond";
      this.diamondMarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // triangleMarkerBasicGradTemp
      // 
      this.triangleMarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Triangle;
      this.triangleMarkerBasicGradTemp.Name = "triangleMarkerBasicGradTemp";
      this.triangleMarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.triangleMarkerBasicGradTemp.Text = "Triangle";
      this.triangleMarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // crossMarkerBasicGradTemp
      // 
      this.crossMarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Cross;
      this.crossMarkerBasicGradTemp.Name = "crossMarkerBasicGradTemp";
      this.crossMarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.crossMarkerBasicGradTemp.Text = "Cross";
      this.crossMarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // star1MarkerBasicGradTemp
      // 
      this.star1MarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star1;
      this.star1MarkerBasicGradTemp.Name = "star1MarkerBasicGradTemp";
      this.star1MarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.star1MarkerBasicGradTemp.Text = "Star1";
      this.star1MarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // star2MarkerBasicGradTemp
      // 
      this.star2MarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star2;
      this.star2MarkerBasicGradTemp.Name = "star2MarkerBasicGradTemp";
      this.star2MarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.star2MarkerBasicGradTemp.Text = "Star2";
      this.star2MarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // star3MarkerBasicGradTemp
      // 
      this.star3MarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star3;
      this.star3MarkerBasicGradTemp.Name = "star3MarkerBasicGradTemp";
      this.star3MarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.star3MarkerBasicGradTemp.Text = "Star3";
      this.star3MarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // star4MarkerBasicGradTemp
      // 
      this.star4MarkerBasicGradTemp.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star4;
      this.star4MarkerBasicGradTemp.Name = "star4MarkerBasicGradTemp";
      this.star4MarkerBasicGradTemp.Size = new System.Drawing.Size(123, 22);
      this.star4MarkerBasicGradTemp.Text = "Star4";
      this.star4MarkerBasicGradTemp.Click += new System.EventHandler(this.MarkerBasicGradTemp_Click);
      // 
      // contextLinearDGV
      // 
      this.contextLinearDGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeDatasetToolStripMenuItem,
            this.toolStripSeparatorLinearDGV,
            this.pressureToolStripMenuItem,
            this.temperatureToolStripMenuItem});
      this.contextLinearDGV.Name = "contextDGV";
      this.contextLinearDGV.Size = new System.Drawing.Size(198, 76);
      // 
      // removeDatasetToolStripMenuItem
      // 
      this.removeDatasetToolStripMenuItem.Name = "removeDatasetToolStripMenuItem";
      this.removeDatasetToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      this.removeDatasetToolStripMenuItem.Text = "Remove Data from Plot";
      this.removeDatasetToolStripMenuItem.Click += new System.EventHandler(this.removeDatasetToolStripMenuItem_Click);
      // 
      // toolStripSeparatorLinearDGV
      // 
      this.toolStripSeparatorLinearDGV.Name = "toolStripSeparatorLinearDGV";
      this.toolStripSeparatorLinearDGV.Size = new System.Drawing.Size(194, 6);
      // 
      // pressureToolStripMenuItem
      // 
      this.pressureToolStripMenuItem.Checked = true;
      this.pressureToolStripMenuItem.CheckOnClick = true;
      this.pressureToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.pressureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorPressureDGVStripMenuItem,
            this.markerPressureDGVStripMenuItem});
      this.pressureToolStripMenuItem.Name = "pressureToolStripMenuItem";
      this.pressureToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      this.pressureToolStripMenuItem.Text = "Pressure";
      this.pressureToolStripMenuItem.Click += new System.EventHandler(this.pressureToolStripMenuItem_Click);
      // 
      // colorPressureDGVStripMenuItem
      // 
      this.colorPressureDGVStripMenuItem.Name = "colorPressureDGVStripMenuItem";
      this.colorPressureDGVStripMenuItem.Size = new System.Drawing.Size(111, 22);
      this.colorPressureDGVStripMenuItem.Text = "Color";
      this.colorPressureDGVStripMenuItem.Click += new System.EventHandler(this.colorPressureDGVStripMenuItem_Click);
      // 
      // markerPressureDGVStripMenuItem
      // 
      this.markerPressureDGVStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneMarkerPressureDGVStripMenuItem,
            this.squareMarkerPressureDGVStripMenuItem,
            this.circleMarkerPressureDGVStripMenuItem,
            this.diamondMarkerPressureDGVStripMenuItem,
            this.triangleMarkerPressureDGVStripMenuItem,
            this.crossMarkerPressureDGVStripMenuItem,
            this.star1MarkerPressureDGVStripMenuItem,
            this.star2MarkerPressureDGVStripMenuItem,
            this.star3MarkerPressureDGVStripMenuItem,
            this.star4MarkerPressureDGVStripMenuItem});
      this.markerPressureDGVStripMenuItem.Name = "markerPressureDGVStripMenuItem";
      this.markerPressureDGVStripMenuItem.Size = new System.Drawing.Size(111, 22);
      this.markerPressureDGVStripMenuItem.Text = "Marker";
      // 
      // noneMarkerPressureDGVStripMenuItem
      // 
      this.noneMarkerPressureDGVStripMenuItem.Name = "noneMarkerPressureDGVStripMenuItem";
      this.noneMarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.noneMarkerPressureDGVStripMenuItem.Text = "None";
      this.noneMarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // squareMarkerPressureDGVStripMenuItem
      // 
      this.squareMarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Square;
      this.squareMarkerPressureDGVStripMenuItem.Name = "squareMarkerPressureDGVStripMenuItem";
      this.squareMarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.squareMarkerPressureDGVStripMenuItem.Text = "Square";
      this.squareMarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // circleMarkerPressureDGVStripMenuItem
      // 
      this.circleMarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Circle;
      this.circleMarkerPressureDGVStripMenuItem.Name = "circleMarkerPressureDGVStripMenuItem";
      this.circleMarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.circleMarkerPressureDGVStripMenuItem.Text = "Circle";
      this.circleMarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // diamondMarkerPressureDGVStripMenuItem
      // 
      this.diamondMarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Diamond;
      this.diamondMarkerPressureDGVStripMenuItem.Name = "diamondMarkerPressureDGVStripMenuItem";
      this.diamondMarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.diamondMarkerPressureDGVStripMenuItem.Text = "Diamond";
      this.diamondMarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // triangleMarkerPressureDGVStripMenuItem
      // 
      this.triangleMarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Triangle;
      this.triangleMarkerPressureDGVStripMenuItem.Name = "triangleMarkerPressureDGVStripMenuItem";
      this.triangleMarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.triangleMarkerPressureDGVStripMenuItem.Text = "Triangle";
      this.triangleMarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // crossMarkerPressureDGVStripMenuItem
      // 
      this.crossMarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Cross;
      this.crossMarkerPressureDGVStripMenuItem.Name = "crossMarkerPressureDGVStripMenuItem";
      this.crossMarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.crossMarkerPressureDGVStripMenuItem.Text = "Cross";
      this.crossMarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // star1MarkerPressureDGVStripMenuItem
      // 
      this.star1MarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star1;
      this.star1MarkerPressureDGVStripMenuItem.Name = "star1MarkerPressureDGVStripMenuItem";
      this.star1MarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star1MarkerPressureDGVStripMenuItem.Text = "Star1";
      this.star1MarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // star2MarkerPressureDGVStripMenuItem
      // 
      this.star2MarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star2;
      this.star2MarkerPressureDGVStripMenuItem.Name = "star2MarkerPressureDGVStripMenuItem";
      this.star2MarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star2MarkerPressureDGVStripMenuItem.Text = "Star2";
      this.star2MarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // star3MarkerPressureDGVStripMenuItem
      // 
      this.star3MarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star3;
      this.star3MarkerPressureDGVStripMenuItem.Name = "star3MarkerPressureDGVStripMenuItem";
      this.star3MarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star3MarkerPressureDGVStripMenuItem.Text = "Star3";
      this.star3MarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // star4MarkerPressureDGVStripMenuItem
      // 
      this.star4MarkerPressureDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star4;
      this.star4MarkerPressureDGVStripMenuItem.Name = "star4MarkerPressureDGVStripMenuItem";
      this.star4MarkerPressureDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star4MarkerPressureDGVStripMenuItem.Text = "Star4";
      this.star4MarkerPressureDGVStripMenuItem.Click += new System.EventHandler(this.MarkerPressureDGVStripMenuItem_Click);
      // 
      // temperatureToolStripMenuItem
      // 
      this.temperatureToolStripMenuItem.Checked = true;
      this.temperatureToolStripMenuItem.CheckOnClick = true;
      this.temperatureToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.temperatureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorTempDGVStripMenuItem,
            this.markerTempDGVStripMenuItem});
      this.temperatureToolStripMenuItem.Name = "temperatureToolStripMenuItem";
      this.temperatureToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      this.temperatureToolStripMenuItem.Text = "Temperature";
      this.temperatureToolStripMenuItem.Click += new System.EventHandler(this.temperatureToolStripMenuItem_Click);
      // 
      // colorTempDGVStripMenuItem
      // 
      this.colorTempDGVStripMenuItem.Name = "colorTempDGVStripMenuItem";
      this.colorTempDGVStripMenuItem.Size = new System.Drawing.Size(111, 22);
      this.colorTempDGVStripMenuItem.Text = "Color";
      this.colorTempDGVStripMenuItem.Click += new System.EventHandler(this.colorTempDGVStripMenuItem_Click);
      // 
      // markerTempDGVStripMenuItem
      // 
      this.markerTempDGVStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneMarkerTempDGVStripMenuItem,
            this.squareMarkerTempDGVStripMenuItem,
            this.circleMarkerTempDGVStripMenuItem,
            this.diamondMarkerTempDGVStripMenuItem,
            this.triangleMarkerTempDGVStripMenuItem,
            this.crossMarkerTempDGVStripMenuItem,
            this.star1MarkerTempDGVStripMenuItem,
            this.star2MarkerTempDGVStripMenuItem,
            this.star3MarkerTempDGVStripMenuItem,
            this.star4MarkerTempDGVStripMenuItem});
      this.markerTempDGVStripMenuItem.Name = "markerTempDGVStripMenuItem";
      this.markerTempDGVStripMenuItem.Size = new System.Drawing.Size(111, 22);
      this.markerTempDGVStripMenuItem.Text = "Marker";
      // 
      // noneMarkerTempDGVStripMenuItem
      // 
      this.noneMarkerTempDGVStripMenuItem.Name = "noneMarkerTempDGVStripMenuItem";
      this.noneMarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.noneMarkerTempDGVStripMenuItem.Text = "None";
      this.noneMarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // squareMarkerTempDGVStripMenuItem
      // 
      this.squareMarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Square;
      this.squareMarkerTempDGVStripMenuItem.Name = "squareMarkerTempDGVStripMenuItem";
      this.squareMarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.squareMarkerTempDGVStripMenuItem.Text = "Square";
      this.squareMarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // circleMarkerTempDGVStripMenuItem
      // 
      this.circleMarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Circle;
      this.circleMarkerTempDGVStripMenuItem.Name = "circleMarkerTempDGVStripMenuItem";
      this.circleMarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.circleMarkerTempDGVStripMenuItem.Text = "Circle";
      this.circleMarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // diamondMarkerTempDGVStripMenuItem
      // 
      this.diamondMarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Diamond;
      this.diamondMarkerTempDGVStripMenuItem.Name = "diamondMarkerTempDGVStripMenuItem";
      this.diamondMarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.diamondMarkerTempDGVStripMenuItem.Text = "Diamond";
      this.diamondMarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // triangleMarkerTempDGVStripMenuItem
      // 
      this.triangleMarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Triangle;
      this.triangleMarkerTempDGVStripMenuItem.Name = "triangleMarkerTempDGVStripMenuItem";
      this.triangleMarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.triangleMarkerTempDGVStripMenuItem.Text = "Triangle";
      this.triangleMarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // crossMarkerTempDGVStripMenuItem
      // 
      this.crossMarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Cross;
      this.crossMarkerTempDGVStripMenuItem.Name = "crossMarkerTempDGVStripMenuItem";
      this.crossMarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.crossMarkerTempDGVStripMenuItem.Text = "Cross";
      this.crossMarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // star1MarkerTempDGVStripMenuItem
      // 
      this.star1MarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star1;
      this.star1MarkerTempDGVStripMenuItem.Name = "star1MarkerTempDGVStripMenuItem";
      this.star1MarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star1MarkerTempDGVStripMenuItem.Text = "Star1";
      this.star1MarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // star2MarkerTempDGVStripMenuItem
      // 
      this.star2MarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star2;
      this.star2MarkerTempDGVStripMenuItem.Name = "star2MarkerTempDGVStripMenuItem";
      this.star2MarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star2MarkerTempDGVStripMenuItem.Text = "Star2";
      this.star2MarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // star3MarkerTempDGVStripMenuItem
      // 
      this.star3MarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star3;
      this.star3MarkerTempDGVStripMenuItem.Name = "star3MarkerTempDGVStripMenuItem";
      this.star3MarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star3MarkerTempDGVStripMenuItem.Text = "Star3";
      this.star3MarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // star4MarkerTempDGVStripMenuItem
      // 
      this.star4MarkerTempDGVStripMenuItem.Image = global::Dashboard_Professional.Properties.Resources.Marker_Star4;
      this.star4MarkerTempDGVStripMenuItem.Name = "star4MarkerTempDGVStripMenuItem";
      this.star4MarkerTempDGVStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.star4MarkerTempDGVStripMenuItem.Text = "Star4";
      this.star4MarkerTempDGVStripMenuItem.Click += new System.EventHandler(this.MarkerTempDGVStripMenuItem_Click);
      // 
      // PlotForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(975, 651);
      this.Controls.Add(this.tabPlotControl);
      this.Controls.Add(this.panelButtons);
      this.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "PlotForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Dashboard Professional - Data Plot";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlotForm_FormClosing);
      this.panelButtons.ResumeLayout(false);
      this.panelReportingButtons.ResumeLayout(false);
      this.panelEditData.ResumeLayout(false);
      this.panelTimeFix.ResumeLayout(false);
      this.panelDepthButtons.ResumeLayout(false);
      this.panelPrintAnnotButtons.ResumeLayout(false);
      this.panelMainButtons.ResumeLayout(false);
      this.tabPlotControl.ResumeLayout(false);
      this.tabPageLinear.ResumeLayout(false);
      this.splitLinearPage.Panel1.ResumeLayout(false);
      this.splitLinearPage.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitLinearPage)).EndInit();
      this.splitLinearPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chartLinear)).EndInit();
      this.contextLinearChart.ResumeLayout(false);
      this.splitDGV.Panel1.ResumeLayout(false);
      this.splitDGV.Panel2.ResumeLayout(false);
      this.splitDGV.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitDGV)).EndInit();
      this.splitDGV.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridEvents)).EndInit();
      this.contextBasicEventsDGV.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEvents)).EndInit();
      this.tabPageDifference.ResumeLayout(false);
      this.splitDifferencePage.Panel1.ResumeLayout(false);
      this.splitDifferencePage.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitDifferencePage)).EndInit();
      this.splitDifferencePage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chartDifference)).EndInit();
      this.contextDifferenceChart.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDifference)).EndInit();
      this.contextDifferenceDGV.ResumeLayout(false);
      this.tabPageGradient.ResumeLayout(false);
      this.splitPressureGradPage.Panel1.ResumeLayout(false);
      this.splitPressureGradPage.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitPressureGradPage)).EndInit();
      this.splitPressureGradPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chartGradient)).EndInit();
      this.contextGradientChart.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGrad)).EndInit();
      this.splitContainerGradient.Panel1.ResumeLayout(false);
      this.splitContainerGradient.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerGradient)).EndInit();
      this.splitContainerGradient.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chartBasicGrad)).EndInit();
      this.contextBasicGradientChart.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridBasicGrad)).EndInit();
      this.contextBasicGradientDGV.ResumeLayout(false);
      this.contextLinearDGV.ResumeLayout(false);
      this.ResumeLayout(false);

		}
	}
}
