// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class PlotDialog
    {
        /// <summary>
        /// Designer-style control references; each is null until the dialog's initialization code
        /// assigns it.
        /// </summary>
        private System.Windows.Forms.Panel panelSetupAxes;
        private System.Windows.Forms.Label labelSetupAxes;
        private System.Windows.Forms.Button buttonSetupAxesPlot;
        private System.Windows.Forms.Label labelSetupAxesCancel;
        private System.Windows.Forms.Label labelSetupAxesPlot;
        private System.Windows.Forms.Button buttonSetupAxesCancel;
        /// <summary>
        /// The minimum and maximum pickers bound the time range. The interval is a TextBox, so its
        /// value is a string that any reader must parse.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimeSetupAxesTimeMin;
        private System.Windows.Forms.DateTimePicker dateTimeSetupAxesTimeMax;
        private System.Windows.Forms.Label labelSetupAxesTimeMin;
        private System.Windows.Forms.Label labelSetupAxesTimeMax;
        private System.Windows.Forms.Label labelSetupAxesTimeInterval;
        private System.Windows.Forms.TextBox textSetupAxesTimeInterval;
    }
}
