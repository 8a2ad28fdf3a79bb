using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using System.Deployment.Application;
using System.Media;
using AxAcroPDFLib;
using System.Diagnostics;
using System.Security;
using System.Data.SqlClient;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Sockets;
using InTheHand.Net;
using System.Drawing.Drawing2D;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

using Microsoft.VisualBasic.CompilerServices;
 
namespace Dashboard_Professional
{
	public partial class PlotDialog : System.Windows.Forms.Form
	{
		
		#region "InitializeComponent"
		/// <summary>
		/// Series order is SeriesEmpty (transparent), then P/T pairs per gauge, then disabled
		/// R1–R8; temperature and R lines plot on the secondary Y axis.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotDialog));
			System.Windows.Forms.DataVisualization.Charting.Series Series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series24 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series25 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series26 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series27 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series28 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series29 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series30 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series31 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series32 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series33 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series34 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series35 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series36 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series37 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series38 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series39 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series40 = new System.Windows.Forms.DataVisualization.Charting.Series();
			
			// chartBTLive
			chartBTLive.Series.Add(Series4);
			chartBTLive.Series.Add(Series17);
			chartBTLive.Series.Add(Series18);
			chartBTLive.Series.Add(Series19);
			chartBTLive.Series.Add(Series20);
			chartBTLive.Series.Add(Series21);
			chartBTLive.Series.Add(Series22);
			chartBTLive.Series.Add(Series23);
			chartBTLive.Series.Add(Series24);
			chartBTLive.Series.Add(Series25);
			chartBTLive.Series.Add(Series26);
			chartBTLive.Series.Add(Series27);
			chartBTLive.Series.Add(Series28);
			chartBTLive.Series.Add(Series29);
			chartBTLive.Series.Add(Series30);
			chartBTLive.Series.Add(Series31);
			chartBTLive.Series.Add(Series32);
			chartBTLive.Series.Add(Series33);
			chartBTLive.Series.Add(Series34);
			chartBTLive.Series.Add(Series35);
			chartBTLive.Series.Add(Series36);
			chartBTLive.Series.Add(Series37);
			chartBTLive.Series.Add(Series38);
			chartBTLive.Series.Add(Series39);
			chartBTLive.Series.Add(Series40);
			chartBTLive.Size = new System.Drawing.Size(811, 353);
			chartBTLive.TabIndex = 0;
			chartBTLive.Text = "chartBTLive";
			chartBTLive.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chartBTLive_PrePaint);
			chartBTLive.Customize += new System.EventHandler(this.chartBTLive_Customize);
			//
			// Series4
			//
			Series4.ChartArea = "ChartArea1";
			Series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series4.Color = Color.Transparent;
			Series4.Name = "SeriesEmpty";
			//
			// Series17
			//
			Series17.ChartArea = "ChartArea1";
			Series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series17.Color = Color.RoyalBlue;
			Series17.MarkerSize = 7;
			Series17.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series17.Name = "SeriesP1";
			//
			// Series18
			//
			Series18.ChartArea = "ChartArea1";
			Series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series18.Color = Color.Red;
			Series18.MarkerSize = 7;
			Series18.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series18.Name = "SeriesT1";
			Series18.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series19
			//
			Series19.ChartArea = "ChartArea1";
			Series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series19.Color = Color.Green;
			Series19.MarkerSize = 7;
			Series19.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series19.Name = "SeriesP2";
			//
			// Series20
			//
			Series20.ChartArea = "ChartArea1";
			Series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series20.Color = Color.Orange;
			Series20.MarkerSize = 7;
			Series20.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series20.Name = "SeriesT2";
			Series20.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series21
			//
			Series21.ChartArea = "ChartArea1";
			Series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series21.Color = Color.BlueViolet;
			Series21.MarkerSize = 7;
			Series21.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series21.Name = "SeriesP3";
			//
			// Series22
			//
			Series22.ChartArea = "ChartArea1";
			Series22.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series22.Color = Color.SaddleBrown;
			Series22.MarkerSize = 7;
			Series22.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series22.Name = "SeriesT3";
			Series22.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series23
			//
			Series23.ChartArea = "ChartArea1";
			Series23.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series23.Color = Color.Maroon;
			Series23.MarkerSize = 7;
			Series23.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series23.Name = "SeriesP4";
			//
			// Series24
			//
			Series24.ChartArea = "ChartArea1";
			Series24.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series24.Color = Color.FromArgb(255, 192, 128);
			Series24.MarkerSize = 7;
			Series24.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series24.Name = "SeriesT4";
			Series24.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series25
			//
			Series25.ChartArea = "ChartArea1";
			Series25.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series25.Color = Color.Olive;
			Series25.MarkerSize = 7;
			Series25.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series25.Name = "SeriesP5";
			//
			// Series26
			//
			Series26.ChartArea = "ChartArea1";
			Series26.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series26.Color = Color.Teal;
			Series26.MarkerSize = 7;
			Series26.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series26.Name = "SeriesT5";
			Series26.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series27
			//
			Series27.ChartArea = "ChartArea1";
			Series27.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series27.Color = Color.Navy;
			Series27.MarkerSize = 7;
			Series27.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series27.Name = "SeriesP6";
			//
			// Series28
			//
			Series28.ChartArea = "ChartArea1";
			Series28.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series28.Color = Color.Purple;
			Series28.MarkerSize = 7;
			Series28.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series28.Name = "SeriesT6";
			Series28.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series29
			//
			Series29.ChartArea = "ChartArea1";
			Series29.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series29.Color = Color.Gray;
			Series29.MarkerSize = 7;
			Series29.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series29.Name = "SeriesP7";
			//
			// Series30
			//
			Series30.ChartArea = "ChartArea1";
			Series30.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series30.Color = Color.DarkKhaki;
			Series30.MarkerSize = 7;
			Series30.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series30.Name = "SeriesT7";
			Series30.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series31
			//
			Series31.ChartArea = "ChartArea1";
			Series31.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series31.Color = Color.Aqua;
			Series31.MarkerSize = 7;
			Series31.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
			Series31.Name = "SeriesP8";
			//
			// Series32
			//
			Series32.ChartArea = "ChartArea1";
			Series32.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series32.Color = Color.SpringGreen;
			Series32.MarkerSize = 7;
			Series32.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
			Series32.Name = "SeriesT8";
			Series32.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series33
			//
			Series33.ChartArea = "ChartArea1";
			Series33.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series33.Color = Color.FromArgb(64, 0, 0);
			Series33.Enabled = false;
			Series33.MarkerSize = 7;
			Series33.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series33.Name = "SeriesR1";
			Series33.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series34
			//
			Series34.ChartArea = "ChartArea1";
			Series34.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series34.Color = Color.FromArgb(128, 64, 64);
			Series34.Enabled = false;
			Series34.MarkerSize = 7;
			Series34.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series34.Name = "SeriesR2";
			Series34.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series35
			//
			Series35.ChartArea = "ChartArea1";
			Series35.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series35.Color = Color.FromArgb(64, 64, 0);
			Series35.Enabled = false;
			Series35.MarkerSize = 7;
			Series35.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series35.Name = "SeriesR3";
			Series35.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series36
			//
			Series36.ChartArea = "ChartArea1";
			Series36.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series36.Color = Color.FromArgb(0, 64, 0);
			Series36.Enabled = false;
			Series36.MarkerSize = 7;
			Series36.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series36.Name = "SeriesR4";
			Series36.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series37
			//
			Series37.ChartArea = "ChartArea1";
			Series37.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series37.Color = Color.FromArgb(0, 64, 64);
			Series37.Enabled = false;
			Series37.MarkerSize = 7;
			Series37.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series37.Name = "SeriesR5";
			Series37.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series38
			//
			Series38.ChartArea = "ChartArea1";
			Series38.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series38.Color = Color.FromArgb(0, 0, 64);
			Series38.Enabled = false;
			Series38.MarkerSize = 7;
			Series38.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series38.Name = "SeriesR6";
			Series38.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series39
			//
			Series39.ChartArea = "ChartArea1";
			Series39.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series39.Color = Color.FromArgb(64, 0, 64);
			Series39.Enabled = false;
			Series39.MarkerSize = 7;
			Series39.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series39.Name = "SeriesR7";
			Series39.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// Series40
			//
			Series40.ChartArea = "ChartArea1";
			Series40.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			Series40.Color = Color.Black;
			Series40.Enabled = false;
			Series40.MarkerSize = 7;
			Series40.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
			Series40.Name = "SeriesR8";
			Series40.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
			//
			// openPDF
			//
			openPDF.Filter = "PDF File(s)|*.pdf";
			//
			// savePDF
			//
			savePDF.Filter = "PDF File|*.pdf";
			//
			// btLiveTimer
			//
			this.btLiveTimer.Tick += new System.EventHandler(this.btLiveTimer_Tick);
			//
			// PlotDialog
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = Color.White;
			this.ClientSize = new System.Drawing.Size(811, 645);
			this.Controls.Add(this.panelPlotDialog);
			this.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.ForeColor = Color.FromArgb(64, 64, 64);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PlotDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dashboard Professional - PlotDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlotDialog_FormClosing);
			this.Load += new System.EventHandler(this.PlotDialog_Load);
			this.Resize += new System.EventHandler(this.PlotDialog_Resize);
			panelAddJob.ResumeLayout(false);
			panelAddJob.PerformLayout();
			panelPlotDialog.ResumeLayout(false);
			panelSetupPSG.ResumeLayout(false);
			panelSetupPSG.PerformLayout();
			panelDisplay.ResumeLayout(false);
			panelDisplay.PerformLayout();
			panelDisp.ResumeLayout(false);
			panelDisp.PerformLayout();
			panelBluetooth.ResumeLayout(false);
			panelBluetooth.PerformLayout();
			panelBTMomOn.ResumeLayout(false);
			panelBTMomOn.PerformLayout();
			panelGPS.ResumeLayout(false);
			panelGPS.PerformLayout();
			panelCellular.ResumeLayout(false);
			panelCellular.PerformLayout();
			panelPrintDialog.ResumeLayout(false);
			panelPrintDialog.PerformLayout();
			panelEventsDialog.ResumeLayout(false);
			panelEventsDialog.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(dataGridViewEvents)).EndInit();
			panelPrintReport.ResumeLayout(false);
			panelPrintReport.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(dataGridViewPDF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(axAcroPDF)).EndInit();
			panelDepth.ResumeLayout(false);
			panelDepth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(dataGridViewDepth)).EndInit();
			panelCustomMsgBox.ResumeLayout(false);
			panelCustomMsgBox.PerformLayout();
			panelCustomMsgBoxButtons.ResumeLayout(false);
			panelSetupAxes.ResumeLayout(false);
			panelSetupAxes.PerformLayout();
			groupBoxSetupAxesTemp.ResumeLayout(false);
			groupBoxSetupAxesTemp.PerformLayout();
			groupBoxSetupAxesPress.ResumeLayout(false);
			groupBoxSetupAxesPress.PerformLayout();
			groupBoxSetupAxesTime.ResumeLayout(false);
			groupBoxSetupAxesTime.PerformLayout();
			panelBluetoothLive.ResumeLayout(false);
			splitContainerBTLive.Panel1.ResumeLayout(false);
			splitContainerBTLive.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(splitContainerBTLive)).EndInit();
			splitContainerBTLive.ResumeLayout(false);
			flowLayoutLiveMode.ResumeLayout(false);
			panelBTDevice1.ResumeLayout(false);
			panelBTDevice1.PerformLayout();
			panelBTDevice2.ResumeLayout(false);
			panelBTDevice2.PerformLayout();
			panelBTDevice3.ResumeLayout(false);
			panelBTDevice3.PerformLayout();
			panelBTDevice4.ResumeLayout(false);
			panelBTDevice4.PerformLayout();
			panelBTDevice5.ResumeLayout(false);
			panelBTDevice5.PerformLayout();
			panelBTDevice6.ResumeLayout(false);
			panelBTDevice6.PerformLayout();
			panelBTDevice7.ResumeLayout(false);
			panelBTDevice7.PerformLayout();
			panelBTDevice8.ResumeLayout(false);
			panelBTDevice8.PerformLayout();
			panelBTLiveHeader.ResumeLayout(false);
			panelBTLiveHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(chartBTLive)).EndInit();
			this.ResumeLayout(false);
		}
 		#endregion
		
	}
}
