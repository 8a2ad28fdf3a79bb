#pragma warning disable 1591

namespace Dashboard_Professional
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.PowerPacks;
    
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class PlotDialog : System.Windows.Forms.Form
    {
        
        private void InitializeComponentPart5()
        {
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			this.rectBattPosDevice4.Name = "rectBattPosDevice4";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice4)).Size = new System.Drawing.Size(2, 5);
			this.rectBattPosDevice4.Visible = false;
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice4)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice4)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattBackDevice4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice4)).Location = new System.Drawing.Point(6, 171);
			this.rectBattBackDevice4.Name = "rectBattBackDevice4";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice4)).Size = new System.Drawing.Size(86, 24);
			this.rectBattBackDevice4.Visible = false;
			// 
			// panelBTDevice5
			// 
			this.panelBTDevice5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelBTDevice5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBTDevice5.Controls.Add(this.labelMemBTDevice5);
			this.panelBTDevice5.Controls.Add(this.labelBattBTDevice5);
			this.panelBTDevice5.Controls.Add(this.labelClockBTDevice5);
			this.panelBTDevice5.Controls.Add(this.checkRTDBTDevice5);
			this.panelBTDevice5.Controls.Add(this.checkTempBTDevice5);
			this.panelBTDevice5.Controls.Add(this.checkPressBTDevice5);
			this.panelBTDevice5.Controls.Add(this.buttonBTDevice5);
			this.panelBTDevice5.Controls.Add(this.labelDeviceName5);
			this.panelBTDevice5.Controls.Add(this.shapeContainer5);
			this.panelBTDevice5.Location = new System.Drawing.Point(627, 3);
			this.panelBTDevice5.Name = "panelBTDevice5";
			this.panelBTDevice5.Size = new System.Drawing.Size(150, 224);
			this.panelBTDevice5.TabIndex = 5;
			this.panelBTDevice5.Visible = false;
			// 
			// labelMemBTDevice5
			// 
			this.labelMemBTDevice5.AutoSize = true;
			this.labelMemBTDevice5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMemBTDevice5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelMemBTDevice5.Location = new System.Drawing.Point(100, 200);
			this.labelMemBTDevice5.Name = "labelMemBTDevice5";
			this.labelMemBTDevice5.Size = new System.Drawing.Size(29, 16);
			this.labelMemBTDevice5.TabIndex = 119;
			this.labelMemBTDevice5.Text = "N/A";
			this.labelMemBTDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMemBTDevice5.Visible = false;
			// 
			// labelBattBTDevice5
			// 
			this.labelBattBTDevice5.AutoSize = true;
			this.labelBattBTDevice5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBattBTDevice5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBattBTDevice5.Location = new System.Drawing.Point(100, 174);
			this.labelBattBTDevice5.Name = "labelBattBTDevice5";
			this.labelBattBTDevice5.Size = new System.Drawing.Size(29, 16);
			this.labelBattBTDevice5.TabIndex = 118;
			this.labelBattBTDevice5.Text = "N/A";
			this.labelBattBTDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBattBTDevice5.Visible = false;
			// 
			// labelClockBTDevice5
			// 
			this.labelClockBTDevice5.BackColor = System.Drawing.Color.White;
			this.labelClockBTDevice5.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelClockBTDevice5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelClockBTDevice5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelClockBTDevice5.Location = new System.Drawing.Point(0, 143);
			this.labelClockBTDevice5.Name = "labelClockBTDevice5";
			this.labelClockBTDevice5.Padding = new System.Windows.Forms.Padding(5);
			this.labelClockBTDevice5.Size = new System.Drawing.Size(148, 26);
			this.labelClockBTDevice5.TabIndex = 117;
			this.labelClockBTDevice5.Text = "Date time";
			this.labelClockBTDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelClockBTDevice5.Visible = false;
			// 
			// checkRTDBTDevice5
			// 
			this.checkRTDBTDevice5.AutoSize = true;
			this.checkRTDBTDevice5.BackColor = System.Drawing.Color.White;
			this.checkRTDBTDevice5.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkRTDBTDevice5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkRTDBTDevice5.Location = new System.Drawing.Point(0, 113);
			this.checkRTDBTDevice5.Name = "checkRTDBTDevice5";
			this.checkRTDBTDevice5.Padding = new System.Windows.Forms.Padding(5);
			this.checkRTDBTDevice5.Size = new System.Drawing.Size(148, 30);
			this.checkRTDBTDevice5.TabIndex = 116;
			this.checkRTDBTDevice5.Text = "RTD";
			this.checkRTDBTDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkRTDBTDevice5.UseVisualStyleBackColor = false;
			this.checkRTDBTDevice5.Visible = false;
			this.checkRTDBTDevice5.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkTempBTDevice5
			// 
			this.checkTempBTDevice5.AutoSize = true;
			this.checkTempBTDevice5.BackColor = System.Drawing.Color.White;
			this.checkTempBTDevice5.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkTempBTDevice5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkTempBTDevice5.Location = new System.Drawing.Point(0, 83);
			this.checkTempBTDevice5.Name = "checkTempBTDevice5";
			this.checkTempBTDevice5.Padding = new System.Windows.Forms.Padding(5);
			this.checkTempBTDevice5.Size = new System.Drawing.Size(148, 30);
			this.checkTempBTDevice5.TabIndex = 115;
			this.checkTempBTDevice5.Text = "Temperature";
			this.checkTempBTDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkTempBTDevice5.UseVisualStyleBackColor = false;
			this.checkTempBTDevice5.Visible = false;
			this.checkTempBTDevice5.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkPressBTDevice5
			// 
			this.checkPressBTDevice5.AutoSize = true;
			this.checkPressBTDevice5.BackColor = System.Drawing.Color.White;
			this.checkPressBTDevice5.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkPressBTDevice5.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkPressBTDevice5.Location = new System.Drawing.Point(0, 51);
			this.checkPressBTDevice5.Name = "checkPressBTDevice5";
			this.checkPressBTDevice5.Padding = new System.Windows.Forms.Padding(5);
			this.checkPressBTDevice5.Size = new System.Drawing.Size(148, 32);
			this.checkPressBTDevice5.TabIndex = 114;
			this.checkPressBTDevice5.Text = "Pressure";
			this.checkPressBTDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkPressBTDevice5.UseVisualStyleBackColor = false;
			this.checkPressBTDevice5.Visible = false;
			this.checkPressBTDevice5.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// buttonBTDevice5
			// 
			this.buttonBTDevice5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTDevice5.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonBTDevice5.Location = new System.Drawing.Point(0, 26);
			this.buttonBTDevice5.Name = "buttonBTDevice5";
			this.buttonBTDevice5.Size = new System.Drawing.Size(148, 25);
			this.buttonBTDevice5.TabIndex = 122;
			this.buttonBTDevice5.Text = "Status";
			this.buttonBTDevice5.UseVisualStyleBackColor = true;
			this.buttonBTDevice5.Click += new System.EventHandler(this.buttonBTDeviceX_Click);
			// 
			// labelDeviceName5
			// 
			this.labelDeviceName5.BackColor = System.Drawing.Color.White;
			this.labelDeviceName5.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDeviceName5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDeviceName5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDeviceName5.Location = new System.Drawing.Point(0, 0);
			this.labelDeviceName5.Name = "labelDeviceName5";
			this.labelDeviceName5.Padding = new System.Windows.Forms.Padding(5);
			this.labelDeviceName5.Size = new System.Drawing.Size(148, 26);
			this.labelDeviceName5.TabIndex = 109;
			this.labelDeviceName5.Text = "Name";
			this.labelDeviceName5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shapeContainer5
			// 
			this.shapeContainer5.Location = new System.Drawing.Point(0, 0);
			this.shapeContainer5.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer5.Name = "shapeContainer5";
			this.shapeContainer5.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice5,
            this.rectMemBackDevice5,
            this.rectBattDevice5,
            this.rectBattPosDevice5,
            this.rectBattBackDevice5});
			this.shapeContainer5.Size = new System.Drawing.Size(148, 222);
			this.shapeContainer5.TabIndex = 121;
			this.shapeContainer5.TabStop = false;
			// 
			// rectMemDevice5
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice5)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice5)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemDevice5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice5)).Location = new System.Drawing.Point(9, 203);
			this.rectMemDevice5.Name = "rectMemDevice5";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice5)).Size = new System.Drawing.Size(1, 10);
			this.rectMemDevice5.Visible = false;
			// 
			// rectMemBackDevice5
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice5)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice5)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemBackDevice5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice5)).Location = new System.Drawing.Point(6, 200);
			this.rectMemBackDevice5.Name = "rectMemBackDevice5";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice5)).Size = new System.Drawing.Size(86, 16);
			this.rectMemBackDevice5.Visible = false;
			// 
			// rectBattDevice5
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice5)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice5)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattDevice5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice5)).Location = new System.Drawing.Point(9, 174);
			this.rectBattDevice5.Name = "rectBattDevice5";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice5)).Size = new System.Drawing.Size(1, 18);
			this.rectBattDevice5.Visible = false;
			// 
			// rectBattPosDevice5
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice5)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice5)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattPosDevice5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice5)).Location = new System.Drawing.Point(94, 180);
			this.rectBattPosDevice5.Name = "rectBattPosDevice5";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice5)).Size = new System.Drawing.Size(2, 5);
			this.rectBattPosDevice5.Visible = false;
			// 
			// rectBattBackDevice5
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice5)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice5)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattBackDevice5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice5)).Location = new System.Drawing.Point(6, 171);
			this.rectBattBackDevice5.Name = "rectBattBackDevice5";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice5)).Size = new System.Drawing.Size(86, 24);
			this.rectBattBackDevice5.Visible = false;
			// 
			// panelBTDevice6
			// 
			this.panelBTDevice6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelBTDevice6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBTDevice6.Controls.Add(this.labelMemBTDevice6);
			this.panelBTDevice6.Controls.Add(this.labelBattBTDevice6);
			this.panelBTDevice6.Controls.Add(this.labelClockBTDevice6);
			this.panelBTDevice6.Controls.Add(this.checkRTDBTDevice6);
			this.panelBTDevice6.Controls.Add(this.checkTempBTDevice6);
			this.panelBTDevice6.Controls.Add(this.checkPressBTDevice6);
			this.panelBTDevice6.Controls.Add(this.buttonBTDevice6);
			this.panelBTDevice6.Controls.Add(this.labelDeviceName6);
			this.panelBTDevice6.Controls.Add(this.shapeContainer6);
			this.panelBTDevice6.Location = new System.Drawing.Point(783, 3);
			this.panelBTDevice6.Name = "panelBTDevice6";
			this.panelBTDevice6.Size = new System.Drawing.Size(150, 224);
			this.panelBTDevice6.TabIndex = 6;
			this.panelBTDevice6.Visible = false;
			// 
			// labelMemBTDevice6
			// 
			this.labelMemBTDevice6.AutoSize = true;
			this.labelMemBTDevice6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMemBTDevice6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelMemBTDevice6.Location = new System.Drawing.Point(100, 200);
			this.labelMemBTDevice6.Name = "labelMemBTDevice6";
			this.labelMemBTDevice6.Size = new System.Drawing.Size(29, 16);
			this.labelMemBTDevice6.TabIndex = 119;
			this.labelMemBTDevice6.Text = "N/A";
			this.labelMemBTDevice6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMemBTDevice6.Visible = false;
			// 
			// labelBattBTDevice6
			// 
			this.labelBattBTDevice6.AutoSize = true;
			this.labelBattBTDevice6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBattBTDevice6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBattBTDevice6.Location = new System.Drawing.Point(100, 174);
			this.labelBattBTDevice6.Name = "labelBattBTDevice6";
			this.labelBattBTDevice6.Size = new System.Drawing.Size(29, 16);
			this.labelBattBTDevice6.TabIndex = 118;
			this.labelBattBTDevice6.Text = "N/A";
			this.labelBattBTDevice6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBattBTDevice6.Visible = false;
			// 
			// labelClockBTDevice6
			// 
			this.labelClockBTDevice6.BackColor = System.Drawing.Color.White;
			this.labelClockBTDevice6.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelClockBTDevice6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelClockBTDevice6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelClockBTDevice6.Location = new System.Drawing.Point(0, 143);
			this.labelClockBTDevice6.Name = "labelClockBTDevice6";
			this.labelClockBTDevice6.Padding = new System.Windows.Forms.Padding(5);
			this.labelClockBTDevice6.Size = new System.Drawing.Size(148, 26);
			this.labelClockBTDevice6.TabIndex = 117;
			this.labelClockBTDevice6.Text = "Date time";
			this.labelClockBTDevice6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelClockBTDevice6.Visible = false;
			// 
			// checkRTDBTDevice6
			// 
			this.checkRTDBTDevice6.AutoSize = true;
			this.checkRTDBTDevice6.BackColor = System.Drawing.Color.White;
			this.checkRTDBTDevice6.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkRTDBTDevice6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkRTDBTDevice6.Location = new System.Drawing.Point(0, 113);
			this.checkRTDBTDevice6.Name = "checkRTDBTDevice6";
			this.checkRTDBTDevice6.Padding = new System.Windows.Forms.Padding(5);
			this.checkRTDBTDevice6.Size = new System.Drawing.Size(148, 30);
			this.checkRTDBTDevice6.TabIndex = 116;
			this.checkRTDBTDevice6.Text = "RTD";
			this.checkRTDBTDevice6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkRTDBTDevice6.UseVisualStyleBackColor = false;
			this.checkRTDBTDevice6.Visible = false;
			this.checkRTDBTDevice6.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkTempBTDevice6
			// 
			this.checkTempBTDevice6.AutoSize = true;
			this.checkTempBTDevice6.BackColor = System.Drawing.Color.White;
			this.checkTempBTDevice6.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkTempBTDevice6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkTempBTDevice6.Location = new System.Drawing.Point(0, 83);
			this.checkTempBTDevice6.Name = "checkTempBTDevice6";
			this.checkTempBTDevice6.Padding = new System.Windows.Forms.Padding(5);
			this.checkTempBTDevice6.Size = new System.Drawing.Size(148, 30);
			this.checkTempBTDevice6.TabIndex = 115;
			this.checkTempBTDevice6.Text = "Temperature";
			this.checkTempBTDevice6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkTempBTDevice6.UseVisualStyleBackColor = false;
			this.checkTempBTDevice6.Visible = false;
			this.checkTempBTDevice6.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkPressBTDevice6
			// 
			this.checkPressBTDevice6.AutoSize = true;
			this.checkPressBTDevice6.BackColor = System.Drawing.Color.White;
			this.checkPressBTDevice6.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkPressBTDevice6.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkPressBTDevice6.Location = new System.Drawing.Point(0, 51);
			this.checkPressBTDevice6.Name = "checkPressBTDevice6";
			this.checkPressBTDevice6.Padding = new System.Windows.Forms.Padding(5);
			this.checkPressBTDevice6.Size = new System.Drawing.Size(148, 32);
			this.checkPressBTDevice6.TabIndex = 114;
			this.checkPressBTDevice6.Text = "Pressure";
			this.checkPressBTDevice6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkPressBTDevice6.UseVisualStyleBackColor = false;
			this.checkPressBTDevice6.Visible = false;
			this.checkPressBTDevice6.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// buttonBTDevice6
			// 
			this.buttonBTDevice6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTDevice6.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonBTDevice6.Location = new System.Drawing.Point(0, 26);
			this.buttonBTDevice6.Name = "buttonBTDevice6";
			this.buttonBTDevice6.Size = new System.Drawing.Size(148, 25);
			this.buttonBTDevice6.TabIndex = 122;
			this.buttonBTDevice6.Text = "Status";
			this.buttonBTDevice6.UseVisualStyleBackColor = true;
			this.buttonBTDevice6.Click += new System.EventHandler(this.buttonBTDeviceX_Click);
			// 
			// labelDeviceName6
			// 
			this.labelDeviceName6.BackColor = System.Drawing.Color.White;
			this.labelDeviceName6.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDeviceName6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDeviceName6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDeviceName6.Location = new System.Drawing.Point(0, 0);
			this.labelDeviceName6.Name = "labelDeviceName6";
			this.labelDeviceName6.Padding = new System.Windows.Forms.Padding(5);
			this.labelDeviceName6.Size = new System.Drawing.Size(148, 26);
			this.labelDeviceName6.TabIndex = 109;
			this.labelDeviceName6.Text = "Name";
			this.labelDeviceName6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shapeContainer6
			// 
			this.shapeContainer6.Location = new System.Drawing.Point(0, 0);
			this.shapeContainer6.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer6.Name = "shapeContainer6";
			this.shapeContainer6.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice6,
            this.rectMemBackDevice6,
            this.rectBattDevice6,
            this.rectBattPosDevice6,
            this.rectBattBackDevice6});
			this.shapeContainer6.Size = new System.Drawing.Size(148, 222);
			this.shapeContainer6.TabIndex = 121;
			this.shapeContainer6.TabStop = false;
			// 
			// rectMemDevice6
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice6)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice6)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemDevice6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice6)).Location = new System.Drawing.Point(9, 203);
			this.rectMemDevice6.Name = "rectMemDevice6";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice6)).Size = new System.Drawing.Size(1, 10);
			this.rectMemDevice6.Visible = false;
			// 
			// rectMemBackDevice6
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice6)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice6)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemBackDevice6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice6)).Location = new System.Drawing.Point(6, 200);
			this.rectMemBackDevice6.Name = "rectMemBackDevice6";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice6)).Size = new System.Drawing.Size(86, 16);
			this.rectMemBackDevice6.Visible = false;
			// 
			// rectBattDevice6
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice6)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice6)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattDevice6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice6)).Location = new System.Drawing.Point(9, 174);
			this.rectBattDevice6.Name = "rectBattDevice6";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice6)).Size = new System.Drawing.Size(1, 18);
			this.rectBattDevice6.Visible = false;
			// 
			// rectBattPosDevice6
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice6)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice6)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattPosDevice6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice6)).Location = new System.Drawing.Point(94, 180);
			this.rectBattPosDevice6.Name = "rectBattPosDevice6";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice6)).Size = new System.Drawing.Size(2, 5);
			this.rectBattPosDevice6.Visible = false;
			// 
			// rectBattBackDevice6
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice6)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice6)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattBackDevice6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice6)).Location = new System.Drawing.Point(6, 171);
			this.rectBattBackDevice6.Name = "rectBattBackDevice6";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice6)).Size = new System.Drawing.Size(86, 24);
			this.rectBattBackDevice6.Visible = false;
			// 
			// panelBTDevice7
			// 
			this.panelBTDevice7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelBTDevice7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBTDevice7.Controls.Add(this.labelMemBTDevice7);
			this.panelBTDevice7.Controls.Add(this.labelBattBTDevice7);
			this.panelBTDevice7.Controls.Add(this.labelClockBTDevice7);
			this.panelBTDevice7.Controls.Add(this.checkRTDBTDevice7);
			this.panelBTDevice7.Controls.Add(this.checkTempBTDevice7);
			this.panelBTDevice7.Controls.Add(this.checkPressBTDevice7);
			this.panelBTDevice7.Controls.Add(this.buttonBTDevice7);
			this.panelBTDevice7.Controls.Add(this.labelDeviceName7);
			this.panelBTDevice7.Controls.Add(this.shapeContainer7);
			this.panelBTDevice7.Location = new System.Drawing.Point(939, 3);
			this.panelBTDevice7.Name = "panelBTDevice7";
			this.panelBTDevice7.Size = new System.Drawing.Size(150, 224);
			this.panelBTDevice7.TabIndex = 7;
			this.panelBTDevice7.Visible = false;
			// 
			// labelMemBTDevice7
			// 
			this.labelMemBTDevice7.AutoSize = true;
			this.labelMemBTDevice7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMemBTDevice7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelMemBTDevice7.Location = new System.Drawing.Point(100, 200);
			this.labelMemBTDevice7.Name = "labelMemBTDevice7";
			this.labelMemBTDevice7.Size = new System.Drawing.Size(29, 16);
			this.labelMemBTDevice7.TabIndex = 119;
			this.labelMemBTDevice7.Text = "N/A";
			this.labelMemBTDevice7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMemBTDevice7.Visible = false;
			// 
			// labelBattBTDevice7
			// 
			this.labelBattBTDevice7.AutoSize = true;
			this.labelBattBTDevice7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBattBTDevice7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBattBTDevice7.Location = new System.Drawing.Point(100, 174);
			this.labelBattBTDevice7.Name = "labelBattBTDevice7";
			this.labelBattBTDevice7.Size = new System.Drawing.Size(29, 16);
			this.labelBattBTDevice7.TabIndex = 118;
			this.labelBattBTDevice7.Text = "N/A";
			this.labelBattBTDevice7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBattBTDevice7.Visible = false;
			// 
			// labelClockBTDevice7
			// 
			this.labelClockBTDevice7.BackColor = System.Drawing.Color.White;
			this.labelClockBTDevice7.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelClockBTDevice7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelClockBTDevice7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelClockBTDevice7.Location = new System.Drawing.Point(0, 143);
			this.labelClockBTDevice7.Name = "labelClockBTDevice7";
			this.labelClockBTDevice7.Padding = new System.Windows.Forms.Padding(5);
			this.labelClockBTDevice7.Size = new System.Drawing.Size(148, 26);
			this.labelClockBTDevice7.TabIndex = 117;
			this.labelClockBTDevice7.Text = "Date time";
			this.labelClockBTDevice7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelClockBTDevice7.Visible = false;
			// 
			// checkRTDBTDevice7
			// 
			this.checkRTDBTDevice7.AutoSize = true;
			this.checkRTDBTDevice7.BackColor = System.Drawing.Color.White;
			this.checkRTDBTDevice7.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkRTDBTDevice7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkRTDBTDevice7.Location = new System.Drawing.Point(0, 113);
			this.checkRTDBTDevice7.Name = "checkRTDBTDevice7";
			this.checkRTDBTDevice7.Padding = new System.Windows.Forms.Padding(5);
			this.checkRTDBTDevice7.Size = new System.Drawing.Size(148, 30);
			this.checkRTDBTDevice7.TabIndex = 116;
			this.checkRTDBTDevice7.Text = "RTD";
			this.checkRTDBTDevice7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkRTDBTDevice7.UseVisualStyleBackColor = false;
			this.checkRTDBTDevice7.Visible = false;
			this.checkRTDBTDevice7.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkTempBTDevice7
			// 
			this.checkTempBTDevice7.AutoSize = true;
			this.checkTempBTDevice7.BackColor = System.Drawing.Color.White;
			this.checkTempBTDevice7.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkTempBTDevice7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkTempBTDevice7.Location = new System.Drawing.Point(0, 83);
			this.checkTempBTDevice7.Name = "checkTempBTDevice7";
			this.checkTempBTDevice7.Padding = new System.Windows.Forms.Padding(5);
			this.checkTempBTDevice7.Size = new System.Drawing.Size(148, 30);
			this.checkTempBTDevice7.TabIndex = 115;
			this.checkTempBTDevice7.Text = "Temperature";
			this.checkTempBTDevice7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkTempBTDevice7.UseVisualStyleBackColor = false;
			this.checkTempBTDevice7.Visible = false;
			this.checkTempBTDevice7.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkPressBTDevice7
			// 
			this.checkPressBTDevice7.AutoSize = true;
			this.checkPressBTDevice7.BackColor = System.Drawing.Color.White;
			this.checkPressBTDevice7.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkPressBTDevice7.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkPressBTDevice7.Location = new System.Drawing.Point(0, 51);
			this.checkPressBTDevice7.Name = "checkPressBTDevice7";
			this.checkPressBTDevice7.Padding = new System.Windows.Forms.Padding(5);
			this.checkPressBTDevice7.Size = new System.Drawing.Size(148, 32);
			this.checkPressBTDevice7.TabIndex = 114;
			this.checkPressBTDevice7.Text = "Pressure";
			this.checkPressBTDevice7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkPressBTDevice7.UseVisualStyleBackColor = false;
			this.checkPressBTDevice7.Visible = false;
			this.checkPressBTDevice7.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// buttonBTDevice7
			// 
			this.buttonBTDevice7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTDevice7.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonBTDevice7.Location = new System.Drawing.Point(0, 26);
			this.buttonBTDevice7.Name = "buttonBTDevice7";
			this.buttonBTDevice7.Size = new System.Drawing.Size(148, 25);
			this.buttonBTDevice7.TabIndex = 122;
			this.buttonBTDevice7.Text = "Status";
			this.buttonBTDevice7.UseVisualStyleBackColor = true;
			this.buttonBTDevice7.Click += new System.EventHandler(this.buttonBTDeviceX_Click);
			// 
			// labelDeviceName7
			// 
			this.labelDeviceName7.BackColor = System.Drawing.Color.White;
			this.labelDeviceName7.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDeviceName7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDeviceName7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDeviceName7.Location = new System.Drawing.Point(0, 0);
			this.labelDeviceName7.Name = "labelDeviceName7";
			this.labelDeviceName7.Padding = new System.Windows.Forms.Padding(5);
			this.labelDeviceName7.Size = new System.Drawing.Size(148, 26);
			this.labelDeviceName7.TabIndex = 109;
			this.labelDeviceName7.Text = "Name";
			this.labelDeviceName7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shapeContainer7
			// 
			this.shapeContainer7.Location = new System.Drawing.Point(0, 0);
			this.shapeContainer7.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer7.Name = "shapeContainer7";
			this.shapeContainer7.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice7,
            this.rectMemBackDevice7,
            this.rectBattDevice7,
            this.rectBattPosDevice7,
            this.rectBattBackDevice7});
			this.shapeContainer7.Size = new System.Drawing.Size(148, 222);
			this.shapeContainer7.TabIndex = 121;
			this.shapeContainer7.TabStop = false;
			// 
			// rectMemDevice7
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice7)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice7)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemDevice7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice7)).Location = new System.Drawing.Point(9, 203);
			this.rectMemDevice7.Name = "rectMemDevice7";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice7)).Size = new System.Drawing.Size(1, 10);
			this.rectMemDevice7.Visible = false;
			// 
			// rectMemBackDevice7
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice7)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice7)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemBackDevice7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice7)).Location = new System.Drawing.Point(6, 200);
			this.rectMemBackDevice7.Name = "rectMemBackDevice7";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice7)).Size = new System.Drawing.Size(86, 16);
			this.rectMemBackDevice7.Visible = false;
			// 
			// rectBattDevice7
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice7)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice7)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattDevice7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice7)).Location = new System.Drawing.Point(9, 174);
			this.rectBattDevice7.Name = "rectBattDevice7";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice7)).Size = new System.Drawing.Size(1, 18);
			this.rectBattDevice7.Visible = false;
			// 
			// rectBattPosDevice7
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice7)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice7)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattPosDevice7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice7)).Location = new System.Drawing.Point(94, 180);
			this.rectBattPosDevice7.Name = "rectBattPosDevice7";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice7)).Size = new System.Drawing.Size(2, 5);
			this.rectBattPosDevice7.Visible = false;
			// 
			// rectBattBackDevice7
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice7)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice7)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattBackDevice7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice7)).Location = new System.Drawing.Point(6, 171);
			this.rectBattBackDevice7.Name = "rectBattBackDevice7";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice7)).Size = new System.Drawing.Size(86, 24);
			this.rectBattBackDevice7.Visible = false;
			// 
			// panelBTDevice8
			// 
			this.panelBTDevice8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelBTDevice8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBTDevice8.Controls.Add(this.labelMemBTDevice8);
			this.panelBTDevice8.Controls.Add(this.labelBattBTDevice8);
			this.panelBTDevice8.Controls.Add(this.labelClockBTDevice8);
			this.panelBTDevice8.Controls.Add(this.checkRTDBTDevice8);
			this.panelBTDevice8.Controls.Add(this.checkTempBTDevice8);
			this.panelBTDevice8.Controls.Add(this.checkPressBTDevice8);
			this.panelBTDevice8.Controls.Add(this.buttonBTDevice8);
			this.panelBTDevice8.Controls.Add(this.labelDeviceName8);
			this.panelBTDevice8.Controls.Add(this.shapeContainer8);
			this.panelBTDevice8.Location = new System.Drawing.Point(1095, 3);
			this.panelBTDevice8.Name = "panelBTDevice8";
			this.panelBTDevice8.Size = new System.Drawing.Size(150, 224);
			this.panelBTDevice8.TabIndex = 8;
			this.panelBTDevice8.Visible = false;
			// 
			// labelMemBTDevice8
			// 
			this.labelMemBTDevice8.AutoSize = true;
			this.labelMemBTDevice8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMemBTDevice8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelMemBTDevice8.Location = new System.Drawing.Point(100, 200);
			this.labelMemBTDevice8.Name = "labelMemBTDevice8";
			this.labelMemBTDevice8.Size = new System.Drawing.Size(29, 16);
			this.labelMemBTDevice8.TabIndex = 119;
			this.labelMemBTDevice8.Text = "N/A";
			this.labelMemBTDevice8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMemBTDevice8.Visible = false;
			// 
			// labelBattBTDevice8
			// 
			this.labelBattBTDevice8.AutoSize = true;
			this.labelBattBTDevice8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBattBTDevice8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelBattBTDevice8.Location = new System.Drawing.Point(100, 174);
			this.labelBattBTDevice8.Name = "labelBattBTDevice8";
			this.labelBattBTDevice8.Size = new System.Drawing.Size(29, 16);
			this.labelBattBTDevice8.TabIndex = 118;
			this.labelBattBTDevice8.Text = "N/A";
			this.labelBattBTDevice8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBattBTDevice8.Visible = false;
			// 
			// labelClockBTDevice8
			// 
			this.labelClockBTDevice8.BackColor = System.Drawing.Color.White;
			this.labelClockBTDevice8.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelClockBTDevice8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelClockBTDevice8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelClockBTDevice8.Location = new System.Drawing.Point(0, 143);
			this.labelClockBTDevice8.Name = "labelClockBTDevice8";
			this.labelClockBTDevice8.Padding = new System.Windows.Forms.Padding(5);
			this.labelClockBTDevice8.Size = new System.Drawing.Size(148, 26);
			this.labelClockBTDevice8.TabIndex = 117;
			this.labelClockBTDevice8.Text = "Date time";
			this.labelClockBTDevice8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelClockBTDevice8.Visible = false;
			// 
			// checkRTDBTDevice8
			// 
			this.checkRTDBTDevice8.AutoSize = true;
			this.checkRTDBTDevice8.BackColor = System.Drawing.Color.White;
			this.checkRTDBTDevice8.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkRTDBTDevice8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkRTDBTDevice8.Location = new System.Drawing.Point(0, 113);
			this.checkRTDBTDevice8.Name = "checkRTDBTDevice8";
			this.checkRTDBTDevice8.Padding = new System.Windows.Forms.Padding(5);
			this.checkRTDBTDevice8.Size = new System.Drawing.Size(148, 30);
			this.checkRTDBTDevice8.TabIndex = 116;
			this.checkRTDBTDevice8.Text = "RTD";
			this.checkRTDBTDevice8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkRTDBTDevice8.UseVisualStyleBackColor = false;
			this.checkRTDBTDevice8.Visible = false;
			this.checkRTDBTDevice8.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkTempBTDevice8
			// 
			this.checkTempBTDevice8.AutoSize = true;
			this.checkTempBTDevice8.BackColor = System.Drawing.Color.White;
			this.checkTempBTDevice8.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkTempBTDevice8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkTempBTDevice8.Location = new System.Drawing.Point(0, 83);
			this.checkTempBTDevice8.Name = "checkTempBTDevice8";
			this.checkTempBTDevice8.Padding = new System.Windows.Forms.Padding(5);
			this.checkTempBTDevice8.Size = new System.Drawing.Size(148, 30);
			this.checkTempBTDevice8.TabIndex = 115;
			this.checkTempBTDevice8.Text = "Temperature";
			this.checkTempBTDevice8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkTempBTDevice8.UseVisualStyleBackColor = false;
			this.checkTempBTDevice8.Visible = false;
			this.checkTempBTDevice8.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// checkPressBTDevice8
			// 
			this.checkPressBTDevice8.AutoSize = true;
			this.checkPressBTDevice8.BackColor = System.Drawing.Color.White;
			this.checkPressBTDevice8.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkPressBTDevice8.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkPressBTDevice8.Location = new System.Drawing.Point(0, 51);
			this.checkPressBTDevice8.Name = "checkPressBTDevice8";
			this.checkPressBTDevice8.Padding = new System.Windows.Forms.Padding(5);
			this.checkPressBTDevice8.Size = new System.Drawing.Size(148, 32);
			this.checkPressBTDevice8.TabIndex = 114;
			this.checkPressBTDevice8.Text = "Pressure";
			this.checkPressBTDevice8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkPressBTDevice8.UseVisualStyleBackColor = false;
			this.checkPressBTDevice8.Visible = false;
			this.checkPressBTDevice8.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);
			// 
			// buttonBTDevice8
			// 
			this.buttonBTDevice8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonBTDevice8.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonBTDevice8.Location = new System.Drawing.Point(0, 26);
			this.buttonBTDevice8.Name = "buttonBTDevice8";
			this.buttonBTDevice8.Size = new System.Drawing.Size(148, 25);
			this.buttonBTDevice8.TabIndex = 122;
			this.buttonBTDevice8.Text = "Status";
			this.buttonBTDevice8.UseVisualStyleBackColor = true;
			this.buttonBTDevice8.Click += new System.EventHandler(this.buttonBTDeviceX_Click);
			// 
			// labelDeviceName8
			// 
			this.labelDeviceName8.BackColor = System.Drawing.Color.White;
			this.labelDeviceName8.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDeviceName8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDeviceName8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelDeviceName8.Location = new System.Drawing.Point(0, 0);
			this.labelDeviceName8.Name = "labelDeviceName8";
			this.labelDeviceName8.Padding = new System.Windows.Forms.Padding(5);
			this.labelDeviceName8.Size = new System.Drawing.Size(148, 26);
			this.labelDeviceName8.TabIndex = 109;
			this.labelDeviceName8.Text = "Name";
			this.labelDeviceName8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shapeContainer8
			// 
			this.shapeContainer8.Location = new System.Drawing.Point(0, 0);
			this.shapeContainer8.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer8.Name = "shapeContainer8";
			this.shapeContainer8.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice8,
            this.rectMemBackDevice8,
            this.rectBattDevice8,
            this.rectBattPosDevice8,
            this.rectBattBackDevice8});
			this.shapeContainer8.Size = new System.Drawing.Size(148, 222);
			this.shapeContainer8.TabIndex = 121;
			this.shapeContainer8.TabStop = false;
			// 
			// rectMemDevice8
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice8)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice8)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemDevice8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice8)).Location = new System.Drawing.Point(9, 203);
			this.rectMemDevice8.Name = "rectMemDevice8";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemDevice8)).Size = new System.Drawing.Size(1, 10);
			this.rectMemDevice8.Visible = false;
			// 
			// rectMemBackDevice8
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice8)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice8)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectMemBackDevice8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice8)).Location = new System.Drawing.Point(6, 200);
			this.rectMemBackDevice8.Name = "rectMemBackDevice8";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectMemBackDevice8)).Size = new System.Drawing.Size(86, 16);
			this.rectMemBackDevice8.Visible = false;
			// 
			// rectBattDevice8
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice8)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice8)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattDevice8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice8)).Location = new System.Drawing.Point(9, 174);
			this.rectBattDevice8.Name = "rectBattDevice8";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattDevice8)).Size = new System.Drawing.Size(1, 18);
			this.rectBattDevice8.Visible = false;
			// 
			// rectBattPosDevice8
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice8)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice8)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattPosDevice8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice8)).Location = new System.Drawing.Point(94, 180);
			this.rectBattPosDevice8.Name = "rectBattPosDevice8";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattPosDevice8)).Size = new System.Drawing.Size(2, 5);
			this.rectBattPosDevice8.Visible = false;
			// 
			// rectBattBackDevice8
			// 
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice8)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice8)).BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
			this.rectBattBackDevice8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice8)).Location = new System.Drawing.Point(6, 171);
			this.rectBattBackDevice8.Name = "rectBattBackDevice8";
			((Microsoft.VisualBasic.PowerPacks.SimpleShape)(this.rectBattBackDevice8)).Size = new System.Drawing.Size(86, 24);
			this.rectBattBackDevice8.Visible = false;
			// 
			// panelBTLiveHeader
			// 
			this.panelBTLiveHeader.Controls.Add(this.buttonLivePlotDuration);
			this.panelBTLiveHeader.Controls.Add(this.labelPlotDuration);
			this.panelBTLiveHeader.Controls.Add(this.labelBTLiveHeader);
			this.panelBTLiveHeader.Controls.Add(this.textPlotDuration);
			this.panelBTLiveHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBTLiveHeader.Location = new System.Drawing.Point(0, 0);
			this.panelBTLiveHeader.Name = "panelBTLiveHeader";
			this.panelBTLiveHeader.Size = new System.Drawing.Size(811, 40);
			this.panelBTLiveHeader.TabIndex = 109;
			// 
			// buttonLivePlotDuration
			// 
			this.buttonLivePlotDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonLivePlotDuration.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonLivePlotDuration.Location = new System.Drawing.Point(759, 9);
			this.buttonLivePlotDuration.Name = "buttonLivePlotDuration";
			this.buttonLivePlotDuration.Size = new System.Drawing.Size(40, 23);
			this.buttonLivePlotDuration.TabIndex = 111;
			this.buttonLivePlotDuration.Text = "Set";
			this.buttonLivePlotDuration.UseVisualStyleBackColor = true;
			this.buttonLivePlotDuration.Click += new System.EventHandler(this.buttonLivePlotDuration_Click);
			// 
			// labelPlotDuration
			// 
			this.labelPlotDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPlotDuration.AutoSize = true;
			this.labelPlotDuration.Location = new System.Drawing.Point(572, 12);
			this.labelPlotDuration.Name = "labelPlotDuration";
			this.labelPlotDuration.Size = new System.Drawing.Size(123, 16);
			this.labelPlotDuration.TabIndex = 109;
			this.labelPlotDuration.Text = "Plot Duration(mins):";
			// 
			// labelBTLiveHeader
			// 
			this.labelBTLiveHeader.AutoSize = true;
			this.labelBTLiveHeader.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBTLiveHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelBTLiveHeader.Location = new System.Drawing.Point(12, 9);
			this.labelBTLiveHeader.Name = "labelBTLiveHeader";
			this.labelBTLiveHeader.Size = new System.Drawing.Size(160, 21);
			this.labelBTLiveHeader.TabIndex = 108;
			this.labelBTLiveHeader.Text = "Bluetooth Live Mode";
			this.labelBTLiveHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textPlotDuration
			// 
			this.textPlotDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textPlotDuration.Location = new System.Drawing.Point(701, 9);
			this.textPlotDuration.Name = "textPlotDuration";
			this.textPlotDuration.Size = new System.Drawing.Size(50, 23);
			this.textPlotDuration.TabIndex = 110;
			this.textPlotDuration.Text = "10";
			// 
			// ChartArea1
			// 
			chartArea1.AxisX.IsStartedFromZero = false;
			chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea1.AxisX.Title = "Date ->";
			chartArea1.AxisX.TitleFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY.IsLabelAutoFit = false;
			chartArea1.AxisY.IsStartedFromZero = false;
			chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			chartArea1.AxisY.LabelStyle.Format = "0.00";
			chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea1.AxisY.MajorTickMark.Enabled = false;
			chartArea1.AxisY.Title = "Pressure in";
			chartArea1.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY2.IsLabelAutoFit = false;
			chartArea1.AxisY2.IsStartedFromZero = false;
			chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			chartArea1.AxisY2.LabelStyle.Format = "0.00";
			chartArea1.AxisY2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			chartArea1.AxisY2.MajorGrid.Enabled = false;
			chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Transparent;
			chartArea1.AxisY2.MajorTickMark.Enabled = false;
			chartArea1.AxisY2.Title = "Tempertature in";
			chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.Name = "ChartArea1";
			this.chartBTLive.ChartAreas.Add(chartArea1);
			this.chartBTLive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartBTLive.Location = new System.Drawing.Point(0, 0);
			this.chartBTLive.Name = "chartBTLive";
		}
    }
}
#pragma warning restore 1591
