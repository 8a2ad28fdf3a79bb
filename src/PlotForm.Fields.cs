using System;
using System.Collections.Generic;
namespace Dashboard_Professional
{
    partial class PlotForm
    {
        private System.Windows.Forms.TabControl tabPlotControl;
        private System.Windows.Forms.SplitContainer splitLinearPage;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartLinear;
        private System.Windows.Forms.TabControl tabControlDGV;
        private System.Windows.Forms.TabPage tabPageGradient;
        private System.Windows.Forms.ToolStripMenuItem elapsedTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridPressureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridTempToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
        private System.Windows.Forms.Panel panelMainButtons;
        private System.Windows.Forms.SplitContainer splitDGV;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDifference;
        private System.Windows.Forms.DataGridView dataGridViewDifference;
        private System.Windows.Forms.Panel panelReportingButtons;
        private System.Windows.Forms.DataGridView dataGridViewEvents;
        private System.Windows.Forms.SplitContainer splitPressureGradPage;
        private System.Windows.Forms.Label labelGPSData;
        private System.Windows.Forms.Button buttonGPSData;
        private System.Windows.Forms.DataGridView dataGridEvents;
        private System.Windows.Forms.CheckBox checkShowEvents;
        private System.Windows.Forms.SplitContainer splitContainerGradient;
        private System.Windows.Forms.Label labelAddDepthLog;
        private System.Windows.Forms.Button buttonAddDepthLog;

        public List<System.Windows.Forms.DataGridView> dgv = new List<System.Windows.Forms.DataGridView>();
        public bool zoom_out_flag;
        public List<zoom_var> zoom_x = new List<zoom_var>();
        public List<zoom_var> zoom_y = new List<zoom_var>();
        public List<zoom_var> zoom_y2 = new List<zoom_var>();
        public bool zoom2_out_flag;
        public List<zoom_var> zoom2_x = new List<zoom_var>();
        public List<zoom_var> zoom2_y = new List<zoom_var>();
        public List<zoom_var> zoom2_y2 = new List<zoom_var>();
        public List<diff_table> diff_tbl = new List<diff_table>();
        public List<depth_table> depth_data = new List<depth_table>();
        public List<string> gradientResults = new List<string>();
        public bool printMode;        // set if printing individual plots
        public string repuid;         // linear plot repuid
        public string basicRepuid;    // basic gradient repuid
        public long timeShift;        // store clock time shifts
        public long timeStretch;      // store elapsed time stretch factors
        public long timeSelect;       // time fix reference time
        public double chartLinearMinX; // earliest plotted time, 0 = unset
        double curMinPress;           // calibration min. pressure of the selected tab
        long depthTimeSelect, depthTimeShift, depthTimeStretch, depthTimeStretchSelect; // depth log alignment, 0 = not chosen
        bool depthShiftFirst;         // depth log shifted before stretched
        double mpp_tvd, mpp_press;    // mid-perforation depth (TVD) and pressure
        string plind = "", slind = "";  // primary/secondary liquid type, "" = none
        double grGas, grLiq, plgr, slgr, llvt; // gradients and liquid level (TVD)
        double grad_min_press;        // min. pressure of the gradient events
        WaitForm wt;                  // wait form closed by the plot/pdf workers
        System.Data.SQLite.SQLiteConnection m_dbConnection;
        System.Data.SQLite.SQLiteCommand mycommand;
        private bool gradientChanged = false;  // used to indicate whether gradient depth has been changed

        int gpsSatCount = 0;
        int gpsSatMaxLvl = 0;
        double gpsLatitude = 0.0;
        double gpsLongitude = 0.0;
        double gpsAltitude = 0.0;
        DateTime gpsTime = new DateTime();
        DateTime gpsUTC = new DateTime();

        bool editAnnotDone = false;
        int editAnnotMode = 0;

        // ************************************************************************************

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
    }
}
