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
            // The handle exists before the worker starts, so a worker that ends before ShowDialog still finds
            // InvokeRequired and posts its Close.
            CreateHandle();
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

        /// <summary>
        /// The pause step this form names, "&lt;device&gt; -&gt; Exiting pause mode...", "... Stopping live
        /// mode..." or "... Entering pause mode...", on that BT900 slot: leave USB mode, stop the live
        /// stream (btStackStopLiveMode), or enter USB mode and read configuration, setup and jobs.
        /// </summary>
        public void StartBTModeRoutine()
        {
            string text = label1.Text;
            for (int h = 0; h < 8; h++)
                if (BluetoothClassic.btDevices[h].available && text.StartsWith(BluetoothClassic.btDevices[h].deviceName + " -> "))
                {
                    BluetoothClassic.btDevices[h].busy = true;
                    if (text.EndsWith("Exiting pause mode..."))
                        BluetoothClassic.btStackUSBEnable(false, h + 1);
                    else if (text.EndsWith("Stopping live mode..."))
                        BluetoothClassic.btStackStopLiveMode(h + 1);
                    else
                        BluetoothClassic.btStackUSBMode(h + 1);
                    while (BluetoothClassic.btDevices[h].busy && BluetoothClassic.btDevices[h].available)
                        text = BTThreadIO.showStatus(this, text, BluetoothClassic.btStatusString);
                    break;
                }
            BTThreadIO.closeWait(this);
        }

        /// <summary>
        /// StartBTModeRoutine for the radio's devices (BluetoothService).
        /// </summary>
        public void StartBTModeRoutineMulti()
        {
            string text = label1.Text;
            foreach (BluetoothService.BtDevice device in BluetoothService.btDevices)
                if (device.available && text.StartsWith(device.deviceName + " -> "))
                {
                    device.service.busy = true;
                    if (text.EndsWith("Exiting pause mode..."))
                        device.service.btStackUSBEnable(false);
                    else if (text.EndsWith("Stopping live mode..."))
                        device.service.btStackStopLiveMode();
                    else
                        device.service.btStackUSBMode();
                    while (device.service.busy && device.service.getState() == BluetoothService.STATE_CONNECTED)
                        text = BTThreadIO.showStatus(this, text, BluetoothService.btStatusString);
                    break;
                }
            BTThreadIO.closeWait(this);
        }

        /// <summary>
        /// The handshake with the BT900 slot this form names ("&lt;device&gt; -&gt; Initializing..."):
        /// clock, gauge type, then the controller text (G-CON), the live stream (PSG) or, for the
        /// paused PSG, its configuration. busy is still set when the gauge stopped answering.
        /// </summary>
        public void StartBTConnectRoutine()
        {
            string text = label1.Text;
            for (int h = 0; h < 8; h++)
                if (BluetoothClassic.btDevices[h].available && text.StartsWith(BluetoothClassic.btDevices[h].deviceName + " -> "))
                {
                    BluetoothClassic.btDevices[h].busy = true;
                    BluetoothClassic.btStackInitialize(h + 1);
                    while (BluetoothClassic.btDevices[h].busy && BluetoothClassic.btDevices[h].available)
                        text = BTThreadIO.showStatus(this, text, BluetoothClassic.btStatusString);
                    break;
                }
            BTThreadIO.closeWait(this);
        }

        /// <summary>
        /// StartBTConnectRoutine for the radio's devices (BluetoothService).
        /// </summary>
        public void StartBTConnectRoutineMulti()
        {
            string text = label1.Text;
            foreach (BluetoothService.BtDevice device in BluetoothService.btDevices)
                if (device.available && text.StartsWith(device.deviceName + " -> "))
                {
                    device.service.busy = true;
                    device.service.btStackInitialize();
                    while (device.service.busy && device.service.getState() == BluetoothService.STATE_CONNECTED)
                        text = BTThreadIO.showStatus(this, text, BluetoothService.btStatusString);
                    break;
                }
            BTThreadIO.closeWait(this);
        }

        /// <summary>
        /// Drops every connected device: the BT900's SPP links, or the radio's links.
        /// </summary>
        public void StartBTDisconnectRoutine()
        {
            if (MainForm.btDongleState == 2)
            {
                for (int h = 0; h < 8; h++)
                    if (BluetoothClassic.btDevices[h].available && (BluetoothClassic.classicDisConnect(h + 1) ?? "").Contains("--- Spp Disconnect: handle="))
                        BluetoothClassic.btDevices[h].available = false;
            }
            else
                foreach (BluetoothService.BtDevice device in BluetoothService.btDevices)
                    device.service.disconnect();
            BTThreadIO.closeWait(this);
        }

        /// <summary>
        /// btScan is cleared: waits for the scan pass under way to end.
        /// </summary>
        public void StartBTStopScanRoutine()
        {
            while (MainForm.btScanning)
                System.Threading.Thread.Sleep(10);
            BTThreadIO.closeWait(this);
        }

        /// <summary>
        /// Workers of the chart window's "Drawing ... plot" waits (linear, difference, gradient):
        /// give the resized chart a second to repaint, then close this form.
        /// </summary>
        public void print()
        {
            System.Threading.Thread.Sleep(1000);
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Close()));
                BeginInvoke(new Action(() => Dispose()));
            }
        }

        public void diff()
        {
            System.Threading.Thread.Sleep(1000);
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Close()));
                BeginInvoke(new Action(() => Dispose()));
            }
        }

        public void grad()
        {
            System.Threading.Thread.Sleep(1000);
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Close()));
                BeginInvoke(new Action(() => Dispose()));
            }
        }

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
