using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.SQLite;
using Dashboard_Professional;
using AxAcroPDFLib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.Windows.Forms.DataVisualization.Charting; //to use chart type

namespace Dashboard_Professional
{
    partial class PlotDialog
    {
        #region Setup Axis Property, Event, and Method

        #region Remarks - List of Setup Axis' Controls Name
        //// Setup Axes - TextBox            : Interval (TimeAxisInterval)
        //// Setup Axes - DateTimePicker     : Min (TimeAxisMin), Max (TimeAxisMax)
        //// Setup Axes - Button + Label     : Plot, Cancel
        //// Setup Axes - Panel              : Main
        //// Setup Axes - Label              : Setup Axes - Plot - Cancel
        #endregion

        #region Control Variables
        //Initialize Setup Axes's variables
        #endregion

        #region Control Methods And Events
        /// <summary>
        /// Only sets properties and wires events. It creates none of these controls, so every field
        /// it touches must already be instantiated before this runs, or the first assignment throws
        /// NullReferenceException. The device panels set up here, and their status parts, all start
        /// hidden.
        /// </summary>
        private void InitializeComponentPart4()
        {
            //SETUP AXES
            //Setup Axes's Time Interval Label
            labelSetupAxesTimeInterval.Size = new System.Drawing.Size(56, 16);
            labelSetupAxesTimeInterval.TabIndex = 137;
            labelSetupAxesTimeInterval.Text = "Interval:";

            //Setup Axes's Time Interval TextBox
            textSetupAxesTimeInterval.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            textSetupAxesTimeInterval.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textSetupAxesTimeInterval.ForeColor = System.Drawing.Color.FromArgb(180, 0, 0);
            textSetupAxesTimeInterval.Location = new System.Drawing.Point(95, 91);
            textSetupAxesTimeInterval.Name = "textSetupAxesTimeInterval";
            textSetupAxesTimeInterval.Size = new System.Drawing.Size(89, 23);
            textSetupAxesTimeInterval.TabIndex = 5;
            textSetupAxesTimeInterval.Text = "0.0";

            //Setup Axes's Time Max Label
            labelSetupAxesTimeMax.AutoSize = true;
            labelSetupAxesTimeMax.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelSetupAxesTimeMax.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelSetupAxesTimeMax.Location = new System.Drawing.Point(21, 67);
            labelSetupAxesTimeMax.Name = "labelSetupAxesTimeMax";
            labelSetupAxesTimeMax.Size = new System.Drawing.Size(68, 16);
            labelSetupAxesTimeMax.TabIndex = 135;
            labelSetupAxesTimeMax.Text = "Maximum:";

            //Setup Axes's Time Max DateTimePicker
            dateTimeSetupAxesTimeMax.CustomFormat = "dddd MMMM dd, yyyy  hh:mm:ss tt";
            dateTimeSetupAxesTimeMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimeSetupAxesTimeMax.Location = new System.Drawing.Point(95, 62);
            dateTimeSetupAxesTimeMax.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            dateTimeSetupAxesTimeMax.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dateTimeSetupAxesTimeMax.Name = "dateTimeSetupAxesTimeMax";
            dateTimeSetupAxesTimeMax.Size = new System.Drawing.Size(313, 23);
            dateTimeSetupAxesTimeMax.TabIndex = 4;

            //Setup Axes's Time Min Label
            labelSetupAxesTimeMin.AutoSize = true;
            labelSetupAxesTimeMin.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelSetupAxesTimeMin.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelSetupAxesTimeMin.Location = new System.Drawing.Point(21, 38);
            labelSetupAxesTimeMin.Name = "labelSetupAxesTimeMin";
            labelSetupAxesTimeMin.Size = new System.Drawing.Size(65, 16);
            labelSetupAxesTimeMin.TabIndex = 133;
            labelSetupAxesTimeMin.Text = "Minimum:";

            //Setup Axes's Time Min DateTimePicker
            dateTimeSetupAxesTimeMin.CustomFormat = "dddd MMMM dd, yyyy  hh:mm:ss tt";
            dateTimeSetupAxesTimeMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimeSetupAxesTimeMin.Location = new System.Drawing.Point(95, 33);
            dateTimeSetupAxesTimeMin.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            dateTimeSetupAxesTimeMin.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dateTimeSetupAxesTimeMin.Name = "dateTimeSetupAxesTimeMin";
            dateTimeSetupAxesTimeMin.Size = new System.Drawing.Size(313, 23);
            dateTimeSetupAxesTimeMin.TabIndex = 3;

            //Setup Axes's Cancel Label
            labelSetupAxesCancel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelSetupAxesCancel.Location = new System.Drawing.Point(126, 112);
            labelSetupAxesCancel.Name = "labelSetupAxesCancel";
            labelSetupAxesCancel.Size = new System.Drawing.Size(60, 14);
            labelSetupAxesCancel.TabIndex = 125;
            labelSetupAxesCancel.Text = "Cancel";
            labelSetupAxesCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            //Setup Axes's Cancel Button
            buttonSetupAxesCancel.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
            buttonSetupAxesCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonSetupAxesCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonSetupAxesCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            buttonSetupAxesCancel.Location = new System.Drawing.Point(126, 49);
            buttonSetupAxesCancel.Name = "buttonSetupAxesCancel";
            buttonSetupAxesCancel.Size = new System.Drawing.Size(60, 60);
            buttonSetupAxesCancel.TabIndex = 2;
            buttonSetupAxesCancel.UseVisualStyleBackColor = true;
            buttonSetupAxesCancel.Click += new System.EventHandler(this.buttonSetupAxesCancel_Click);

            //Setup Axes's Plot Label
            labelSetupAxesPlot.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelSetupAxesPlot.Location = new System.Drawing.Point(60, 112);
            labelSetupAxesPlot.Name = "labelSetupAxesPlot";
            labelSetupAxesPlot.Size = new System.Drawing.Size(60, 14);
            labelSetupAxesPlot.TabIndex = 123;
            labelSetupAxesPlot.Text = "Plot";
            labelSetupAxesPlot.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            //Setup Axes's Plot Button
            buttonSetupAxesPlot.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Plot_RedOnWhite_512x512;
            buttonSetupAxesPlot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonSetupAxesPlot.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonSetupAxesPlot.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            buttonSetupAxesPlot.Location = new System.Drawing.Point(60, 49);
            buttonSetupAxesPlot.Name = "buttonSetupAxesPlot";
            buttonSetupAxesPlot.Size = new System.Drawing.Size(60, 60);
            buttonSetupAxesPlot.TabIndex = 1;
            buttonSetupAxesPlot.UseVisualStyleBackColor = true;
            buttonSetupAxesPlot.Click += new System.EventHandler(this.buttonSetupAxesPlot_Click);

            //Setup Axes's Title Label
            labelSetupAxes.AutoSize = true;
            labelSetupAxes.Font = new System.Drawing.Font("Tahoma", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelSetupAxes.ForeColor = System.Drawing.Color.FromArgb(180, 0, 0);
            labelSetupAxes.Location = new System.Drawing.Point(56, 18);
            labelSetupAxes.Name = "labelSetupAxes";
            labelSetupAxes.Size = new System.Drawing.Size(93, 21);
            labelSetupAxes.TabIndex = 73;
            labelSetupAxes.Text = "Setup Axes";
            labelSetupAxes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // panelBluetoothLive 
            //
            this.panelBluetoothLive.Controls.Add(this.splitContainerBTLive);
            this.panelBluetoothLive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBluetoothLive.Location = new System.Drawing.Point(0, 0);
            this.panelBluetoothLive.Name = "panelBluetoothLive";
            this.panelBluetoothLive.Size = new System.Drawing.Size(811, 645);
            this.panelBluetoothLive.TabIndex = 79;
            this.panelBluetoothLive.Visible = false;

            //
            // splitContainerBTLive
            //  
            this.splitContainerBTLive.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitContainerBTLive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBTLive.Location = new System.Drawing.Point(0, 0);
            this.splitContainerBTLive.Name = "splitContainerBTLive";
            this.splitContainerBTLive.Orientation = System.Windows.Forms.Orientation.Horizontal;

            //Panel 1
            this.splitContainerBTLive.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainerBTLive.Panel1.Controls.Add(this.flowLayoutLiveMode);
            this.splitContainerBTLive.Panel1.Controls.Add(this.panelBTLiveHeader);

            //Panel 2
            this.splitContainerBTLive.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerBTLive.Panel2.Controls.Add(this.chartBTLive);
            this.splitContainerBTLive.Size = new System.Drawing.Size(811, 645);
            this.splitContainerBTLive.SplitterDistance = 288;
            this.splitContainerBTLive.TabIndex = 109;

            //FLOW LAYOUT LIVE MODE
            this.flowLayoutLiveMode.AutoScroll = true;
            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice1);
            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice2);
            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice3);
            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice4);

            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice5);
            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice6);
            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice7);
            this.flowLayoutLiveMode.Controls.Add(this.panelBTDevice8);

            this.flowLayoutLiveMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutLiveMode.Location = new System.Drawing.Point(0, 40);
            this.flowLayoutLiveMode.Name = "flowLayoutLiveMode";
            this.flowLayoutLiveMode.Size = new System.Drawing.Size(811, 248);
            this.flowLayoutLiveMode.TabIndex = 0;
            this.flowLayoutLiveMode.WrapContents = false;

            //PANEL BT DEVICE 1 
            this.panelBTDevice1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelBTDevice1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.panelBTDevice1.Controls.Add(this.labelMemBTDevice1);
            this.panelBTDevice1.Controls.Add(this.labelBattBTDevice1);
            this.panelBTDevice1.Controls.Add(this.labelClockBTDevice1);
            this.panelBTDevice1.Controls.Add(this.checkRTDBTDevice1);
            this.panelBTDevice1.Controls.Add(this.checkTempBTDevice1);
            this.panelBTDevice1.Controls.Add(this.checkPressBTDevice1);
            this.panelBTDevice1.Controls.Add(this.buttonBTDevice1);
            this.panelBTDevice1.Controls.Add(this.labelDeviceName1);
            this.panelBTDevice1.Controls.Add(this.shapeContainer1);

            this.panelBTDevice1.Location = new System.Drawing.Point(3, 3);
            this.panelBTDevice1.Name = "panelBTDevice1";

            this.panelBTDevice1.Size = new System.Drawing.Size(150, 224);
            this.panelBTDevice1.TabIndex = 1;
            this.panelBTDevice1.Visible = false;

            //
            // LABEL MEMORY BT DEVICE 1 
            //
            this.labelMemBTDevice1.AutoSize = true;
            this.labelMemBTDevice1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMemBTDevice1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelMemBTDevice1.Location = new System.Drawing.Point(100, 200);
            this.labelMemBTDevice1.Name = "labelMemBTDevice1";
            this.labelMemBTDevice1.Size = new System.Drawing.Size(29, 16);
            this.labelMemBTDevice1.TabIndex = 119;
            this.labelMemBTDevice1.Text = "N/A";
            this.labelMemBTDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemBTDevice1.Visible = false;

            //
            // LABEL BATTERY BT DEVICE         
            //
            this.labelBattBTDevice1.AutoSize = true;
            this.labelBattBTDevice1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBattBTDevice1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelBattBTDevice1.Location = new System.Drawing.Point(100, 174);
            this.labelBattBTDevice1.Name = "labelBattBTDevice1";
            this.labelBattBTDevice1.Size = new System.Drawing.Size(29, 16);
            this.labelBattBTDevice1.TabIndex = 118;
            this.labelBattBTDevice1.Text = "N/A";
            this.labelBattBTDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBattBTDevice1.Visible = false;

            //
            // LABEL DATATIME BT DEVICE 1 
            //
            this.labelClockBTDevice1.BackColor = System.Drawing.Color.White;
            this.labelClockBTDevice1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelClockBTDevice1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClockBTDevice1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelClockBTDevice1.Location = new System.Drawing.Point(0, 143);
            this.labelClockBTDevice1.Name = "labelClockBTDevice1";
            this.labelClockBTDevice1.Padding = new System.Windows.Forms.Padding(5);
            this.labelClockBTDevice1.Size = new System.Drawing.Size(148, 26);
            this.labelClockBTDevice1.TabIndex = 117;
            this.labelClockBTDevice1.Text = "Date time";
            this.labelClockBTDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelClockBTDevice1.Visible = false;

            //
            // RTD BT DEVICE 1 
            //
            this.checkRTDBTDevice1.AutoSize = true;
            this.checkRTDBTDevice1.BackColor = System.Drawing.Color.White;
            this.checkRTDBTDevice1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkRTDBTDevice1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRTDBTDevice1.Location = new System.Drawing.Point(0, 113);
            this.checkRTDBTDevice1.Name = "checkRTDBTDevice1";
            this.checkRTDBTDevice1.Padding = new System.Windows.Forms.Padding(5);
            this.checkRTDBTDevice1.Size = new System.Drawing.Size(148, 30);
            this.checkRTDBTDevice1.TabIndex = 116;
            this.checkRTDBTDevice1.Text = "RTD";
            this.checkRTDBTDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkRTDBTDevice1.UseVisualStyleBackColor = false;
            this.checkRTDBTDevice1.Visible = false;
            this.checkRTDBTDevice1.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // TEMP BT DEVICE 1 
            //
            this.checkTempBTDevice1.AutoSize = true;
            this.checkTempBTDevice1.BackColor = System.Drawing.Color.White;
            this.checkTempBTDevice1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkTempBTDevice1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkTempBTDevice1.Location = new System.Drawing.Point(0, 83);
            this.checkTempBTDevice1.Name = "checkTempBTDevice1";
            this.checkTempBTDevice1.Padding = new System.Windows.Forms.Padding(5);
            this.checkTempBTDevice1.Size = new System.Drawing.Size(148, 30);
            this.checkTempBTDevice1.TabIndex = 115;
            this.checkTempBTDevice1.Text = "Temperature";
            this.checkTempBTDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkTempBTDevice1.UseVisualStyleBackColor = false;
            this.checkTempBTDevice1.Visible = false;
            this.checkTempBTDevice1.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // PRESS BT DEVICE 1 
            //
            this.checkPressBTDevice1.AutoSize = true;
            this.checkPressBTDevice1.BackColor = System.Drawing.Color.White;
            this.checkPressBTDevice1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkPressBTDevice1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkPressBTDevice1.Location = new System.Drawing.Point(0, 51);
            this.checkPressBTDevice1.Name = "checkPressBTDevice1";
            this.checkPressBTDevice1.Padding = new System.Windows.Forms.Padding(5);
            this.checkPressBTDevice1.Size = new System.Drawing.Size(148, 32);
            this.checkPressBTDevice1.TabIndex = 114;
            this.checkPressBTDevice1.Text = "Pressure";
            this.checkPressBTDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkPressBTDevice1.UseVisualStyleBackColor = false;
            this.checkPressBTDevice1.Visible = false;
            this.checkPressBTDevice1.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            // 
            // BUTTON BT DEVICE 1 
            //
            this.buttonBTDevice1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBTDevice1.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBTDevice1.Location = new System.Drawing.Point(0, 26);
            this.buttonBTDevice1.Name = "buttonBTDevice1";
            this.buttonBTDevice1.Size = new System.Drawing.Size(148, 25);
            this.buttonBTDevice1.TabIndex = 122;
            this.buttonBTDevice1.Text = "Status";
            this.buttonBTDevice1.UseVisualStyleBackColor = true;
            this.buttonBTDevice1.Click += new System.EventHandler(this.buttonBTDeviceX_Click);

            //
            // LABEL BT DEVICE 1 
            //       
            this.labelDeviceName1.BackColor = System.Drawing.Color.White;
            this.labelDeviceName1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDeviceName1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelDeviceName1.Location = new System.Drawing.Point(0, 0);
            this.labelDeviceName1.Name = "labelDeviceName1";
            this.labelDeviceName1.Padding = new System.Windows.Forms.Padding(5);
            this.labelDeviceName1.Size = new System.Drawing.Size(148, 26);
            this.labelDeviceName1.TabIndex = 109;
            this.labelDeviceName1.Text = "Name";
            this.labelDeviceName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // Shape DEVICE 1 
            //
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice1,
            this.rectMemBackDevice1,
            this.rectBattDevice1,
            this.rectBattPosDevice1,
            this.rectBattBackDevice1});
            this.shapeContainer1.Size = new System.Drawing.Size(148, 222);
            this.shapeContainer1.TabIndex = 121;
            this.shapeContainer1.TabStop = false;

            //
            // rectMemDevice1          
            //  
            this.rectMemDevice1.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice1.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemDevice1.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice1.Location = new System.Drawing.Point(9, 203);
            this.rectMemDevice1.Name = "rectMemDevice1";
            this.rectMemDevice1.Size = new System.Drawing.Size(1, 10);
            this.rectMemDevice1.Visible = false;

            //
            // rectMemBackDevice1          
            //  
            this.rectMemBackDevice1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice1.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemBackDevice1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice1.Location = new System.Drawing.Point(6, 200);
            this.rectMemBackDevice1.Name = "rectMemBackDevice1";
            this.rectMemBackDevice1.Size = new System.Drawing.Size(86, 16);
            this.rectMemBackDevice1.Visible = false;

            //
            // rectBattDevice1          
            //  
            this.rectBattDevice1.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice1.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattDevice1.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice1.Location = new System.Drawing.Point(9, 174);
            this.rectBattDevice1.Name = "rectBattDevice1";
            this.rectBattDevice1.Size = new System.Drawing.Size(1, 18);
            this.rectBattDevice1.Visible = false;

            //
            // rectBattPosDevice1          
            //  
            this.rectBattPosDevice1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice1.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattPosDevice1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice1.Location = new System.Drawing.Point(94, 180);
            this.rectBattPosDevice1.Name = "rectBattPosDevice1";
            this.rectBattPosDevice1.Size = new System.Drawing.Size(2, 5);
            this.rectBattPosDevice1.Visible = false;

            //
            // rectBattBackDevice1          
            //  
            this.rectBattBackDevice1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattBackDevice1.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattBackDevice1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattBackDevice1.Location = new System.Drawing.Point(6, 171);
            this.rectBattBackDevice1.Name = "rectBattBackDevice1";
            this.rectBattBackDevice1.Size = new System.Drawing.Size(86, 24);
            this.rectBattBackDevice1.Visible = false;

            // 
            // panelBTDevice2 
            //
            this.panelBTDevice2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelBTDevice2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.panelBTDevice2.Controls.Add(this.labelMemBTDevice2);
            this.panelBTDevice2.Controls.Add(this.labelBattBTDevice2);
            this.panelBTDevice2.Controls.Add(this.labelClockBTDevice2);
            this.panelBTDevice2.Controls.Add(this.checkRTDBTDevice2);
            this.panelBTDevice2.Controls.Add(this.checkTempBTDevice2);
            this.panelBTDevice2.Controls.Add(this.checkPressBTDevice2);
            this.panelBTDevice2.Controls.Add(this.buttonBTDevice2);
            this.panelBTDevice2.Controls.Add(this.labelDeviceName2);
            this.panelBTDevice2.Controls.Add(this.shapeContainer2);

            this.panelBTDevice2.Location = new System.Drawing.Point(159, 3);
            this.panelBTDevice2.Name = "panelBTDevice2";

            this.panelBTDevice2.Size = new System.Drawing.Size(150, 224);
            this.panelBTDevice2.TabIndex = 2;
            this.panelBTDevice2.Visible = false;

            //
            // LABEL MEMORY BT DEVICE 2 
            //
            this.labelMemBTDevice2.AutoSize = true;
            this.labelMemBTDevice2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMemBTDevice2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelMemBTDevice2.Location = new System.Drawing.Point(100, 200);
            this.labelMemBTDevice2.Name = "labelMemBTDevice2";
            this.labelMemBTDevice2.Size = new System.Drawing.Size(29, 16);
            this.labelMemBTDevice2.TabIndex = 119;
            this.labelMemBTDevice2.Text = "N/A";
            this.labelMemBTDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemBTDevice2.Visible = false;

            //
            // LABEL BATTERY BT DEVICE         
            //
            this.labelBattBTDevice2.AutoSize = true;
            this.labelBattBTDevice2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBattBTDevice2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelBattBTDevice2.Location = new System.Drawing.Point(100, 174);
            this.labelBattBTDevice2.Name = "labelBattBTDevice2";
            this.labelBattBTDevice2.Size = new System.Drawing.Size(29, 16);
            this.labelBattBTDevice2.TabIndex = 118;
            this.labelBattBTDevice2.Text = "N/A";
            this.labelBattBTDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBattBTDevice2.Visible = false;

            //
            // LABEL DATATIME BT DEVICE 2 
            //
            this.labelClockBTDevice2.BackColor = System.Drawing.Color.White;
            this.labelClockBTDevice2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelClockBTDevice2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClockBTDevice2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelClockBTDevice2.Location = new System.Drawing.Point(0, 143);
            this.labelClockBTDevice2.Name = "labelClockBTDevice2";
            this.labelClockBTDevice2.Padding = new System.Windows.Forms.Padding(5);
            this.labelClockBTDevice2.Size = new System.Drawing.Size(148, 26);
            this.labelClockBTDevice2.TabIndex = 117;
            this.labelClockBTDevice2.Text = "Date time";
            this.labelClockBTDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelClockBTDevice2.Visible = false;

            //
            // RTD BT DEVICE 2 
            //
            this.checkRTDBTDevice2.AutoSize = true;
            this.checkRTDBTDevice2.BackColor = System.Drawing.Color.White;
            this.checkRTDBTDevice2.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkRTDBTDevice2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRTDBTDevice2.Location = new System.Drawing.Point(0, 113);
            this.checkRTDBTDevice2.Name = "checkRTDBTDevice2";
            this.checkRTDBTDevice2.Padding = new System.Windows.Forms.Padding(5);
            this.checkRTDBTDevice2.Size = new System.Drawing.Size(148, 30);
            this.checkRTDBTDevice2.TabIndex = 116;
            this.checkRTDBTDevice2.Text = "RTD";
            this.checkRTDBTDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkRTDBTDevice2.UseVisualStyleBackColor = false;
            this.checkRTDBTDevice2.Visible = false;
            this.checkRTDBTDevice2.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // TEMP BT DEVICE 2 
            //
            this.checkTempBTDevice2.AutoSize = true;
            this.checkTempBTDevice2.BackColor = System.Drawing.Color.White;
            this.checkTempBTDevice2.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkTempBTDevice2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkTempBTDevice2.Location = new System.Drawing.Point(0, 83);
            this.checkTempBTDevice2.Name = "checkTempBTDevice2";
            this.checkTempBTDevice2.Padding = new System.Windows.Forms.Padding(5);
            this.checkTempBTDevice2.Size = new System.Drawing.Size(148, 30);
            this.checkTempBTDevice2.TabIndex = 115;
            this.checkTempBTDevice2.Text = "Temperature";
            this.checkTempBTDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkTempBTDevice2.UseVisualStyleBackColor = false;
            this.checkTempBTDevice2.Visible = false;
            this.checkTempBTDevice2.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // PRESS BT DEVICE 2 
            //
            this.checkPressBTDevice2.AutoSize = true;
            this.checkPressBTDevice2.BackColor = System.Drawing.Color.White;
            this.checkPressBTDevice2.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkPressBTDevice2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkPressBTDevice2.Location = new System.Drawing.Point(0, 51);
            this.checkPressBTDevice2.Name = "checkPressBTDevice2";
            this.checkPressBTDevice2.Padding = new System.Windows.Forms.Padding(5);
            this.checkPressBTDevice2.Size = new System.Drawing.Size(148, 32);
            this.checkPressBTDevice2.TabIndex = 114;
            this.checkPressBTDevice2.Text = "Pressure";
            this.checkPressBTDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkPressBTDevice2.UseVisualStyleBackColor = false;
            this.checkPressBTDevice2.Visible = false;
            this.checkPressBTDevice2.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            // 
            // BUTTON BT DEVICE 2 
            //
            this.buttonBTDevice2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBTDevice2.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBTDevice2.Location = new System.Drawing.Point(0, 26);
            this.buttonBTDevice2.Name = "buttonBTDevice2";
            this.buttonBTDevice2.Size = new System.Drawing.Size(148, 25);
            this.buttonBTDevice2.TabIndex = 122;
            this.buttonBTDevice2.Text = "Status";
            this.buttonBTDevice2.UseVisualStyleBackColor = true;
            this.buttonBTDevice2.Click += new System.EventHandler(this.buttonBTDeviceX_Click);

            //
            // LABEL BT DEVICE 2 
            //       
            this.labelDeviceName2.BackColor = System.Drawing.Color.White;
            this.labelDeviceName2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDeviceName2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelDeviceName2.Location = new System.Drawing.Point(0, 0);
            this.labelDeviceName2.Name = "labelDeviceName2";
            this.labelDeviceName2.Padding = new System.Windows.Forms.Padding(5);
            this.labelDeviceName2.Size = new System.Drawing.Size(148, 26);
            this.labelDeviceName2.TabIndex = 109;
            this.labelDeviceName2.Text = "Name";
            this.labelDeviceName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // Shape DEVICE 2 
            //
            this.shapeContainer2.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice2,
            this.rectMemBackDevice2,
            this.rectBattDevice2,
            this.rectBattPosDevice2,
            this.rectBattBackDevice2});
            this.shapeContainer2.Size = new System.Drawing.Size(148, 222);
            this.shapeContainer2.TabIndex = 121;
            this.shapeContainer2.TabStop = false;

            //
            // rectMemDevice2          
            //  
            this.rectMemDevice2.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice2.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemDevice2.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice2.Location = new System.Drawing.Point(9, 203);
            this.rectMemDevice2.Name = "rectMemDevice2";
            this.rectMemDevice2.Size = new System.Drawing.Size(1, 10);
            this.rectMemDevice2.Visible = false;

            //
            // rectMemBackDevice2          
            //  
            this.rectMemBackDevice2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice2.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemBackDevice2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice2.Location = new System.Drawing.Point(6, 200);
            this.rectMemBackDevice2.Name = "rectMemBackDevice2";
            this.rectMemBackDevice2.Size = new System.Drawing.Size(86, 16);
            this.rectMemBackDevice2.Visible = false;

            //
            // rectBattDevice2          
            //  
            this.rectBattDevice2.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice2.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattDevice2.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice2.Location = new System.Drawing.Point(9, 174);
            this.rectBattDevice2.Name = "rectBattDevice2";
            this.rectBattDevice2.Size = new System.Drawing.Size(1, 18);
            this.rectBattDevice2.Visible = false;

            //
            // rectBattPosDevice2          
            //  
            this.rectBattPosDevice2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice2.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattPosDevice2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice2.Location = new System.Drawing.Point(94, 180);
            this.rectBattPosDevice2.Name = "rectBattPosDevice2";
            this.rectBattPosDevice2.Size = new System.Drawing.Size(2, 5);
            this.rectBattPosDevice2.Visible = false;

            //
            // rectBattBackDevice2          
            //  
            this.rectBattBackDevice2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattBackDevice2.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattBackDevice2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattBackDevice2.Location = new System.Drawing.Point(6, 171);
            this.rectBattBackDevice2.Name = "rectBattBackDevice2";
            this.rectBattBackDevice2.Size = new System.Drawing.Size(86, 24);
            this.rectBattBackDevice2.Visible = false;

            // 
            // panelBTDevice3 
            //
            this.panelBTDevice3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelBTDevice3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.panelBTDevice3.Controls.Add(this.labelMemBTDevice3);
            this.panelBTDevice3.Controls.Add(this.labelBattBTDevice3);
            this.panelBTDevice3.Controls.Add(this.labelClockBTDevice3);
            this.panelBTDevice3.Controls.Add(this.checkRTDBTDevice3);
            this.panelBTDevice3.Controls.Add(this.checkTempBTDevice3);
            this.panelBTDevice3.Controls.Add(this.checkPressBTDevice3);
            this.panelBTDevice3.Controls.Add(this.buttonBTDevice3);
            this.panelBTDevice3.Controls.Add(this.labelDeviceName3);
            this.panelBTDevice3.Controls.Add(this.shapeContainer3);

            this.panelBTDevice3.Location = new System.Drawing.Point(315, 3);
            this.panelBTDevice3.Name = "panelBTDevice3";

            this.panelBTDevice3.Size = new System.Drawing.Size(150, 224);
            this.panelBTDevice3.TabIndex = 3;
            this.panelBTDevice3.Visible = false;

            //
            // LABEL MEMORY BT DEVICE 3 
            //
            this.labelMemBTDevice3.AutoSize = true;
            this.labelMemBTDevice3.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMemBTDevice3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelMemBTDevice3.Location = new System.Drawing.Point(100, 200);
            this.labelMemBTDevice3.Name = "labelMemBTDevice3";
            this.labelMemBTDevice3.Size = new System.Drawing.Size(29, 16);
            this.labelMemBTDevice3.TabIndex = 119;
            this.labelMemBTDevice3.Text = "N/A";
            this.labelMemBTDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemBTDevice3.Visible = false;

            //
            // LABEL BATTERY BT DEVICE         
            //
            this.labelBattBTDevice3.AutoSize = true;
            this.labelBattBTDevice3.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBattBTDevice3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelBattBTDevice3.Location = new System.Drawing.Point(100, 174);
            this.labelBattBTDevice3.Name = "labelBattBTDevice3";
            this.labelBattBTDevice3.Size = new System.Drawing.Size(29, 16);
            this.labelBattBTDevice3.TabIndex = 118;
            this.labelBattBTDevice3.Text = "N/A";
            this.labelBattBTDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBattBTDevice3.Visible = false;

            //
            // LABEL DATATIME BT DEVICE 3 
            //
            this.labelClockBTDevice3.BackColor = System.Drawing.Color.White;
            this.labelClockBTDevice3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelClockBTDevice3.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClockBTDevice3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelClockBTDevice3.Location = new System.Drawing.Point(0, 143);
            this.labelClockBTDevice3.Name = "labelClockBTDevice3";
            this.labelClockBTDevice3.Padding = new System.Windows.Forms.Padding(5);
            this.labelClockBTDevice3.Size = new System.Drawing.Size(148, 26);
            this.labelClockBTDevice3.TabIndex = 117;
            this.labelClockBTDevice3.Text = "Date time";
            this.labelClockBTDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelClockBTDevice3.Visible = false;

            //
            // RTD BT DEVICE 3 
            //
            this.checkRTDBTDevice3.AutoSize = true;
            this.checkRTDBTDevice3.BackColor = System.Drawing.Color.White;
            this.checkRTDBTDevice3.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkRTDBTDevice3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRTDBTDevice3.Location = new System.Drawing.Point(0, 113);
            this.checkRTDBTDevice3.Name = "checkRTDBTDevice3";
            this.checkRTDBTDevice3.Padding = new System.Windows.Forms.Padding(5);
            this.checkRTDBTDevice3.Size = new System.Drawing.Size(148, 30);
            this.checkRTDBTDevice3.TabIndex = 116;
            this.checkRTDBTDevice3.Text = "RTD";
            this.checkRTDBTDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkRTDBTDevice3.UseVisualStyleBackColor = false;
            this.checkRTDBTDevice3.Visible = false;
            this.checkRTDBTDevice3.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // TEMP BT DEVICE 3 
            //
            this.checkTempBTDevice3.AutoSize = true;
            this.checkTempBTDevice3.BackColor = System.Drawing.Color.White;
            this.checkTempBTDevice3.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkTempBTDevice3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkTempBTDevice3.Location = new System.Drawing.Point(0, 83);
            this.checkTempBTDevice3.Name = "checkTempBTDevice3";
            this.checkTempBTDevice3.Padding = new System.Windows.Forms.Padding(5);
            this.checkTempBTDevice3.Size = new System.Drawing.Size(148, 30);
            this.checkTempBTDevice3.TabIndex = 115;
            this.checkTempBTDevice3.Text = "Temperature";
            this.checkTempBTDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkTempBTDevice3.UseVisualStyleBackColor = false;
            this.checkTempBTDevice3.Visible = false;
            this.checkTempBTDevice3.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // PRESS BT DEVICE 3 
            //
            this.checkPressBTDevice3.AutoSize = true;
            this.checkPressBTDevice3.BackColor = System.Drawing.Color.White;
            this.checkPressBTDevice3.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkPressBTDevice3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkPressBTDevice3.Location = new System.Drawing.Point(0, 51);
            this.checkPressBTDevice3.Name = "checkPressBTDevice3";
            this.checkPressBTDevice3.Padding = new System.Windows.Forms.Padding(5);
            this.checkPressBTDevice3.Size = new System.Drawing.Size(148, 32);
            this.checkPressBTDevice3.TabIndex = 114;
            this.checkPressBTDevice3.Text = "Pressure";
            this.checkPressBTDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkPressBTDevice3.UseVisualStyleBackColor = false;
            this.checkPressBTDevice3.Visible = false;
            this.checkPressBTDevice3.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            // 
            // BUTTON BT DEVICE 3 
            //
            this.buttonBTDevice3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBTDevice3.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBTDevice3.Location = new System.Drawing.Point(0, 26);
            this.buttonBTDevice3.Name = "buttonBTDevice3";
            this.buttonBTDevice3.Size = new System.Drawing.Size(148, 25);
            this.buttonBTDevice3.TabIndex = 122;
            this.buttonBTDevice3.Text = "Status";
            this.buttonBTDevice3.UseVisualStyleBackColor = true;
            this.buttonBTDevice3.Click += new System.EventHandler(this.buttonBTDeviceX_Click);

            //
            // LABEL BT DEVICE 3 
            //       
            this.labelDeviceName3.BackColor = System.Drawing.Color.White;
            this.labelDeviceName3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDeviceName3.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelDeviceName3.Location = new System.Drawing.Point(0, 0);
            this.labelDeviceName3.Name = "labelDeviceName3";
            this.labelDeviceName3.Padding = new System.Windows.Forms.Padding(5);
            this.labelDeviceName3.Size = new System.Drawing.Size(148, 26);
            this.labelDeviceName3.TabIndex = 109;
            this.labelDeviceName3.Text = "Name";
            this.labelDeviceName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // Shape DEVICE 3 
            //
            this.shapeContainer3.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer3.Name = "shapeContainer3";
            this.shapeContainer3.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice3,
            this.rectMemBackDevice3,
            this.rectBattDevice3,
            this.rectBattPosDevice3,
            this.rectBattBackDevice3});
            this.shapeContainer3.Size = new System.Drawing.Size(148, 222);
            this.shapeContainer3.TabIndex = 121;
            this.shapeContainer3.TabStop = false;

            //
            // rectMemDevice3          
            //  
            this.rectMemDevice3.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice3.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemDevice3.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice3.Location = new System.Drawing.Point(9, 203);
            this.rectMemDevice3.Name = "rectMemDevice3";
            this.rectMemDevice3.Size = new System.Drawing.Size(1, 10);
            this.rectMemDevice3.Visible = false;

            //
            // rectMemBackDevice3          
            //  
            this.rectMemBackDevice3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice3.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemBackDevice3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice3.Location = new System.Drawing.Point(6, 200);
            this.rectMemBackDevice3.Name = "rectMemBackDevice3";
            this.rectMemBackDevice3.Size = new System.Drawing.Size(86, 16);
            this.rectMemBackDevice3.Visible = false;

            //
            // rectBattDevice3          
            //  
            this.rectBattDevice3.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice3.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattDevice3.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice3.Location = new System.Drawing.Point(9, 174);
            this.rectBattDevice3.Name = "rectBattDevice3";
            this.rectBattDevice3.Size = new System.Drawing.Size(1, 18);
            this.rectBattDevice3.Visible = false;

            //
            // rectBattPosDevice3          
            //  
            this.rectBattPosDevice3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice3.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattPosDevice3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice3.Location = new System.Drawing.Point(94, 180);
            this.rectBattPosDevice3.Name = "rectBattPosDevice3";
            this.rectBattPosDevice3.Size = new System.Drawing.Size(2, 5);
            this.rectBattPosDevice3.Visible = false;

            //
            // rectBattBackDevice3          
            //  
            this.rectBattBackDevice3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattBackDevice3.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattBackDevice3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattBackDevice3.Location = new System.Drawing.Point(6, 171);
            this.rectBattBackDevice3.Name = "rectBattBackDevice3";
            this.rectBattBackDevice3.Size = new System.Drawing.Size(86, 24);
            this.rectBattBackDevice3.Visible = false;

            // 
            // panelBTDevice4 
            //
            this.panelBTDevice4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelBTDevice4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.panelBTDevice4.Controls.Add(this.labelMemBTDevice4);
            this.panelBTDevice4.Controls.Add(this.labelBattBTDevice4);
            this.panelBTDevice4.Controls.Add(this.labelClockBTDevice4);
            this.panelBTDevice4.Controls.Add(this.checkRTDBTDevice4);
            this.panelBTDevice4.Controls.Add(this.checkTempBTDevice4);
            this.panelBTDevice4.Controls.Add(this.checkPressBTDevice4);
            this.panelBTDevice4.Controls.Add(this.buttonBTDevice4);
            this.panelBTDevice4.Controls.Add(this.labelDeviceName4);
            this.panelBTDevice4.Controls.Add(this.shapeContainer4);

            this.panelBTDevice4.Location = new System.Drawing.Point(471, 3);
            this.panelBTDevice4.Name = "panelBTDevice4";

            this.panelBTDevice4.Size = new System.Drawing.Size(150, 224);
            this.panelBTDevice4.TabIndex = 4;
            this.panelBTDevice4.Visible = false;

            //
            // LABEL MEMORY BT DEVICE 4 
            //
            this.labelMemBTDevice4.AutoSize = true;
            this.labelMemBTDevice4.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMemBTDevice4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelMemBTDevice4.Location = new System.Drawing.Point(100, 200);
            this.labelMemBTDevice4.Name = "labelMemBTDevice4";
            this.labelMemBTDevice4.Size = new System.Drawing.Size(29, 16);
            this.labelMemBTDevice4.TabIndex = 119;
            this.labelMemBTDevice4.Text = "N/A";
            this.labelMemBTDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemBTDevice4.Visible = false;

            //
            // LABEL BATTERY BT DEVICE         
            //
            this.labelBattBTDevice4.AutoSize = true;
            this.labelBattBTDevice4.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBattBTDevice4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelBattBTDevice4.Location = new System.Drawing.Point(100, 174);
            this.labelBattBTDevice4.Name = "labelBattBTDevice4";
            this.labelBattBTDevice4.Size = new System.Drawing.Size(29, 16);
            this.labelBattBTDevice4.TabIndex = 118;
            this.labelBattBTDevice4.Text = "N/A";
            this.labelBattBTDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBattBTDevice4.Visible = false;

            //
            // LABEL DATATIME BT DEVICE 4 
            //
            this.labelClockBTDevice4.BackColor = System.Drawing.Color.White;
            this.labelClockBTDevice4.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelClockBTDevice4.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClockBTDevice4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelClockBTDevice4.Location = new System.Drawing.Point(0, 143);
            this.labelClockBTDevice4.Name = "labelClockBTDevice4";
            this.labelClockBTDevice4.Padding = new System.Windows.Forms.Padding(5);
            this.labelClockBTDevice4.Size = new System.Drawing.Size(148, 26);
            this.labelClockBTDevice4.TabIndex = 117;
            this.labelClockBTDevice4.Text = "Date time";
            this.labelClockBTDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelClockBTDevice4.Visible = false;

            //
            // RTD BT DEVICE 4 
            //
            this.checkRTDBTDevice4.AutoSize = true;
            this.checkRTDBTDevice4.BackColor = System.Drawing.Color.White;
            this.checkRTDBTDevice4.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkRTDBTDevice4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRTDBTDevice4.Location = new System.Drawing.Point(0, 113);
            this.checkRTDBTDevice4.Name = "checkRTDBTDevice4";
            this.checkRTDBTDevice4.Padding = new System.Windows.Forms.Padding(5);
            this.checkRTDBTDevice4.Size = new System.Drawing.Size(148, 30);
            this.checkRTDBTDevice4.TabIndex = 116;
            this.checkRTDBTDevice4.Text = "RTD";
            this.checkRTDBTDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkRTDBTDevice4.UseVisualStyleBackColor = false;
            this.checkRTDBTDevice4.Visible = false;
            this.checkRTDBTDevice4.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // TEMP BT DEVICE 4 
            //
            this.checkTempBTDevice4.AutoSize = true;
            this.checkTempBTDevice4.BackColor = System.Drawing.Color.White;
            this.checkTempBTDevice4.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkTempBTDevice4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkTempBTDevice4.Location = new System.Drawing.Point(0, 83);
            this.checkTempBTDevice4.Name = "checkTempBTDevice4";
            this.checkTempBTDevice4.Padding = new System.Windows.Forms.Padding(5);
            this.checkTempBTDevice4.Size = new System.Drawing.Size(148, 30);
            this.checkTempBTDevice4.TabIndex = 115;
            this.checkTempBTDevice4.Text = "Temperature";
            this.checkTempBTDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkTempBTDevice4.UseVisualStyleBackColor = false;
            this.checkTempBTDevice4.Visible = false;
            this.checkTempBTDevice4.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            //
            // PRESS BT DEVICE 4 
            //
            this.checkPressBTDevice4.AutoSize = true;
            this.checkPressBTDevice4.BackColor = System.Drawing.Color.White;
            this.checkPressBTDevice4.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkPressBTDevice4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkPressBTDevice4.Location = new System.Drawing.Point(0, 51);
            this.checkPressBTDevice4.Name = "checkPressBTDevice4";
            this.checkPressBTDevice4.Padding = new System.Windows.Forms.Padding(5);
            this.checkPressBTDevice4.Size = new System.Drawing.Size(148, 32);
            this.checkPressBTDevice4.TabIndex = 114;
            this.checkPressBTDevice4.Text = "Pressure";
            this.checkPressBTDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkPressBTDevice4.UseVisualStyleBackColor = false;
            this.checkPressBTDevice4.Visible = false;
            this.checkPressBTDevice4.CheckedChanged += new System.EventHandler(this.checkBTDeviceX_CheckedChanged);

            // 
            // BUTTON BT DEVICE 4 
            //
            this.buttonBTDevice4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBTDevice4.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBTDevice4.Location = new System.Drawing.Point(0, 26);
            this.buttonBTDevice4.Name = "buttonBTDevice4";
            this.buttonBTDevice4.Size = new System.Drawing.Size(148, 25);
            this.buttonBTDevice4.TabIndex = 122;
            this.buttonBTDevice4.Text = "Status";
            this.buttonBTDevice4.UseVisualStyleBackColor = true;
            this.buttonBTDevice4.Click += new System.EventHandler(this.buttonBTDeviceX_Click);

            //
            // LABEL BT DEVICE 4 
            //       
            this.labelDeviceName4.BackColor = System.Drawing.Color.White;
            this.labelDeviceName4.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDeviceName4.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelDeviceName4.Location = new System.Drawing.Point(0, 0);
            this.labelDeviceName4.Name = "labelDeviceName4";
            this.labelDeviceName4.Padding = new System.Windows.Forms.Padding(5);
            this.labelDeviceName4.Size = new System.Drawing.Size(148, 26);
            this.labelDeviceName4.TabIndex = 109;
            this.labelDeviceName4.Text = "Name";
            this.labelDeviceName4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // Shape DEVICE 4 
            //
            this.shapeContainer4.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer4.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer4.Name = "shapeContainer4";
            this.shapeContainer4.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectMemDevice4,
            this.rectMemBackDevice4,
            this.rectBattDevice4,
            this.rectBattPosDevice4,
            this.rectBattBackDevice4});
            this.shapeContainer4.Size = new System.Drawing.Size(148, 222);
            this.shapeContainer4.TabIndex = 121;
            this.shapeContainer4.TabStop = false;

            //
            // rectMemDevice4          
            //  
            this.rectMemDevice4.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice4.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemDevice4.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectMemDevice4.Location = new System.Drawing.Point(9, 203);
            this.rectMemDevice4.Name = "rectMemDevice4";
            this.rectMemDevice4.Size = new System.Drawing.Size(1, 10);
            this.rectMemDevice4.Visible = false;

            //
            // rectMemBackDevice4          
            //  
            this.rectMemBackDevice4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice4.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectMemBackDevice4.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectMemBackDevice4.Location = new System.Drawing.Point(6, 200);
            this.rectMemBackDevice4.Name = "rectMemBackDevice4";
            this.rectMemBackDevice4.Size = new System.Drawing.Size(86, 16);
            this.rectMemBackDevice4.Visible = false;

            //
            // rectBattDevice4          
            //  
            this.rectBattDevice4.BackColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice4.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattDevice4.BorderColor = System.Drawing.Color.FromArgb(200, 200, 167);
            this.rectBattDevice4.Location = new System.Drawing.Point(9, 174);
            this.rectBattDevice4.Name = "rectBattDevice4";
            this.rectBattDevice4.Size = new System.Drawing.Size(1, 18);
            this.rectBattDevice4.Visible = false;

            //
            // rectBattPosDevice4          
            //  
            this.rectBattPosDevice4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice4.BackStyle = Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque;
            this.rectBattPosDevice4.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rectBattPosDevice4.Location = new System.Drawing.Point(94, 180);
        }
        #endregion
        #endregion
    }
}
