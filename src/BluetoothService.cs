/*
 * Runs one Bluetooth serial-port link to a gauge and the request/reply protocol spoken over it.
 * connect starts a background worker that opens the socket, then hands reading to a second worker
 * that collects fixed 515-byte packets, while the first worker writes any buffer that write has
 * queued. Each packet comes back through a ProgressChanged callback to btStackProcessData, which
 * reads the command byte and 16-bit length and, guided by protocolState and the con_flag, hw_flag
 * and psg_flag flags, sends the next request; an operation such as reading configuration,
 * diagnostics, setup and the file list therefore runs as a chain of exchanges. The public btStack
 * methods start these chains, callers wait on busy, which the chain clears when it ends, and link
 * state changes are raised through BluetoothStateChanged with mRetry bounding reconnect attempts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;
using System.IO;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;

namespace Dashboard_Professional
{
    /// <summary>
    /// Each instance serves one gauge. mHandle identifies it in BluetoothStateChanged events and is
    /// compared with MainForm.btPausedHandle to decide whether this gauge should enter pause mode.
    /// </summary>
    public class BluetoothService
    {
        public static List<BtDevice> btDevices = null;
        
        // Protocol Packet Types
        const byte RESEND_DATA = 0x80;
        /// <summary>
        /// Requests built by btStackSendData use the GET_ codes and START_WELLHEAD, and
        /// btStackProcessData switches on the SET_ codes the gauge sends back. RESEND_DATA asks for
        /// the previous packet again. Several codes, together with STOP_LIVE, also serve as
        /// protocolState values that choose the action taken on SET_USB_CONNECT.
        /// </summary>
        const byte GET_USB_CONNECT = 0x81;
        const byte SET_USB_CONNECT = 0x82;
        const byte GET_USB_DISCONNECT = 0x83;
        const byte SET_USB_DISCONNECT = 0x84;
        const byte GET_FILE_LIST = 0x87;
        const byte SET_FILE_LIST = 0x88;
        const byte GET_DATA = 0x89;
        const byte SET_DATA = 0x8A;
        const byte GET_CONFIG = 0x8B;
        const byte SET_CONFIG = 0x8C;
        const byte GET_WELLHEAD = 0x8D;
        const byte SET_WELLHEAD = 0x8E;
        const byte START_WELLHEAD = 0x8F;
        const byte GET_TIME = 0x90;
        const byte SET_TIME = 0x91;
        const byte GET_MEM_SIZE = 0x92;
        const byte SET_MEM_SIZE = 0x93;
        const byte GET_DELETE = 0x94;
        const byte SET_DELETE = 0x95;
        const byte GET_DELETEALL = 0x96;
        const byte GET_CONTROLLER = 0x98;
        const byte SET_CONTROLLER = 0x99;
        const byte GET_FILE_LISTX = 0x9A;
        const byte SET_FILE_LISTX = 0x9B;
        const byte SET_SAMPLE = 0x9C;
        const byte GET_SETUP = 0x9D;
        const byte SET_SETUP = 0x9E;
        // Private Protocol Packet Types
        const byte STOP_LIVE = 0x45;
        const byte DOWNLOAD_DATA = 0xF0;
        const byte SAVE_DATA = 0xF1;

        /// <summary>
        /// Standard Serial Port Profile service UUID, so the connection is an RFCOMM byte stream.
        /// </summary>
        Guid SPP_UUID = new Guid("00001101-0000-1000-8000-00805F9B34FB");
        /// <summary>
        /// mConnectThread opens the socket and then services outgoing writes, and mConnectedThread
        /// blocks on reads. Both are cancelled and replaced on every connect.
        /// </summary>
        BackgroundWorker mConnectThread = null;
        BackgroundWorker mConnectedThread = null;

        /// <summary>
        /// One-slot outbox: write stores the buffer and raises writeFlag, and the connect worker
        /// polls the flag every millisecond, writes writeBytes to the stream and lowers the flag.
        /// </summary>
        bool writeFlag = false;
        byte[] writeBytes = null;
        /// <summary>
        /// Holds the action to run when the gauge acknowledges pause mode with SET_USB_CONNECT:
        /// GET_CONFIG, SET_CONFIG, GET_DATA, GET_DELETE, GET_DELETEALL or STOP_LIVE. 0 means no
        /// such action.
        /// </summary>
        int protocolState = 0;
        /// <summary>
        /// Last packet built by btStackSendData, sent again whenever the gauge replies RESEND_DATA.
        /// </summary>
        byte[] prevTxBuff = new byte[MAX_PKT_SIZE];

        /// <summary>
        /// Callers raise busy before starting a chain, and btStackProcessData lowers it when the
        /// chain reaches its final reply.
        /// </summary>
        public bool busy = false;
        /// <summary>
        /// Select what a SET_DATA reply carries: configuration, diagnostics or setup text. They are
        /// checked in that order, and when none is set, the data is job file content.
        /// </summary>
        bool con_flag = false;
        bool hw_flag = false;
        bool psg_flag = false;
        /// <summary>
        /// Byte offset reached in the current transfer. Each follow-up GET_DATA request sends it
        /// back as decimal digits.
        /// </summary>
        int cur_job_ptr = 0;
        /// <summary>
        /// Job sizes as text, kept at the same indexes as job_names.
        /// </summary>
        List<String> job_sizes = null;

        /// <summary>
        /// Device kind reported in the first data byte of SET_WELLHEAD and compared with the
        /// STATUS_ constants. It stays -1 until that reply arrives.
        /// </summary>
        public int deviceStatus = -1;
        public int pendingAction = 0;
        /// <summary>
        /// Controller text from SET_CONTROLLER. Characters 248 to 258 choose between the two
        /// file-list requests.
        /// </summary>
        public string setup_dat = "";
        /// <summary>
        /// Four reply bytes read as a big-endian count, e.g. 00 01 00 00 gives 65536.
        /// </summary>
        public float mem_used = 0;

        /// <summary>
        /// One live reading decoded from a SET_SAMPLE packet.
        /// </summary>
        public class LiveSample
        {
            public bool available;
            public DateTime dateTime;
            public double pressure;
            public double temperature;
            public double rtdTemperature;
            public double battLevel;
            public double memLevel;
            public bool acqGPSdata;
            public bool gpsFound;
            public double gpsLatitude;
            public double gpsLongitude;
            public bool rtdAvailable;
        }

        /// <summary>
        /// A single shared instance that each SET_SAMPLE overwrites. available is set only after
        /// every other field has been written.
        /// </summary>
        public LiveSample liveData = new LiveSample();
        /// <summary>
        /// Configuration text gathered from the gauge in 512-byte chunks up to 2048 characters. The
        /// same indexes are written back when saving.
        /// </summary>
        public string cur_con = "";
        /// <summary>
        /// Replaced, not appended, by each diagnostics chunk. psg_setup, by contrast, accumulates
        /// across chunks.
        /// </summary>
        public string hw_diag = "";
        public string psg_setup = "";

        /// <summary>
        /// Cleared on SET_USB_DISCONNECT. busy is cleared on that reply whether or not this flag
        /// was set.
        /// </summary>
        public bool resetBattery = false;
        /// <summary>
        /// Rebuilt as new lists just before each file-list request, then filled from the reply
        /// entries.
        /// </summary>
        public List<GaugeJob> gaugeJobs = null;
        /// <summary>
        /// Index into job_names of the job to download or delete. It must be set before
        /// btStackDownload or btStackDelete.
        /// </summary>
        public int cur_job_pos = 0;
        public List<string> job_names = null;
        /// <summary>
        /// Destination that SET_DATA appends job bytes to, one packet's data at a time.
        /// </summary>
        public String fileName = "";

        /// <summary>
        /// Static, so it is shared by every connection and shows whichever one reported progress
        /// last.
        /// </summary>
        public static string btStatusString = "";

        #region Bluetooth Service

        /// <summary>
        /// One file-list entry: the name and the size text as they appear in a "name size" entry of
        /// the reply.
        /// </summary>
        public class GaugeJob
        {
            public string jName;
            public string jSize;

            public GaugeJob(string namej, string sizej)
            {
                jName = namej;
                jSize = sizej;
            }

            public String getName()
            {
                return jName;
            }

            public void setName(string namej)
            {
                jName = namej;
            }
        }

        public class BtDevice
        {
            public bool available;
            public int rssi;
            public string deviceName;
            public BluetoothDeviceInfo device;
            public BluetoothService service;
        }

        // Constants that indicate the current connection state
        public const int STATUS_GCON = 0;
        /// <summary>
        /// Values of deviceStatus for a gauge in live mode and in paused mode.
        /// </summary>
        public const int STATUS_PSG_LIVE = 3;
        public const int STATUS_PSG_PAUSED = 4;
        public const int STATE_NONE = 0;       // we're doing nothing
        public const int STATE_CONNECTING = 1; // now initiating an outgoing connection
        public const int STATE_CONNECTED = 2;  // now connected to a remote device
        /// <summary>
        /// A 3-byte header (command plus 16-bit length) and 512 data bytes. Every packet, in either
        /// direction, is exactly this size.
        /// </summary>
        public const int MAX_PKT_SIZE = 515;
        const int BT_MAX_RETRY = 5;

        private int mState;
        private int mRetry;
        private int mHandle;
        private BluetoothDeviceInfo mDeviceInfo;

        /// <summary>
        /// handle is returned in every BluetoothStateChanged event so listeners can tell gauges
        /// apart.
        /// </summary>
        public BluetoothService(BluetoothDeviceInfo deviceInfo, int handle)
        {
            mState = STATE_NONE;
            mRetry = 0;
            mHandle = handle;
            mDeviceInfo = deviceInfo;
        }

        public event EventHandler<BluetoothEventArgs> BluetoothStateChanged;

        /// <summary>
        /// Every state change, including repeated ones, raises BluetoothStateChanged.
        /// </summary>
        private void setState(int state)
        {
            mState = state;
            OnBluetoothStateChanged();
        }

        public void resetRetry()
        {
            mRetry = 0;
        }

        public int getState()
        {
            return mState;
        }

        public int getRetry()
        {
            return mRetry;
        }

        /// <summary>
        /// The event is raised only when a device is attached. It carries the handle and the new
        /// state.
        /// </summary>
        protected virtual void OnBluetoothStateChanged()
        {
            if (mDeviceInfo != null)
            {
                BluetoothStateChanged(this,
                    new BluetoothEventArgs()
                    {
                        handle = mHandle,
                        state = mState
                    });
            }
        }

        /// <summary>
        /// Cancels any running workers, builds a new connect worker and starts it in
        /// STATE_CONNECTING. failedConnection is shared by the lambdas below, and
        /// RunWorkerCompleted reads it to decide whether connectionFailed runs.
        /// </summary>
        public void connect()
        {
            bool failedConnection = false;
            if (mConnectedThread != null)
                if (mConnectedThread.IsBusy) mConnectedThread.CancelAsync();
            if (mState == STATE_CONNECTING)
                if (mConnectThread != null)
                    if (mConnectThread.IsBusy) mConnectThread.CancelAsync();
            mConnectThread = new BackgroundWorker();
            mConnectThread.WorkerReportsProgress = true;
            mConnectThread.WorkerSupportsCancellation = true;
            mConnectThread.DoWork += new DoWorkEventHandler((o, e) =>
                {                    
                    // A new client is created on each attempt. A throw from Connect, or from
                    // anything later in this body, reports progress 1.
                    BluetoothClient client = new BluetoothClient();
                    Stream stream = null;
                    failedConnection = false;
                    try
                    {
                        client.Connect(mDeviceInfo.DeviceAddress, SPP_UUID);
                        if (client.Connected)
                        {
                            byte[] rx_buff = new byte[MAX_PKT_SIZE];
                            int rx_buff_size = 0;
                            if (mConnectedThread != null)
                                if (mConnectedThread.IsBusy) mConnectedThread.CancelAsync();
                            stream = client.GetStream();
                            // Reads block until a byte arrives or the stream ends, so the read
                            // loop has no timeout.
                            stream.ReadTimeout = System.Threading.Timeout.Infinite; 
                            mConnectedThread = new BackgroundWorker();
                            mConnectedThread.WorkerReportsProgress = true;
                            mConnectedThread.WorkerSupportsCancellation = true;
                            mConnectedThread.DoWork += new DoWorkEventHandler((o1, e1) =>
                                {
                                    try
                                    {
                                        // Runs only while the state is STATE_CONNECTED, which is
                                        // why the reader is started after the connect worker has
                                        // seen that state.
                                        while (mState == STATE_CONNECTED && !((BackgroundWorker)o1).CancellationPending)
                                        {
                                            rx_buff_size = 0;
                                            // There is no framing beyond the byte count: exactly
                                            // 515 bytes make one packet. End of stream (-1)
                                            // throws, and the catch reports progress 1, which
                                            // leads to connectionLost.
                                            do
                                            {
                                                int rb = stream.ReadByte();
                                                if (rb < 0) throw new IOException();
                                                rx_buff[rx_buff_size] = (byte)rb;
                                                rx_buff_size++;
                                            } while (rx_buff_size < MAX_PKT_SIZE);
                                            if (rx_buff_size == MAX_PKT_SIZE)
                                            {
                                                // rx_buff is reused for the next packet, so the
                                                // handler is given its own copy.
                                                mConnectedThread.ReportProgress(0, (byte[])rx_buff.Clone());
                                            }
                                        }
                                    }
                                    catch { mConnectedThread.ReportProgress(1); }
                                    try { client.Close(); }
                                    catch { }
                                });
                            // Progress 0 carries a received packet to btStackProcessData, and
                            // progress 1 means the read failed.
                            mConnectedThread.ProgressChanged += new ProgressChangedEventHandler((o1, e1) =>
                            {
                                try
                                {
                                    switch (e1.ProgressPercentage)
                                    {
                                        case 0:
                                            btStackProcessData((byte[])e1.UserState);
                                            break;
                                        case 1:
                                            connectionLost();
                                            break;                                    
                                    }
                                }
                                catch { }
                            });
                            // A successful link sets the retry count back to 0.
                            mRetry = 0;
                            // Progress 0 makes the handler call setState(STATE_CONNECTED). The
                            // loop below spins until the state leaves STATE_CONNECTING.
                            mConnectThread.ReportProgress((int)0);                            
                            while (mState == STATE_CONNECTING && !((BackgroundWorker)o).CancellationPending) ;
                            // Started only once the state is STATE_CONNECTED; if it were started
                            // earlier, its loop condition would fail at once and the reader would
                            // exit.
                            mConnectedThread.RunWorkerAsync();        
                            // Polls writeFlag every millisecond and sends the queued buffer until
                            // the state changes or the worker is cancelled.
                            while (mState == STATE_CONNECTED && !((BackgroundWorker)o).CancellationPending)
                            {
                                if (writeFlag)
                                {
                                    stream.Write(writeBytes, 0, writeBytes.Length);
                                    writeFlag = false;
                                }
                                System.Threading.Thread.Sleep(1);
                            }   
                            try { client.Close(); }
                            catch { }                            
                        }
                    }
                    catch { mConnectThread.ReportProgress((int)1); }
                });
            // Report 0 marks the link connected, and report 1 only records the failure;
            // connectionFailed runs later, once the worker completes.
            mConnectThread.ProgressChanged += new ProgressChangedEventHandler((o, e) =>
                {
                    try
                    {
                        switch (e.ProgressPercentage)
                        {
                            case 0:
                                setState(STATE_CONNECTED);
                                break;
                            case 1:
                                failedConnection = true;
                                break;
                        }
                    }
                    catch { }
                });
            mConnectThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler((o, e) =>
                {
                    if (failedConnection) connectionFailed();                        
                });
            // Each attempt counts toward BT_MAX_RETRY. connectionFailed reconnects only while
            // mRetry is between 1 and BT_MAX_RETRY-1. The state is set before the worker starts,
            // which waits while it is STATE_CONNECTING.
            mRetry++;
            setState(STATE_CONNECTING);
            mConnectThread.RunWorkerAsync();
        }

        /// <summary>
        /// Setting mRetry to BT_MAX_RETRY makes the retry test in connectionFailed and
        /// connectionLost fail, so a failure that arrives after this call does not reconnect.
        /// </summary>
        public void disconnect()
        {
            mRetry = BT_MAX_RETRY;
            if (mConnectedThread != null)
                if (mConnectedThread.IsBusy) mConnectedThread.CancelAsync();
            if (mConnectThread != null)
                if (mConnectThread.IsBusy) mConnectThread.CancelAsync();
            setState(STATE_NONE);            
        }

        #endregion

        #region Connected thread

        /// <summary>
        /// Drops the packet when not connected. Otherwise it only queues the packet, and the
        /// connect worker does the actual stream write.
        /// </summary>
        void write(byte[] outData)
        {
            try
            {
                if (mState != STATE_CONNECTED) return;
                writeBytes = outData;
                writeFlag = true;
            }
            catch { }
        }

        /// <summary>
        /// Trace: the first connect makes mRetry 1, and each failed attempt reconnects and adds
        /// one. After the fifth failed attempt mRetry is 5, so disconnect runs and the state
        /// becomes STATE_NONE.
        /// </summary>
        private void connectionFailed()
        {
            if ((mRetry > 0) && (mRetry < BT_MAX_RETRY))
                connect();
            else
                if (getState() != STATE_NONE) disconnect();
        }

        /// <summary>
        /// A successful link resets mRetry to 0, so after a drop the test fails and the service
        /// disconnects instead of reconnecting.
        /// </summary>
        private void connectionLost()
        {
            if ((mRetry > 0) && (mRetry < BT_MAX_RETRY))
                connect();
            else
                if (getState() != STATE_NONE) disconnect();
        }

        #endregion

        #region Bluetooth Stack Protocol Handler

        // MESSAGE HEADERS
        void btStackSendData(byte cmd, byte[] data, int count)
        {
            // Packet layout: the command byte, the count as big-endian bytes, then count data
            // bytes, zero-filled up to 515. For a count of 512 the header is cmd, 0x02, 0x00. A
            // count over 512 overruns tx_buff, and the catch then leaves nothing sent.
            try
            {
                int ptr = -1;
                byte[] tx_buff = new byte[MAX_PKT_SIZE];
                tx_buff[++ptr] = cmd;
                tx_buff[++ptr] = (byte)(count / 0x100);
                tx_buff[++ptr] = (byte)(count % 0x100);
                if (data != null)
                    for (int i = 0; i < count; i++)
                        tx_buff[++ptr] = data[i];
                // Saved before queuing, so a RESEND_DATA reply repeats exactly this packet.
                prevTxBuff = tx_buff;
                write(tx_buff);
            }
            catch { }
        }

        /// <summary>
        /// Splits an incoming packet into its command byte, its 16-bit length and at most 512 data
        /// bytes, then runs the next step of whichever chain is in progress. Any exception ends the
        /// step silently, leaving busy unchanged.
        /// </summary>
        void btStackProcessData(byte[] rxBuff)
        {
            try
            {
                byte[] data = new byte[512];
                // Big-endian length: bytes 0x01 and 0x2C give 300. It can exceed 512, since
                // file-list replies use larger values as markers, so dlen caps how many bytes are
                // copied.
                int datalen = (rxBuff[1] << 8) | rxBuff[2], dlen;
                if (datalen > 512) dlen = 512;
                else dlen = datalen;
                for (int i = 0; i < dlen; i++) data[i] = rxBuff[3 + i];
                switch (rxBuff[0])
                {
                    case RESEND_DATA:
                        btStatusString = mDeviceInfo.DeviceName + " -> Resending data...";
                        write(prevTxBuff);
                        break;
                    // Reply to btStackInitialize. It goes on to ask what kind of gauge this is.
                    case SET_TIME:
                        btStatusString = mDeviceInfo.DeviceName + " -> Getting device type...";
                        btStackSendData(GET_WELLHEAD, null, 0);
                        break;
                    // The first data byte gives the device kind, and that decides how
                    // identification continues.
                    case SET_WELLHEAD:
                        deviceStatus = data[0];
                        switch (deviceStatus)
                        {
                            case STATUS_GCON:
                                btStatusString = mDeviceInfo.DeviceName + " -> Acquiring G-CON...";
                                btStackSendData(GET_CONTROLLER, null, 0);
                                break;                            
                            case STATUS_PSG_LIVE:
                                // When this gauge is the one held paused, nothing is sent; any
                                // other live gauge is told to START_WELLHEAD.
                                if (mHandle == MainForm.btPausedHandle)
                                    busy = false;
                                else
                                {
                                    protocolState = 0;
                                    btStackSendData(START_WELLHEAD, null, 0);
                                    busy = false;
                                }
                                break;
                            case STATUS_PSG_PAUSED:
                                // The paused gauge enters pause mode with protocolState
                                // GET_CONFIG, so its acknowledgement starts the configuration read
                                // chain.
                                if (mHandle == MainForm.btPausedHandle)
                                {
                                    btStatusString = mDeviceInfo.DeviceName + " -> Entering pause mode...";
                                    protocolState = GET_CONFIG;
                                    btStackUSBEnable(true);
                                }
                                else
                                    busy = false;
                                break;
                            default:
                                busy = false;
                                break;
                        }
                        break;
                    case SET_CONTROLLER:
                        // Stores the controller text and ends G-CON identification.
                        setup_dat = Encoding.UTF8.GetString(data, 0, dlen);
                        busy = false;
                        break;
                    // Date and time fields are BCD; for example, byte 0x24 gives 2*10+4 = 24, and
                    // the year has 2000 added. An invalid date throws before any field is
                    // assigned, so the previous liveData is kept.
                    case SET_SAMPLE:
                        int prd = ((data[3] >> 4) * 10) + (data[3] & 0xF);
                        int prm = ((data[4] >> 4) * 10) + (data[4] & 0xF);
                        int pry = ((data[5] >> 4) * 10) + (data[5] & 0xF) + 2000;
                        int prh = ((data[6] >> 4) * 10) + (data[6] & 0xF);
                        int prmi = ((data[7] >> 4) * 10) + (data[7] & 0xF);
                        int prs = ((data[8] >> 4) * 10) + (data[8] & 0xF);
                        liveData.dateTime = new DateTime(pry, prm, prd, prh, prmi, prs);
                        // Four-byte floats at fixed offsets, read in the machine's byte order by
                        // BitConverter. Battery and memory values are divided by 100.
                        liveData.pressure = BitConverter.ToSingle(data, 9);                        
                        liveData.temperature = BitConverter.ToSingle(data, 13);
                        liveData.battLevel = BitConverter.ToSingle(data, 21) / 100.0;
                        liveData.memLevel = BitConverter.ToSingle(data, 25) / 100.0;
                        liveData.acqGPSdata = data[29].Equals(1);
                        liveData.gpsFound = data[30].Equals(1);
                        liveData.gpsLatitude = BitConverter.ToSingle(data, 31);
                        liveData.gpsLongitude = BitConverter.ToSingle(data, 35);
                        liveData.rtdAvailable = data[39].Equals(1);
                        // When the gauge reports an RTD, rtdTemperature holds its reading from
                        // offset 17; otherwise it is 0.
                        if (liveData.rtdAvailable) 
                            liveData.rtdTemperature = BitConverter.ToSingle(data, 17);
                        else
                            liveData.rtdTemperature = 0.0f;
                        liveData.available = true;
                        break;
                     // The gauge has confirmed pause mode, and protocolState picks the request
                     // that follows.
                     case SET_USB_CONNECT:
                        switch (protocolState)
                        {
                            // Requests the configuration file from offset 0. It empties cur_con
                            // and sets con_flag so the SET_DATA replies are appended to it.
                            case GET_CONFIG:
                                int s = 0;
                                data[s++] = 0x43;
                                data[s++] = 0x4F;
                                data[s++] = 0x4E;
                                data[s++] = 0x46;
                                data[s++] = 0x49;
                                data[s++] = 0x47;
                                data[s++] = 0x2E;
                                data[s++] = 0x44;
                                data[s++] = 0x41;
                                data[s++] = 0x54;
                                data[s++] = 0x20;
                                data[s++] = 0x30;
                                cur_job_ptr = 0;
                                cur_con = "";
                                con_flag = true;
                                btStackSendData(GET_DATA, data, s);
                                break;
                            // Sends characters 0 to 511 of cur_con. The remaining three chunks are
                            // sent on the SET_CONFIG replies. If cur_con is shorter than 512
                            // characters, the indexing throws and nothing is sent.
                            case SET_CONFIG:
                                btStatusString = mDeviceInfo.DeviceName + " -> Saving Configuration...";
                                for (int i = 0; i < 512; i++) data[i] = (byte)cur_con[i];
                                btStackSendData(GET_CONFIG, data, 512);
                                break;
                            // Starts a job download. The request is the job name, a separator byte
                            // and the starting offset, and it resets cur_job_ptr.
                            case GET_DATA:
                                btStatusString = mDeviceInfo.DeviceName + " -> " + job_names[cur_job_pos] + " @ 0% ...";
                                    int sy = -1;
                                    for (int i = 0; i < job_names[cur_job_pos].Count(); i++)
                                        data[++sy] = (byte)job_names[cur_job_pos][i];
                                    data[++sy] = 0x20;
                                    data[++sy] = 0x30;
                                    cur_job_ptr = 0;
                                    btStackSendData(GET_DATA, data, sy+1);
                                break;
                            // Asks the gauge to delete the selected job. The request is the name
                            // followed by the separator byte.
                            case GET_DELETE:
                                btStatusString = mDeviceInfo.DeviceName + " -> Deleting " + job_names[cur_job_pos] + "...";
                                int sz = -1;
                                for (int i = 0; i < job_names[cur_job_pos].Count(); i++)
                                    data[++sz] = (byte)job_names[cur_job_pos][i];
                                data[++sz] = 0x20;
                                btStackSendData(GET_DELETE, data, sz + 1);
                                break;
                            case GET_DELETEALL:
                                btStatusString = mDeviceInfo.DeviceName + " -> Deleting all job(s)...";
                                btStackSendData(GET_DELETEALL, null, 0);
                                break;
                            // Marks a live gauge as paused and immediately asks it to leave USB
                            // mode, which ends the chain on SET_USB_DISCONNECT.
                            case STOP_LIVE:                                
                                if (deviceStatus == STATUS_PSG_LIVE)
                                    deviceStatus = STATUS_PSG_PAUSED;
                                btStatusString = mDeviceInfo.DeviceName + " -> Stopping live mode...";
                                btStackSendData(GET_USB_DISCONNECT, null, 0);
                                break;
                            case SET_DATA:
                             break;
                            case SET_DELETE:
                             break;
                        }
                        break;
                     // The usual end of a chain that went through pause mode: busy is cleared
                     // here.
                     case SET_USB_DISCONNECT:
                         if (resetBattery)
                         {
                             resetBattery = false;
                             busy = false;
                         } 
                         else busy = false;
                        break;
                    // The reply holds comma-separated "name size" entries. Only names ending in
                    // .KC3 (any case) with a positive size are kept, and malformed entries are
                    // skipped by the catch. For "A.KC3 100,B.TXT 5" only A.KC3 is kept. A length
                    // of 8 or less adds nothing.
                    case SET_FILE_LIST:
                        if (datalen > 8)
                        {
                            List<String> jbs = new List<string>();
                            jbs.AddRange(Encoding.UTF8.GetString(data, 0, dlen).Split(','));
                            for (int i = 0; i < jbs.Count; i++)
                            {
                                try
                                {
                                    if ((jbs[i].Split(' ')[0].EndsWith(".KC3", StringComparison.CurrentCultureIgnoreCase)) && (int.Parse(jbs[i].Split(' ')[1]) > 0))
                                        gaugeJobs.Add(new GaugeJob(jbs[i].Split(' ')[0], jbs[i].Split(' ')[1]));
                                }
                                catch { }
                            }
                            // Sorted by name before copying, so job_names and job_sizes share that
                            // order and their indexes line up.
                            gaugeJobs = gaugeJobs.OrderBy(x => x.jName).ToList();
                            for (int i = 0; i < gaugeJobs.Count; i++)
                            {
                                job_names.Add(gaugeJobs[i].jName);
                                job_sizes.Add(gaugeJobs[i].jSize);
                            }
                            btStackUSBEnable(false);
                        }
                        else btStackUSBEnable(false);
                        break;
                    // Paged form of the file list. Every page's entries are collected, and a
                    // length of 0xFFFF or of 8 or less goes straight to the finishing branch.
                    case SET_FILE_LISTX:
                        if ((datalen > 8) && (datalen != 0xFFFF))
                        {
                            List<String> jbs = new List<string>();
                            jbs.AddRange(Encoding.UTF8.GetString(data, 0, dlen).Split(','));
                            for (int i = 0; i < jbs.Count; i++)
                            {
                                try
                                {                                    
                                    if ((jbs[i].Split(' ')[0].EndsWith(".KC3", StringComparison.CurrentCultureIgnoreCase)) && (int.Parse(jbs[i].Split(' ')[1]) > 0))
                                        gaugeJobs.Add(new GaugeJob(jbs[i].Split(' ')[0], jbs[i].Split(' ')[1]));
                                }
                                catch { }
                            }
                            // A length above 512 means another page follows, so the request is
                            // sent again.
                            if (datalen > 512)
                                btStackSendData(GET_FILE_LISTX, null, job_names.Count);
                            else
                            {
                                // On the last page, everything collected is sorted, copied into
                                // job_names and job_sizes, and busy is cleared. Only a G-CON
                                // leaves USB mode.
                                gaugeJobs = gaugeJobs.OrderBy(x => x.jName).ToList();
                                for (int i = 0; i < gaugeJobs.Count; i++)
                                {
                                    job_names.Add(gaugeJobs[i].jName);
                                    job_sizes.Add(gaugeJobs[i].jSize);
                                }
                                if (deviceStatus == STATUS_GCON) btStackUSBEnable(false);   
                                busy = false;
                            }
                        }
                        else
                        {
                            gaugeJobs = gaugeJobs.OrderBy(x => x.jName).ToList();
                            for (int i = 0; i < gaugeJobs.Count; i++)
                            {
                                job_names.Add(gaugeJobs[i].jName);
                                job_sizes.Add(gaugeJobs[i].jSize);
                            }
                            if (deviceStatus == STATUS_GCON) btStackUSBEnable(false);
                            busy = false;
                        }
                        break;
                    // The reply length counts the chunks the gauge has taken. After 1, 2 or 3
                    // chunks, the code sends characters 512, 1024 or 1536 onward, each 512 long;
                    // after 4 (2048 characters) the save is complete.
                    case SET_CONFIG:
                        switch (datalen)
                        {
                            case 1:
                                for (int i = 0; i < 512; i++) data[i] = (byte)cur_con[i + 512];
                                btStackSendData(GET_CONFIG, data, 512);
                                break;
                            case 2:
                                for (int i = 0; i < 512; i++) data[i] = (byte)cur_con[i + 1024];
                                btStackSendData(GET_CONFIG, data, 512);
                                break;
                            case 3:
                                for (int i = 0; i < 512; i++) data[i] = (byte)cur_con[i + 1536];
                                btStackSendData(GET_CONFIG, data, 512);
                                break;
                            case 4:
                                if (deviceStatus == STATUS_GCON) btStackUSBEnable(false);
                                busy = false;
                                break;
                        }
                        break;
                    // A length of 1 means the first 512 setup bytes were accepted. The rest of
                    // psg_setup is then sent: 877-512 = 365 bytes, or 326 when MainForm.isPSGv327
                    // holds. The packet still claims 512 bytes, and the tail stays zero.
                    case SET_SETUP:
                        if (datalen == 1)
                        {
                            int len;
                            if (MainForm.isPSGv327()) len = 838; else len = 877;
                            for (int i = 0; i < (len-512); i++) data[i] = (byte)psg_setup[i + 512];
                            btStackSendData(GET_SETUP, data, 512);
                        }
                        else
                        {
                            busy = false;
                        }
                        break;
                    // Stores memory use, then requests the diagnostics file from offset 0 with
                    // hw_flag set, continuing the chain after the configuration read.
                    case SET_MEM_SIZE:
                        mem_used = (0x1000000 * data[0] + 0x10000 * data[1] + 0x100 * data[2] + data[3]);
                        protocolState = 0;
                        int p = 0;
                        data[p++] = 0x48;
                        data[p++] = 0x57;
                        data[p++] = 0x5F;
                        data[p++] = 0x44;
                        data[p++] = 0x49;
                        data[p++] = 0x41;
                        data[p++] = 0x47;
                        data[p++] = 0x2E;
                        data[p++] = 0x54;
                        data[p++] = 0x58;
                        data[p++] = 0x54;
                        data[p++] = 0x20;
                        data[p++] = 0x30;
                        cur_job_ptr = 0;
                        hw_diag = "";
                        hw_flag = true;
                        btStackSendData(GET_DATA, data, p);
                        break;
                    // dt is the total expected size: 2048 for configuration, 512 for diagnostics,
                    // 838 or 877 for setup, or the job's listed size. If the size text does not
                    // parse, dt stays 0, and the job ends after the first chunk.
                    case SET_DATA:
                        int dt=0;
                        if (con_flag)
                            dt = 2048;
                        else if (hw_flag)
                            dt = 512;
                        else if (psg_flag)
                        {
                            // Characters 82 to 92 of the configuration text choose between the two
                            // setup lengths.
                            if (MainForm.isPSGv327(cur_con.Substring(82, 11)))
                                dt = 838;
                            else dt = 877;
                        }
                        else
                        {
                            try { dt = int.Parse(job_sizes[cur_job_pos]); }
                            catch { }
                        }
                        // The status text changes only on the first chunk of a transfer.
                        if (cur_job_ptr == 0)
                        {
                            if (con_flag)
                                btStatusString = mDeviceInfo.DeviceName + " -> Acquiring configuration...";
                            else if (hw_flag)
                                btStatusString = mDeviceInfo.DeviceName + " -> Acquiring diagnostics...";
                            else if (psg_flag)
                                btStatusString = mDeviceInfo.DeviceName + " -> Acquiring setup...";
                        }
                        if (con_flag)                            
                        {
                            cur_con += Encoding.UTF8.GetString(data, 0, dlen);
                        }
                        else if (hw_flag)
                        {
                            hw_diag = Encoding.UTF8.GetString(data, 0, dlen);
                        }
                        else if (psg_flag)
                        {
                            psg_setup += Encoding.UTF8.GetString(data, 0, dlen);
                        }
                        else
                        {
                            // Opens the file, seeks to its end, writes this chunk and closes it on
                            // every packet, so chunks accumulate in arrival order.
                            BinaryWriter bw = new BinaryWriter(File.OpenWrite(fileName));
                            bw.Seek((int)bw.BaseStream.Length, SeekOrigin.Begin);
                            bw.Write(data, 0, dlen);
                            bw.Close();
                            // Percent is computed before cur_job_ptr advances. For a 2048-byte
                            // job, the first chunk shows 0.00% and the second shows 512/2048 =
                            // 25.00%.
                            btStatusString = mDeviceInfo.DeviceName + " -> " + job_names[cur_job_pos] + " @ "
                                + ((cur_job_ptr * 1.0) / Convert.ToInt32(job_sizes[cur_job_pos]) * 100).ToString("0.00") + "% ...";
                        }
                        // Advances by the length the gauge reported, not by the capped dlen.
                        cur_job_ptr += datalen;
                        if (con_flag)
                        {
                            // Keeps asking for the configuration at the new offset until 2048
                            // bytes have arrived, then moves on to the memory-size request.
                            if (cur_job_ptr < 2048)
                            {                                
                                int h = -1;
                                data[++h] = 0x43;
                                data[++h] = 0x4F;
                                data[++h] = 0x4E;
                                data[++h] = 0x46;
                                data[++h] = 0x49;
                                data[++h] = 0x47;
                                data[++h] = 0x2E;
                                data[++h] = 0x44;
                                data[++h] = 0x41;
                                data[++h] = 0x54;
                                data[++h] = 0x20;
                                String nm = cur_job_ptr.ToString("0");
                                for (int y = 0; y < nm.Count(); y++)
                                    data[++h] = (byte)nm[y];
                                con_flag = true;
                                btStackSendData(GET_DATA, data, h+1);
                            }
                            else
                            {
                                con_flag = false;
                                btStackSendData(GET_MEM_SIZE, null, 0);
                            }
                        }
                        else if (hw_flag)
                        {
                            // Diagnostics arrive in one chunk. A G-CON goes straight to the file
                            // list; other gauges are asked for their setup file, and psg_flag is
                            // set only for the live and paused PSG statuses.
                            hw_flag = false;    
                            if (deviceStatus == STATUS_GCON)                            
                            {
                                gaugeJobs = new List<GaugeJob>();
                                job_names = new List<string>();
                                job_sizes = new List<string>();
                                if (setup_dat.Equals(""))
                                    btStackSendData(GET_FILE_LISTX, null, 0);
                                else
                                {
                                    // An empty setup_dat or any other version text selects the
                                    // paged GET_FILE_LISTX; only this exact text selects
                                    // GET_FILE_LIST. If setup_dat is shorter than 259 characters,
                                    // Substring throws and the chain stops here.
                                    if (setup_dat.Substring(248, 11).Equals("BT_CON v1.1"))
                                        btStackSendData(GET_FILE_LIST, null, 0);
                                    else
                                        btStackSendData(GET_FILE_LISTX, null, 0);
                                }
                            }
                            else
                            {
                                protocolState = 0;
                                int h = -1;
                                data[++h] = 0x53;
                                data[++h] = 0x45;
                                data[++h] = 0x54;
                                data[++h] = 0x55;
                                data[++h] = 0x50;
                                data[++h] = 0x2E;
                                data[++h] = 0x44;
                                data[++h] = 0x41;
                                data[++h] = 0x54;
                                data[++h] = 0x20;
                                data[++h] = 0x30;
                                cur_job_ptr = 0;
                                if ((deviceStatus == STATUS_PSG_LIVE) || (deviceStatus == STATUS_PSG_PAUSED))
                                {
                                    psg_setup = "";
                                    psg_flag = true;
                                }
                                btStackSendData(GET_DATA, data, h+1);
                            }
                        }
                        else if (psg_flag)
                        {
                            int dm;
                            if (MainForm.isPSGv327(cur_con.Substring(82, 11))) dm = 838; else dm = 877;
                            // Repeats the setup request at the new offset until all of it has
                            // arrived, then resets the job lists and asks for the file list.
                            if (cur_job_ptr < dm)
                            {
                                int h = -1;
                                data[++h] = 0x53;
                                data[++h] = 0x45;
                                data[++h] = 0x54;
                                data[++h] = 0x55;
                                data[++h] = 0x50;
                                data[++h] = 0x2E;
                                data[++h] = 0x44;
                                data[++h] = 0x41;
                                data[++h] = 0x54;
                                data[++h] = 0x20;
                                String nm = cur_job_ptr.ToString("0");
                                for (int y = 0; y < nm.Count(); y++)
                                    data[++h] = (byte)nm[y];
                                psg_flag = true;
                                btStackSendData(GET_DATA, data, h+1);
                            }
                            else
                            {
                                psg_flag = false;
                                gaugeJobs = new List<GaugeJob>();
                                job_names = new List<string>();
                                job_sizes = new List<string>();
                                if (setup_dat.Equals(""))
                                    btStackSendData(GET_FILE_LISTX, null, 0);
                                else
                                {
                                    if (setup_dat.Substring(248, 11).Equals("BT_CON v1.1"))
                                        btStackSendData(GET_FILE_LIST, null, 0);
                                    else
                                        btStackSendData(GET_FILE_LISTX, null, 0);
                                }
                            }
                        }
                        else
                        {
                            // Next chunk request: the name, the separator byte and the offset as
                            // decimal digits. For offset 1024 the digits are '1','0','2','4'.
                            if (cur_job_ptr < dt)
                            {
                                int j = -1;
                                for (int i = 0; i < job_names[cur_job_pos].Count(); i++)
                                    data[++j] = (byte)job_names[cur_job_pos][i];
                                data[++j] = 0x20;
                                String nm = cur_job_ptr.ToString("0");
                                for (int i = 0; i < nm.Count(); i++)
                                    data[++j] = (byte)nm[i];
                                btStackSendData(GET_DATA, data, j+1);
                            }
                            else
                            {    
                                // A G-CON is taken out of USB mode, and the code pauses 200 ms
                                // before busy is cleared.
                                if (deviceStatus == STATUS_GCON)
                                {
                                    btStackUSBEnable(false);
                                    System.Threading.Thread.Sleep (200);
                                }
                                busy = false;
                            }
                        }
                        break;
                    // After a delete, the configuration is read again from offset 0, and the chain
                    // then runs through memory size, diagnostics and the file list, which
                    // refreshes the job lists.
                    case SET_DELETE:
                        int s2 = 0;
                        data[s2++] = 0x43;
                        data[s2++] = 0x4F;
                        data[s2++] = 0x4E;
                        data[s2++] = 0x46;
                        data[s2++] = 0x49;
                        data[s2++] = 0x47;
                        data[s2++] = 0x2E;
                        data[s2++] = 0x44;
                        data[s2++] = 0x41;
                        data[s2++] = 0x54;
                        data[s2++] = 0x20;
                        data[s2++] = 0x30;
                        cur_job_ptr = 0;
                        cur_con = "";
                        con_flag = true;
                        btStackSendData(GET_DATA, data, s2);
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// The gauge answers GET_USB_CONNECT with SET_USB_CONNECT, which runs the action held in
        /// protocolState, and answers GET_USB_DISCONNECT with SET_USB_DISCONNECT, which clears
        /// busy.
        /// </summary>
        public void btStackUSBEnable(bool enable)
        {
            try
            {
                if (enable)
                {
                    btStatusString = mDeviceInfo.DeviceName + " -> Entering pause mode...";
                    btStackSendData(GET_USB_CONNECT, null, 0);
                }
                else
                {
                    btStatusString = mDeviceInfo.DeviceName + " -> Exiting pause mode...";
                    btStackSendData(GET_USB_DISCONNECT, null, 0);
                }
            }
            catch { }
        } 

        /// <summary>
        /// Sends the local time as six plain binary bytes (day, month, year minus 2000, hour,
        /// minute, second). The SET_TIME reply starts device identification.
        /// </summary>
        public void btStackInitialize()
        {
            try
            {
                byte[] data = new byte[512];
                DateTime curr = DateTime.Now;
                data = new byte[6];
                data[0] = (byte)curr.Day;
                data[1] = (byte)curr.Month;
                data[2] = (byte)(curr.Year - 2000);
                data[3] = (byte)curr.Hour;
                data[4] = (byte)curr.Minute;
                data[5] = (byte)curr.Second;
                btStackSendData(GET_TIME, data, 6);
            }
            catch { }
        }    

        /// <summary>
        /// Enters pause mode with GET_CONFIG queued, which starts the full read chain:
        /// configuration, memory size, diagnostics, setup when present, then the file list.
        /// </summary>
        public void btStackUSBMode()
        {            
            protocolState = GET_CONFIG;
            btStackUSBEnable(true);
        }

        /// <summary>
        /// A G-CON downloads through pause mode. Other gauges get the offset-0 request directly.
        /// cur_job_pos, job_names and fileName must be set first.
        /// </summary>
        public void btStackDownload()
        {
            if (deviceStatus == STATUS_GCON)
            {
                protocolState = GET_DATA;
                btStackUSBEnable(true);
            }
            else
            {                
                byte[] data = new byte[512];
                int j = -1;
                for (int i = 0; i < job_names[cur_job_pos].Count(); i++)
                    data[++j] = (byte)job_names[cur_job_pos][i];
                data[++j] = 0x20;
                data[++j] = 0x30;
                cur_job_ptr = 0;
                btStatusString = mDeviceInfo.DeviceName + " -> " + job_names[cur_job_pos] + " @ 0% ...";
                btStackSendData(GET_DATA, data, j+1);
            }
        }

        /// <summary>
        /// Same split as the download: through pause mode for a G-CON, otherwise a direct request
        /// with the name and separator byte.
        /// </summary>
        public void btStackDelete()
        {
            if (deviceStatus == STATUS_GCON)
            {
                protocolState = GET_DELETE;
                btStackUSBEnable(true);
            }
            else
            {                
                byte[] data = new byte[512];
                int j = -1;
                for (int i = 0; i < job_names[cur_job_pos].Count(); i++)
                    data[++j] = (byte)job_names[cur_job_pos][i];
                data[++j] = 0x20;
                btStatusString = mDeviceInfo.DeviceName + " -> Deleting " + job_names[cur_job_pos] + "...";
                btStackSendData(GET_DELETE, data, j + 1);
            }
        }

        /// <summary>
        /// Through pause mode for a G-CON, otherwise sent at once with no data.
        /// </summary>
        public void btStackDeleteAll()
        {
            if (deviceStatus == STATUS_GCON)
            {
                protocolState = GET_DELETEALL;
                btStackUSBEnable(true);
            }
            else
            {
                btStatusString = mDeviceInfo.DeviceName + " -> Deleting all job(s)...";
                btStackSendData(GET_DELETEALL, null, 0);
            }
        }

        /// <summary>
        /// A G-CON sends its first chunk once pause mode is confirmed; other gauges send characters
        /// 0 to 511 of cur_con now. In both cases the remaining chunks follow the SET_CONFIG
        /// replies.
        /// </summary>
        public void btStackSaveConfig()
        {
            if (deviceStatus == STATUS_GCON)
            {
                protocolState = SET_CONFIG;
                btStackUSBEnable(true);
            }
            else
            {
                byte[] data = new byte[512];
                for (int i = 0; i < 512; i++) data[i] = (byte)cur_con[i];
                btStatusString = mDeviceInfo.DeviceName + " -> Saving Configuration...";
                btStackSendData(GET_CONFIG, data, 512);
            }
        }

        /// <summary>
        /// Writes cur_con to the gauge (btStackSaveConfig) and waits for the chain to end: 1 when the
        /// gauge took all four chunks, 0 when the link dropped first.
        /// </summary>
        public int setCONFIG()
        {
            // busy is raised before sending, so a reply that clears it cannot be missed by the
            // wait below.
            busy = true;
            btStackSaveConfig();
            while (busy && mState == STATE_CONNECTED)
                System.Threading.Thread.Sleep(5);
            return busy ? 0 : 1;
        }

        /// <summary>
        /// Sends the first 512 characters of psg_setup. The rest goes out when the gauge replies
        /// SET_SETUP with a length of 1.
        /// </summary>
        public void btStackSaveSetup()
        {
            byte[] data = new byte[512];
            for (int i = 0; i < 512; i++) data[i] = (byte)psg_setup[i];
            btStatusString = mDeviceInfo.DeviceName + " -> Saving Setup...";
            btStackSendData(GET_SETUP, data, 512);
        }

        /// <summary>
        /// Pause mode with STOP_LIVE queued: the acknowledgement marks a live gauge as paused and
        /// then leaves USB mode at once.
        /// </summary>
        public void btStackStopLiveMode()
        {
            protocolState = STOP_LIVE;
            btStackUSBEnable(true);
        }

        #endregion
    }
}
