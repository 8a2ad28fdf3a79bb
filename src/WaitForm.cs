using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    /// <summary>
    /// Called on the wait form's thread (through Invoke) to end its ShowDialog.
    /// </summary>
    public delegate void UpdateAbort();

    public partial class WaitForm : Form
    {
        #region FORM CODE
        
        /// <summary>
        /// Passed to Invoke by a worker to close the form on its own thread.
        /// </summary>
        public readonly MethodInvoker closeDelegate;

        /// <summary>
        /// The second argument of WaitForm(string, int): 0 is an endless marquee; a positive value is
        /// the expected length in seconds, counted off on the progress bar, and the wait can be
        /// cancelled (the caller then aborts its worker).
        /// </summary>
        public enum DialogType { DIALOG_VALUE_FULLMARQUEE = 0 }

        public WaitForm()
        {
            InitializeComponent();
            closeDelegate = new MethodInvoker(Close);
        }

        public WaitForm(string text, int value) : this()
        {
            DisplayLabel(text);
            if (value > 0)
            {
                progressBar.Style = ProgressBarStyle.Blocks;
                progressBar.Maximum = value;
                timerProgress.Start();
                ClientSize = new Size(ClientSize.Width, 115);
                buttonCancel.Visible = true;
            }
        }

        public WaitForm(string caption, string text) : this(text, 0)
        {
            Text = caption;
        }

        public void update_text(string text)
        {
            DisplayLabel(text);
        }

        public void abort()
        {
            Close();
        }

        public void StartBTModeRoutine() { throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins"); }
        public void StartBTModeRoutineMulti() { throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins"); }
        public void StartBTConnectRoutine() { throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins"); }
        public void StartBTConnectRoutineMulti() { throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins"); }
        public void StartBTDisconnectRoutine() { throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins"); }
        public void StartBTStopScanRoutine() { throw new NotImplementedException("Bluetooth panel jobs: dongle, scan, connect, Bluetooth gauge, live view — against stand-ins"); }

        public void print() { throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print"); }
        public void diff() { throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print"); }
        public void grad() { throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print"); }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            if (progressBar.Value < progressBar.Maximum) progressBar.Value++;
        }

        /// <summary>
        /// Set the text before centering, because the position uses the label's current width.
        /// </summary>
        public void DisplayLabel(string text)
        {
            this.label1.Text = text;
            this.label1.Location = new Point((int)((this.ClientSize.Width - label1.Size.Width) / 2.0f), this.label1.Location.Y);
        }

        #endregion
    }
}
